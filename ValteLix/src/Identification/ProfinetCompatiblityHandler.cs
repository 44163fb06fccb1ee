using System;
using ArchitectureLayer.Architecture;
using CommonParametersManager;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;

namespace ValteLix.Identification

{
    /// <summary>
    /// Ensures that the correct profinet board is loaded based 
    /// the compatibility between the profinet board and drives
    /// </summary>
    public class ProfinetCompatiblityHandler
    {
        #region variables

        /// <summary>
        /// Local reference of MPS3Pm Port
        /// </summary>
        private IDtmParametersManagerPort m_MPs3PmPort;

        /// <summary>
        /// Local reference of system device
        /// </summary>
        private readonly SystemDeviceBrick m_SystemDevice;

        /// <summary>
        /// Profinet board identification string for v1
        /// </summary>
        private const string IdentificationProfinetV1 = "PNT";

        /// <summary>
        /// Profinet board identification string for v2
        /// </summary>
        private const string IdentificationProfinetV2 = "PNT2";

        #endregion variables

        #region Constructors

        /// <summary>
        /// Reference to Brick
        /// </summary>
        public IDeviceBrick Brick { get; }

        /// <summary>
        /// Constructor for ProfinetCompatiblityHandler
        /// </summary>
        /// <param name="serviceOwner">owner of this service</param>
        public ProfinetCompatiblityHandler(IDeviceBrick serviceOwner)
        {
            // The cast yields null when the owner is not a SystemDeviceBrick, and PmPort then
            // throws on first use because it reads m_SystemDevice.Kernel without a null check.
            m_SystemDevice = serviceOwner as SystemDeviceBrick;
            Brick = serviceOwner;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get parameter current value for a parameter <paramref name="paramId"/>
        /// </summary>
        /// <param name="paramId">parameter id</param>
        /// <returns>parameter current value (on failure returns null)</returns>
        private string GetDtmParameterValue(string paramId)
        {
            // Each step of the chain may be null, so a missing port, model, configuration,
            // parameter or attribute all come back as null rather than an exception.
            var pmPort = PmPort;
            var parameterModel = pmPort?.GetModel("DeviceParameters");
            var valueConfig = parameterModel?.GetConfiguration("RAM");
            var param = valueConfig?.GetParameter(paramId);
            var attribute = param?.GetAttribute("Value");
            return attribute?.AsString();
        }

        /// <summary>
        /// returns mps3pmPort
        /// </summary>
        private IDtmParametersManagerPort PmPort
        {
            get
            {
                // The port is looked up again when it was never found while a kernel exists, or
                // when the cached port has been released; otherwise the cached instance is reused.
                if ((m_MPs3PmPort == null && m_SystemDevice.Kernel != null) ||
                    (m_MPs3PmPort != null && m_MPs3PmPort.Released))
                {
                    // The existence check builds the element id from the kernel's DomainId, but
                    // the fetch below uses a fixed prefix, so both succeed together only when
                    // DomainId matches that prefix.
                    if (m_SystemDevice.Kernel != null && m_SystemDevice.Kernel.ElementsProvider.ContainsElement(
                            m_SystemDevice.Kernel.DomainId + @"#DEV#Drive#DeviceModule.CD.ParameterModel"))
                    {
                        m_MPs3PmPort = m_SystemDevice.Kernel.ElementsProvider
                            .GetElement<ParametersManagerBrick>(
                                @"NERA#DEV#Drive#DeviceModule.CD.ParameterModel").parameterManagerPort as
                            IDtmParametersManagerPort;
                    }
                }

                // May still be null when no kernel is attached or the parameter model element is
                // absent; callers use null-conditional access for that reason.
                return m_MPs3PmPort;
            }
        }

        /// <summary>
        /// Determine whether the profinet module exist in the PLC topology
        /// </summary>
        /// <returns>True if board exists, otherwise False.</returns>
        public bool ProfinetModuleExist()
        {
            var boardExists = false;
            // O1CT holds the option board code; only the exact strings of the two constants count,
            // and a null or empty value means no board.
            var currentBoard = GetDtmParameterValue("O1CT");
            if (!string.IsNullOrEmpty(currentBoard))
            {
                if (currentBoard == IdentificationProfinetV2 || currentBoard == IdentificationProfinetV1)
                {
                    boardExists = true;
                }
            }
            return boardExists;
        }

        /// <summary>
        /// Determine whether the profinet module used is V2
        /// </summary>
        /// <returns>True if the profinet board is V2, otherwise False.</returns>
        public bool IsProfinetV2BoardUsed()
        {
            try
            {
                const string  vw3A3647 = "VW3A3647";
                var isProfinetV2Board = false;
                // The cast fails, and the method returns false, when the owner is not a
                // DeviceBrick.
                var bricksParametermanager = m_SystemDevice as DeviceBrick;
                if (bricksParametermanager != null)
                {
                    var nameAttribute =
                        bricksParametermanager.ParametersManager.GetAttribute(
                            @"MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name");
                    if (nameAttribute != null)
                    {
                        var attrValue = nameAttribute.AsString();
                        // A substring test, so any name that contains the reference counts as a V2
                        // board, whatever prefix or suffix it carries.
                        if ((attrValue != null) && attrValue.Contains(vw3A3647))
                        {
                            isProfinetV2Board = true;
                        }
                    }
                }

                return isProfinetV2Board;
            }
            catch (Exception e)
            {
                // The message is logged and the exception rethrown unchanged, so callers still see
                // the failure.
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Update profinet v2 module
        /// </summary>
        public void UpdateProfinetV2Module()
        {
            try
            {
                var currentBoard = GetDtmParameterValue("O1CT");
                // vendorId is read but plays no part in the values written below.
                var vendorId = GetDtmParameterValue("VGP");
                // Any board code other than the three cases, including null, leaves PRFD and PRFC
                // untouched.
                switch (currentBoard)
                {
                    case IdentificationProfinetV2:
                        // PRFD 0x0028 (40) together with PRFC 0 is the pair written for a V2
                        // board; V1 gets 0 and 1, and no board gets 0 and 0.
                        SetDtmParameterValue("PRFD", 0x0028);
                        SetDtmParameterValue("PRFC", 0);
                        break;
                    case IdentificationProfinetV1:
                        SetDtmParameterValue("PRFD", 0x0000);
                        SetDtmParameterValue("PRFC", 1);
                        break;
                    case "NO":
                        SetDtmParameterValue("PRFD", 0x0000);
                        SetDtmParameterValue("PRFC", 0);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set DTM parameter with id <paramref name="paramId"/>
        /// with <paramref name="value"/>
        /// </summary>
        /// <param name="paramId">paramId to set</param>
        /// <param name="value">value to set</param>
        private void SetDtmParameterValue(string paramId, ushort value)
        {
            // A missing attribute anywhere along the path makes the write a silent no-op.
            IExtendedAttribute extendedAttribute = PmPort?.GetModel("DeviceParameters")
                ?.GetConfiguration("RAM")
                ?.GetParameter(paramId)
                ?.GetAttribute("Value");
            if (extendedAttribute == null)
            {
                return;
            }

            // ChangeFrom passes this handler as the origin of the change.
            extendedAttribute.ChangeFrom(this, value, true);
        }
    }

    #endregion methods


}

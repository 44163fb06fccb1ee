/*
 * Builds a device name and passes it to a DeviceNameDataHandler, which writes it to the
 * environment model's DeviceName attribute. The name arrives either as a ready string or as eight
 * ushort words, each holding two ASCII characters; with no words given, PAN0 to PAN7 are read from
 * the RAM configuration of the parameters manager brick looked up at construction. The constructor
 * and the word-array overload catch every exception, so a failure leaves fields null or the name
 * unchanged without any signal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DD.SysDev.Architecture;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using DD.ProtMgr.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace ValteLix.ServiceHelper
{
    public class ActionRequestHandler
    {
        #region Member variables
        /// <summary>
        /// Set by Initialize; stays null when the kernel holds no element at DomainId plus
        /// DeviceModuleElementId, and the word-array overload then encodes eight zero words.
        /// </summary>
        private ParametersManagerBrick _pmBrick;
        private readonly DeviceNameDataHandler _deviceNameDataHandler;
        private readonly DeviceBrick _systemDeviceBrick;

        #endregion

        #region Constructor
        public ActionRequestHandler(DeviceBrick systemDeviceBrick)
        {
            try
            {
                _systemDeviceBrick = systemDeviceBrick;
                // The as cast yields null for a DeviceBrick that is not a SystemDeviceBrick; the
                // handler then resolves no DeviceName attribute and its updates change nothing.
                _deviceNameDataHandler = new DeviceNameDataHandler(_systemDeviceBrick as SystemDeviceBrick);
                // Must run after the field assignment above, because Initialize reads
                // _systemDeviceBrick.
                Initialize();
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Public Methods
        public void UpdateDeviceNameToEnvModel(ushort[] nameArray = null)
        {
            try
            {
                if (nameArray == null)
                {
                    // Words start at zero, and a PAN attribute that cannot be found leaves its
                    // word zero; GetUintToString drops zero bytes, so a gap shortens the name
                    // rather than inserting characters.
                    nameArray = new ushort[8];

                    if (_pmBrick != null)
                    {
                        for (int count = 0; count < 8; count++)
                        {
                            IAttribute pmAttribute = _pmBrick.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#PAN" + count.ToString() + "|ATB#Value") as IAttribute;
                            if (pmAttribute != null)
                            {
                                // Unboxing to ushort throws if AsObject returns any other boxed
                                // type; the catch then ends the whole update and no name is
                                // written.
                                nameArray[count] = (ushort)pmAttribute.AsObject();

                            }
                        }
                    }
                }

                string deviceName = GetUintToString(nameArray);

                //Update Device Name
                UpdateDeviceName(deviceName);
            }
            catch (Exception)
            {

            }
        }

        public void UpdateDeviceNameToEnvModel(string deviceName)
        {
            UpdateDeviceName(deviceName);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Each word contributes its high byte, then its low byte, and zero bytes are skipped. On a
        /// little-endian machine 0x4142 gives temp {0x42, 0x41}, so 'A' is added before 'B'; 0x4100
        /// adds only 'A'.
        /// </summary>
        private String GetUintToString(ushort[] nameArray)
        {
            List<byte> result = new List<byte>();
            for (int count = 0; count < nameArray.Length; count++)
            {
                byte[] temp = BitConverter.GetBytes((Int16)nameArray[count]);
                if (temp[1] != 0)
                    result.Add(temp[1]);
                if (temp[0] != 0)
                    result.Add(temp[0]);
            }

            // Bytes above 0x7F decode as '?' under ASCII.
            return Encoding.ASCII.GetString(result.ToArray());
        }

        private void Initialize()
        {
            if (_systemDeviceBrick != null)
            {

                string pmElementPath = ServicesConstants.DeviceModuleElementId;
                // Checking ContainsElement first means a missing element yields a null brick
                // rather than a failed lookup.
                _pmBrick = _systemDeviceBrick.Kernel.ElementsProvider.ContainsElement(_systemDeviceBrick.Kernel.DomainId + pmElementPath) ? _systemDeviceBrick.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(_systemDeviceBrick.Kernel.DomainId + pmElementPath) : null;
            }
        }

        private void UpdateDeviceName(string name)
        {
            if (_deviceNameDataHandler != null)
            {
                _deviceNameDataHandler.UpdateDeviceNameToEnvModel(name);
            }
        }

        #endregion

    }
}

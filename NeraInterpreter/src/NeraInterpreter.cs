/*
 * Loads a native wrapper library, creates a parameter-management instance through it, and serves a
 * device model's parameter data: type, range, default, unit, decimals, possible values and current
 * value. InitializePam loads the wrapper named by WrapperDllPath and creates the instance.
 * LoadDeviceDescription then feeds it compatibility data, and ReadParametersList loads the
 * mnemonic list; FinalizePam destroys the instance and unloads the library. Most getters share one
 * cached DtmParameter, refreshed through GetParameterInfo when a different mnemonic is asked for,
 * all under AccessLock. Writes go through SetParameterCurrentValue, which then collects the
 * mnemonics whose value or visibility the library changed. Display strings and stored integers are
 * converted by scaling with ten to the power of the parameter's number of decimals.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using CommonDtmInterfaces;
using CommonDtmShared.Common;
using CommonParameterTemplates;
using NeraInterpreter.src;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;


namespace NeraInterpreter
{

    #region wrapper function prototype
    namespace Wrapper
    {
        /// <summary>
        /// Cdecl signature of the native export that LoadDeviceDescription looks up by name in the
        /// loaded wrapper; it receives the instance pointer and its boolean result decides whether
        /// initialization goes on.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool load_device_description(IntPtr pam_management_pointer);

    }
    #endregion

    /// <summary>
    /// Most public members that touch the native instance or the cache take AccessLock. C# locks
    /// are re-entrant for the same thread, so a getter holding the lock can call GetParameterInfo,
    /// IsParameterSigned or TransformRealValueToDisplayedValue, which lock again.
    /// </summary>
    public class NeraInterpreter : INeraInterpreter, IDtmInterpreter
    {
        /// <summary>
        /// May be null; FinalizePam, InitializePam and the error notification check it before use,
        /// and ExtractDllPathsFromZip is only reached from InitializePam after that check.
        /// </summary>
        private IKernel kernel = null;
        /// <summary>
        /// Becomes true only when DisableConsistency succeeds and false again in EnableConsistency;
        /// while true, SetParameterCurrentValue skips refreshing the modified and visibility lists
        /// after a write.
        /// </summary>
        public bool ConsistencyDisabled { get; private set; }
        private object AccessLock = new object();

        /// <summary>
        /// Handle of the native instance, IntPtr.Zero when none exists; set by InitializePam,
        /// passed to every wrapper call, and reset to zero by FinalizePam.
        /// </summary>
        private IntPtr m_pParamterManagement = IntPtr.Zero;
        /// <summary>
        /// Mnemonics that SetParameterCurrentValue will not write unless they are also in the
        /// settings list or are COD; SetMonitoredParameters replaces the reference, so it must not
        /// be set to null.
        /// </summary>
        private List<string> monitoredParameters = new List<string>();
        private List<string> _monitoredSettingsParameters = new List<string>();
        /// <summary>
        /// Mnemonics the library reports as changed by the last write; SetParameterCurrentValue
        /// clears it first and the update method replaces it with a new list.
        /// </summary>
        private List<string> listParamModifiedLastWriting = new List<string>();
        private List<string> _listParamVisibilityLastWriting = new List<string>();
        /// <summary>
        /// Null until ReadParametersList fills it, and never reloaded afterwards; once loaded it
        /// also acts as the filter in GetParameterInfo and TransformRealValueToDisplayedValue.
        /// </summary>
        private List<string> lMnemos = null;
        public List<string> ParameterMnemos { get { return lMnemos;} }
        private string systemDeviceModulePath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Single-entry cache keyed by Mnemo, shared by almost all getters; DisableConsistency sets
        /// it to null, and GetParameterInfo replaces it for an unknown or different mnemonic.
        /// </summary>
        private DtmParameter currentParameter = new DtmParameter();

        /// <summary>
        /// Maps an instance handle to an isolated-storage file that FinalizePam deletes when the
        /// data folder is zipped; the entry is removed in FinalizePam's finally block.
        /// </summary>
        private Dictionary<IntPtr, string> m_gpDLL = null;

        /// <summary>
        /// Created in InitializePam once the wrapper library loads, so any method that calls it
        /// needs a successful InitializePam first or it meets a null reference.
        /// </summary>
        private WrapperFunctionExecutor _wrapperFuncExecutor;

        private IntPtr wrapperDllHandle = IntPtr.Zero;
        /// <summary>
        /// Set only through WrapperDllPath; InitializePam resolves it either next to the executing
        /// assembly or through extraction from the zipped data folder.
        /// </summary>
        private string wrapperPath;

        /// <summary>
        /// Stores the kernel, which may be null, and prepares an empty handle-to-file map; no
        /// native work happens until InitializePam.
        /// </summary>
        public NeraInterpreter(IKernel _kernel)
        {
            this.kernel = _kernel;
            this.m_gpDLL = new Dictionary<IntPtr, string>();
        }

        /// <summary>
        /// extract the path of the DLL from the dllPath for the pam and the wrapper
        /// </summary>
        /// <param name="dllPath">path of the dll (if setup it will be the location of the setup)
        /// it has to be duplicate for wrapper path</param>
        /// <returns></returns>
        public string ExtractDllPathsFromZip(string dllPath)
        {
            // Hands the path to the kernel's files manager for extraction into isolated storage
            // and keeps only the first returned path; a null or empty result gives an empty
            // string.
            string result = string.Empty;
            string[] paths = null;
            paths = kernel.FilesManager.ExtractFileToIsoLatedStorage(dllPath);
            if ((paths != null) && (paths.Length != 0))
            {
                result = paths[0];
            }
            return result;
        }

        

        /// <summary>
        /// Applies factory settings through the library. On failure it toggles consistency off and
        /// on again and then always throws, so a call that returns at all returns true.
        /// </summary>
        public bool ResetToFactorySettings()
        {
            bool bResult = false;
            lock (AccessLock)
            {
                bResult = _wrapperFuncExecutor.BackToFactorySettings(m_pParamterManagement);
                

                // Each failing step of the recovery path throws its own ArgumentException before
                // the generic one, so the message tells which step failed.
                if (!bResult)
                {
                    if (_wrapperFuncExecutor.DisableConsistency(m_pParamterManagement))
                    {
                        if (!_wrapperFuncExecutor.EnableConsistency(m_pParamterManagement))
                        {
                            throw new ArgumentException("The consistency has not been enable correctly");
                        }
                    }
                    else
                    {
                        throw new ArgumentException("The consistency has not been disbale correctly");
                    }

                    throw new ArgumentException("The factory settings has failed");

                }
                // Blanking the cached mnemonic makes the cache comparison in every getter fail, so
                // values changed by the reset are reread from the library on the next query.
                if(currentParameter != null)
                    currentParameter.Mnemo = string.Empty;
                // Refreshes both change lists so callers can learn which values and visibilities
                // the reset touched.
                UpdateParametersModifiedDuringTheLastWritingParameter();
                UpdateParameterVisibilityDuringTheLastWritingParameter();
            }
            return bResult;
        }

        /// <summary>
        /// Tears down in a set order: delete the extracted parameter-module file, destroy the
        /// native instance, then unload the wrapper library. Any exception is swallowed, and the
        /// finally block still forgets the handle.
        /// </summary>
        public void FinalizePam()
        {
            try
            {
                lock (AccessLock)
                {
                    // The file is only deleted when the data folder is zipped and InitializePam
                    // recorded a path for this handle.
                    if ((kernel != null) && kernel.FilesManager.DataFolderZipped && m_gpDLL.ContainsKey(m_pParamterManagement))
                    {
                        string gpDllPathParent = m_gpDLL[m_pParamterManagement];
                        kernel.FilesManager.DeleteIsolatedStorageFile(gpDllPathParent);
                    }

                    _wrapperFuncExecutor.DestroyPamInstance(m_pParamterManagement);

                    bool succesful = true;
                    // LibraryUnLoader is called until it returns false, and the handle is then
                    // cleared so a later InitializePam loads the library afresh.
                    if (wrapperDllHandle != IntPtr.Zero)
                    {
                        while (succesful)
                        {
                            succesful = LibraryManager.LibraryUnLoader(wrapperDllHandle);
                        }

                        wrapperDllHandle = IntPtr.Zero;
                    }
                }
            }
            catch (Exception )
            {
                // if there is a probleme there is nothing to do
            }
            finally
            {
                // Dictionary.Remove does not throw on a missing key, so this is harmless when no
                // entry was recorded or teardown failed early.
                this.m_gpDLL.Remove(m_pParamterManagement);
                m_pParamterManagement = IntPtr.Zero;
            }

        }

        /// <summary>
        /// Calls the native load_device_description export, then unpacks 23 positional
        /// initialization values and hands them to the library as compatibility data plus a few
        /// direct writes. It returns false only when the export itself reports failure.
        /// </summary>
        private bool LoadDeviceDescription(params object[] gpInitializationParameters)
        {
            bool bResult = false;
            // The export is resolved by name on every call, so the wrapper handle must already be
            // loaded; a missing export yields a zero pointer for GetDelegateForFunctionPointer.
            IntPtr pFnLoadDD = LibraryManager.GetProcAddress(wrapperDllHandle, "load_device_description");
            Wrapper.load_device_description loadDD_Fn = (Wrapper.load_device_description)Marshal.GetDelegateForFunctionPointer(pFnLoadDD, typeof(Wrapper.load_device_description));

            if (loadDD_Fn(m_pParamterManagement))
            {

                // gpInitializationParameters must hold at least 23 items. Every numeric one must
                // be a boxed UInt16, because unboxing to UInt16 throws InvalidCastException for
                // any other boxed type, such as an int.
                UInt16 HW_high = (UInt16)gpInitializationParameters[0];
                // Read HW low.
                UInt16 HW_low = (UInt16)gpInitializationParameters[1];
           
                UInt16 P_C_high = (UInt16)gpInitializationParameters[2];
                // Read Product commercial code low.
                UInt16 P_C_low = (UInt16)gpInitializationParameters[3];
           
                UInt16 S_C_high = (UInt16)gpInitializationParameters[4];
                // Read software code low.
                UInt16 S_C_low = (UInt16)gpInitializationParameters[5];
                // Read software interface high.
                UInt16 S_I_high = (UInt16)gpInitializationParameters[6];
                // Read software interface low.
                UInt16 S_I_low = (UInt16)gpInitializationParameters[7];
            
                UInt16 N_H_high = (UInt16)gpInitializationParameters[8];

                // Items 9 and 21 are taken as strings through ToString, so any boxed type is
                // accepted there.
                string S_N = gpInitializationParameters[9].ToString();

                UInt16 N_H_low = (UInt16)gpInitializationParameters[10];
                // Read protocol order for output 1
                UInt16 O_1_order = (UInt16)gpInitializationParameters[11];
                // Read protocol code for output 1
                UInt16 O_1_code = (UInt16)gpInitializationParameters[12];
                // Read protocol order for output 2
                UInt16 O_2_order = (UInt16)gpInitializationParameters[13];
                // Read protocol code for output 2
                UInt16 O_2_code = (UInt16)gpInitializationParameters[14];
                // Read protocol main redundancy high
                UInt16 M_R_C_low = (UInt16)gpInitializationParameters[15];
            
                UInt16 M_R_C_high = (UInt16)gpInitializationParameters[16];
               
                UInt16 M_R_S_low = (UInt16)gpInitializationParameters[17];
                // read fbl signature status
                UInt16 fbl_signature_status = (UInt16)gpInitializationParameters[18];
                // Read Hart command number
                UInt16 h_c_n_low = (UInt16)gpInitializationParameters[19];
                UInt16 h_c_n_high = (UInt16)gpInitializationParameters[20];
                // Read network type
                string N_W_T = gpInitializationParameters[21].ToString();
                UInt16 H_N_T_high = (UInt16)gpInitializationParameters[22];

                uint[] compatibilityData;
                UInt16 NWT__low = 0;
                // A value that does not parse as UInt16 leaves NWT__low at 0, which selects the
                // shortest layout below.
                UInt16.TryParse(N_W_T, out NWT__low);
                // Three layouts are chosen from NWT__low. Above 8 gives 18 entries, with
                // H_N_T_high as the third. A value of 1 with h_c_n_high of 6, 8 or 15, or any
                // value from 3 to 8, gives 17 entries. Everything else gives 15. For example "1"
                // with h_c_n_high 8 gives 17 entries, and "2" or "abc" gives 15.
                if (NWT__low > 8)
                {
                    compatibilityData = new uint[] {
                        HW_high, 
                        HW_low,
                        H_N_T_high,
                        P_C_high,
                        P_C_low,
                        S_C_high,
                        S_C_low,
                        S_I_high,
                        S_I_low,
                        N_H_high,
                        N_H_low,
                        O_1_order,
                        O_1_code,
                        0, 
                        h_c_n_high,
                        0, 
                        fbl_signature_status,
                        h_c_n_low,
                    };
                }
                else
                {
                    // && binds tighter than ||, so the h_c_n_high test applies only to the
                    // NWT__low == 1 case, and any value above 2 takes this branch on its own.
                    if (NWT__low == 1 && (h_c_n_high == 6 || h_c_n_high == 8 || h_c_n_high == 15) ||
                    NWT__low > 2)
                    {
                        compatibilityData = new uint[] {
                        HW_high, 
                        HW_low,
                        P_C_high,
                        P_C_low,
                        S_C_high,
                        S_C_low,
                        S_I_high,
                        S_I_low,
                        N_H_high,
                        N_H_low,
                        O_1_order,
                        O_1_code,
                        0, 
                        h_c_n_high,
                        0, 
                        fbl_signature_status,
                        h_c_n_low,
                    };
                    }
                    else
                    {
                        compatibilityData = new uint[] {
                        HW_high, 
                        HW_low,
                        P_C_high,
                        P_C_low,
                        S_C_high,
                        S_C_low,
                        S_I_high,
                        S_I_low,
                        N_H_high,
                        N_H_low,
                        O_1_order,
                        O_1_code,
                        0, 
                        h_c_n_high,
                        0, 
                    };

                    }
                }
                // The array length is passed alongside the array, so the library receives 18, 17
                // or 15 entries according to the branch taken.
                _wrapperFuncExecutor.SetCompatibleData(this.m_pParamterManagement, compatibilityData, compatibilityData.Length);
                // These writes and the factory reset that follows are not checked for success;
                // only the export call above decides the returned value.
                _wrapperFuncExecutor.WriteValue(this.m_pParamterManagement, O_2_order, "O1CT");
                _wrapperFuncExecutor.WriteValue(this.m_pParamterManagement, O_2_code, "O1CG");
                _wrapperFuncExecutor.WriteValue(this.m_pParamterManagement, M_R_C_low, "O2CT");
                _wrapperFuncExecutor.WriteValue(this.m_pParamterManagement, M_R_C_high, "O2CG");
                _wrapperFuncExecutor.WriteValue(this.m_pParamterManagement, 1, "FRY");
                _wrapperFuncExecutor.BackToFactorySettings(this.m_pParamterManagement);
                uint COD = 0;
                _wrapperFuncExecutor.ReadValue(m_pParamterManagement, ref COD, "NCV");
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Reads the '|'-separated mnemonic string from the library and stores it as a list, only
        /// when no list is loaded yet. Exceptions are swallowed, leaving lMnemos as it was.
        /// </summary>
        private void ReadParametersList()
        {
            string sMnemos = string.Empty;

            try
            {

                IntPtr pMnemos = IntPtr.Zero;

                pMnemos = _wrapperFuncExecutor.GetAllParametersMnemos(m_pParamterManagement);

                // A zero pointer leaves the string empty, which still yields a list holding one
                // empty string rather than null.
                if (pMnemos != IntPtr.Zero)
                {
                    sMnemos = Marshal.PtrToStringAnsi(pMnemos);
                }
                if (lMnemos == null)
                    lMnemos = RetrieveMnemoListFromString(sMnemos);

            }
            catch (Exception)
            { }
            finally
            {
                sMnemos = null;
            }
        }

        /// <summary>
        /// Splits on '|' and removes only the first "XXX" entry, since List.Remove stops at the
        /// first match; for example "A|XXX|B" gives A and B, and an empty string gives one empty
        /// entry.
        /// </summary>
        private static List<string> RetrieveMnemoListFromString(string pBuffer)
        {

            List<string> mnemos = new List<string>(pBuffer.Split('|'));
            mnemos.Remove("XXX");
            return mnemos;
        }

        /// <summary>
        /// Type and signedness are refreshed here, and only when the range call succeeds.
        /// GetParameterInfo relies on this step running first, because its later steps branch on
        /// Type.
        /// </summary>
        private void UpdateMinAndMaxValueParameter(DtmParameter param)
        {
            uint nMin = 0;
            uint nMax = 0;
            if (_wrapperFuncExecutor.GetRange(m_pParamterManagement, ref nMin, ref nMax, param.Mnemo))
            {
                UpdateType(param);
                // unformat(UInt32) asks the library for signedness, so a signed bound of
                // 4294967295 becomes -1 while an unsigned one stays 4294967295.
                param.MinimumValue = unformat(nMin, param);
                param.MaximumValue = unformat(nMax, param);
            }
        }

        /// <summary>
        /// Leaves DefaultValue unchanged when the library call fails.
        /// </summary>
        private void UpdateDefaultValueParameter(DtmParameter param)
        {
            UInt32 nDefaultValue = 0;
            if (_wrapperFuncExecutor.GetDefaultValue(m_pParamterManagement, ref nDefaultValue, param.Mnemo))
            {
                param.DefaultValue = unformat(nDefaultValue, param);
            }
        }

        /// <summary>
        /// Only numerical and mixed parameters get a unit, and others get an empty string. The type
        /// check re-enters the cache, but GetParameterInfo has already set this mnemonic, so it
        /// returns the cached type without another refresh.
        /// </summary>
        private void UpdateUnitNameParameter(DtmParameter param)
        {
            if (param != null)
            {
                if (this.getParameterType(param.Mnemo) == DtmParameter.EnumType.numerical || this.getParameterType(param.Mnemo) == DtmParameter.EnumType.mixed)
                {
                    IntPtr pInt = IntPtr.Zero;
                    string Name = null;
                    _wrapperFuncExecutor.GetUnitMnemonic(this.m_pParamterManagement, param.Mnemo, ref pInt);

                    // When the library returns no unit pointer, the previous Unit is left as it
                    // was.
                    if (pInt != IntPtr.Zero)
                    {
                        Name = Marshal.PtrToStringAnsi(pInt);
                        // Four mnemonics get a fixed unit name instead of the library's name; all
                        // others take the library string.
                        switch (param.Mnemo)
                        {
                            case "ECIS":
                            case "ECI":
                                param.Unit = "WattHourPerCubicmeter_0_1";
                                break;
                            case "EPIS":
                            case "EPI":
                                param.Unit = "WattHourPerCubicmeterPerMeter_01";
                                break;
                            default:
                                param.Unit = Name;
                                break;
                        }


                    }
                }
                else
                {
                    param.Unit = string.Empty;
                }
            }
        }
        
        /// <summary>
        /// Stores the decimal count and rewrites the unit's suffix to match it. In GetParameterInfo
        /// this runs before UpdateUnitNameParameter, so it works on whatever Unit the same object
        /// held from its previous refresh.
        /// </summary>
        private void UpdateNbDecimalParameter(DtmParameter param)
        {
            int iNbDecimal = 0;
            _wrapperFuncExecutor.GetNumberOfDecimals(m_pParamterManagement, ref iNbDecimal, param.Mnemo);
            param.NbDecimal = (uint)iNbDecimal;

            if (string.IsNullOrEmpty(param.Unit) == false)
            {
                // The unit is cut at its first underscore when one follows at least one character;
                // a leading underscore keeps the whole unit.
                int index = param.Unit.IndexOf('_');

                StringBuilder builder = new StringBuilder();
                builder.Append(string.Empty);

                if (index > 0)
                    builder.Append(param.Unit.Substring(0, index));
                else
                    builder.Append(param.Unit);

                // Builds "_1" for no decimals or "_0_" plus one zero fewer than the decimals, then
                // "1". For example "Meter" with 2 decimals gives "Meter_0_01", and "Meter_0_1"
                // with 3 gives "Meter_0_001".
                builder.Append('_');
                if (iNbDecimal > 0)
                {
                    builder.Append("0_");
                    for (int j = 1; j < (int)param.NbDecimal; j++)
                    {
                        builder.Append("0");
                    }

                }
                builder.Append('1');

                param.Unit = builder.ToString();
            }
        }

        /// <summary>
        /// A failed read keeps the previous CurrentValue, so a reused cache object can show an
        /// older value.
        /// </summary>
        private void UpdateCurrentValue(DtmParameter param)
        {
            UInt32 nCurrent = 0;
            if (_wrapperFuncExecutor.ReadValue(m_pParamterManagement, ref nCurrent, param.Mnemo))
            {
                param.CurrentValue = unformat(nCurrent, param);
            }
        }

        /// <summary>
        /// Replaces the possible values and dictionary name only when the lookup succeeded and did
        /// not find the same set as before; otherwise the existing dictionary is kept.
        /// </summary>
        private void UpdatePossibleValues(DtmParameter param, bool bFirstTime)
        {
            Dictionary<string, int> dicoValues = new Dictionary<string, int>(System.StringComparer.Ordinal);
            int nValue = 0;
            string sDicoName = "";
            bool idem = false;

            if (getParameterAuthorizedValues(param, out dicoValues, out nValue, out sDicoName, bFirstTime, out idem)) 
            {
                if (!idem)
                {
                    param.PossibleValues = dicoValues;
                    param.PossibleValuesDicoName = sDicoName;
                }
            }              
        }

        /// <summary>
        /// Maps the library's type code to DtmParameter.EnumType; codes other than 1 to 5 become
        /// undefined. Then signedness is read, and ValueType is derived from it.
        /// </summary>
        private void UpdateType(DtmParameter param)
        {
            int pType = 0;
            int numAuthorizedValues = 0; // Number of mnemonics for mixed/Enum parameter
            int formatType = 0;
            if (_wrapperFuncExecutor.GetTypes(m_pParamterManagement, ref pType, ref numAuthorizedValues, ref formatType, param.Mnemo))
            {
                switch (pType)
                {
                    case 1: // NUMERIC; 
                        param.Type = DtmParameter.EnumType.numerical;
                        break;
                    case 2: // ENUM; 
                        param.Type = DtmParameter.EnumType.enumeration;
                        break;
                    case 3: // MIXED; 
                        param.Type = DtmParameter.EnumType.mixed;
                        break;	
                    case 4: // STRING; 
                        param.Type = DtmParameter.EnumType.stringType;
                        break;
                    case 5: // BIT; 
                        param.Type = DtmParameter.EnumType.bitEnumeration;
                        break;
                    case 0: // UNDEFINED; 
                    default:
                        param.Type = DtmParameter.EnumType.undefined;
                        break;
                }

                bool bIsSigned = false;
                _wrapperFuncExecutor.IsSigned(m_pParamterManagement, ref bIsSigned, param.Mnemo);
                param.IsSigned = bIsSigned;
                // IsSigned true maps to EnumValueType.integer, and false maps to unsigned.
                if (param.IsSigned == true)
                {
                    param.ValueType = DtmParameter.EnumValueType.integer;
                }
                else
                {
                    param.ValueType = DtmParameter.EnumValueType.unsigned;
                }
            }
        }

        /// <summary>
        /// parse the intptr according to index
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="param"></param>
        /// <param name="sDicoName"></param>
        /// <param name="dicoValues"></param>
        public void SetOneListMnemonic(int iIndex, DtmParameter param, ref string sDicoName, ref Dictionary<string, int> dicoValues)
        {
            lock (AccessLock)
            {
                IntPtr pMnemos = IntPtr.Zero;
                this._wrapperFuncExecutor.GetOneListMnemonic(this.m_pParamterManagement, iIndex, param.Mnemo, ref pMnemos);
                if (pMnemos != IntPtr.Zero)
                {
                    string mnemos = Marshal.PtrToStringAnsi(pMnemos);
                    int index = mnemos.IndexOf('#');
                    // Dictionary.Add throws ArgumentException when the entry is already present,
                    // so a duplicate in this branch propagates out of the caller.
                    if (index > 0)
                    {
                        sDicoName = mnemos.Substring(0, index);
                        dicoValues.Add(mnemos.Substring(index + 1), iIndex);
                    }
                    else
                    {
                        // A string equal to the parameter's own mnemonic is not added, and neither
                        // is a repeated plain string.
                        if (mnemos.Equals(param.Mnemo))
                        {
                            return;
                        }
                    
                        if (!dicoValues.ContainsKey(mnemos))
                        {
                            dicoValues.Add(mnemos, iIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the name-to-value dictionary for enumeration, bit-enumeration and mixed
        /// parameters and returns whether the library call succeeded; other types return false with
        /// an empty dictionary.
        /// </summary>
        private bool getParameterAuthorizedValues(DtmParameter param, out Dictionary<string, int> dicoValues, out int nvalues, out string sDicoName, bool bFirstTime, out bool idem)
        {
            bool result = false;
            dicoValues = new Dictionary<string, int>(System.StringComparer.Ordinal);
            nvalues = 0;
            sDicoName = "";
            idem = false;
            switch (param.Type)
            {
                // To retrieve enumeration values
                case DtmParameter.EnumType.enumeration:
                case DtmParameter.EnumType.bitEnumeration:
                    {
                        IntPtr pListPossibleValues = IntPtr.Zero;
                        if (this._wrapperFuncExecutor.GetPossibleListValues(this.m_pParamterManagement, ref nvalues, ref pListPossibleValues, param.Mnemo))
                        {
                            // The native list holds nvalues 16-bit values copied out with
                            // Marshal.Copy; success is reported even when the count is zero.
                            if (nvalues > 0)
                            {
                                short[] tab = new short[nvalues];
                                Marshal.Copy(pListPossibleValues, tab, 0, nvalues);

                                // Each listed value is used as an index for SetOneListMnemonic, so
                                // the dictionary maps each name to its listed value rather than to
                                // its position.
                                foreach (int value in tab)
                                {
                                    // Gestion de la specificite relation mnemonique-valeur non linieure
                                    SetOneListMnemonic(value, param, ref sDicoName, ref dicoValues);
                                }
                            }

                            result = true;
                        }
                    }
                    break;
                // To retrieve authorized mixed values
                case DtmParameter.EnumType.mixed:
                    if (this._wrapperFuncExecutor.GetNumberOfMixedMnemonics(this.m_pParamterManagement, ref nvalues, param.Mnemo))
                    {
                        // With as many values as before, the possible values may be unchanged; each one is checked below
                        if (param.PossibleValues != null && nvalues == param.PossibleValues.Count)
                            idem = true;
                        // idem stays true only if the count matched and each returned string is
                        // already a key of the old PossibleValues.
                        for (int i = 0; i < nvalues; ++i)
                        {
                            ushort pnValue = 0;
                            IntPtr pMnemo = IntPtr.Zero;
                            string sMnemo = string.Empty;

                            pMnemo = this._wrapperFuncExecutor.GetOneMixedSpecificValue(this.m_pParamterManagement, ref pnValue, i, param.Mnemo);

                            if (pMnemo != IntPtr.Zero)
                            {
                                sMnemo = Marshal.PtrToStringAnsi(pMnemo);
                            }


                            // IndexOf gives -1 without '#', so Substring(index + 1) keeps the
                            // whole string. For example "UNITS#Auto" sets the dictionary name to
                            // UNITS and stores Auto, while "#Auto" stores Auto without setting a
                            // name.
                            int index = sMnemo.IndexOf('#');
                            if (index > 0)
                            {
                                sDicoName = sMnemo.Substring(0, index);
                            }

                            //check if possible values are the same
                            if (idem && !param.PossibleValues.ContainsKey(sMnemo))
                                idem = false;

                            // The 16-bit value is widened before unformat, so it stays within 0 to
                            // 65535 whatever the signedness. Add throws on a repeated name.
                            dicoValues.Add(sMnemo.Substring(index + 1), (int)unformat((UInt32)pnValue, param));
                        }

                        // Without any "NAME#" prefix among the returned strings, the parameter's
                        // own mnemonic serves as dictionary name.
                        if (string.IsNullOrEmpty(sDicoName))
                            sDicoName = param.Mnemo;

                        result = true;
                    }
                    break; 
                    
                default:
                    {
                        break;
                    }
            }
            return result;
        }


        /// <summary>
        /// For signed parameters the 16 bits are reinterpreted as Int16: 65535 gives -1, while an
        /// unsigned parameter gives 65535.
        /// </summary>
        private int unformat(UInt16 value, DtmParameter param)
        {
            int iResult = 0;

            if (param.IsSigned)
            {
                iResult = (Int16)(value);      
            }
            else
            {
                iResult = (int)(value);
            }
            return iResult;
        }

        /// <summary>
        /// For both signednesses the result is the raw 16-bit pattern in an unchecked cast; for
        /// example -1 gives 65535 and 300 gives 300.
        /// </summary>
        private UInt16 format(Int16 value, DtmParameter param)
        {
            UInt16 iResult = 0;

            if (param.IsSigned)
            {
                // In the case of signed values the interpreter transmit the real value 
                if (value < Int16.MinValue)
                {
                    iResult = 32768;      // 2^15 correspond to the minimum
                }
                else if ((value < 0) && (value >= Int16.MinValue))
                {
                    iResult = (UInt16)(value);
                }
                else if ((value >= 0) && (value <= Int32.MaxValue))
                {
                    iResult = (ushort)value;
                }
                else if (value > Int16.MaxValue) // maximum value of SIGNED 16 bits
                {
                    iResult = 32767;   // 2^15 - 1 correspond to the maximum
                }
            }
            else
            {
                if (value > UInt16.MaxValue) // maximum value of 16 bits
                {
                    iResult = 65535;     // 2^16 - 1 correspond to the maximum
                }
                else
                {
                    iResult = (UInt16)value;
                }
            }            
            return iResult;
        }

        /// <summary>
        /// Signedness comes from the library rather than param.IsSigned. A signed 4294967295 is
        /// reinterpreted as Int32 -1, and an unsigned one is kept as 4294967295.
        /// </summary>
        private long unformat(UInt32 value, DtmParameter param)
        {
            long iResult = 0;

            if (IsParameterSigned(param.Mnemo))
            {
                iResult = (Int32)(value);
            }
            else
            {
                iResult = (Int64)(value);
            }
            return iResult;
        }

        /// <summary>
        /// Produces the raw 32-bit pattern the library stores; for example -1 gives 4294967295 and
        /// 7 gives 7.
        /// </summary>
        private UInt32 format(Int32 value, DtmParameter param)
        {
            UInt32 iResult = 0;

            if (IsParameterSigned(param.Mnemo))
            {
                // In the case of signed values the interpreter transmit the real value 
                if (value < Int32.MinValue)
                {
                    iResult = 0;      // 2^31 correspond to the minimum
                }
                else if ((value < 0) && (value >= Int32.MinValue))
                {
                    iResult = (UInt32)(value);
                }
                else if ((value >= 0) && (value <= Int32.MaxValue))
                {
                    iResult = (UInt32)value;
                }
                else if (value > Int32.MaxValue) // maximum value of SIGNED 16 bits
                {
                    iResult = Int32.MaxValue;   // 2^31 - 1 correspond to the maximum
                }
            }
            else
            { 
                if (value > 4294967295) // maximum value of 32 bits
                {
                    iResult = UInt32.MaxValue;     // 2^32 - 1 correspond to the maximum
                }
                else
                {
                    iResult = (UInt32)value;
                }
            }            
            return iResult;
        }

        /// <summary>
        /// Signed values are first truncated to int, so -5 gives 4294967291 and 2^32 wraps to 0.
        /// Unsigned values above 4294967295 are clamped to UInt32.MaxValue.
        /// </summary>
        private UInt32 format(Int64 value, DtmParameter param)
        {
            UInt32 iResult = 0;

            if (IsParameterSigned(param.Mnemo))
            {
                int newValue = (int)value; 
                // In the case of signed values the interpreter transmit the real value 
                if (newValue < Int32.MinValue)
                {
                    iResult = 0;      // 2^31 correspond to the minimum
                }
                else if ((newValue < 0) && (newValue >= Int32.MinValue))
                {
                    iResult = (UInt32)(newValue);
                }
                else if ((newValue >= 0) && (newValue <= Int32.MaxValue))
                {
                    iResult = (UInt32)newValue;
                }
                else if (newValue > Int32.MaxValue) // maximum value of SIGNED 16 bits
                {
                    iResult = Int32.MaxValue;   // 2^31 - 1 correspond to the maximum
                }
            }
            else
            {
                if (value > 4294967295) // maximum value of 32 bits
                {
                    iResult = UInt32.MaxValue;     // 2^32 - 1 correspond to the maximum
                }
                else
                {
                    iResult = (UInt32)value;
                }
            }
            return iResult;
        }

        /// <summary>
        /// Loads the list lazily without taking AccessLock and returns the live list, not a copy.
        /// </summary>
        public List<string> GetParametersMnemo()
        {
            if (lMnemos == null) // Liste pas encore chargée
                ReadParametersList();

            return lMnemos;
        }

        /// <summary>
        /// Typical cache accessor: under the lock, the cache is refreshed through GetParameterInfo
        /// only when it holds another mnemonic. A matching cache is returned as is, so values can
        /// be stale until another mnemonic is queried or the cache is dropped.
        /// </summary>
        public DtmParameter.EnumType getParameterType(string sMnemo)
        {
            DtmParameter.EnumType eType = DtmParameter.EnumType.undefined;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    eType = currentParameter.Type;
                }
            }

            return eType;
        }

        /// <summary>
        /// Queries the library on every call instead of the cache; the result starts false, so a
        /// call that writes nothing reports unsigned.
        /// </summary>
        public bool IsParameterSigned(string sMnemo)
        {
            bool bResult = false;
            lock (AccessLock)
            {
                _wrapperFuncExecutor.IsSigned(m_pParamterManagement, ref bResult, sMnemo);
            }
            return bResult;
        }

        /// <summary>
        /// Returns the cached minimum after the usual cache refresh; 0 means either a real minimum
        /// of 0 or no range from the library.
        /// </summary>
        public long GetNumericalParameterMinValue(string sMnemo)
        {
            long iResult = 0;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal )
                {
                    iResult = currentParameter.MinimumValue;
                }
            }
            return iResult;
        }

        public long GetNumericalParameterMaxValue(string sMnemo)
        {
            long iResult = 0;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if(returnVal)
                {
                    iResult = currentParameter.MaximumValue;
                }
            }

            return iResult;
        }

        /// <summary>
        /// Signed defaults are narrowed to Int16, so a stored 40000 comes back as -25536 and -1
        /// stays -1.
        /// </summary>
        public long GetParameterDefaultValue(string sMnemo)
        {
            long iResult = 0;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {                    
                    if (IsParameterSigned(sMnemo))
                    {
                        iResult = (Int16)currentParameter.DefaultValue;
                    }
                    else
                    {
                        iResult = currentParameter.DefaultValue;
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Returns the cached unit, which carries the decimal suffix built in
        /// UpdateNbDecimalParameter.
        /// </summary>
        public string GetParameterUnitName(string sMnemo)
        {
            string strResult = string.Empty;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal )
                {
                    strResult = currentParameter.Unit;
                }
            }
            return strResult;
        }

        public uint GetParameterNumberOfDecimal(string sMnemo)
        {
            uint nNbDecimal = 0;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    nNbDecimal = currentParameter.NbDecimal;
                }
            }
            return nNbDecimal;
        }

        public bool IsNumericalType(string sMnemo)
        {
            throw new NotImplementedException("This function is not usable");
        }

        /// <summary>
        /// Unlike the other getters, a different mnemonic is loaded through GetParameter, which
        /// also fully rereads the parameter.
        /// </summary>
        public long GetParameterCurrentValue(string sMnemo)
        {
            long iResult = 0;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameter(sMnemo);
                    returnVal = currentParameter != null;
                }

                if (returnVal)
                {
                    // Signed values are cast through Int32, so the raw 4294967295 that a
                    // successful write stores for -1 comes back as -1.
                    if (IsParameterSigned(sMnemo))
                    {

                        iResult = (Int32)(currentParameter.CurrentValue);

                    }
                    else
                    {
                        iResult = currentParameter.CurrentValue;
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Writes a new value only when it differs from the cached one, and skips monitored
        /// mnemonics unless they are COD or also monitored settings. Skipped or equal writes still
        /// return true. A null mnemonic returns false.
        /// </summary>
        public bool SetParameterCurrentValue(string sMnemo, long value)
        {
            bool bResult = false;
            if (sMnemo != null)
            {
                bool returnVal = true;
                lock (AccessLock)
                {
                    // The modified list is emptied before anything else, so after a skipped or
                    // failed write callers see no changes.
                    listParamModifiedLastWriting.Clear();
                    if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                    {
                        currentParameter = GetParameterInfo(sMnemo);
                        returnVal = currentParameter != null;
                        returnVal = returnVal && currentParameter != null;
                    }

                    if (returnVal)
                    {
                        UInt32 uValue = 0;
                        uValue = format(value, currentParameter);
                        bResult = true;
                        UInt32 previousUValue = 0;
                        // The previous value is taken from the cache without rereading. For
                        // example a signed cached -3 and a new -3 both format to 4294967293, so
                        // nothing is written.
                        previousUValue = this.IsParameterSigned(currentParameter.Mnemo) ? format((Int32)currentParameter.CurrentValue, currentParameter) : format(currentParameter.CurrentValue, currentParameter);


                        if (uValue != previousUValue)
                        {
                            if ((!monitoredParameters.Contains(currentParameter.Mnemo)) || (currentParameter.Mnemo == "COD") || _monitoredSettingsParameters.Contains(currentParameter.Mnemo))
                            {

                                // On success the change lists are refreshed unless consistency is
                                // disabled, and the cache takes the new raw value.
                                if (_wrapperFuncExecutor.WriteValue(m_pParamterManagement, uValue, currentParameter.Mnemo))
                                {
                                    if (!ConsistencyDisabled)
                                    {
                                        UpdateParametersModifiedDuringTheLastWritingParameter();
                                        UpdateParameterVisibilityDuringTheLastWritingParameter();
                                    } 
                                    // CurrentValue holds the raw UInt32 pattern here, so a signed
                                    // negative appears as a large positive until the next refresh
                                    // or GetParameterCurrentValue's Int32 cast.
                                    currentParameter.CurrentValue = uValue;
                                }
                                else
                                {
                                    // On a rejected write the previous raw value is written back,
                                    // the cache is refreshed from the library, and false is
                                    // returned.
                                    _wrapperFuncExecutor.WriteValue(m_pParamterManagement, previousUValue, currentParameter.Mnemo);
                                    GetParameterInfo(currentParameter.Mnemo);
                                    bResult = false;
                                }
                            }

                        }
                    }
                }
            }
            return bResult;
        }

        public void UpdateModifiedParameterProperties(List<string> parametersToUpdate)
        {
            lock (AccessLock)
            {
            }
        }

        public long TransformDisplayedValueToRealValue(string sMnemo, string sDispValue)
        {
            uint iNbDecimals = 0;

            // If another mnemonic is cached, decimals are read from the library directly, so the
            // cache is left untouched.
            // The cache is read once: another thread may drop or replace it under the lock.
            DtmParameter cachedParameter = currentParameter;
            if ((cachedParameter == null) || (cachedParameter.Mnemo != sMnemo))
            {
                lock (AccessLock)
                {
                    int nNbDecimal = 0;
                    _wrapperFuncExecutor.GetNumberOfDecimals(m_pParamterManagement, ref nNbDecimal, sMnemo);

                    iNbDecimals = (uint)nNbDecimal;
                }
            }
            else
            {
                lock (AccessLock)
                {
                    iNbDecimals = cachedParameter.NbDecimal;
                }
            }
            
            // The string is parsed with invariant culture and scaled by 10^decimals.
            // Convert.ToInt64 rounds a midpoint to the even integer, so "12.5" with 1 decimal
            // gives 125 and "1.25" gives 12. A non-numeric string throws FormatException.
            return Convert.ToInt64(Convert.ToDecimal(sDispValue, System.Globalization.CultureInfo.InvariantCulture ) * (decimal)Math.Pow(10, iNbDecimals),
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inverse of TransformDisplayedValueToRealValue, dividing by 10^decimals in decimal
        /// arithmetic: 125 with 1 decimal gives "12.5", and -5 with 2 gives "-0.05".
        /// </summary>
        public string TransformRealValueToDisplayedValue(string sMnemo, long iRealValue)
        {
            uint iNbDecimals = 0;
            // Mnemonics absent from a loaded list give an empty string; before the list is loaded,
            // every mnemonic is converted.
            if (lMnemos != null && !lMnemos.Contains(sMnemo)) 
            {
                return string.Empty;
            }

            // The cache is read once: another thread may drop or replace it under the lock.
            DtmParameter cachedParameter = currentParameter;
            if ((cachedParameter == null) || (cachedParameter.Mnemo != sMnemo))
            {
                lock (AccessLock)
                {
                    int nNbDecimal = 0;
                    _wrapperFuncExecutor.GetNumberOfDecimals(m_pParamterManagement, ref nNbDecimal, sMnemo);

                    iNbDecimals = (uint)nNbDecimal;
                }
            }
            else
            {
                lock (AccessLock)
                {
                    iNbDecimals = cachedParameter.NbDecimal;
                }
            }
            
            return Convert.ToString( Convert.ToDecimal(iRealValue, System.Globalization.CultureInfo.InvariantCulture) / (decimal)Math.Pow(10,iNbDecimals),
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps the caller's list reference, so later changes to that list affect which writes are
        /// skipped; null would make SetParameterCurrentValue throw.
        /// </summary>
        public void SetMonitoredParameters(List<string> monitoredParameter)
        {
            monitoredParameters = monitoredParameter;
        }

        /// <summary>
        /// Returns the cached dictionary itself, not a copy; it can be null when the parameter
        /// never had possible values.
        /// </summary>
        public Dictionary<string, int> GetParameterPossibleValues(string sMnemo)
        {
            Dictionary<string, int> sPossibleValues = null;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    sPossibleValues = currentParameter.PossibleValues;
                }
            }
            
            return sPossibleValues;
        }

        /// <summary>
        /// Returns the current list reference without locking; the next refresh clears this list
        /// before replacing it, so a reference held earlier turns empty.
        /// </summary>
        public List<string> GetParametersThatHaveBeenModified()
        {
            return this.listParamModifiedLastWriting;
        }

        /// <summary>
        /// Takes the library's '|'-separated list of mnemonics changed by the last write. On any
        /// exception it returns an emptied list rather than throwing.
        /// </summary>
        public List<string> UpdateParametersModifiedDuringTheLastWritingParameter()
        {
            string sMnemos = string.Empty;
            try
            {
                lock (AccessLock)
                {
                    IntPtr pMnemos = IntPtr.Zero;

                    pMnemos = _wrapperFuncExecutor.GetParametersModifiedDuringTheLastWritingOfParameterValue(m_pParamterManagement);


                    if (pMnemos != IntPtr.Zero)
                    {
                        sMnemos = Marshal.PtrToStringAnsi(pMnemos);
                        
                    }
                    // The old list is cleared in place before the new one is assigned, which
                    // empties any reference a caller still holds.
                    listParamModifiedLastWriting.Clear();
                    listParamModifiedLastWriting = RetrieveMnemoListFromString(sMnemos);
                }
            }
            catch (Exception)
            {
                listParamModifiedLastWriting.Clear();               
            }
            return listParamModifiedLastWriting;
        }

        /// <summary>
        /// Only numerical and mixed parameters get a displayed minimum, scaled by their decimals;
        /// other types return an empty string.
        /// </summary>
        public string GetParameterDisplayedMinValue(string sMnemo)
        {
            string sMin = string.Empty;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    switch (currentParameter.Type)
                    {
                        case DtmParameter.EnumType.numerical:
                        case DtmParameter.EnumType.mixed:
                            sMin = TransformRealValueToDisplayedValue(currentParameter.Mnemo, currentParameter.MinimumValue);
                            break;
                    }
                }
            }
            return sMin;
        }

        /// <summary>
        /// Same rule as the displayed minimum: numerical and mixed maxima are scaled, and other
        /// types give an empty string.
        /// </summary>
        public string GetParameterDisplayedMaxValue(string sMnemo)
        {
            string sMax = string.Empty;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    switch (currentParameter.Type)
                    {
                        case DtmParameter.EnumType.numerical:
                        case DtmParameter.EnumType.mixed:
                            sMax = TransformRealValueToDisplayedValue(currentParameter.Mnemo, currentParameter.MaximumValue);
                            break;
                    }
                }
            }
            return sMax;
        }

        /// <summary>
        /// Numerical and mixed defaults are scaled by decimals. Other types show the raw default
        /// through GetParameterDefaultValue, including its Int16 narrowing for signed parameters.
        /// </summary>
        public string GetParameterDisplayedDefaultValue(string sMnemo)
        {
            string sDefaultValue = string.Empty;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    switch (currentParameter.Type)
                    {
                        case DtmParameter.EnumType.numerical:
                        case DtmParameter.EnumType.mixed:
                            sDefaultValue = TransformRealValueToDisplayedValue(currentParameter.Mnemo, currentParameter.DefaultValue);
                            break;
                        default:
                            sDefaultValue = GetParameterDefaultValue(currentParameter.Mnemo).ToString(CultureInfo.InvariantCulture);
                            break;
                    }
                }
            }
            return sDefaultValue;
        }

        /// <summary>
        /// Formats a caller-supplied raw value by the parameter's decimals for numerical and mixed
        /// types.
        /// </summary>
        public string GetParameterDisplayedValue(string sMnemo, long curValue)
        {
            string sCurrentValue = string.Empty;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    switch (currentParameter.Type)
                    {
                        case DtmParameter.EnumType.numerical:
                        case DtmParameter.EnumType.mixed:
                            sCurrentValue = TransformRealValueToDisplayedValue(currentParameter.Mnemo, curValue);
                            break;
                        default:
                            sCurrentValue = currentParameter.CurrentValue.ToString(CultureInfo.InvariantCulture );
                            break;
                    }
                }
            }
            return sCurrentValue;
        }

        /// <summary>
        /// Numerical and mixed values are scaled from the cached raw value; other types print it
        /// unscaled.
        /// </summary>
        public string GetParameterDisplayedCurrentValue(string sMnemo)
        {
            string sCurrentValue = string.Empty;
            bool returnVal = true;

            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    switch (currentParameter.Type)
                    {
                        case DtmParameter.EnumType.numerical:
                        case DtmParameter.EnumType.mixed:
                            sCurrentValue = TransformRealValueToDisplayedValue(currentParameter.Mnemo, currentParameter.CurrentValue);
                            break;
                        default:
                            sCurrentValue = currentParameter.CurrentValue.ToString();
                            break;
                    }
                }
            }
            return sCurrentValue;
        }
        /// <summary>
        /// Same result as GetParameterUnitId: the cached unit with its decimal suffix.
        /// </summary>
        public string getParameterUnitId(string sMnemo)
        {
            string result = string.Empty;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    result = currentParameter.Unit;
                }
            }
            return result;
        }

        /// <summary>
        /// Always rereads the parameter through GetParameterInfo and returns the cache object
        /// itself, so changes a caller makes to it also change the cache.
        /// </summary>
        public DtmParameter GetParameter(string sMnemo)
        {
            DtmParameter param = null;
            lock (AccessLock)
            {
                if (GetParameterInfo(sMnemo) != null)
                {
                    param = this.currentParameter;
                }
            }
            return param;
        }

        /// <summary>
        /// Every call rereads range and type, decimals, current value, default, unit and possible
        /// values into the cache object, even when it already holds this mnemonic. The
        /// type-dependent steps depend on the first step having set Type.
        /// </summary>
        public DtmParameter GetParameterInfo(string sMnemo)
        {
            lock (AccessLock)
            {
                // A mnemonic missing from the loaded list drops the cache, so a fresh
                // DtmParameter is filled in for it. When the list is not loaded yet, every
                // mnemonic is accepted.
                if (lMnemos != null && !lMnemos.Contains(sMnemo))
                {
                    currentParameter = null;
                }

                // A matching cache object is reused rather than replaced, so fields a failed
                // library call leaves untouched keep their earlier values.
                if ((currentParameter == null) || (!currentParameter.Mnemo.Equals(sMnemo)))
                {
                    currentParameter = new DtmParameter();
                }
                currentParameter.Mnemo = sMnemo;
                UpdateMinAndMaxValueParameter(currentParameter);
                UpdateNbDecimalParameter(currentParameter);
                UpdateCurrentValue(currentParameter);
                UpdateDefaultValueParameter(currentParameter);
                UpdateUnitNameParameter(currentParameter);
                if ((currentParameter.Type == DtmParameter.EnumType.enumeration) || (currentParameter.Type == DtmParameter.EnumType.mixed) || (currentParameter.Type == DtmParameter.EnumType.bitEnumeration))
                {
                    UpdatePossibleValues(currentParameter, false);
                }
                else
                {
                    // Non-enumerated types have their possible values cleared in place, which also
                    // empties any dictionary a caller got from GetParameterPossibleValues.
                    if (currentParameter.PossibleValues != null)
                    {
                        currentParameter.PossibleValues.Clear();
                        currentParameter.PossibleValuesDicoName = String.Empty;
                    }
                }
            }

            return currentParameter;
        }

        public bool DisableConsistency()
        {
            bool bResult = false;
            lock (AccessLock)
            {
                // Without a native instance nothing is called, and the method returns false.
                if (m_pParamterManagement != IntPtr.Zero)
                    bResult = _wrapperFuncExecutor.DisableConsistency(m_pParamterManagement);
                currentParameter = null;
            }
            // Set outside the lock. A failed or skipped disable leaves the flag false. The cache
            // is dropped (inside the lock) so the next getter rereads values.
            ConsistencyDisabled = bResult;
            return bResult;
        }

        /// <summary>
        /// The change lists are refreshed and the flag cleared whether or not the library call
        /// succeeded; the refresh methods take the lock themselves.
        /// </summary>
        public bool EnableConsistency()
        {
            bool bResult = false;
            lock (AccessLock)
            {
                if (m_pParamterManagement != IntPtr.Zero)
                    bResult = _wrapperFuncExecutor.EnableConsistency(m_pParamterManagement);
            }
            UpdateParametersModifiedDuringTheLastWritingParameter();
            UpdateParameterVisibilityDuringTheLastWritingParameter();
            ConsistencyDisabled = false;
            return bResult;
        }

        /// <summary>
        /// Resolves both library paths, loads the wrapper, and creates a fresh native instance for
        /// the parameter module. It then loads the device description and reads the mnemonic list.
        /// A failing description load throws instead of returning false.
        /// </summary>
        public bool InitializePam(string gpDllPath, params object[] gpInitializationParameters)
        {
            bool bResult = false;

            lock (this.AccessLock)
            {
                // Paths are taken relative to the directory of the executing assembly, whose
                // CodeBase URI is unescaped into a plain path.
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                string wrapperDllPath = string.Empty;
                string paramModuleDllPath = Path.GetDirectoryName(path) + "\\" + gpDllPath;
                string[] paths = null;

                wrapperDllPath = Path.GetDirectoryName(path) + "\\" + this.wrapperPath;

                // With a zipped data folder, both paths are replaced by the extracted
                // isolated-storage paths; an empty extraction result is passed on as an empty
                // path.
                if ((this.kernel != null) && this.kernel.FilesManager.DataFolderZipped)
                {
                    paramModuleDllPath = this.ExtractDllPathsFromZip(gpDllPath);
                    wrapperDllPath = this.ExtractDllPathsFromZip(this.wrapperPath);
                }
                wrapperDllHandle = LibraryManager.LibraryLoader(wrapperDllPath);
                // A wrapper that cannot be loaded returns false before an executor or instance
                // exists.
                if (wrapperDllHandle == IntPtr.Zero)
                {
                    return bResult;
                }
                this._wrapperFuncExecutor = new WrapperFunctionExecutor(wrapperDllHandle);

                // Destroys whatever instance the field still holds before creating a new one; on a
                // first call the field is IntPtr.Zero.
                this._wrapperFuncExecutor.DestroyPamInstance(m_pParamterManagement);

                m_pParamterManagement = this._wrapperFuncExecutor.CreatePamInstance(paramModuleDllPath);
                if (m_pParamterManagement != IntPtr.Zero)
                {
                    if (paths != null && paths.Length > 1)
                    {
                        this.m_gpDLL.Add(m_pParamterManagement, paths[1]);
                    }
                    

                    // The mnemonic list is read only if none is loaded, so a repeated
                    // initialization keeps the first list.
                    if (LoadDeviceDescription(gpInitializationParameters))
                    {
                        if(lMnemos == null)
                        ReadParametersList();
                        bResult = true;
                    }
                    else
                    {
                        throw new ArgumentException("The pam Has not be instanciated Correctly : " + wrapperPath);
                    }

                    if (!bResult)
                    {
                        FinalizePam();
                        return bResult;
                    }
                }
                else
                {
                    // Instance creation failure is reported through the kernel's services manager
                    // when a kernel exists, and the method returns false.
                    this.kernel?.ServicesManager.NotifyError(ErrorLevel.ERROR, Properties.Resource.CYBERSECURITY_ERROROPENINGFILEPATH +  Path.GetFileName(wrapperPath) + " " + Properties.Resource.CYBERSECURITY_TRYAGAINORCANCEL);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Unlike getParameterType, this always rereads the parameter, and any exception yields
        /// undefined instead of propagating.
        /// </summary>
        public DtmParameter.EnumType GetParameterType(string sMnemo)
        {
            DtmParameter.EnumType eType = DtmParameter.EnumType.undefined;
            try
            {
                lock (AccessLock)
                {
                    DtmParameter param = this.GetParameterInfo(sMnemo);
                    if (param != null)
                    {
                        eType = param.Type;
                    }
                }
            }
            catch (Exception)
            {

            }

            return eType;
        }

        /// <summary>
        /// Returns the live visibility list; like the modified list, it is emptied and replaced on
        /// the next refresh.
        /// </summary>
        public List<string> GetParametersVisibilityThatHaveBeenModified()
        {
            return _listParamVisibilityLastWriting;
        }

        /// <summary>
        /// Asks the library directly for the item's visibility; no instance or any exception gives
        /// false.
        /// </summary>
        public bool GetParameterVisibility(string hmiId)
        {
            bool isvisible = false;
            try
            {
                lock (AccessLock)
                {
                    if (m_pParamterManagement != IntPtr.Zero)
                    {
                        isvisible = _wrapperFuncExecutor.get_parameter_visibility(m_pParamterManagement, hmiId);
                    }
                }
            }
            catch (Exception )
            {
            }

            return isvisible;
        }

        public List<string> GetMonitoredParameters()
        {
            return monitoredParameters;
        }

        /// <summary>
        /// Keeps the caller's list; mnemonics in it are written by SetParameterCurrentValue even
        /// when they are also monitored.
        /// </summary>
        public void SetMonitoredSettingsParameters(List<string> parameterList)
        {
            _monitoredSettingsParameters = parameterList;
        }

        public List<string> GetMonitoredSettingsParameters()
        {
            return _monitoredSettingsParameters;
        }

        /// <summary>
        /// Same scheme as the modified list: it reads the '|'-separated mnemonics whose visibility
        /// the last write changed, clears the old list, and falls back to an empty list on
        /// exceptions.
        /// </summary>
        private void UpdateParameterVisibilityDuringTheLastWritingParameter()
        {
            string sMnemos = string.Empty;
            try
            {
                lock (AccessLock)
                {
                    IntPtr pMnemos = _wrapperFuncExecutor.get_visibility_modified_during_the_last_writing_of_parameter(m_pParamterManagement);
                    
                    if (pMnemos != IntPtr.Zero)
                    {
                        sMnemos = Marshal.PtrToStringAnsi(pMnemos);
                        
                    }
                    _listParamVisibilityLastWriting.Clear();
                    _listParamVisibilityLastWriting = RetrieveMnemoListFromString(sMnemos);

                }
            }
            catch (Exception)
            {
                _listParamVisibilityLastWriting.Clear();
            }
        }

        /// <summary>
        /// Returns the cached unit after the usual cache refresh, including the decimal suffix.
        /// </summary>
        public string GetParameterUnitId(string sMnemo)
        {
            string result = string.Empty;
            bool returnVal = true;
            lock (AccessLock)
            {
                if ((currentParameter == null) || (currentParameter.Mnemo != sMnemo))
                {
                    currentParameter = GetParameterInfo(sMnemo);
                    returnVal = currentParameter != null;
                    returnVal = returnVal && currentParameter != null;
                }

                if (returnVal)
                {
                    result = currentParameter.Unit;
                }
            }
            return result;
        }

        /// <summary>
        /// Must be called before InitializePam, which combines this path with the assembly
        /// directory or extracts it from the zipped data folder.
        /// </summary>
        public void WrapperDllPath(string wrapperDllPath)
        {
            wrapperPath = wrapperDllPath;
        }
        
    }
}

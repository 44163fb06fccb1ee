/*
 * Wraps one native parameter model instance behind a lock and caches its parameters by mnemonic.
 * InitializePam creates the instance from the given library and loads the table text. It then
 * writes any initial values by mnemonic and reads every parameter of the native dictionary into
 * the cache. The lookups for unit, decimals, default, current value and possible values read only
 * that cache and take no lock. Writes go to the native instance first and then update the cached
 * current value. EnableConsistency and UpdateParametersProperties reread every cached parameter,
 * and FinalizePam destroys the instance and empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using ArchitectureLayer.Architecture;

namespace Atv61Interpreter
{
    /// <summary>
    /// The ATV61 parameter model reached through ATV61PS2Wrapper: the native instance loads the
    /// interpreted table, each parameter is found by mnemonic through its logical address, and its
    /// type, range, default, decimals, unit and possible values are read from the native side.
    /// </summary>
    public class Ps2Interpreter : IPs2InterpreterAtv61
    {
        private readonly IKernel kernel;
        /// <summary>
        /// Guards the native handle and the cache in every method that calls native code; the
        /// cache-only getters do not take it.
        /// </summary>
        private readonly object accessLock = new object();
        /// <summary>
        /// Mnemonics match case-sensitively, character by character, and a later parameter with the
        /// same mnemonic replaces an earlier one.
        /// </summary>
        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>(StringComparer.Ordinal);
        /// <summary>
        /// IntPtr.Zero means no instance is loaded; the public methods that call native code check
        /// it and return false or do nothing.
        /// </summary>
        private IntPtr pam = IntPtr.Zero;

        public Ps2Interpreter(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public bool InitializePam(string ps2PamFilePath, string ps2PamDllPath, Dictionary<string, ushort> valueByMnemo)
        {
            lock (accessLock)
            {
                // Destroys any earlier instance and clears the cache first, so a second
                // initialization replaces the first instead of keeping the old handle.
                FinalizePam();
                pam = Atv61ImportedWrapperMethods.pam_create_instance(ps2PamDllPath);
                if (pam == IntPtr.Zero)
                {
                    return false;
                }
                // Backslashes become the platform separator, and the whole table file is passed as
                // text together with its character count.
                string table = File.ReadAllText(ps2PamFilePath.Replace('\\', Path.DirectorySeparatorChar));
                if (!Atv61ImportedWrapperMethods.load_device_description(pam, table, table.Length))
                {
                    FinalizePam();
                    return false;
                }
                // Initial values are written before the parameters are read, so the cached current
                // values include them; a mnemonic the native side has no address for is skipped,
                // and the write's result is not checked.
                if (valueByMnemo != null)
                {
                    foreach (var pair in valueByMnemo)
                    {
                        ushort address = 0;
                        if (Atv61ImportedWrapperMethods.get_address(pam, ref address, pair.Key))
                        {
                            Atv61ImportedWrapperMethods.write_value(pam, pair.Value, address);
                        }
                    }
                }
                // Reading happens only after the table and initial values are in place.
                ReadParameters();
                return true;
            }
        }

        /// <summary>Every parameter of the loaded dictionary, block by block.</summary>
        private void ReadParameters()
        {
            parameters.Clear();
            IntPtr dictionary = Atv61ImportedWrapperMethods.get_dictionary(pam);
            if (dictionary == IntPtr.Zero)
            {
                return;
            }
            // Block and parameter counts are bytes, so there are at most 255 blocks of up to 255
            // parameters each.
            byte blocks = Atv61ImportedWrapperMethods.get_number_of_blocks(dictionary);
            for (byte b = 0; b < blocks; b++)
            {
                IntPtr block = Atv61ImportedWrapperMethods.get_a_block(dictionary, b);
                if (block == IntPtr.Zero)
                {
                    continue;
                }
                byte count = Atv61ImportedWrapperMethods.get_DB_number_of_parameters(block);
                // A block's parameters sit at consecutive logical addresses from its first one:
                // first 100 with count 3 reads addresses 100, 101 and 102.
                ushort first = Atv61ImportedWrapperMethods.get_first_parameter_logical_address(block);
                for (int i = 0; i < count; i++)
                {
                    var parameter = ReadParameter((ushort)(first + i));
                    // A parameter with no mnemonic could never be found by Find, so it is not
                    // cached.
                    if (parameter != null && !string.IsNullOrEmpty(parameter.Mnemo))
                    {
                        parameters[parameter.Mnemo] = parameter;
                    }
                }
                // Each block obtained is released once its parameters are read.
                Atv61ImportedWrapperMethods.release_block(dictionary, block);
            }
        }

        private Parameter ReadParameter(ushort address)
        {
            var parameter = new Parameter { LogicalAddress = address, Mnemo = Atv61ImportedWrapperMethods.get_mnemonic(pam, address) };
            int type = 0, safety = 0, storage = 0;
            // When a native query fails, the matching fields keep their initial values; the raw
            // integers are cast to the enums unchecked.
            if (Atv61ImportedWrapperMethods.get_types(pam, ref type, ref safety, ref storage, address))
            {
                parameter.Type = (Parameter.EnumType)type;
                parameter.SafetyType = (Parameter.EnumSafetyType)safety;
                parameter.StorageType = (Parameter.EnumStorageType)storage;
            }
            bool signed = false;
            Atv61ImportedWrapperMethods.is_signed(pam, ref signed, address);
            parameter.IsSigned = signed;
            // The sign decides how every raw 16-bit word below is widened by ToValue.
            parameter.ValueType = signed ? Parameter.EnumValueType.ShortValueType : Parameter.EnumValueType.UnsignedShortValueType;
            ushort min = 0, max = 0;
            if (Atv61ImportedWrapperMethods.get_range(pam, ref min, ref max, address))
            {
                parameter.MinValue = ToValue(min, signed);
                parameter.MaxValue = ToValue(max, signed);
            }
            bool hasDefault = false;
            ushort defaultValue = 0;
            // The default is stored only when the call succeeds and reports that a default exists.
            if (Atv61ImportedWrapperMethods.get_default_value(pam, ref hasDefault, ref defaultValue, address) && hasDefault)
            {
                parameter.DefaultValue = ToValue(defaultValue, signed);
            }
            ushort current = 0;
            if (Atv61ImportedWrapperMethods.read_value(pam, ref current, address))
            {
                parameter.CurrentValue = ToValue(current, signed);
            }
            int decimals = 0;
            Atv61ImportedWrapperMethods.get_number_of_decimals(pam, ref decimals, address);
            // A negative decimal count is clamped to 0 before the cast to uint.
            parameter.NbDecimal = (uint)Math.Max(decimals, 0);
            parameter.UnitName = Atv61ImportedWrapperMethods.get_unit_mnemonic(pam, address);
            ushort zone = 0;
            if (Atv61ImportedWrapperMethods.get_eeprom_gp_zone_mask_value(pam, ref zone, address))
            {
                parameter.EepromGetZoneValue = (Parameter.EnumEepromgpZoneType)zone;
            }
            // Runs last because it needs Type and IsSigned set above, and it may set
            // PossibleValuesDicoName.
            parameter.PossibleValues = ReadPossibleValues(parameter);
            return parameter;
        }

        private Dictionary<int, string> ReadPossibleValues(Parameter parameter)
        {
            var values = new Dictionary<int, string>();
            ushort address = parameter.LogicalAddress;
            // List types get a native buffer of count signed 16-bit values, which are copied and
            // the buffer released before their labels are fetched; a duplicate value keeps the
            // last label.
            if (parameter.Type == Parameter.EnumType.ListType || parameter.Type == Parameter.EnumType.MultipleListType)
            {
                int count = 0;
                IntPtr buffer = IntPtr.Zero;
                if (Atv61ImportedWrapperMethods.get_possible_list_values(pam, ref count, ref buffer, address) && buffer != IntPtr.Zero)
                {
                    var raw = new short[count];
                    Marshal.Copy(buffer, raw, 0, count);
                    Atv61ImportedWrapperMethods.release_possible_list_values(ref buffer);
                    foreach (short value in raw)
                    {
                        values[value] = Label(Atv61ImportedWrapperMethods.get_one_list_mnemonic(pam, value, address), parameter);
                    }
                }
            }
            else if (parameter.Type == Parameter.EnumType.MixedType)
            {
                // Mixed types read each of count specific values by index together with its label,
                // widening the value by the parameter's sign.
                int count = 0;
                if (Atv61ImportedWrapperMethods.get_number_of_mixed_mnemonics(pam, ref count, address))
                {
                    for (int i = 0; i < count; i++)
                    {
                        ushort specific = 0;
                        string label = Atv61ImportedWrapperMethods.get_one_mixed_specific_value(pam, ref specific, i, address);
                        values[ToValue(specific, parameter.IsSigned)] = Label(label, parameter);
                    }
                }
            }
            return values;
        }

        /// <summary>A "DICO#LABEL" text gives the dictionary name and the label.</summary>
        private static string Label(string text, Parameter parameter)
        {
            // Only a '#' after the first character splits the text: "DICO#ON" gives the dictionary
            // "DICO" and the label "ON", while "#ON" or "ON" is returned whole. Each split
            // overwrites PossibleValuesDicoName, so the last labeled value wins.
            int index = text.IndexOf('#');
            if (index > 0)
            {
                parameter.PossibleValuesDicoName = text.Substring(0, index);
                return text.Substring(index + 1);
            }
            return text;
        }

        private static int ToValue(ushort raw, bool signed)
        {
            // The same raw word 0xFFFF gives -1 when signed and 65535 when unsigned.
            return signed ? (short)raw : raw;
        }

        /// <summary>
        /// A null mnemonic or a mnemonic that is not cached gives null.
        /// </summary>
        private Parameter Find(string sMnemo)
        {
            Parameter parameter = null;
            if (sMnemo != null)
            {
                parameters.TryGetValue(sMnemo, out parameter);
            }
            return parameter;
        }

        public bool EnableConsistency()
        {
            lock (accessLock)
            {
                // The cache is reread even when enabling fails; with no instance,
                // UpdateParametersProperties returns at once.
                bool result = pam != IntPtr.Zero && Atv61ImportedWrapperMethods.enable_consistency(pam);
                UpdateParametersProperties();
                return result;
            }
        }

        public bool DisableConsistency()
        {
            lock (accessLock)
            {
                // Unlike enabling, disabling does not reread the cache.
                return pam != IntPtr.Zero && Atv61ImportedWrapperMethods.disable_consistency(pam);
            }
        }

        public string GetParameterUnitId(string sMnemo)
        {
            // An unknown mnemonic gives an empty string.
            return Find(sMnemo)?.UnitName ?? string.Empty;
        }

        public bool GetParameterUnitId(string sMnemo, out string unitId)
        {
            var parameter = Find(sMnemo);
            unitId = parameter?.UnitName ?? string.Empty;
            return parameter != null;
        }

        public bool SetParameterCurrentValue(string sMnemo, int value)
        {
            lock (accessLock)
            {
                var parameter = Find(sMnemo);
                if (parameter == null || pam == IntPtr.Zero)
                {
                    return false;
                }
                // The unchecked cast keeps the low 16 bits, so -1 is written as 0xFFFF and 70000
                // as 4464. The cache stores the int as given, and only this parameter's cached
                // value changes.
                if (!Atv61ImportedWrapperMethods.write_value(pam, unchecked((ushort)value), parameter.LogicalAddress))
                {
                    return false;
                }
                parameter.CurrentValue = value;
                return true;
            }
        }

        public Dictionary<int, string> GetParameterPossibleValues(string sMnemo)
        {
            // Returns the cached dictionary itself, or null for an unknown mnemonic.
            return Find(sMnemo)?.PossibleValues;
        }

        /// <summary>Reads every parameter's value, range and possible values again from the model.</summary>
        public void UpdateParametersProperties()
        {
            lock (accessLock)
            {
                if (pam == IntPtr.Zero)
                {
                    return;
                }
                // The keys are copied because the loop replaces dictionary entries. Each parameter
                // is reread at its stored address and stays under its old key, whatever mnemonic
                // is read now.
                foreach (var mnemo in new List<string>(parameters.Keys))
                {
                    parameters[mnemo] = ReadParameter(parameters[mnemo].LogicalAddress);
                }
            }
        }

        public string TransformRealValueToDisplayedValue(string sMnemo, int iRealValue)
        {
            uint decimals = GetParameterNumberOfDecimal(sMnemo);
            // With 2 decimals, 1234 becomes "12.34" using an invariant dot; an unknown mnemonic
            // means 0 decimals, so the value is shown unchanged.
            return Convert.ToString((decimal)iRealValue / (decimal)Math.Pow(10, decimals), CultureInfo.InvariantCulture);
        }

        public bool IsParameterExists(string sMnemo)
        {
            return Find(sMnemo) != null;
        }

        public void FinalizePam()
        {
            lock (accessLock)
            {
                if (pam != IntPtr.Zero)
                {
                    // The handle is zeroed after it is destroyed, so a repeated call does not
                    // destroy it twice.
                    Atv61ImportedWrapperMethods.pam_destroy_instance(pam);
                    pam = IntPtr.Zero;
                }
                // The cache is cleared even when no instance existed.
                parameters.Clear();
            }
        }

        public uint GetParameterNumberOfDecimal(string sMnemo)
        {
            // An unknown mnemonic gives 0, which cannot be told apart from a real 0; use
            // IsParameterExists to check.
            return Find(sMnemo)?.NbDecimal ?? 0;
        }

        public int GetNumericalParameterDefaultValue(string sMnemo)
        {
            // An unknown mnemonic gives 0.
            return Find(sMnemo)?.DefaultValue ?? 0;
        }

        public int GetParameterCurrentValue(string sMnemo)
        {
            // An unknown mnemonic gives 0, so a real 0 cannot be told apart without
            // IsParameterExists.
            return Find(sMnemo)?.CurrentValue ?? 0;
        }
    }
}

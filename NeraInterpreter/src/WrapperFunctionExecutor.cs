/*
 * Turns each wrapper export into a managed call. Every public method looks up the export by name
 * in the handle given to the constructor, converts the address to a delegate type matching its
 * native signature, and invokes it at once. Nothing is cached, so each call repeats the lookup.
 * CreatePamInstance returns the native instance pointer that every other method takes as its first
 * argument. Text results come back as raw pointers that are not marshaled here.
 */
using System;
using System.Runtime.InteropServices;

namespace NeraInterpreter.src
{
    /// <summary>
    /// Calls the wrapper library's exports through delegates found by name in the loaded module.
    /// Every call takes the native instance pointer the wrapper created; the strings the wrapper
    /// returns stay owned by that instance.
    /// </summary>
    public class WrapperFunctionExecutor
    {
        /// <summary>
        /// All delegates use Cdecl to match the exports' calling convention; CharSet.Ansi marshals
        /// the string arguments as single-byte character strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate IntPtr pam_create_instance(string dllPath);

        /// <summary>
        /// bool results use the default marshaling of a 4-byte Win32 BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool pam_destroy_instance(IntPtr pam);

        /// <summary>
        /// One signature shared by disable_consistency, enable_consistency and
        /// back_to_factory_settings, which take only the instance.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool pam_call(IntPtr pam);

        /// <summary>
        /// Shared by the three exports that return a text pointer for the instance.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr pam_text(IntPtr pam);

        /// <summary>
        /// The uint array is passed as a pointer to its elements; length travels separately and is
        /// not checked against the array here.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool set_compatible_data(IntPtr pam, uint[] data, int length);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool write_value(IntPtr pam, uint value, string mnemo);

        /// <summary>
        /// Shared by read_value and get_default_value; the ref argument lets the native side write
        /// its result into the caller's variable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool read_uint(IntPtr pam, ref uint value, string mnemo);

        /// <summary>
        /// Shared by get_number_of_decimals and get_number_of_mixed_mnemonics.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool read_int(IntPtr pam, ref int value, string mnemo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_range(IntPtr pam, ref uint min, ref uint max, string mnemo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_types(IntPtr pam, ref int type, ref int numAuthorizedValues, ref int formatType, string mnemo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool is_signed(IntPtr pam, ref bool signed, string mnemo);

        /// <summary>
        /// Here the mnemonic comes before the out pointer, unlike the other getters; the argument
        /// order must stay as the export expects.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_unit_mnemonic(IntPtr pam, string mnemo, ref IntPtr unit);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_possible_list_values(IntPtr pam, ref int count, ref IntPtr values, string mnemo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_one_list_mnemonic(IntPtr pam, int index, string mnemo, ref IntPtr label);

        /// <summary>
        /// Returns a pointer and also writes a 16-bit value for the item at index.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate IntPtr get_one_mixed_specific_value(IntPtr pam, ref ushort value, int index, string mnemo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate bool get_parameter_visibility_fn(IntPtr pam, string hmiId);

        private readonly IntPtr library;

        /// <summary>
        /// The handle is not checked; with IntPtr.Zero every method throws
        /// EntryPointNotFoundException.
        /// </summary>
        public WrapperFunctionExecutor(IntPtr wrapperDllHandle)
        {
            library = wrapperDllHandle;
        }

        /// <summary>
        /// A zero address throws EntryPointNotFoundException carrying the export name instead of
        /// building a delegate over a null pointer. Every lookup on a zero library handle gives
        /// such an address.
        /// </summary>
        private T Function<T>(string name) where T : class
        {
            IntPtr address = LibraryManager.GetProcAddress(library, name);
            if (address == IntPtr.Zero)
            {
                throw new EntryPointNotFoundException(name);
            }
            return Marshal.GetDelegateForFunctionPointer(address, typeof(T)) as T;
        }

        public IntPtr CreatePamInstance(string dllPath)
        {
            return Function<pam_create_instance>("pam_create_instance")(dllPath);
        }

        public bool DestroyPamInstance(IntPtr pam)
        {
            return Function<pam_destroy_instance>("pam_destroy_instance")(pam);
        }

        public bool SetCompatibleData(IntPtr pam, uint[] data, int length)
        {
            return Function<set_compatible_data>("set_compatible_data")(pam, data, length);
        }

        /// <summary>
        /// Switches the instance's consistency handling off; EnableConsistency switches it back on
        /// through its own export.
        /// </summary>
        public bool DisableConsistency(IntPtr pam)
        {
            return Function<pam_call>("disable_consistency")(pam);
        }

        public bool EnableConsistency(IntPtr pam)
        {
            return Function<pam_call>("enable_consistency")(pam);
        }

        public bool BackToFactorySettings(IntPtr pam)
        {
            return Function<pam_call>("back_to_factory_settings")(pam);
        }

        public bool WriteValue(IntPtr pam, uint value, string mnemo)
        {
            return Function<write_value>("write_value")(pam, value, mnemo);
        }

        public bool ReadValue(IntPtr pam, ref uint value, string mnemo)
        {
            return Function<read_uint>("read_value")(pam, ref value, mnemo);
        }

        public IntPtr GetAllParametersMnemos(IntPtr pam)
        {
            return Function<pam_text>("get_all_parameters_mnemos")(pam);
        }

        public bool GetTypes(IntPtr pam, ref int type, ref int numAuthorizedValues, ref int formatType, string mnemo)
        {
            return Function<get_types>("get_types")(pam, ref type, ref numAuthorizedValues, ref formatType, mnemo);
        }

        public bool GetRange(IntPtr pam, ref uint min, ref uint max, string mnemo)
        {
            return Function<get_range>("get_range")(pam, ref min, ref max, mnemo);
        }

        /// <summary>
        /// Uses the same delegate type as ReadValue, bound to a different export name.
        /// </summary>
        public bool GetDefaultValue(IntPtr pam, ref uint defaultValue, string mnemo)
        {
            return Function<read_uint>("get_default_value")(pam, ref defaultValue, mnemo);
        }

        public bool GetNumberOfDecimals(IntPtr pam, ref int decimals, string mnemo)
        {
            return Function<read_int>("get_number_of_decimals")(pam, ref decimals, mnemo);
        }

        public bool IsSigned(IntPtr pam, ref bool signed, string mnemo)
        {
            return Function<is_signed>("is_signed")(pam, ref signed, mnemo);
        }

        public bool GetUnitMnemonic(IntPtr pam, string mnemo, ref IntPtr unit)
        {
            return Function<get_unit_mnemonic>("get_unit_mnemonic")(pam, mnemo, ref unit);
        }

        /// <summary>
        /// On return, count and values hold what the export wrote; the pointer is handed back
        /// unread.
        /// </summary>
        public bool GetPossibleListValues(IntPtr pam, ref int count, ref IntPtr values, string mnemo)
        {
            return Function<get_possible_list_values>("get_possible_list_values")(pam, ref count, ref values, mnemo);
        }

        public bool GetOneListMnemonic(IntPtr pam, int index, string mnemo, ref IntPtr label)
        {
            return Function<get_one_list_mnemonic>("get_one_list_mnemonic")(pam, index, mnemo, ref label);
        }

        /// <summary>
        /// Reuses the read_int signature, with count written by the export.
        /// </summary>
        public bool GetNumberOfMixedMnemonics(IntPtr pam, ref int count, string mnemo)
        {
            return Function<read_int>("get_number_of_mixed_mnemonics")(pam, ref count, mnemo);
        }

        /// <summary>
        /// The index selects the item; the ushort is written through ref and the pointer result is
        /// returned as is.
        /// </summary>
        public IntPtr GetOneMixedSpecificValue(IntPtr pam, ref ushort value, int index, string mnemo)
        {
            return Function<get_one_mixed_specific_value>("get_one_mixed_specific_value")(pam, ref value, index, mnemo);
        }

        public IntPtr GetParametersModifiedDuringTheLastWritingOfParameterValue(IntPtr pam)
        {
            return Function<pam_text>("get_parameters_modified_during_the_last_writing_of_parameter_value")(pam);
        }

        public bool get_parameter_visibility(IntPtr pam, string hmiId)
        {
            return Function<get_parameter_visibility_fn>("get_parameter_visibility")(pam, hmiId);
        }

        public IntPtr get_visibility_modified_during_the_last_writing_of_parameter(IntPtr pam)
        {
            return Function<pam_text>("get_visibility_modified_during_the_last_writing_of_parameter")(pam);
        }
    }
}

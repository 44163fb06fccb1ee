/*
 * Declares P/Invoke entry points into ATV61PS2Wrapper.dll and wraps the functions that return
 * text. Calls pass opaque IntPtr handles. pam_create_instance gives an instance handle and
 * get_dictionary gives a dictionary handle. The dictionary in turn gives block, family and
 * applicative-function handles, and each of these has a matching release call. Parameters
 * themselves are named by a ushort logical address. Most functions return a bool and hand data
 * back through ref parameters. String results arrive as native char pointers, which the public
 * overloads turn into managed strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Atv61Interpreter
{
    public class Atv61ImportedWrapperMethods
    {
        /// <summary>
        /// Name of the native library. InstantiateConfigurationGp checks this same file name
        /// against the wrapper hash list, looking for it beside the executing assembly.
        /// </summary>
        public const string WrapperPath = "ATV61PS2Wrapper.dll";

        /// <summary>
        /// Default DllImport marshaling applies to every declaration in this class: string
        /// arguments go as ANSI char pointers and bool results as 4-byte Win32 BOOL values. The
        /// returned handle is what destroy and load take as pPam.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "pam_create_instance")]
        public static extern IntPtr pam_create_instance(string dllPath);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "pam_destroy_instance")]
        public static extern bool pam_destroy_instance(IntPtr pPam);

        /// <summary>
        /// fileBuffer is passed as an ANSI copy of the managed string, and bufferSize is sent
        /// exactly as given; nothing here derives it from the string.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "load_device_description")]
        public static extern bool load_device_description(IntPtr pPam, string fileBuffer, int bufferSize);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_umas_mailbox")]
        public static extern IntPtr get_umas_mailbox(IntPtr pIPam);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_dictionary")]
        public static extern IntPtr get_dictionary(IntPtr pIPam);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "disable_consistency")]
        public static extern bool disable_consistency(IntPtr pIPam);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "enable_consistency")]
        public static extern bool enable_consistency(IntPtr pIPam);

        /// <summary>
        /// write_value and read_value each move one raw 16-bit value at a logical address. For
        /// read_value the ref value is sent in as well, so it keeps its prior content if the native
        /// side does not write it.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "write_value")]
        public static extern bool write_value(IntPtr pIPam, ushort valueOfParameter, ushort logicalAddress);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "read_value")]
        public static extern bool read_value(IntPtr pIPam, ref ushort outValueOfParameter, ushort logicalAddress);

        /// <summary>
        /// Private native form: the string comes back through a pointer out-parameter, and the
        /// public overload with the same name converts it.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_mnemonic")]
        private static extern bool get_mnemonic(IntPtr pIPam, ushort logicalAddress, ref IntPtr sMnemo);

        /// <summary>
        /// Starts from IntPtr.Zero and ignores the native bool, so a lookup that leaves the pointer
        /// untouched yields "" rather than null. Otherwise the text is read as ANSI up to the first
        /// zero byte.
        /// </summary>
        public static string get_mnemonic(IntPtr pIPam, ushort logicalAddress)
        {
            string reply = "";
            IntPtr pString = IntPtr.Zero;
            get_mnemonic(pIPam, logicalAddress, ref pString);
            if (pString != IntPtr.Zero)
            {
                reply = Marshal.PtrToStringAnsi(pString);
            }
            return reply;
        }

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_address")]
        public static extern bool get_address(IntPtr pIPam, ref ushort outLogicalAddress, string inMnemonic);

        /// <summary>
        /// The three type codes come back as plain ints and are not cast to any enum here.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_types")]
        public static extern bool get_types(IntPtr pIPam, ref int outParameterType, ref int outSafetyType, ref int outStorageType, ushort logicalAddress);

        /// <summary>
        /// minimum and maximum come back as unsigned 16-bit values, so they range from 0 to 65535.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_range")]
        public static extern bool get_range(IntPtr pIPam, ref ushort minimum, ref ushort maximum, ushort logicalAddress);

        /// <summary>
        /// Returns the entry count and a native buffer pointer through ref parameters. The buffer
        /// arrives as a raw IntPtr with no managed layout attached, so callers must marshal its
        /// contents themselves.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_possible_list_values")]
        public static extern bool get_possible_list_values(IntPtr pIPam, ref int numberOfValues, ref IntPtr valuesBuffer, ushort logicalAddress);

        /// <summary>
        /// Takes the buffer pointer by ref, so the native side can change the caller's variable.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "release_possible_list_values")]
        public static extern void release_possible_list_values(ref IntPtr valuesBuffer);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_default_value")]
        public static extern bool get_default_value(IntPtr pIPam, ref bool hasDefaultValue, ref ushort defaultValue, ushort logicalAddress);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_unit_mnemonic")]
        private static extern bool get_unit_mnemonic(IntPtr pIPam, ushort logicalAddress, ref IntPtr sUnitMnemo);

        /// <summary>
        /// Same pointer-to-string conversion as get_mnemonic, with "" returned when no pointer
        /// comes back.
        /// </summary>
        public static string get_unit_mnemonic(IntPtr pIPam, ushort logicalAddress)
        {
            string reply = "";
            IntPtr pString = IntPtr.Zero;
            get_unit_mnemonic(pIPam, logicalAddress, ref pString);
            if (pString != IntPtr.Zero)
            {
                reply = Marshal.PtrToStringAnsi(pString);
            }
            return reply;
        }

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_number_of_decimals")]
        public static extern bool get_number_of_decimals(IntPtr pIPam, ref int outNumberOfDecimals, ushort logicalAddress);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "is_signed")]
        public static extern bool is_signed(IntPtr pIPam, ref bool outIsSigned, ushort logicalAddress);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_one_list_mnemonic")]
        private static extern bool get_one_list_mnemonic(IntPtr pIPam, int index, ushort logicalAddress, ref IntPtr sMnemo);

        /// <summary>
        /// Same conversion as get_mnemonic. index and logicalAddress are forwarded unchanged and
        /// are not range-checked here.
        /// </summary>
        public static string get_one_list_mnemonic(IntPtr pIPam, int index, ushort logicalAddress)
        {
            string reply = "";
            IntPtr pString = IntPtr.Zero;
            get_one_list_mnemonic(pIPam, index, logicalAddress, ref pString);
            if (pString != IntPtr.Zero)
            {
                reply = Marshal.PtrToStringAnsi(pString);
            }
            return reply;
        }

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_number_of_mixed_mnemonics")]
        public static extern bool get_number_of_mixed_mnemonics(IntPtr pIPam, ref int outNumberOfMnemonics, ushort logicalAddress);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_one_mixed_specific_value")]
        private static extern bool get_one_mixed_specific_value(IntPtr pIPam, ref ushort outSpecificValue, int index, ushort logicalAddress, ref IntPtr sMnemo);

        /// <summary>
        /// Gives two results from one native call: the text as the return value and the numeric
        /// value through outSpecificValue. The text falls back to "" when the pointer stays zero.
        /// </summary>
        public static string get_one_mixed_specific_value(IntPtr pIPam, ref ushort outSpecificValue, int index, ushort logicalAddress)
        {
            string reply = "";
            IntPtr pString = IntPtr.Zero;
            get_one_mixed_specific_value(pIPam, ref outSpecificValue, index, logicalAddress, ref pString);
            if (pString != IntPtr.Zero)
            {
                reply = Marshal.PtrToStringAnsi(pString);
            }
            return reply;
        }

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_eeprom_gp_zone_mask_value")]
        public static extern bool get_eeprom_gp_zone_mask_value(IntPtr pIPam, ref ushort eepromGpZoneValue, ushort logicalAddress);

        /// <summary>
        /// Returns a byte, so the block count is 0 to 255, and get_a_block indexes blocks with a
        /// byte as well. Families and applicative functions use int counts and indexes instead.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_number_of_blocks")]
        public static extern byte get_number_of_blocks(IntPtr pIDico);

        /// <summary>
        /// Handles from get_a_block, get_DIC_applicative_function and get_family each have a
        /// release call that takes the dictionary handle plus the handle being released.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_a_block")]
        public static extern IntPtr get_a_block(IntPtr pIDico, byte index);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "release_block")]
        public static extern bool release_block(IntPtr pIDico, IntPtr pIDicoBlockToRelease);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_number_of_applicative_functions")]
        public static extern int get_number_of_applicative_functions(IntPtr pIDico);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_DIC_applicative_function")]
        public static extern IntPtr get_DIC_applicative_function(IntPtr pIDico, int index);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "release_DIC_applicative_function")]
        public static extern bool release_DIC_applicative_function(IntPtr pIDico, IntPtr pIAppFctToRelease);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_number_of_families")]
        public static extern int get_number_of_families(IntPtr pIDico);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_family")]
        public static extern IntPtr get_family(IntPtr pIDico, int index);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "release_family")]
        public static extern bool release_family(IntPtr pIDico, IntPtr pIFamilyToRelease);

        /// <summary>
        /// Family handles and applicative-function handles expose the same shape: an identifier, a
        /// parameter count, and a lookup of each parameter's logical address by index.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_FAM_identifier")]
        public static extern ushort get_FAM_identifier(IntPtr pIFamily);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_FAM_number_of_parameters")]
        public static extern int get_FAM_number_of_parameters(IntPtr pIFamily);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_FAM_parameter_address_by_index")]
        public static extern bool get_FAM_parameter_address_by_index(IntPtr pIFamily, ref ushort outParameterAddress, int index);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_name")]
        private static extern bool get_name(IntPtr pIAppFct, ref IntPtr sName);

        /// <summary>
        /// Takes an applicative-function handle and applies the same pointer-to-string conversion
        /// as the other wrappers.
        /// </summary>
        public static string get_name(IntPtr pIAppFct)
        {
            string reply = "";
            IntPtr pString = IntPtr.Zero;
            get_name(pIAppFct, ref pString);
            if (pString != IntPtr.Zero)
            {
                reply = Marshal.PtrToStringAnsi(pString);
            }
            return reply;
        }

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_APF_identifier")]
        public static extern ushort get_APF_identifier(IntPtr pIAppFct);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_APF_number_of_parameters")]
        public static extern int get_APF_number_of_parameters(IntPtr pIAppFct);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_APF_parameter_address_by_index")]
        public static extern bool get_APF_parameter_address_by_index(IntPtr pIAppFct, ref ushort outParameterAddress, int index);

        /// <summary>
        /// Block handles give a byte parameter count and a first logical address, rather than a
        /// lookup by index.
        /// </summary>
        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_DB_number_of_parameters")]
        public static extern byte get_DB_number_of_parameters(IntPtr pIDicoBlock);

        [DllImport("ATV61PS2Wrapper.dll", EntryPoint = "get_first_parameter_logical_address")]
        public static extern ushort get_first_parameter_logical_address(IntPtr pIDicoBlock);
    }
}

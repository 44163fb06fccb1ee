/*
 * Encodes and decodes a fixed-layout HMI user-menu variables file for a drive device, mapping each
 * named field to a byte offset and a length through two parallel enums keyed by the same names. On
 * encode, the base encoder lays out the attributes, QR-code text fields become zero-padded ASCII,
 * and the device name from RAM parameters PAN0 to PAN7 and the menu's parameter positions are then
 * written over that buffer. On decode, WriteInFile first rebuilds the menu group from the stored
 * positions through UpdateParamteresOfVariableFile, then copies each listed field's bytes back
 * into its attribute, reversing byte order where needed. Both directions reach the parameter model
 * through the kernel at one fixed path and its "DeviceParameters" model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#region Parameters_Frameworks
using GaldeTra;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Descriptors.DataTypes;
#endregion
using CfgHmiParamUserMenuCustomVar;

namespace CfgHmiParamUserMenuCustomVar
{
    /// <summary>
    /// Byte offset of each field in the file. WriteInFile parses an attribute parent's Id into this
    /// enum and the size enum, so a field is found only when its Id matches a member name in both.
    /// Fields are mostly packed back to back, e.g. SUP starts at 2 with 2 bytes, so SBP1 starts at
    /// 4.
    /// </summary>
    public enum CfgHmiParamUserMenuCustomVarBytePosition
    {
        MDT = 0,
        GSP = 1,
        SUP = 2,
        SBP1 = 4,
        SBP2 = 6,
        MP1 = 8,
        MP2 = 10,
        MP3 = 12,
        MP4 = 14,
        MP5 = 16,
        IAD1 = 18,
        IAD2 = 20,
        IAD3 = 22,
        IAD4 = 24,
        FAD1 = 26,
        FAD2 = 27,
        FAD3 = 28,
        FAD4 = 29,
        EMDT = 30,
        KLCK = 31,
        BCKL = 33,
        /// <summary>
        /// UserMenuLabel fills 34 to 51; the byte at 52 holds the menu item count and 53 to 102
        /// hold 2-byte positions, none of which has its own member here.
        /// </summary>
        UserMenuLabel = 34,
        /// <summary>
        /// The 16-byte device name is written right after PVIS, at 104 to 119.
        /// </summary>
        PVIS = 103,
        ServiceMsgLine1 = 132,
        ServiceMsgLine2 = 155,
        ServiceMsgLine3 = 178,
        ServiceMsgLine4 = 201,
        ServiceMsgLine5 = 224,
        /// <summary>
        /// Fifteen slots of 25 bytes start here: PADL, OF, MU and DI take 2 bytes each, UCFG 1, CPL
        /// 13 and CPU 3, so slot 2 starts at 247 + 25 = 272 and slot 15 ends at 622, where QRCodeNo
        /// begins.
        /// </summary>
        PADL01 = 247,
        OF01 = 249,
        MU01 = 251,
        DI01 = 253,
        UCFG01 = 255,
        CPL01 = 256,
        CPU01 = 269,
        PADL02 = 272,
        OF02 = 274,
        MU02 = 276,
        DI02 = 278,
        UCFG02 = 280,
        CPL02 = 281,
        CPU02 = 294,
        PADL03 = 297,
        OF03 = 299,
        MU03 = 301,
        DI03 = 303,
        UCFG03 = 305,
        CPL03 = 306,
        CPU03 = 319,
        PADL04 = 322,
        OF04 = 324,
        MU04 = 326,
        DI04 = 328,
        UCFG04 = 330,
        CPL04 = 331,
        CPU04 = 344,
        PADL05 = 347,
        OF05 = 349,
        MU05 = 351,
        DI05 = 353,
        UCFG05 = 355,
        CPL05 = 356,
        CPU05 = 369,
        PADL06 = 372,
        OF06 = 374,
        MU06 = 376,
        DI06 = 378,
        UCFG06 = 380,
        CPL06 = 381,
        CPU06 = 394,
        PADL07 = 397,
        OF07 = 399,
        MU07 = 401,
        DI07 = 403,
        UCFG07 = 405,
        CPL07 = 406,
        CPU07 = 419,
        PADL08 = 422,
        OF08 = 424,
        MU08 = 426,
        DI08 = 428,
        UCFG08 = 430,
        CPL08 = 431,
        CPU08 = 444,
        PADL09 = 447,
        OF09 = 449,
        MU09 = 451,
        DI09 = 453,
        UCFG09 = 455,
        CPL09 = 456,
        CPU09 = 469,
        PADL10 = 472,
        OF10 = 474,
        MU10 = 476,
        DI10 = 478,
        UCFG10 = 480,
        CPL10 = 481,
        CPU10 = 494,
        PADL11 = 497,
        OF11 = 499,
        MU11 = 501,
        DI11 = 503,
        UCFG11 = 505,
        CPL11 = 506,
        CPU11 = 519,
        PADL12 = 522,
        OF12 = 524,
        MU12 = 526,
        DI12 = 528,
        UCFG12 = 530,
        CPL12 = 531,
        CPU12 = 544,
        PADL13 = 547,
        OF13 = 549,
        MU13 = 551,
        DI13 = 553,
        UCFG13 = 555,
        CPL13 = 556,
        CPU13 = 569,
        PADL14 = 572,
        OF14 = 574,
        MU14 = 576,
        DI14 = 578,
        UCFG14 = 580,
        CPL14 = 581,
        CPU14 = 594,
        PADL15 = 597,
        OF15 = 599,
        MU15 = 601,
        DI15 = 603,
        UCFG15 = 605,
        CPL15 = 606,
        CPU15 = 619,
        /// <summary>
        /// Each QR code is a 15-byte label followed by a 154-byte field, e.g. QRCode1Add at 638 +
        /// 154 = 792, which is where QRCode2Lbl starts.
        /// </summary>
        QRCodeNo = 622,
        QRCode1Lbl = 623,
        QRCode1Add = 638,
        QRCode2Lbl = 792,
        QRCode2Add = 807,
        QRCode3Lbl = 961,
        QRCode3Add = 976,
        QRCode4Lbl = 1130,
        QRCode4Add = 1145,
        PMDT = 1302,
        CMDT = 1303
    }

    /// <summary>
    /// Length in bytes of each field, using the same names as the offset enum. Where offset plus
    /// size falls short of the next offset, as after UserMenuLabel or PVIS, the gap holds data
    /// written outside the enums, such as the menu positions and the device name.
    /// </summary>
    public enum CfgHmiParamUserMenuCustomVarByteSize
    {
        MDT = 1,
        GSP = 1,
        SUP = 2,
        SBP1 = 2,
        SBP2 = 2,
        MP1 = 2,
        MP2 = 2,
        MP3 = 2,
        MP4 = 2,
        MP5 = 2,
        IAD1 = 2,
        IAD2 = 2,
        IAD3 = 2,
        IAD4 = 2,
        FAD1 = 1,
        FAD2 = 1,
        FAD3 = 1,
        FAD4 = 1,
        EMDT = 1,
        KLCK = 2,
        BCKL = 1,
        UserMenuLabel = 18,
        PVIS = 1,
        ServiceMsgLine1 = 23,
        ServiceMsgLine2 = 23,
        ServiceMsgLine3 = 23,
        ServiceMsgLine4 = 23,
        ServiceMsgLine5 = 23,
        PADL01 = 2,
        OF01 = 2,
        MU01 = 2,
        DI01 = 2,
        UCFG01 = 1,
        CPL01 = 13,
        CPU01 = 3,
        PADL02 = 2,
        OF02 = 2,
        MU02 = 2,
        DI02 = 2,
        UCFG02 = 1,
        CPL02 = 13,
        CPU02 = 3,
        PADL03 = 2,
        OF03 = 2,
        MU03 = 2,
        DI03 = 2,
        UCFG03 = 1,
        CPL03 = 13,
        CPU03 = 3,
        PADL04 = 2,
        OF04 = 2,
        MU04 = 2,
        DI04 = 2,
        UCFG04 = 1,
        CPL04 = 13,
        CPU04 = 3,
        PADL05 = 2,
        OF05 = 2,
        MU05 = 2,
        DI05 = 2,
        UCFG05 = 1,
        CPL05 = 13,
        CPU05 = 3,
        PADL06 = 2,
        OF06 = 2,
        MU06 = 2,
        DI06 = 2,
        UCFG06 = 1,
        CPL06 = 13,
        CPU06 = 3,
        PADL07 = 2,
        OF07 = 2,
        MU07 = 2,
        DI07 = 2,
        UCFG07 = 1,
        CPL07 = 13,
        CPU07 = 3,
        PADL08 = 2,
        OF08 = 2,
        MU08 = 2,
        DI08 = 2,
        UCFG08 = 1,
        CPL08 = 13,
        CPU08 = 3,
        PADL09 = 2,
        OF09 = 2,
        MU09 = 2,
        DI09 = 2,
        UCFG09 = 1,
        CPL09 = 13,
        CPU09 = 3,
        PADL10 = 2,
        OF10 = 2,
        MU10 = 2,
        DI10 = 2,
        UCFG10 = 1,
        CPL10 = 13,
        CPU10 = 3,
        PADL11 = 2,
        OF11 = 2,
        MU11 = 2,
        DI11 = 2,
        UCFG11 = 1,
        CPL11 = 13,
        CPU11 = 3,
        PADL12 = 2,
        OF12 = 2,
        MU12 = 2,
        DI12 = 2,
        UCFG12 = 1,
        CPL12 = 13,
        CPU12 = 3,
        PADL13 = 2,
        OF13 = 2,
        MU13 = 2,
        DI13 = 2,
        UCFG13 = 1,
        CPL13 = 13,
        CPU13 = 3,
        PADL14 = 2,
        OF14 = 2,
        MU14 = 2,
        DI14 = 2,
        UCFG14 = 1,
        CPL14 = 13,
        CPU14 = 3,
        PADL15 = 2,
        OF15 = 2,
        MU15 = 2,
        DI15 = 2,
        UCFG15 = 1,
        CPL15 = 13,
        CPU15 = 3,
        QRCodeNo = 1,
        QRCode1Lbl = 15,
        QRCode1Add = 154,
        QRCode2Lbl = 15,
        QRCode2Add = 154,
        QRCode3Lbl = 15,
        QRCode3Add = 154,
        QRCode4Lbl = 15,
        QRCode4Add = 154,
        PMDT = 1,
        CMDT = 1
    }
}

namespace CfgHmiParamUserMenuCustomVarFileEncoder
{
    /// <summary>
    /// Specializes the generic parameter-based encoder for this file by overriding encoding,
    /// attribute byte conversion, item counting and file reading, and by reading and writing the
    /// parts of the layout that no enum field covers.
    /// </summary>
    public class CfgHmiParamUserMenuCustomVarEncoder : ParamBasedVarFilesEncoder<CfgHmiParamUserMenuCustomVarBytePosition, CfgHmiParamUserMenuCustomVarByteSize>
    {
        // Personalization Parameters
        private const int PANIndex = (int)CfgHmiParamUserMenuCustomVarBytePosition.PVIS + 1;
        /// <summary>
        /// PAN0 to PAN7 each give two bytes, so the device name buffer is 8 * 2 = 16 bytes,
        /// starting at PVIS + 1 = 104.
        /// </summary>
        private const int PANCounter = 8;

        /// <summary>
        /// 34 + 19 = 53, the first 2-byte menu position, just past the count byte.
        /// </summary>
        private const int UserMenuElementsIndex = (int)CfgHmiParamUserMenuCustomVarBytePosition.UserMenuLabel + 19;
        /// <summary>
        /// 34 + 18 = 52, the byte right after the 18-byte UserMenuLabel, which holds how many menu
        /// positions follow.
        /// </summary>
        private const int UserMenuElementsCountIndex = (int)CfgHmiParamUserMenuCustomVarBytePosition.UserMenuLabel + 18;
        /// <summary>
        /// Element path looked up through kernel.ElementsProvider in both the encode and the decode
        /// direction to reach the parameter model.
        /// </summary>
        private const string MODEL_PATH = "DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// Root group searched recursively for parameters carrying Position and Mnemo attributes
        /// when the menu is rebuilt from a file.
        /// </summary>
        private const string HMIPersonalizationGroup = "Personalization";

        /// <summary>
        /// Kept between decodes; each UpdateDeviceHMIMenuParameters call creates or clears it
        /// before refilling, so entries from an earlier file do not carry over.
        /// </summary>
        private List<IParameter> menuParameters;

        private const string HmiMenuBasicGroup = "HmiMenu_BasicConfiguration";


        private const ushort NumberOfItemsInFile = 150;

        /// <summary>
        /// Reports one more item than the content elements passed in, e.g. 40 elements give 41.
        /// </summary>
        protected override ushort GetNumberOfItemsInTheFile(IList<FileContentElement> fileContentElements)
        {
            return (ushort)(fileContentElements.Count + 1);
        }


        /// <summary>
        /// Encodes the variables file, then writes the device name and My Menu over it.
        /// </summary>
        /// <param name="fileContentElements"></param>
        /// <param name="fileSize"></param>
        /// <param name="staringIndex"></param>
        /// <param name="confName"></param>
        /// <returns></returns>
        protected override byte[] GetEncodedData(IList<FileContentElement> fileContentElements, ushort fileSize, int staringIndex, string confName)
        {
            // The extra data is patched into the buffer the base encoder produced; a null result
            // comes back as is, with no patching.
            byte[] encodedData = base.GetEncodedData(fileContentElements, fileSize, staringIndex, confName);
            if (encodedData != null)
            {
                encodedData = EnocdeParametersOfVariableFile(encodedData, confName);
            }

            return encodedData;

        }

        /// <summary>
        /// Text for QR-code label and address fields is written as raw ASCII; every other attribute
        /// goes through the base conversion.
        /// </summary>
        public override byte[] GetBytesOfAttribute(IAttribute attribute, int byteSize)
        {
            byte[] encodedData;
            string parentId = attribute.Parent.Id;

            // QRCodeNo is a one-byte field handled by the base; any other parent Id containing
            // "QRCode", such as QRCode2Lbl, is treated as text.
            if (parentId.Contains("QRCode") && parentId != "QRCodeNo")
            {
                // "AB" in a 15-byte label gives 0x41 0x42 followed by 13 zero bytes; the text must
                // fit in byteSize, since Array.Copy throws when the destination is shorter.
                encodedData = new byte[byteSize];
                byte[] dataBytes = Encoding.ASCII.GetBytes(attribute.AsString());
                Array.Copy(dataBytes, encodedData, dataBytes.Length);
            }
            else
            {
                encodedData = base.GetBytesOfAttribute(attribute, byteSize);
            }
            return encodedData;
        }

        /// <summary>
        /// Writes the device name and the menu positions into the encoded buffer; if the brick or
        /// the model is not found, the buffer from the base encoder is returned unchanged.
        /// </summary>
        private byte[] EnocdeParametersOfVariableFile(byte[] encodedData, string confName)
        {

            ParametersManagerBrick ParameterManagerModelBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(MODEL_PATH);

            if (ParameterManagerModelBrick != null)
            {
                IModel deviceModel = ParameterManagerModelBrick.GetModel("DeviceParameters");

                if (deviceModel != null)
                {
                    IConfiguration ramConfiguration = deviceModel.GetConfiguration("RAM");
                    IConfiguration confPersonalization = deviceModel.GetConfiguration("CfgParamPersonalizationVar");
                    // Built from confName in its encoding form, which must be empty or have at
                    // least three '/'-separated parts.
                    string correctMyMenuName = GetCorrectMyMenuNameForEncoding(confName);

                    IGroup myMenuGroup = deviceModel.GetGroup(correctMyMenuName);

                    if (ramConfiguration != null)
                    {
                        // The device name is written only when a RAM configuration exists, while
                        // the menu step still runs and handles a missing group on its own.
                        EncodeDeviceName(ref encodedData, ramConfiguration, confName);
                    }

                    // Aggiornamento MyMenu
                    EncodeDeviceHmiMenu(ref encodedData, myMenuGroup);

                }

            }
            return encodedData;
        }

        /// <summary>
        /// Collects the PAN0 to PAN7 values from the RAM configuration and writes them as one
        /// 16-byte name at PANIndex.
        /// </summary>
        private void EncodeDeviceName(ref byte[] encodedData, IConfiguration ramConfiguration, string confName)
        {
            if (ramConfiguration != null)
            {
                int i = PANIndex;
                // Starts as zeros, so bytes not filled by a PAN value stay zero in the file.
                byte[] fullDeviceName = new byte[PANCounter * 2];
                int fullDeviceNameIndex = 0;
                for (int BlockOf16Char = 0; BlockOf16Char < PANCounter; BlockOf16Char++)
                {
                    IParameter paramPan = ramConfiguration.GetParameter("PAN" + BlockOf16Char.ToString());
                    if (paramPan != null)
                    {
                        IExtendedAttribute attribute = paramPan.GetAttribute("Value");

                        if (attribute != null)
                        {
                            // The value comes through the base encoder's GetAttributeValue for the
                            // given configuration name.
                            byte[] attrValue = GetAttributeValue(attribute, confName, false);

                            if (attrValue != null && attrValue.Length > 0)
                            {

                                // decomporli
                                for (int ib = attrValue.Length - 1; ib >= 0; ib--)
                                {
                                    // Each PAN value is stored in reverse byte order, e.g. {0x41,
                                    // 0x42} lands as 0x42, 0x41; a missing PAN adds nothing, so
                                    // later values move forward and the trailing bytes stay zero.
                                    fullDeviceName[fullDeviceNameIndex] = attrValue[ib];
                                    fullDeviceNameIndex++;
                                }
                            }
                        }
                    }
                }

                // All 16 bytes go to offsets 104 to 119, so encodedData must be at least 120 bytes
                // long.
                for (int bufferDevNameIndex = 0; bufferDevNameIndex < fullDeviceName.Length; bufferDevNameIndex++)
                {
                    encodedData[i] = fullDeviceName[bufferDevNameIndex];
                    i++;
                }
            }

        }


        /// <summary>
        /// Writes the number of menu parameters at 52 and their Position bytes from 53 onward, in
        /// the group's order.
        /// </summary>
        private void EncodeDeviceHmiMenu(ref byte[] encodedData, IGroup myMenuGroup)
        {

            if (myMenuGroup != null)
            {
                IList<IParameter> paramList = myMenuGroup.GetParameters();

                if (paramList != null)
                {
                    // Only its length is used, as the 50-byte span from 53 to 102 that the
                    // positions occupy.
                    byte[] userMenuData = new byte[50];
                    // The cast to byte keeps the count modulo 256.
                    byte UserMenuElementsCount = (byte)paramList.Count;

                    List<byte> posList = new List<byte>();
                    foreach (IParameter param in paramList)
                    {
                        IExtendedAttribute posAttr = param.GetAttribute("Position");
                        // Position bytes of each parameter are appended in order; decoding reads
                        // them back as consecutive 2-byte values starting at 53.
                        posList.AddRange(posAttr.AsBytes());
                    }

                    if (UserMenuElementsCountIndex < encodedData.Length)
                    {
                        encodedData[UserMenuElementsCountIndex] = UserMenuElementsCount;
                    }

                    // Positions are copied only when the buffer reaches past 53 + 50 = 103, the
                    // PVIS offset.
                    if (encodedData.Length > UserMenuElementsIndex + userMenuData.Length)
                    {
                        posList.ToArray().CopyTo(encodedData, UserMenuElementsIndex);
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the menu group from the count and positions stored in the file; fileData itself
        /// is returned unchanged.
        /// </summary>
        protected override byte[] UpdateParamteresOfVariableFile(byte[] fileData, string confName, string currentUsecase)
        {

            ParametersManagerBrick ParameterManagerModelBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(MODEL_PATH);
            if (ParameterManagerModelBrick != null)
            {
                IModel deviceModel = ParameterManagerModelBrick.GetModel("DeviceParameters");

                if (deviceModel != null)
                {
                    IConfiguration ramConfiguration = deviceModel.GetConfiguration("RAM");

                    // Uses the two-part naming form of confName, unlike the encode path.
                    string correctMyMenuName = GetCorrectMyMenuNameBasedOnConfig(confName);

                    IGroup myMenuGroup = deviceModel.GetGroup(correctMyMenuName);
                    // Parameters that supply the Position to Mnemo mapping are gathered from this
                    // group and all its subgroups.
                    IGroup personalizationGroup = deviceModel.GetGroup(HMIPersonalizationGroup);

                    // Aggiornamento MyMenu
                    UpdateDeviceHMIMenuParameters(ref fileData, ramConfiguration, myMenuGroup, personalizationGroup);

                }

            }

            // Restituzione dei dati aggiornati da scrivere in file
            return fileData;

        }

        /// <summary>
        /// Maps "Custom/Conf0" to "MyMenu" and any other "A/B" to "MyMenu_AB", e.g. "Custom/Conf2"
        /// gives "MyMenu_CustomConf2", so confName needs at least two parts.
        /// </summary>
        private string GetCorrectMyMenuNameBasedOnConfig(string confName)
        {
            string correctMyMenuName = "";
            //Custom/Conf0

            if (confName == "Custom/Conf0")
            {
                correctMyMenuName = "MyMenu";
            }
            else
            {

                string[] confNameArray = confName.Split('/');
                correctMyMenuName = "MyMenu_" + confNameArray[0] + confNameArray[1];
            }

            return correctMyMenuName;
        }
        /// <summary>
        /// An empty name gives "MyMenu"; otherwise parts 1 and 2 are joined, so "X/Custom/Conf1"
        /// gives "MyMenu_CustomConf1" and a non-empty name needs at least three parts.
        /// </summary>
        private string GetCorrectMyMenuNameForEncoding(string confName)
        {
            //Custom/ConfX

            string correctMyMenuName = "";
            if (confName == "")
            {
                correctMyMenuName = "MyMenu";
            }
            else
            {
                string[] confNameArray = confName.Split('/');
                correctMyMenuName = "MyMenu_" + confNameArray[1] + confNameArray[2];
            }

            return correctMyMenuName;
        }

        /// <summary>
        /// Reads the 16-byte name at 104 back into PAN0 to PAN7 as one 16-bit value each.
        /// </summary>
        private void UpdateDeviceNameParameters(ref byte[] fileData, IConfiguration ramConfiguration, string confName, string currentUsecase)
        {

            if (ramConfiguration != null)
            {

                int i = PANIndex;
                bool StringTerminatorReached = false;
                for (int j = 0; j < PANCounter; j++)
                {
                    IParameter paramPan = ramConfiguration.GetParameter("PAN" + j.ToString());
                    byte[] data = new byte[2];
                    if (StringTerminatorReached)
                    {
                        i = i + 2;
                    }
                    else
                    {
                        // Each pair is read into data[1] then data[0], undoing the reversal done
                        // on encode: file bytes 0x42, 0x41 give data {0x41, 0x42}, which ToUInt16
                        // reads as 0x4241 on a little-endian host.
                        for (int b = 1; b >= 0; b--)
                        {
                            if (fileData[i] == 0)
                            {
                                // A zero byte ends the name: i skips what is left of this pair
                                // (one more byte when found at b = 1), and every later PAN gets 0
                                // while i still advances two bytes per PAN.
                                i = i + b + 1;
                                StringTerminatorReached = true;
                                break;
                            }
                            data[b] = fileData[i];
                            i++;
                        }
                    }
                    ushort value = BitConverter.ToUInt16(data, 0);
                    IExtendedAttribute attribute = paramPan.GetAttribute("Value");

                    UpdateAttribute(attribute, value, confName, currentUsecase);
                }
            }

        }

        /// <summary>
        /// Clears the menu group and refills it, in file order, with RAM parameters whose Mnemo
        /// belongs to the positions stored in the file.
        /// </summary>
        private void UpdateDeviceHMIMenuParameters(ref byte[] fileData, IConfiguration ramConfiguration, IGroup myMenuGroup, IGroup personalizationGroup)
        {

            if (fileData != null && myMenuGroup != null)
            {
                // The group is emptied first, so parameters from an earlier state never remain
                // alongside the ones read from the file.
                myMenuGroup.Clear(false);

                if (menuParameters == null)
                {
                    menuParameters = new List<IParameter>();
                }
                else
                {
                    menuParameters.Clear();
                }

                FillMenuParameterList(personalizationGroup);

                if (menuParameters != null)
                {
                    Dictionary<int, string> parameterPositionMap = new Dictionary<int, string>();
                    // Create a dic of position, when wriiting very param I have to search the correct element with  position
                    byte UserMenuElementsCount = fileData[UserMenuElementsCountIndex];

                    // Positions start right after the count byte at 52.
                    int UserMenuElementsStart = UserMenuElementsIndex;


                    List<ushort> UserMenuElementsPositionList = new List<ushort>();
                    // I have to build my  diz of position
                    // the list all position i have in the variable file
                    if (UserMenuElementsCount > 0)
                    {
                        for (int i = 0; i < UserMenuElementsCount; i++)
                        {

                            // Reads 2-byte values at 53, 55, 57 and so on; count 3 with values 5,
                            // 9, 5 gives the list [5, 9, 5] and the map keys {5, 9}, so the list
                            // keeps order and repeats while the map holds each position once.
                            ushort position = BitConverter.ToUInt16(fileData, UserMenuElementsStart);
                            UserMenuElementsPositionList.Add(position);
                            if (!parameterPositionMap.ContainsKey(position))
                            {

                                parameterPositionMap.Add(position, "");

                            }
                            UserMenuElementsStart = UserMenuElementsStart + 2;
                        }
                    }


                    // Counts filled map entries so the search can stop as soon as every position
                    // has a mnemo.
                    int mapFullfilled = 0;
                    foreach (IParameter param in menuParameters)
                    {
                        IExtendedAttribute positionAttr = param.GetAttribute("Position");

                        if (positionAttr != null)
                        {
                            ushort position;
                            // A Position that does not parse as ushort leaves position at 0.
                            ushort.TryParse(positionAttr.AsString(), out position);
                            if (parameterPositionMap.ContainsKey(position))
                            {
                                IExtendedAttribute paramMnemo = param.GetAttribute("Mnemo");
                                if (paramMnemo != null)
                                {
                                    parameterPositionMap[position] = paramMnemo.AsString();
                                    mapFullfilled++;
                                }
                            }
                        }
                        if (mapFullfilled == parameterPositionMap.Count)
                        {
                            break;
                        }
                    }

                    // Go throw the list of the position on the variable file
                    // for every item the Diz will return the corrisponding mnemo from the mnemo list
                    int paramReadCount = 1;
                    // EndModification stays false while adding and is set to true just before the
                    // last add, so only the final AddParameter runs with it set.
                    myMenuGroup.EndModification = false;
                    for (int i = 0; i < UserMenuElementsPositionList.Count; i++)
                    {
                        if (paramReadCount == UserMenuElementsPositionList.Count)
                        {
                            myMenuGroup.EndModification = true;
                        }
                        string mnemo;
                        // A position that matched no parameter still maps to the empty string set
                        // when the map was built.
                        if (parameterPositionMap.TryGetValue(UserMenuElementsPositionList[i], out mnemo))
                        {

                            // for mnemo i have to retreive the parameter
                            IParameter paramToAdd = ramConfiguration.GetParameter(mnemo);
                            // The parameter added is taken from the RAM configuration by mnemo,
                            // not the personalization parameter that supplied the position.
                            if (paramToAdd != null)
                            {
                                //AddParam
                                myMenuGroup.AddParameter(paramToAdd, paramToAdd.Id, false);
                            }
                        }
                        paramReadCount++;
                    }

                }
            }
        }



        /// <summary>
        /// Depth-first walk adding each parameter of a group and then of its subgroups to
        /// menuParameters.
        /// </summary>
        private void FillMenuParameterList(IGroup group)
        {

            // The "as" cast gives null when GetParameters returns something other than a List, in
            // which case this group's own parameters are skipped but its subgroups are still
            // visited.
            List<IParameter> parametersList = group.GetParameters() as List<IParameter>;
            if (parametersList != null)
            {
                foreach (IParameter param in parametersList)
                {
                    // A parameter reached through more than one group is added only once.
                    if (menuParameters != null && !menuParameters.Contains(param))
                    {
                        menuParameters.Add(param);
                    }
                }
            }

            foreach (IGroup subGroup in group.GetSubgroups())
            {
                FillMenuParameterList(subGroup);
            }
        }

        /// <summary>
        /// Reads a variables file back into the model: the menu group, the attribute at content
        /// index 2 and the per-field attributes from index 3 on.
        /// </summary>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            if (fileData != null && fileData.Length != 0)
            {

                // Content to decode is taken from the base class's GetActualData, and nothing is
                // updated when it is null or empty.
                byte[] actualData = GetActualData(fileData);

                if (actualData != null && actualData.Length != 0 && fileToEncode != null)
                {

                    //leggo tutti gli attributi rifrenti alle informazioni del file di variable
                    IList<FileContentElement> fileInfo = fileToEncode.GetContent();

                    if (fileInfo != null)
                    {

                        if (fileInfo.Count > 2)
                        {
                            // leggo i dati della variabile del file
                            IAttribute isSNAttribute = fileInfo[2].GetAttribute();

                            if (isSNAttribute != null)
                            {
                                // The menu group is rebuilt before the index-2 attribute receives
                                // the whole content as a string; the returned array is not used
                                // because the data is not altered.
                                UpdateParamteresOfVariableFile(actualData, confName, currentUsecase);
                                string strNConv = GetString(actualData);
                                isSNAttribute.ChangeFrom(this, strNConv, true);

                            }
                        }

                        // Each element from index 3 on maps, through its parent Id, to one field
                        // of the layout.
                        if (fileInfo.Count >= 3)
                        {
                            for (int i = 3; i < fileInfo.Count; i++)
                            {
                                IAttribute dataAttribute = fileInfo[i].GetAttribute();

                                // Sarebbe da migliorare con una sorta di mappa tra l'offset corretto e l'id del firendly name del data type 
                                // in modo che per ogngi id si restituiscano le informazioni (offset,numero byte) in modo corretto.
                                if (dataAttribute != null && dataAttribute.Parent != null)
                                {
                                    string userVarId = dataAttribute.Parent.Id;

                                    try
                                    {
                                        // Enum.Parse throws for an Id missing from either enum,
                                        // and the empty catch then skips that element and moves to
                                        // the next.
                                        int offsetOfVariable = (int)Enum.Parse(typeof(CfgHmiParamUserMenuCustomVarBytePosition), userVarId);
                                        int numberOfBytesOfVariable = (int)Enum.Parse(typeof(CfgHmiParamUserMenuCustomVarByteSize), userVarId);

                                        byte[] newBytes = dataAttribute.AsBytes();
                                        byte[] actualBytes = null;


                                        if (newBytes != null)
                                        {
                                            // String attributes take the full field width; other
                                            // types take the length of their current value.
                                            if (dataAttribute.DataType is StringType)
                                            {
                                                actualBytes = new byte[numberOfBytesOfVariable];
                                            }
                                            else
                                            {
                                                actualBytes = new byte[newBytes.Length];
                                            }
                                            // The copy stops at the end of the field or of the
                                            // file, whichever comes first, so bytes beyond the
                                            // file's end stay zero.
                                            for (int b = offsetOfVariable; b < (offsetOfVariable + numberOfBytesOfVariable) && b < actualData.Length; b++)
                                            {
                                                actualBytes[b - offsetOfVariable] = actualData[b];
                                            }

                                            // charchiamo tutti
                                            // riscriviamo solo quelli che andiamo a mettere nei campi editabili solo di quelli che sono dimensione il massimo pari al numero di byte che prendo dal variable file    
                                            // verifico su quanto prendo e le dimensioni correte 

                                            if (newBytes.Length == numberOfBytesOfVariable && BitConverter.IsLittleEndian)
                                            {
                                                // When the current value has the field's full width,
                                                // the bytes are reversed on a little-endian host,
                                                // e.g. SUP at 2 with file bytes 0x01, 0x02 becomes
                                                // {0x02, 0x01}.
                                                Array.Reverse(actualBytes);
                                            }
                                            // Correzione per xch-383 BEGIN    
                                            if(userVarId.StartsWith("CPU") && numberOfBytesOfVariable > newBytes.Length && BitConverter.IsLittleEndian) 
                                            {
                                               // A CPU field, 3 bytes wide, is also reversed when
                                               // the current value is shorter than the field.
                                               Array.Reverse(actualBytes);
                                            }
                                            // Correzione per xch-383 END
                                            UpdateBytesOfAttribute(dataAttribute, actualBytes, confName, currentUsecase);

                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }

                            }
                        }

                    }

                }

            }
        }


        /// <summary>
        /// No setup here; menuParameters is created on the first menu rebuild.
        /// </summary>
        public CfgHmiParamUserMenuCustomVarEncoder()
        {
        }
    }
}

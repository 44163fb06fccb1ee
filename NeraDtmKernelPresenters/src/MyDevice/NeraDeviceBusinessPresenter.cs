/*
 * Extends the device presenter with a topology export and a drive-family query for the HMI.
 * TreatCurrentRequest handles these two requests itself and passes everything else to the base
 * class. The export reads the reference to suggest a file name and asks the function manager for a
 * save location. It then gathers characteristics and structure through ReadTopology, writes a
 * spreadsheet or text file according to the chosen extension, and reports the outcome in a message
 * box. InitializePresenter must run first, because it sets the function manager and the
 * drive-family attribute that the dialogs and the family query rely on.
 */
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.MyDevice;
using GUILibraryInterfaces.DialogBox;
using KernelInterfaces.Techno;
using NeraDtmKernelPresenters.Helpers;
using NeraDtmKernelPresenters.Properties;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.AccessControl;
using UIMessagesLibrary.UISpecificMessages;

namespace NeraDtmKernelPresenters.MyDevice
{
    public class NeraDeviceBusinessPresenter : MyDeviceBusinessPresenter
    {
        #region Data members

        /// <summary>
        /// Extensions are matched case-insensitively in ExportTopologyToFile; any other extension
        /// is rejected.
        /// </summary>
        private const string FILE_EXT_XLS = ".xls";
        private const string FILE_EXT_TXT = ".txt";
        private const string FUNCTION_BRICK_PATH = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        /// <summary>
        /// A full attribute path read directly from the parameters manager, whereas ReadTopology
        /// first resolves the identification parameter.
        /// </summary>
        private const string DRIVE_FAMILY_PATH = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Family";
        private const string SYSTEM_DEVICE_PATH = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string SAVE_FILE_DIALOG = "SaveFileDialog";
        /// <summary>
        /// Status that the dialog call reports in its first result slot when the user confirms.
        /// </summary>
        private const int DIALOG_RESULT_OK = 1;

        /// <summary>
        /// Null when the system device or its parameters manager is missing; IsMCEDrive then
        /// reports true.
        /// </summary>
        private IAttribute deviceFamily;

        /// <summary>
        /// Protected, so a derived presenter can supply it before InitializePresenter, which looks
        /// it up only while it is still null.
        /// </summary>
        protected SystemDeviceBrick systemDevice;
        /// <summary>
        /// Null if the function brick is not found; every file dialog and message box is then
        /// skipped.
        /// </summary>
        private FunctionsManagerBrick functionManager;

        #endregion Data members

        #region Override methods

        /// <summary>
        /// Method to initialize the presenter
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Stored first because every response built later is tagged with this id.
            this.panelId = id;

            this.functionManager = this.kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FUNCTION_BRICK_PATH);

            if (this.systemDevice == null)
            {
                this.systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + SYSTEM_DEVICE_PATH) as SystemDeviceBrick;
            }

            // The null-conditional guards against both a missing brick and a brick without a
            // parameters manager.
            if ((this.systemDevice?.ParametersManager) != null)
            {
                this.deviceFamily = this.systemDevice?.ParametersManager.GetAttribute(DRIVE_FAMILY_PATH);
            }

            // Base initialization runs after the Nera-specific fields are set, and its result is
            // returned unchanged.
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Method to treat the received message from the HMI presenter
        /// </summary>
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            // Only the two recognized requests reach the end of the method; every other request
            // returns the base class result directly.
            KernelInterfaces.Techno.UiResponseMessage response = null;

            // Check specific request to process
            if (request is PerformActionRqst)
            {
                var actonRqst = request as PerformActionRqst;

                // Only ExportTopology is handled here; other action ids go to the base presenter.
                if (actonRqst.ActionId == "ExportTopology")
                {
                    response = ExecuteAction(actonRqst.ActionId, actonRqst.Arguments);
                }
                else
                {
                    // Other specific request
                    return base.TreatCurrentRequest(request);
                }
            }
            else if (request is GetInfoRqst)
            {
                var getInfoRqst = request as GetInfoRqst;

                if (getInfoRqst.InfoId == "IsMCEFamily")
                {
                    // Answers with a bool computed from the cached family attribute.
                    response = new GetInfoRsp(panelId) { Value = IsMCEDrive() };
                }
                else
                {
                    // Other specific request
                    return base.TreatCurrentRequest(request);
                }
            }
            else
            {
                // Not specific request
                return base.TreatCurrentRequest(request);
            }

            return response;
        }
        #endregion

        #region My Methods

        /// <summary>
        /// Builds a GetInfoRsp carrying the drive reference, which is empty when it cannot be read.
        /// </summary>
        private KernelInterfaces.Techno.UiResponseMessage GetReference(string infoId)
        {
            GetInfoRsp responseMsg = new GetInfoRsp(this.panelId) { InfoId = infoId };
            ReadTopology topologyReader = new ReadTopology(this.kernel);
            responseMsg.Value = topologyReader.GetReference();
            return responseMsg;
        }

        /// <summary>
        /// Success stays false when the user cancels or the export fails. A cancel shows no
        /// message, because ExportTopologyToFile is never reached.
        /// </summary>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt response = new PerformActionRspExt(panelId);
            response.ActionId = actionId;
            bool result = false;
            if (actionId == "ExportTopology")
            {
                // A fresh ReadTopology is built here and another in GetTopologyData, so each
                // resolves the system device on its own.
                ReadTopology topologyReader = new ReadTopology(this.kernel);
                string reference = topologyReader.GetReference();
                var filePath = ShowSaveFileDialog(reference);
                if (!string.IsNullOrEmpty(filePath))
                {
                    var topologyInfo = GetTopologyData();
                    result = ExportTopologyToFile(filePath, topologyInfo);
                }
            }

            response.Success = result;
            return response;
        }

        private string ShowSaveFileDialog(string reference)
        {
            string filePath = string.Empty;
            // The reference becomes the suggested file name; without one, the dialog opens with an
            // empty name.
            if (!string.IsNullOrEmpty(reference))
            {
                filePath = reference;
            }

            // Starts in the current user's desktop folder with the resource-defined extension
            // setting.
            FileDialogSettings fileSavedSettings = new FileDialogSettings(SAVE_FILE_DIALOG, Environment.GetFolderPath(Environment.SpecialFolder.Desktop), filePath, Resources.FILEPATH_EXTENSION, false);
    
            if (functionManager != null)
            {
                var result = functionManager.DisplayFileDialogBox(fileSavedSettings);
                // The dialog returns an array whose first slot is the status and whose second
                // holds the updated settings with the chosen file. Any status other than OK falls
                // through to null.
                if (result != null && ((int)result[0]) == DIALOG_RESULT_OK)
                {
                    return ((FileDialogSettings)result[1]).SelectedFile;
                }
            }

            // Null covers both a cancel and a missing function manager; the caller's IsNullOrEmpty
            // check treats either as no file.
            return null;
        }

        private NeraTopologyInformation GetTopologyData()
        {
            NeraTopologyInformation topologyInfo = new NeraTopologyInformation();
            ReadTopology topologyReader = new ReadTopology(this.kernel);
            topologyInfo.DeviceCharacteristics = topologyReader.GetCharacteristics();
            topologyInfo.DeviceStructure = topologyReader.GetStructure();

            return topologyInfo;
        }

        /// <summary>
        /// Defaults to true, so a missing attribute counts as MCE. Only the exact, case-sensitive
        /// value "Standard" gives false.
        /// </summary>
        private bool IsMCEDrive()
        {
            bool result = true;
            if ((this.deviceFamily != null) && this.deviceFamily.AsString().Equals("Standard"))
            {
                result = false;
            }

            return result;
        }

        private bool ExportTopologyToFile(string filePath, NeraTopologyInformation topologyInfo)
        {
            bool result = false;
            // Path.GetExtension gives null only for a null path, and an empty string for a name
            // without an extension, which falls into the default branch.
            string ext = Path.GetExtension(filePath);
            if (ext != null)
            {
                // Lowercasing lets "Report.XLS" match the spreadsheet case. An ".xlsx" name or one
                // without an extension falls into the default case, and nothing is written.
                switch (ext.ToLower())
                {
                    case FILE_EXT_XLS:
                        result = WriteToExcel(filePath, topologyInfo);
                        break;
                    case FILE_EXT_TXT:
                        result = WriteToTextFile(filePath, topologyInfo);
                        break;
                    default:
                        filePath = Path.ChangeExtension(filePath, FILE_EXT_XLS);
                        result = false;
                        break;
                }

                // The outcome message is shown for every non-null path, whether the write
                // succeeded or not.
                DisplayResultMessage(result, filePath);
            } 

            return result;
        }

        /// <summary>
        /// Shows a Yes/No info box with the file path on success, or a failure text otherwise.
        /// Returns true only when the user presses No, and false when there is no function manager.
        /// </summary>
        private bool DisplayResultMessage(bool execResult, string filePath)
        {
            bool result = false;
            var msg = new List<string>();
            if (execResult)
            {
                msg.Add(Resources.EXPORT_TOPOLOGY_SUCCESSFUL + filePath);
            }
            else
            {
                msg.Add(Resources.EXPORT_TOPOLOGY_UNSUCCESSFUL);
            }

            if (functionManager != null)
            {
                MsgConf firmware2Msg = new MsgConf
                {
                    buttonsList = MsgStyle.YesNo,
                    iconType = MsgIco.Info,
                    title = Resources.EXPORT_MSG_BOX_TITLE,
                    defaultResultButton = MsgBt.Yes
                };
                result = (functionManager.DisplayMessageDialogBox(firmware2Msg, msg) == MsgBt.No);
            }

            return result;
        }

        /// <summary>
        /// Heading overload with a fill color; unlike the plain overload, it writes the text as
        /// given.
        /// </summary>
        private void AddCell(IWorksheet sheet, int row, int col, string text, bool isBold, Color color)
        {
            sheet.Range[row, col].Text = text;
            sheet.Range[row, col].CellStyle.Font.Bold = isBold;
            sheet.Range[row, col].CellStyle.Color = color;
        }

        /// <summary>
        /// Plain overload; null text becomes an empty string before it is written.
        /// </summary>
        private void AddCell(IWorksheet sheet, int row, int col, string text, bool isBold)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            sheet.Range[row, col].Text = text;
            sheet.Range[row, col].CellStyle.Font.Bold = isBold;
        }

        /// <summary>
        /// Returns true once the characteristics block has been written and the workbook has been
        /// saved. A workbook with only the structure block returns false.
        /// </summary>
        private bool WriteToExcel(string filePath, NeraTopologyInformation topologyInfo)
        {
            bool result = false;

            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                var workbook = excelEngine.Excel.Workbooks.Create(1);
                var sheet = workbook.Worksheets[0];
                sheet.Name = Resources.EXPORT_TOPOLOGY_HEADER;
                // With both blocks present, the layout is: header on row 1, blank row 2,
                // characteristics heading on row 3, six label/value rows on 4 to 9, a blank merged
                // row 10, structure heading on 11, column titles on 12, and the six cards on rows
                // 13 to 18.
                int row = 1;
                int col = 1;

                //Add header
                this.AddCell(sheet, 1, 1, Resources.EXPORT_TOPOLOGY_HEADER, true, Color.LimeGreen);
                // Every merged band spans columns 1 to 6, matching the six structure columns.
                sheet.Range[1, 1, 1, 6].Merge();
                row++;
                AddCell(sheet, row, 1, "", true);
                // row is 2 here, so this merges row 2 across the six columns.
                sheet.Range[row, 1, 2, 6].Merge();
                row++;

                if (topologyInfo.DeviceCharacteristics != null)
                {
                    //Add characteristics
                    this.AddCell(sheet, row, 1, Resources.CHARACTERISTICS, true, Color.LightGray);
                    sheet.Range[row, 1, row, 6].Merge();

                    row++;
                    this.AddCell(sheet, row, col, Resources.REFERENCE, false);
                    // The post-increment in the value call advances the row only after the label
                    // and value share the same row.
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.Reference, false);

                    this.AddCell(sheet, row, col, Resources.HARDWARE_TYPE, false);
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.HardwareType, false);

                    this.AddCell(sheet, row, col, Resources.SUPPLY_VOLTAGE, false);
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.Voltage, false);

                    this.AddCell(sheet, row, col, Resources.NOMINAL_POWER, false);
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.Power, false);

                    this.AddCell(sheet, row, col, Resources.NOMINAL_CURRENT, false);
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.Current, false);

                    this.AddCell(sheet, row, col, Resources.DEVICE_NAME, false);
                    this.AddCell(sheet, row++, col + 1, topologyInfo.DeviceCharacteristics.DeviceName, false);

                    result = true;
                }

                // Merges the row after the last written line as a blank separator; without
                // characteristics, this is row 3.
                sheet.Range[row, 1, row, 6].Merge();
                if (topologyInfo.DeviceStructure != null)
                {
                    row++;
                    this.AddCell(sheet, row, 1, Resources.STRUCTURE, true, Color.LightGray);
                    sheet.Range[row, 1, row, 6].Merge();

                    row++;
                    col = 1;
                    this.AddCell(sheet, row, col++, Resources.CARD, true);
                    this.AddCell(sheet, row, col++, Resources.REFERENCE, true);
                    this.AddCell(sheet, row, col++, Resources.SERIAL_NUMBER, true);
                    this.AddCell(sheet, row, col++, Resources.FIELDBUS, true);
                    this.AddCell(sheet, row, col++, Resources.ADDRESS, true);
                    this.AddCell(sheet, row, col++, Resources.VERSION, true);

                    foreach (var item in topologyInfo.DeviceStructure)
                    {
                        col = 1;
                        row++;
                        this.AddCell(sheet, row, col++, item.Card, false);
                        this.AddCell(sheet, row, col++, item.Reference, false);
                        this.AddCell(sheet, row, col++, item.SerialNumber, false);
                        this.AddCell(sheet, row, col++, item.FieldBus, false);
                        this.AddCell(sheet, row, col++, item.Address, false);
                        this.AddCell(sheet, row, col++, item.Version, false);
                    }
                }

                // Formatting runs after all content because UsedRange covers only the cells
                // written so far; borders and autofit applied earlier would miss later rows.
                sheet.IsGridLinesVisible = false;
                sheet.UsedRange.BorderAround(ExcelLineStyle.Thin);
                sheet.UsedRange.AutofitColumns();
                sheet.UsedRange.IgnoreErrorOptions = ExcelIgnoreError.All;
                sheet.UsedRange.BorderInside(ExcelLineStyle.Thin);
                // Only these two exception types are caught here; other save errors propagate out
                // of the method.
                try
                {
                    //Save and close the workbook.
                    workbook.SaveAs(filePath);
                }
                catch (IOException)
                {
                    //File is used by another process.
                    result = false;
                }
                catch (UnauthorizedAccessException)
                {
                    //Folder or file cannot be written.
                    result = false;
                }

                // Close runs even after a caught save failure, before the engine is disposed.
                workbook.Close();
            }

            return result;
        }

        private bool WriteToTextFile(string filePath, NeraTopologyInformation topologyInfo)
        {
            bool result = false;

            // Any exception from opening, writing or closing leaves result false, with no message
            // raised here.
            try
            { 
                // StreamWriter creates the file or overwrites an existing one.
                using (TextWriter textWriter = new StreamWriter(filePath))
                {
                    // Permissions change while the writer holds the file open. Failures there are
                    // swallowed inside SetPermissionForResource and do not stop the export.
                    this.SetPermissionForResource(filePath);
                    // Write to a text file
                    textWriter.WriteLine(Resources.EXPORT_TOPOLOGY_HEADER);
                    textWriter.WriteLine("-----------------------------------------------------------------------------------------------------------------------------");
                    textWriter.WriteLine();

                    // The placeholder replaces both blocks only when both halves are missing.
                    if (topologyInfo.DeviceStructure == null && topologyInfo.DeviceCharacteristics == null)
                    {
                        textWriter.WriteLine(Resources.NOT_AVAILABLE);
                    }
                    else
                    {
                        // Characteristics
                        textWriter.WriteLine(Resources.CHARACTERISTICS);
                        textWriter.WriteLine("_____________________________________________________________________________________________________________________________");
                        // The label is left-aligned and padded to 25 characters, the value to 20.
                        // The trailing newline plus WriteLine leaves a blank line after each
                        // entry; for example, a 9-character label gets 16 trailing spaces.
                        string line = string.Format("{0,-25}{1,-20}\n", Resources.REFERENCE, topologyInfo.DeviceCharacteristics.Reference);
                        textWriter.WriteLine(line);
                        line = string.Format("{0,-25}{1,-20}\n", Resources.HARDWARE_TYPE, topologyInfo.DeviceCharacteristics.HardwareType);
                        textWriter.WriteLine(line);
                        line = string.Format("{0,-25}{1,-20}\n", Resources.SUPPLY_VOLTAGE, topologyInfo.DeviceCharacteristics.Voltage);
                        textWriter.WriteLine(line);
                        line = string.Format("{0,-25}{1,-20}\n", Resources.NOMINAL_POWER, topologyInfo.DeviceCharacteristics.Power);
                        textWriter.WriteLine(line);
                        line = string.Format("{0,-25}{1,-20}\n", Resources.NOMINAL_CURRENT, topologyInfo.DeviceCharacteristics.Current);
                        textWriter.WriteLine(line);
                        line = string.Format("{0,-25}{1,-20}\n", Resources.DEVICE_NAME, topologyInfo.DeviceCharacteristics.DeviceName);
                        textWriter.WriteLine(line);
                        textWriter.WriteLine();
                        textWriter.WriteLine();

                        // Module Structure
                        textWriter.WriteLine(Resources.STRUCTURE);
                        textWriter.WriteLine("_____________________________________________________________________________________________________________________________");
                        // Same padding scheme for six columns: card and reference are 25 wide and
                        // the other four are 20, so header and rows line up when values fit.
                        string line2 = string.Format("{0,-25}{1,-25}{2,-20}{3,-20}{4,-20}{5,-20}\n", Resources.CARD, Resources.REFERENCE, Resources.SERIAL_NUMBER, Resources.FIELDBUS, Resources.ADDRESS, Resources.VERSION);
                        textWriter.WriteLine(line2);
                        textWriter.WriteLine("_____________________________________________________________________________________________________________________________");
                        foreach (var item in topologyInfo.DeviceStructure)
                        {
                            string line3 = string.Format("{0,-25}{1,-25}{2,-20}{3,-20}{4,-20}{5,-20}\n", item.Card, item.Reference, item.SerialNumber, item.FieldBus, item.Address, item.Version);
                            textWriter.WriteLine(line3);
                        }
                    }

                textWriter.WriteLine();
                textWriter.Close();
                // result becomes true only after the whole file has been written and closed.
                result = true;
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Wraps one value in an EventInfo tagged with this panel and the given id, then raises it
        /// to the controller through the base notification.
        /// </summary>
        private void SendInfoToHMI(string objectId, object newValue)
        {
            EventInfo ev = new EventInfo(this.panelId);
            ev.InfoId = objectId;
            ev.Value = newValue;
            //raise event to Controller
            UiEventMessage[] message = new EventInfo[] { ev };
            base.NotifyHMIEventOccured(message);
        }


        /// <summary>
        /// Adds Allow rules for read-and-execute and for write, granted to the "Users" account, to
        /// the file's existing access list. Any failure, such as a missing file or no right to
        /// change permissions, is ignored.
        /// </summary>
        public void SetPermissionForResource(string filepath)
        {
            try
            {
                FileInfo fi = new FileInfo(filepath);
                System.Security.AccessControl.FileSecurity fileSecurity = fi.GetAccessControl();

                fileSecurity.AddAccessRule(new FileSystemAccessRule("Users",
                FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                fileSecurity.AddAccessRule(new FileSystemAccessRule("Users",
                FileSystemRights.Write, AccessControlType.Allow));

                // The added rules take effect only once the modified security object is written
                // back to the file.
                fi.SetAccessControl(fileSecurity);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}

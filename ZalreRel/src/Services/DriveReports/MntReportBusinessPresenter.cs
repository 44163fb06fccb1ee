/*
 * Serves the maintenance report panel by answering its information and action requests and moving
 * the report between the device parameter model, a CSV file on the drive, and Excel or PDF files
 * on the PC. InitializePresenter must run first, because it sets the protocols manager, report
 * configuration, device model and password attribute that the other methods read. Exports take
 * report pages keyed 1 to 4. Imports parse a drive CSV or a workbook into label/value rows, map
 * each label to a parameter code through the presenters of panels MntReport1 to MntReport4, and
 * write the values into the configuration.
 */
using DD.FM;
using CommonDtmShared.PleaseWaitDialogBox;
using CommonDtmShared.Services;
using static CommonDtmShared.Services.CommParameterEnums;
using DD.SysDev.Architecture;
using DD.ProtMgr.Architecture;
using FMP.FileTransfert;
using GUILibraryInterfaces.DialogBox;
using GUIManager.Architecture;
using GUIManager.Common;
using KernelInterfaces.Techno;
using ZalreRel.Properties;
using ZalreRel.Services.MaintenanceReport;
using NeraSketchViewCommon.Pdf;
using static NeraSketchViewCommon.ReportTypes;
using Newtonsoft.Json;
using ParametersManager.Architecture;
using ParametersManager.Tools;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using GUIDeviceLibrary.SketchView;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using UIMessagesLibrary.UISpecificMessages;
using DD.FM.Architecture;
using ArchitectureLayer.Architecture;
using System.Xml.XPath;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Pdf;
using System.Drawing;
using System.Text.RegularExpressions;

namespace ZalreRel.Services.DriveReports
{
  /// <summary>
  /// MntReport business presenter.
  /// </summary>
  public class MntReportBusinessPresenter : SketchViewBaseBusinessPresenter
  {

    #region Constant

    /// <summary>
    /// Page number
    /// </summary>
    private const int NUMBER_OF_PAGE = 4;

    /// <summary>
    /// Dev
    /// </summary>
    private const string DEV = "DEV#";

    /// <summary>
    /// Drive
    /// </summary>
    private const string DRIVE = "Drive";

    /// <summary>
    /// Upload the file.
    /// </summary>
    private const string UploadFileServiceId = "UploadFile";

    /// <summary>
    /// Maintenance report file path.
    /// </summary>
    private const string MaintenanceReportFilePath = "User:/Drive/Diag/MaintenanceReport.csv";

    /// <summary>
    /// Environment module element id.
    /// </summary>
    private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

    #endregion

    #region Fields

    /// <summary>
    /// Main GUI manager, taken as the first one the kernel lists. GetParameterInfo uses it to reach
    /// the presenters of the report page panels.
    /// </summary>
    private GUIManagerBrick _guiManager;

    /// <summary>
    /// Drive device chosen by GetDevice. It is kept here only to obtain the protocols manager.
    /// </summary>
    private IDeviceBrick _deviceBrick;

    /// <summary>
    /// Channel for the DownloadFile and UploadFile services. When it is null or in timeout, storing
    /// to or reading from the drive ends as a failure.
    /// </summary>
    private IProtocolsManagerPort _protocolsManager;

    /// <summary>
    /// Specify device parameter manager brick path.
    /// </summary>
    private const string ParameterManagerBrickPath = "DEV#Drive#DeviceModule.CD.ParameterModel";

    private ParametersManagerBrick _devicePm;

    /// <summary>
    /// The "MaintenanceReportCfg" configuration of the device model. It holds the parameters that
    /// CreateNewReport resets, UpdateToModel writes and WriteToExcel reads the test flags from. It
    /// stays null when the model is missing, and each user checks for that.
    /// </summary>
    private IConfiguration _mntReportConfiguration;

    /// <summary>
    /// Specify developement board system device brick path.
    /// </summary>
    private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

    /// <summary>
    /// System device brick, handed to every PleaseDialogBoxManager that shows the wait dialog
    /// during a transfer or export.
    /// </summary>
    private DeviceBrick systemDevice = null;

    /// <summary>
    /// Device model
    /// </summary>
    private IModel _deviceModel;

    /// <summary>
    /// Attribute holding the service password level. It stays null when the environment brick is
    /// not found, in which case IsExpertLevel answers false.
    /// </summary>
    private IAttribute passwordLevel;

    /// <summary>
    /// Shared copier. CreateNewReport resets it before each parameter so that only the one
    /// FactoryValue-to-Value mapping is applied.
    /// </summary>
    private ParametersManagerElementCopier modelCopier = new ParametersManagerElementCopier();

    #endregion

    #region Public Methods

    /// <summary>
    /// Initialize the Presenter.
    /// </summary>
    /// <param name="paramPanelId">Id of the current Panel</param>
    /// <returns>True if the Presenter has been correctly initialized, false otherwise</returns>
    public override bool InitializePresenter(string paramPanelId)
    {
      bool isInit = true;
      panelId = paramPanelId;

      // Without a kernel none of the lookups below can run, so initialization fails before the
      // base class is initialized.
      if (kernel == null)
      {
        return false;
      }

      // GetDevice falls back to a new DeviceBrick when no drive is found, so this check only
      // guards the cast.
      _deviceBrick = GetDevice() as DeviceBrick;
      if (_deviceBrick != null)
      {
        _protocolsManager = _deviceBrick.ProtocolsManager;
      }

      string domainId = kernel.DomainId;
      //Get device parameter manager brick.
      string parameterManagerBrickFullPath = domainId + "#" + ParameterManagerBrickPath;
      // The domain id is joined with a '#': for a domain "D1" the lookup is
      // "D1#DEV#Drive#DeviceModule.CD.ParameterModel".
      var parameterManagerbrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(parameterManagerBrickFullPath);

      // Here the constant already begins with '#', so the domain id is joined directly, for
      // example "D1#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice".
      systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(domainId + SystemDeviceBrickPath);

      IModel model = parameterManagerbrick.GetModel("DeviceParameters");
      // When the "DeviceParameters" model is missing, the device model and the report
      // configuration both stay null. The reset, the model updates and the test results then do
      // nothing.
      if (model != null)
      {
        this._deviceModel = model;
        _mntReportConfiguration = model.GetConfiguration("MaintenanceReportCfg");
      }

      //Get device password level.
      var parameterManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
      if (parameterManagerBrick != null)
      {
        // The element path walks through model, configurations, parameter and attribute. The
        // attribute it yields is read as a string by IsExpertLevel.
        passwordLevel = parameterManagerBrick.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel") as IAttribute;
      }

      // Takes the first GUI manager. At least one must be registered, otherwise indexing the empty
      // list throws.
      _guiManager = kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];

      // The base class is initialized only after every field above is set, and its result decides
      // the return value.
      return isInit && base.InitializePresenter(paramPanelId);
    }

    /// <summary>
    /// Release the Presenter
    /// </summary>
    /// <returns>True if the Presenter has been correctly released, false otherwise</returns>
    public override bool ReleasePresenter()
    {
      return base.ReleasePresenter();
    }

    /// <summary>
    /// Gets a answer for a specific request.
    /// </summary>
    /// <param name="request">Request to execute</param>
    /// <returns>Response which correspond to the specific request</returns>
    public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
    {
      UiResponseMessage result = null;

      // Only two request kinds are handled. Any other request, and a GetInfoRqst whose InfoId is
      // null, yield a null response.
      if (request is GetInfoRqst)
      {
        GetInfoRqst getInfoRqst = (GetInfoRqst)request;

        // "IsPS3FDT" is the one id answered by the base class. Every other non-null id goes to the
        // override below.
        if ((getInfoRqst.InfoId != null) && (getInfoRqst.InfoId != "IsPS3FDT"))
        {
          result = GetInfoIdValue(getInfoRqst.InfoId);
        }
        else if ((getInfoRqst.InfoId != null) && (getInfoRqst.InfoId == "IsPS3FDT"))
        {
          result = base.GetInfoIdValue(getInfoRqst.InfoId);
        }
      }
      else if (request is PerformActionRqst)
      {
        PerformActionRqst performActionRqst = (PerformActionRqst)request;

        result = ExecuteAction(performActionRqst.ActionId, performActionRqst.Arguments);
      }

      return result;
    }

    /// <summary>
    /// Gets the response to the eventual requested information ids used in the 'GetInformationValue' or 'GetInformationValues' request messages.
    /// </summary>
    /// <param name="infoId">Requested information id</param>
    /// <returns>Response corresponding to the specific request</returns>
    protected override UiResponseMessage GetInfoIdValue(string infoId)
    {

      if (string.IsNullOrEmpty(infoId))
      {
        return null;
      }

      GetInfoRsp getInfoRsp = new GetInfoRsp(panelId) { InfoId = infoId };

      // Only "IsExpertLevel" gets a value. Any other id returns a response whose Value is left
      // unset.
      switch (infoId)
      {
        case "IsExpertLevel":
          getInfoRsp.Value = IsExpertLevel();
          break;
      }

      return getInfoRsp;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Execute the action.
    /// </summary>
    /// <param name="actionId">Action type id.</param>
    /// <param name="arguments">Arguments.</param>
    /// <returns>Response corresponding to the specific request.</returns>
    private UiResponseMessage ExecuteAction(string actionId, object arguments)
    {
      bool result = false;
      PerformActionRspExt performActionRsp = new PerformActionRspExt(panelId) { ActionId = actionId };
      // Each case maps a panel action id to one worker. ReadFromExcel returns nothing, so Success
      // stays false for PERFORM_IMPORT_PC. An unknown id also leaves it false.
      switch (actionId)
      {
        case "PERFORM_CREATE_NEW":
          result = CreateNewReport();
          break;
        case "STORE_TO_DRIVE":
          result = StoreToDrive(arguments);
          break;
        case "STORE_TO_PC":
          result = StoreToPc(arguments);
          break;
        case "RETRIEVE_FROM_DRIVE":
          result = RetrieveMntReportFromDriveToModel(arguments);
          break;
        case "PERFORM_IMPORT_PC":
          ReadFromExcel();
          break;
      }

      performActionRsp.Success = result;
      // Result holds the same text for every action, so callers must read Success to learn the
      // outcome.
      performActionRsp.Result = "Successful";
      return performActionRsp;
    }

    /// <summary>
    /// Clear Maintenance Report.
    /// </summary>
    private bool CreateNewReport()
    {
      if (_mntReportConfiguration != null)
      {
        // For each report parameter that has both a Value and a FactoryValue attribute, the
        // factory value is copied over the current value. Parameters missing either attribute keep
        // their current value.
        IList<IParameter> mntReportParameters = _mntReportConfiguration.GetParameters();
        if (mntReportParameters != null)
        {
          foreach (IParameter parameter in mntReportParameters)
          {
            // Retrieve attributes to be copied.
            IExtendedAttribute attrValue = parameter.GetAttribute("Value");
            IExtendedAttribute attrFactoryValue = parameter.GetAttribute("FactoryValue");

            // Copy FactoryValue to Value.
            if ((attrValue != null) && (attrFactoryValue != null))
            {
              // Reset clears the mappings left from earlier parameters, so the copier holds
              // exactly one FactoryValue-to-Value mapping when it copies a parameter onto itself.
              modelCopier.Reset();
              modelCopier.AddAttributeToCopy("FactoryValue", "Value");
              modelCopier.CopyParameter(parameter, parameter);
            }
          }
        }
      }
      // Returns true even when the configuration or its parameter list is null, since there is
      // then nothing to reset.
      return true;
    }

    /// <summary>
    /// Store report to Drive.
    /// </summary>
    private bool StoreToDrive(object arguments)
    {
      object[] result = null;
      bool success = false;
      string message = null;

      //Launch the please wait dialog box
      PleaseDialogBoxManager dialogManager = new PleaseDialogBoxManager(systemDevice);
      if (dialogManager != null)
      {
        dialogManager.LaunchWaitDialogBox();
      }

      // Arguments that are not a page dictionary skip the transfer. The result then stays null and
      // the outcome is reported as a failure.
      Dictionary<int, ReportPageData> reportData = arguments as Dictionary<int, ReportPageData>;
      if (reportData != null)
      {
        byte[] reportContent = EncodeMntReport(reportData);

        // Mode "w" with the fixed drive path replaces MaintenanceReport.csv on the drive with the
        // encoded bytes. RetrieveMntReportFromDriveToModel reads back the same path.
        FileTransferArgs args = new FileTransferArgs();
        args.FileOpenMode = "w";
        args.FilePath = MaintenanceReportFilePath;
        args.OperationAborted = false;
        args.DataToTransfer = reportContent;

        if ((_protocolsManager != null) && (!_protocolsManager.IsInTimeout()))
        {
          // Nothing is sent while the protocols manager is missing or in timeout, which leaves the
          // result null.
          result = _protocolsManager.ExecuteCommunicationService("DownloadFile", new object[] { args });
        }
      }

      // The reply must hold at least two items: item 0 is a boolean in text form and item 1 a
      // message. Any other shape, or text that does not parse as a boolean, leaves success false.
      if (result != null && result.Length > 1)
      {
        bool.TryParse(result[0].ToString(), out success);
        if (!success)
        {
          message = result[1] as string;
        }
      }

      // The wait dialog is closed first, so the result message appears only after it is gone.
      if (dialogManager != null)
      {
        dialogManager.CloseWaitDialogBox();
      }

      // The drive success text does not include a path, so an empty string is passed.
      DisplayResultMessage(success, "", BUTTON_ACTION.StoreToDrive, MsgStyle.Ok, MsgIco.Information);

      return success;
    }

    /// <summary>
    /// Encode Maintenance Report
    /// </summary>
    private byte[] EncodeMntReport(Dictionary<int, ReportPageData> reportContent)
    {
      //Encode data to Byte
      string data = "";

      //Cover page 4
      for (int i = 1; i <= NUMBER_OF_PAGE; i++)
      {
        //Only add the page which has data, including cover page
        if (reportContent.ContainsKey(i))
        {
          // Pages are visited in key order 1 to NUMBER_OF_PAGE, so any other key is ignored. Each
          // group becomes a title line followed by one CSV line per element, and a blank line
          // follows every page index, even a missing one. Example: page 1 holding group "Customer
          // Information" with element Site=Plant A gives "Customer Information\r\nSite,Plant
          // A\r\n\r\n", and pages 2 to 4 add three more "\r\n".
          foreach (KeyValuePair<string, ReportGroupData> reportGroupData in reportContent[i].reportGroupsData)
          {
            // ReadFileUpdateModel treats any line without a comma as a group title, so a title
            // that contains a comma would be read back as an element instead.
            data += reportGroupData.Key.ToString(CultureInfo.InvariantCulture) + "\r\n";
            // Labels and values are written without quoting or escaping, so a comma inside a value
            // yields extra fields. The readers rebuild the value from those fields only in the
            // cases handled there.
            foreach (ReportElement reportElement in reportGroupData.Value.reportElement)
            {
              if (!string.IsNullOrEmpty(reportElement.OptionalValue))
              {
                // Only a non-empty OptionalValue adds a third column.
                data += reportElement.Label + "," + reportElement.Value + "," + reportElement.OptionalValue + "\r\n";
              }
              else
              {
                // A null or empty OptionalValue gives a two-column line, for example "Site,Plant A".
                data += reportElement.Label + "," + reportElement.Value + "\r\n";
              }
            }
          }
        }
        //Every page try to end the page in CSV file
        data += "\r\n";
      }
      // ASCII encoding turns every non-ASCII character into '?', so such characters do not survive
      // a round trip through the drive.
      return Encoding.ASCII.GetBytes(data);
    }

    /// <summary>
    /// Store report to PC.
    /// </summary>
    private bool StoreToPc(object arguments)
    {
      bool success = false;
      string destFilePath = string.Empty;

      //Launch the please wait dialog box
      PleaseDialogBoxManager dialogManager = new PleaseDialogBoxManager(systemDevice);
      if (dialogManager != null)
      {
        dialogManager.LaunchWaitDialogBox();
      }

      // Arguments must be a two-item array with the page dictionary first and the destination path
      // second. Any other shape skips the export and reports a failure.
      object[] data = arguments as object[];
      if (data != null && data.Length == 2 && data[0] != null && data[1] != null)
      {
        destFilePath = data[1] as string;
        if (!string.IsNullOrEmpty(destFilePath))
        {
          // The extension is compared in lowercase, so ".XLS" and ".Pdf" are accepted. Any other
          // extension leaves success false.
          string extension = Path.GetExtension(destFilePath);
          if (extension.ToLower() == ".xls")
          {
            try
            {
              WriteToExcel(destFilePath, data[0] as Dictionary<int, ReportPageData>);
              // Excel export counts as successful once WriteToExcel returns without an error.
              success = true;
            }
            catch (IOException)
            {
              // Only IOException is caught here. WriteToExcel closes the workbook and rethrows
              // save failures of that type.
              success = false;
            }
          }
          else if (extension.ToLower() == ".pdf")
          {
            // WritePdfFile catches its own exceptions and returns false when the PDF could not be
            // produced.
            success = WritePdfFile(destFilePath, data[0] as Dictionary<int, ReportPageData>);
          }
        }
      }
      if (dialogManager != null)
      {
        dialogManager.CloseWaitDialogBox();
      }

      // On success the message names the destination path. On failure the path is not shown.
      DisplayResultMessage(success, destFilePath, BUTTON_ACTION.StoreToPc, MsgStyle.Ok, MsgIco.Information);

      return success;
    }

    /// <summary>
    /// Get parameter information.
    /// </summary>
    /// <param name="panelID">Panel ID</param>
    /// <returns>Dictionary of parameter information.</returns>
    private Dictionary<string, string> GetParameterInfo(string panelID)
    {
      Dictionary<string, string> result = new Dictionary<string, string>();
      // The panel's presenter must be a MntReportBasePageBusiness. Its dictionary maps a displayed
      // label to a parameter code, which is how the import methods use it. If the GUI manager, the
      // panel data or the presenter is missing, the result is an empty dictionary, so no value
      // gets written.
      if (_guiManager != null)
      {
        PanelData panelData = _guiManager.GetPanelData(panelID);
        if (panelData != null)
        {
          MntReportBasePageBusiness basePageBusiness = panelData.Presenter as MntReportBasePageBusiness;
          if (basePageBusiness != null)
          {
            result = basePageBusiness.GetParameterInfo();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Read Excel file
    /// </summary>
    private void ReadFromExcel()
    {
      // The import starts only when the user answers Yes. With any other answer nothing is read.
      if (DisplayResultMessage(true, ZalreRel.Properties.Resource.Message_Upload, BUTTON_ACTION.Upload, MsgStyle.Yes_No, MsgIco.Interrogation))
      {
        // The file dialog opens on the desktop with the file name and filter taken from the
        // resources.
        var functionsManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("DRAROVO#FunctionModule#FunctionModule.DD.UserFunctions");
        FileDialogSettings dialogData = new FileDialogSettings("OpenFileDialog", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ZalreRel.Properties.Resource.ImportExcel_FileName, ZalreRel.Properties.Resource.Import_Extension, false);
        object[] objects = functionsManager.DisplayFileDialogBox(dialogData);

        // The dialog returns a status in item 0 and its settings in item 1. Only status 1
        // continues, and the chosen file is read from the settings' SelectedFile.
        if ((objects != null) && (objects.Length != 0) && (objects[0] != null) && (((int)objects[0]) == 1))
        {
          string destFilePath = ((FileDialogSettings)objects[1]).SelectedFile;
          IWorkbook workbook = null;
          FileInfo info = new FileInfo(destFilePath);

          // Only an existing file whose extension is .xls, in any letter case, is opened. Every
          // other choice reports an incorrect format.
          if (info.Exists && info.Extension.Equals(".xls", StringComparison.InvariantCultureIgnoreCase))
          {
            try
            {
              using (ExcelEngine excelEngine = new ExcelEngine())
              {
                workbook = excelEngine.Excel.Workbooks.Open(destFilePath);

                IWorksheet sheet = workbook.Worksheets[0];
                // The first worksheet must carry the localized MAINTENANCE_REPORT name that
                // WriteToExcel gives it. Otherwise the file is rejected as incorrectly formatted.
                if (sheet.Name == ZalreRel.Properties.Resource.MAINTENANCE_REPORT)
                {
                  int rows = 2;
                  string title = string.Empty;
                  List<ReportElement> list = new List<ReportElement>();

                  // i and rows both start at 2 and increase together. rows is the index actually
                  // read, and i only bounds the loop by the sheet's row count.
                  for (int i = rows; i < sheet.Rows.Count(); i++)
                  {
                    IRange range = sheet.Rows[rows];
                    // A merged row with text is a group title, as WriteToExcel writes them. An
                    // unmerged row with text is an element whose first three cells give label,
                    // value and optional value.
                    if (range.DisplayText != null && !string.IsNullOrEmpty(range.DisplayText) && range.IsMerged)
                    {
                      title = range.DisplayText;
                    }
                    else if (range.DisplayText != null && !string.IsNullOrEmpty(range.DisplayText))
                    {
                      ReportElement data = new ReportElement();
                      data.Label = sheet.Rows[rows].Cells[0].Text;
                      data.Value = sheet.Rows[rows].Cells[1].Text;
                      data.OptionalValue = sheet.Rows[rows].Cells[2].Text;
                      list.Add(data);
                    }

                    rows++;
                    // An empty row closes the current group. The collected elements are matched to
                    // parameters through the page presenter that owns the current title, and the
                    // list is then cleared. WriteToExcel writes such an empty merged row after
                    // every group, so each group is applied before the next title is read.
                    if (range.DisplayText != null && string.IsNullOrEmpty(range.DisplayText))
                    {
                      // Customer and general information both belong to panel MntReport1. Drive
                      // status belongs to MntReport2, maintenance actions to MntReport3, and
                      // performance test and recommendation to MntReport4.
                      if (title.Equals(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION) || title.Equals(ZalreRel.Properties.Resource.GENERAL_INFORMATION))
                      {
                        Dictionary<string, string> valuePair = GetParameterInfo("MntReport1");
                        foreach (ReportElement data in list)
                        {
                          if (valuePair != null)
                          {
                            string paramCode = string.Empty;
                            string label = data.Label.Trim();
                            // Labels are trimmed so that cell padding does not break the match. A
                            // label missing from the map leaves paramCode null, and UpdateToModel
                            // then skips the row.
                            valuePair.TryGetValue(label, out paramCode);
                            UpdateToModel(paramCode, data.Value, data.OptionalValue);
                          }
                        }
                        list.Clear();
                      }
                      if (title.Equals(ZalreRel.Properties.Resource.DRIVE_STATUS))
                      {
                        Dictionary<string, string> valuePair = GetParameterInfo("MntReport2");
                        foreach (ReportElement data in list)
                        {
                          if (valuePair != null)
                          {
                            string paramCode = string.Empty;
                            string label = data.Label.Trim();
                            valuePair.TryGetValue(label, out paramCode);
                            UpdateToModel(paramCode, data.Value, data.OptionalValue);
                          }
                        }
                        list.Clear();
                      }
                      if (title.Equals(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS))
                      {
                        Dictionary<string, string> valuePair = GetParameterInfo("MntReport3");
                        foreach (ReportElement data in list)
                        {
                          if (valuePair != null)
                          {
                            string paramCode = string.Empty;
                            string label = data.Label.Trim();
                            valuePair.TryGetValue(label, out paramCode);
                            UpdateToModel(paramCode, data.Value, data.OptionalValue);
                          }
                        }
                        list.Clear();
                      }

                      if (title.Equals(ZalreRel.Properties.Resource.PERFORMACES_TEST) || title.Equals(ZalreRel.Properties.Resource.RECOMMENDATION))
                      {
                        Dictionary<string, string> valuePair = GetParameterInfo("MntReport4");
                        foreach (ReportElement data in list)
                        {
                          if (valuePair != null)
                          {
                            string paramCode = string.Empty;
                            string label = data.Label.Trim();
                            valuePair.TryGetValue(label, out paramCode);
                            UpdateToModel(paramCode, data.Value, data.OptionalValue);
                          }
                        }
                        list.Clear();
                      }
                    }
                  }
                  // The success message is shown once the sheet has been scanned, whether or not
                  // any label matched a parameter.
                  DisplayResultMessage(true, ZalreRel.Properties.Resource.Message_FileImportSuccess, BUTTON_ACTION.RetrievePCReport, MsgStyle.Ok, MsgIco.Information);
                }
                else
                {
                  DisplayResultMessage(false, ZalreRel.Properties.Resource.Message_FileincorrectFormat, BUTTON_ACTION.RetrievePCReport, MsgStyle.Ok, MsgIco.Information);
                }

                workbook.Close();
              }
            }
            catch (Exception)
            {
              // Any failure while opening, reading or applying the workbook, including one raised
              // by UpdateToModel, is reported as an open failure.
              DisplayResultMessage(false, ZalreRel.Properties.Resource.Message_ImportFailedOpen, BUTTON_ACTION.RetrievePCReport, MsgStyle.Ok, MsgIco.Information);
            }
          }
          else
          {
            DisplayResultMessage(false, ZalreRel.Properties.Resource.Message_FileincorrectFormat, BUTTON_ACTION.RetrievePCReport, MsgStyle.Ok, MsgIco.Information);
          }
        }
      }
    }

    /// <summary>
    /// Write to Excel
    /// </summary>
    private void WriteToExcel(string destFilePath, Dictionary<int, ReportPageData> reportContent)
    {
      using (ExcelEngine excelEngine = new ExcelEngine())
      {
        // Two worksheets are created. Index 0 receives the report, and index 1 receives the
        // diagnostic results when any test flag is set; otherwise the second sheet stays as
        // created.
        IWorkbook workbook = excelEngine.Excel.Workbooks.Create(2);
        IWorksheet sheets = workbook.Worksheets[0];

        //set sheet name as the "Maintenance Report". it will be shown in the excel file tab name
        sheets.Name = ZalreRel.Properties.Resource.MAINTENANCE_REPORT;
        // rows is the next row to write, and XlsIO ranges are 1-based. Rows 1 and 2 hold the green
        // title and an empty separator, both merged over columns A to C.
        int rows = 1;

        AddCell(sheets, 1, 1, ZalreRel.Properties.Resource.MAINTENANCE_REPORT, true, Color.LimeGreen, ExcelKnownColors.White);
        sheets.Range[1, 1, 1, 3].Merge();
        sheets.Range[1, 1, 1, 3].BorderAround();
        rows++;
        AddCell(sheets, rows, 1, "", true);
        sheets.Range[rows, 1, rows, 3].Merge();
        sheets.Range[rows, 1, rows, 3].BorderAround();
        rows++;

        //Add data.
        //Report page 4
        for (int i = 1; i <= NUMBER_OF_PAGE; i++)
        {
          //Only add the page which has data, including cover page
          if (reportContent.ContainsKey(i))
          {
            // Trace for one group with two elements starting at row 3: the gray header fills row
            // 3, the elements go to rows 4 and 5, row 6 is an empty merged separator, and the next
            // group starts at row 7. ReadFromExcel relies on this pattern of title, elements and
            // empty row.
            foreach (KeyValuePair<string, ReportGroupData> reportGroupData in reportContent[i].reportGroupsData)
            {
              AddCell(sheets, rows, 1, reportGroupData.Key.ToString(), true, Color.LightGray, ExcelKnownColors.Black);
              sheets.Range[rows, 1, rows, 3].Merge();
              sheets.Range[rows, 1, rows, 3].BorderAround();

              foreach (ReportElement reportElement in reportGroupData.Value.reportElement)
              {
                rows++;
                AddCell(sheets, rows, 1, reportElement.Label, false);
                AddCell(sheets, rows, 2, reportElement.Value, false);

                // Column C is filled only for a non-empty OptionalValue, matching the two- or
                // three-column lines of the CSV encoding.
                if (!string.IsNullOrEmpty(reportElement.OptionalValue))
                {
                  AddCell(sheets, rows, 3, reportElement.OptionalValue, false);
                }
              }
              rows++;
              sheets.Range[rows, 1, rows, 3].Merge();
              sheets.Range[rows, 1, rows, 3].BorderAround();
              rows++;
            }
          }
        }

        // The formatting is applied after every row exists, so UsedRange covers the whole report.
        // The final outer border runs from row 1 to the last value of rows.
        sheets.IsGridLinesVisible = false;
        sheets.UsedRange.BorderAround();
        sheets.UsedRange.AutofitColumns();//Set and adjust the column width;
        sheets.UsedRange.IgnoreErrorOptions = ExcelIgnoreError.All;
        sheets.UsedRange.BorderInside();
        sheets.Range[1, 1, rows, 3].BorderAround();

        /*
        Diagnostic Result
        Test result information
        */

        if (_mntReportConfiguration != null)
        {
          // Each flag is the Value attribute, read as a boolean, of a fixed parameter in the
          // report configuration.
          bool supplyTest = _mntReportConfiguration.GetParameter("CBSupplyTest").GetAttribute("Value").AsBoolean();
          bool fanTest = _mntReportConfiguration.GetParameter("CBFANTest").GetAttribute("Value").AsBoolean();
          bool multiTest = _mntReportConfiguration.GetParameter("CBMultiTest").GetAttribute("Value").AsBoolean();
          bool womTest = _mntReportConfiguration.GetParameter("CBWOMTest").GetAttribute("Value").AsBoolean();
          bool wmTest = _mntReportConfiguration.GetParameter("CBWMTest").GetAttribute("Value").AsBoolean();
          bool manTest = _mntReportConfiguration.GetParameter("CBMANTest").GetAttribute("Value").AsBoolean();
          bool thyTest = _mntReportConfiguration.GetParameter("CBTHYTest").GetAttribute("Value").AsBoolean();
          bool driveCounterTest = _mntReportConfiguration.GetParameter("CBDriveCounter").GetAttribute("Value").AsBoolean();

          // The diagnostic sheet is filled only when at least one test is selected.
          if (supplyTest || fanTest || multiTest || womTest || wmTest || manTest || thyTest || driveCounterTest)
          {
            WriteTestResultData(workbook.Worksheets[1], supplyTest, fanTest, multiTest, womTest, wmTest, manTest, thyTest, driveCounterTest);
          }
        }

        #region Save.
        //Save and close the workbook.
        try
        {
          // A save failure caused by IOException is passed on to the caller after closing.
          workbook.SaveAs(destFilePath);
        }
        catch (IOException)
        {
          // The workbook is closed on the failure path as well, and StoreToPc turns the rethrown
          // IOException into a failed result.
          workbook.Close();
          throw;
        }
        workbook.Close();
        #endregion
      }
    }

    /// <summary>
    /// Write Diagnostic test result to Excel.
    /// </summary>
    private void WriteTestResultData(IWorksheet sheets, bool supplyTest, bool fanTest, bool multiTest, bool womTest, bool wmTest, bool manTest, bool thyTest, bool driveCounterTest)
    {

      // This sheet uses two columns instead of three, so merges and borders span A to B. Sections
      // follow a fixed order: supply, fan, multimeter, IGBT without motor, IGBT with motor, IGBT
      // manual, thyristor, then drive counters.
      sheets.Name = "DiagnosticResult";
      // The layout matches the report sheet: title in row 1, empty row 2, then for each selected
      // test a gray header, one row per result and an empty merged row.
      int rows = 1;

      AddCell(sheets, 1, 1, "DiagnosticResult", true, Color.LimeGreen, ExcelKnownColors.White);
      sheets.Range[1, 1, 1, 2].Merge();
      sheets.Range[1, 1, 1, 2].BorderAround();
      rows++;
      AddCell(sheets, rows, 1, "", true);
      sheets.Range[rows, 1, rows, 2].Merge();
      sheets.Range[rows, 1, rows, 2].BorderAround();
      rows++;

      //Supply Test
      if (supplyTest)
      {
        // Each result row puts the key in column A and the displayed value in column B, in the
        // order the dictionary enumerates them.
        Dictionary<string, string> valuePair = GetTestResultInformation("Supply Test");
        AddCell(sheets, rows, 1, "Supply Test", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //FAN Test
      if (fanTest)
      {
        Dictionary<string, string> valuePair = GetTestResultInformation("FAN Test");
        AddCell(sheets, rows, 1, "FAN Test", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Multimeter Test
      if (multiTest)
      {
        // The model group name can differ from the visible header: group
        // "MultimeterTestConfiguration" is shown as "Multimeter Test".
        Dictionary<string, string> valuePair = GetTestResultInformation("MultimeterTestConfiguration");
        AddCell(sheets, rows, 1, "Multimeter Test", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Auto Test without Motor
      if (womTest)
      {
        // The two AutoTest groups get shortened parameter ids as keys. GetTestResultInformation
        // does the shortening.
        Dictionary<string, string> valuePair = GetTestResultInformation("AutoTest without Motor");
        AddCell(sheets, rows, 1, "IGBT AutoTest without Motor", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Auto Test with Motor
      if (wmTest)
      {
        Dictionary<string, string> valuePair = GetTestResultInformation("AutoTest with Motor");
        AddCell(sheets, rows, 1, "IGBT AutoTest with Motor", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Manual Test
      if (manTest)
      {
        Dictionary<string, string> valuePair = GetTestResultInformation("Manual Test");
        AddCell(sheets, rows, 1, "IGBT Manual Test", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Thyristor Test
      if (thyTest)
      {
        Dictionary<string, string> valuePair = GetTestResultInformation("Thyristor Test");
        AddCell(sheets, rows, 1, "Thyristor Test", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      //Drive Counters
      if (driveCounterTest)
      {
        Dictionary<string, string> valuePair = GetTestResultInformation("Drive Counters");
        AddCell(sheets, rows, 1, "Drive Counters", true, Color.LightGray, ExcelKnownColors.Black);
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        foreach (var pair in valuePair)
        {
          rows++;
          AddCell(sheets, rows, 1, pair.Key, false);
          AddCell(sheets, rows, 2, pair.Value, false);
        }
        rows++;
        sheets.Range[rows, 1, rows, 2].Merge();
        sheets.Range[rows, 1, rows, 2].BorderAround();
        rows++;
      }

      // The same finishing format is applied as on the report sheet, but the outer border covers
      // only columns A to B.
      sheets.IsGridLinesVisible = false;
      sheets.UsedRange.BorderAround();
      sheets.UsedRange.AutofitColumns();//Set and adjust the column width;
      sheets.UsedRange.IgnoreErrorOptions = ExcelIgnoreError.All;
      sheets.UsedRange.BorderInside();
      sheets.Range[1, 1, rows, 2].BorderAround();
    }

    /// <summary>
    /// Get test result information.
    /// </summary>
    /// <param name="groupName">Group name.</param>
    /// <returns>Test result information.</returns>
    private Dictionary<string, string> GetTestResultInformation(string groupName)
    {
      //Get parameter information from model.
      Dictionary<string, string> pairs = new Dictionary<string, string>();

      // Returns an empty dictionary when the device model or the group is missing. The test
      // section is then written with only its header.
      if (_deviceModel != null)
      {
        IGroup supplyTestGroup = _deviceModel.GetGroup(groupName);
        if (supplyTestGroup != null)
        {
          IList<IParameter> parameterList = supplyTestGroup.GetParameters();
          foreach (var param in parameterList)
          {
            string id = param.Id;
            // A parameter without an id stops the whole export with ArgumentNullException.
            if (id == null)
            {
              throw new ArgumentNullException("parameterId");
            }
            // These ids are the done flags of the test groups. They are left out, so only the
            // other parameters become result rows.
            if (id.Equals("TestDone-Manual") || id.Equals("IGBT TestDone-WM") || id.Equals("IGBT TestDone-WOM") || id.Equals("DCDone") || id.Equals("ThyristorTestDone") || id.Equals("FANTestDone") || id.Equals("SupplyTestDone"))
            {
              continue;
            }
            if (groupName.Equals("AutoTest without Motor") || groupName.Equals("AutoTest with Motor"))
            {
              // For the two AutoTest groups the id is cut at its first '-': id "U1-WOM" becomes
              // key "U1 :". Two ids in one group sharing the same prefix would make Add throw
              // ArgumentException.
              id = param.Id.Split('-')[0];
            }
            IExtendedAttribute value = param.GetAttribute("Value");
            if (value != null)
            {
              // Keys end in " :" so that the cell reads as a label, and values use the attribute's
              // displayed form. Parameters without a Value attribute are not listed.
              string key = id + " :";
              pairs.Add(key, value.AsDisplayedValue());
            }
          }
        }
      }

      return pairs;
    }

    /// <summary>
    /// Write PDF File.
    /// </summary>
    private bool WritePdfFile(string destFilePath, Dictionary<int, ReportPageData> reportContent)
    {
      string reportHtml;
      bool success = false;

      #region GetFilePath.
      // The XSL sheet is resolved under the application data path and turns the serialized pages
      // into HTML.
      string styleFilePath = kernel.GetFullAbsoluteDataPath(null, "Schemas/Drarovo/Diagnostics/DriveMaintenanceReport.xsl");
      string conveterSetFilePath = kernel.GetFullAbsoluteDataPath(null, ".\\data\\Drive.V1\\Device");
      #endregion

      // Intermediate files go to the user's temp folder under fixed names. The finally block
      // deletes them whether or not the conversion worked.
      string xmlFilePath = Path.Combine(System.IO.Path.GetTempPath(), "MaintenanceReport.xml");
      string tempFilePath = Path.Combine(System.IO.Path.GetTempPath(), "MaintenanceReport.html");

      try
      {
        try
        {
          #region Convert to Temp file format.

          // XmlSerializer cannot serialize a Dictionary, so the pages are first turned into lists
          // by Converter.
          List<TempReportPageData> convertContent = Converter(reportContent);

          XmlSerializer serializer = new XmlSerializer(typeof(List<TempReportPageData>));
          // The writer is closed before XPathDocument opens the same file, so the XML is complete
          // on disk when it is read back.
          TextWriter textWriter = new StreamWriter(xmlFilePath);
          serializer.Serialize(textWriter, convertContent.ToList());
          textWriter.Close();

          XslCompiledTransform xslt = new XslCompiledTransform();
          xslt.Load(styleFilePath);
          XmlTextWriter xmlWriter = new XmlTextWriter(tempFilePath, null);

          XPathDocument doc = new XPathDocument(xmlFilePath);

          //Transform the file.
          xslt.Transform(doc, null, xmlWriter, new XmlUrlResolver());
          // Closing flushes the HTML to disk before it is read back below.
          xmlWriter.Close();
          doc = null;
          #endregion

          // Read html file
          using (var streamReader = new StreamReader(tempFilePath))
          {
            reportHtml = streamReader.ReadToEnd();
            streamReader.Close();

            // Create a new thread for STAThread issue
            bool pdfCreated = false;
            // The delegate sets pdfCreated on the worker thread. Join ensures that the write has
            // finished before the value is read.
            Thread createPdfThread = new Thread
              (
                delegate (object temp)
                {
                  try
                  {
                    CreatePdfDoc(reportHtml, destFilePath);
                    pdfCreated = true;
                  }
                  catch (Exception)
                  {
                    pdfCreated = false;
                  }
                }
              );
            // The apartment state has to be set before Start.
            createPdfThread.SetApartmentState(ApartmentState.STA);
            createPdfThread.Start();
            createPdfThread.Join();
            // Success is set once the thread has finished, from the outcome of CreatePdfDoc.
            success = pdfCreated;
          }
        }
        catch (Exception)
        {
          // A failure in serialization, transform or reading the HTML sets success false. The
          // outcome of the PDF step itself comes from the worker thread.
          success = false;
        }
        finally
        {
          //Delete all temporary files
          File.Delete(xmlFilePath);
          File.Delete(tempFilePath);
        }
      }
      catch (Exception)
      {

      }

      return success;
    }

    /// <summary>
    /// Create Pdf
    /// </summary>
    /// <param name="html">Html string</param>
    /// <param name="fileName">Pdf file name</param>
    private void CreatePdfDoc(string html, string fileName)
    {
      // Call HtmlToPdfConverter to convert to Pdf
      PdfDocument doc = null;
      // A failure while converting is not caught here. It reaches the caller on the worker
      // thread, which reports it as a failure.
      doc = new HtmlToPdfConverter(new PdfSettings(html)).GetDocument();

      // Save the file.
      try
      {
        // When the converter gives no document, nothing is saved and no exception is raised.
        if (doc != null)
        {
          doc.Save(fileName);
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Retrieve Maintenance Report.
    /// </summary>
    private bool RetrieveMntReportFromDriveToModel(object arguments)
    {
      bool success = false;
      string destFilePath = string.Empty;

      // The user must confirm with Yes. Otherwise the method returns false without showing any
      // result.
      if (DisplayResultMessage(true, ZalreRel.Properties.Resource.Message_Upload, BUTTON_ACTION.Upload, MsgStyle.Yes_No, MsgIco.Interrogation))
      {
        //Launch the please wait dialog box
        PleaseDialogBoxManager dialogManager = new PleaseDialogBoxManager(systemDevice);
        if (dialogManager != null)
        {
          dialogManager.LaunchWaitDialogBox();
        }

        // The drive file is copied to a fixed temp name and then parsed into the model.
        string saveFilePath = Path.Combine(Path.GetTempPath(), "MaintenanceReport.csv");
        // An offline device, a failed transfer or an exception all give false here.
        // ReadFileUpdateModel runs only after the temp file has been written.
        if (UploadFileFromDrive(MaintenanceReportFilePath, saveFilePath))
        {
          ReadFileUpdateModel(saveFilePath);
          success = true;
        }

        if (dialogManager != null)
        {
          dialogManager.CloseWaitDialogBox();
        }

        // destFilePath stays empty, so the result text appears without a path.
        DisplayResultMessage(success, destFilePath, BUTTON_ACTION.RetrieveReport, MsgStyle.Ok, MsgIco.Information);
      }

      return success;
    }

    /// <summary>
    /// Retrieve Maintenance Report.
    /// </summary>
    private bool RetrieveMntReportFromDrive(object arguments)
    {
      bool success = false;
      string destFilePath = string.Empty;

      // Item 0 must be the destination path, and its extension picks Excel or PDF output in the
      // same way as StoreToPc.
      object[] data = arguments as object[];
      if (data != null)
      {
        if (data[0] != null)
        {
          destFilePath = data[0] as string;
          if (!string.IsNullOrEmpty(destFilePath))
          {
            string extension = Path.GetExtension(destFilePath);

            string saveFilePath = Path.Combine(Path.GetTempPath(), "MaintenanceReport.csv");
            if (UploadFileFromDrive(MaintenanceReportFilePath, saveFilePath))
            {
              // ReadFile deletes the temp copy right after reading it.
              Dictionary<int, ReportPageData> reportContent = ReadFile(saveFilePath);
              if (extension.ToLower() == ".xls")
              {
                WriteToExcel(destFilePath, reportContent);
                success = true;
              }
              else if (extension.ToLower() == ".pdf")
              {
                success = WritePdfFile(destFilePath, reportContent);
              }
            }
          }
        }
      }
      DisplayResultMessage(success, destFilePath, BUTTON_ACTION.RetrieveReport, MsgStyle.Ok, MsgIco.Information);

      return success;
    }

    /// <summary>
    /// Read file and update result to model.
    /// </summary>
    private void ReadFileUpdateModel(string filePath)
    {
      // Parses the CSV that EncodeMntReport writes. A line without a comma starts a group keyed by
      // its text, a line with a comma is an element of the current group, and empty lines are
      // skipped.
      string data = System.IO.File.ReadAllText(filePath);
      Dictionary<string, ReportGroupData> groupsData = new Dictionary<string, ReportGroupData>();
      string currentGroup = "";
      string[] lines = data.Split(new string[] { "\r\n" }, StringSplitOptions.None);
      foreach (string line in lines)
      {
        if (string.IsNullOrEmpty(line))
        {
          continue;
        }
        if (line.Contains(","))
        {
          // Element lines that come before any group title are dropped.
          if (string.IsNullOrEmpty(currentGroup))
          {
            continue;
          }

          // Trace: "Site,Plant A" gives Label "Site" and Value "Plant A". "Check,OK,note" gives
          // Value "OK" and OptionalValue "note".
          var parts = line.Split(',');
          ReportElement element = new ReportElement();
          element.Label = parts[0];
          element.Value = parts[1];

          if (parts.Length == 3)
          {
            // Three fields with a quote in the second: Addr,"A,B" splits into Addr, "A and B".
            // Value is rebuilt as "A,B" with the quotes kept, and OptionalValue stays unset.
            if (parts[1].Contains("\""))
            {
              // If the value in the quotes contains a comma
              element.Value = parts[1] + "," + parts[2];
            }
            else
            {
              if (!string.IsNullOrEmpty(parts[2]))
              {
                element.OptionalValue = parts[2];
              }
            }
          }

          // With four or more fields, everything after the label is joined back into Value and
          // OptionalValue stays unset: "X,1,2,3" gives Value "1,2,3".
          if (parts.Length > 3)
          {
            // If the value in the quotes contains a comma
            for (int i = 2; i < parts.Length; i++)
            {
              element.Value = element.Value + "," + parts[i];
            }
          }

          groupsData[currentGroup].reportElement.Add(element);
        }
        else
        {
          currentGroup = line;
          ReportGroupData groupData = new ReportGroupData();
          groupData.groupName = currentGroup;
          groupData.reportElement = new List<ReportElement>();
          // A repeated title line makes Add throw ArgumentException.
          groupsData.Add(line, groupData);
        }
      }
      // The groups are applied to the model only after the whole file has been parsed.
      UpdateControlData(groupsData);
    }

    /// <summary>
    /// Update control data.
    /// </summary>
    /// <param name="groupsData">Group data.</param>
    private void UpdateControlData(Dictionary<string, ReportGroupData> groupsData)
    {
      Dictionary<int, ReportPageData> reportContent = new Dictionary<int, ReportPageData>();
      List<ReportElement> elements = new List<ReportElement>();
      // Each known group title is matched to the page presenter that owns it, and each trimmed
      // label is turned into a parameter code. Titles that match no known group are ignored.
      if (groupsData.Count > 0)
      {
        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION) || groupsData.ContainsKey(ZalreRel.Properties.Resource.GENERAL_INFORMATION))
        {
          // Customer and general information share the MntReport1 label map, which is fetched once
          // for both groups.
          Dictionary<string, string> valuePair = GetParameterInfo("MntReport1");
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.CUSTOMER_INFORMATION].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.GENERAL_INFORMATION))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.GENERAL_INFORMATION].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.DRIVE_STATUS))
        {
          // Drive status labels are resolved through the MntReport2 presenter.
          Dictionary<string, string> valuePair = GetParameterInfo("MntReport2");
          reportContent.Add(2, new ReportPageData());
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.DRIVE_STATUS))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.DRIVE_STATUS].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS))
        {
          // Maintenance action labels are resolved through the MntReport3 presenter.
          Dictionary<string, string> valuePair = GetParameterInfo("MntReport3");
          reportContent.Add(3, new ReportPageData());
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.PERFORMACES_TEST) ||
          groupsData.ContainsKey(ZalreRel.Properties.Resource.RECOMMENDATION))
        {
          // Performance test and recommendation share the MntReport4 label map.
          Dictionary<string, string> valuePair = GetParameterInfo("MntReport4");
          reportContent.Add(4, new ReportPageData());
          reportContent[4].PageId = 4;
          reportContent[4].reportGroupsData = new Dictionary<string, ReportGroupData>();
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.PERFORMACES_TEST))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.PERFORMACES_TEST].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.RECOMMENDATION))
          {
            elements.Clear();
            elements = groupsData[ZalreRel.Properties.Resource.RECOMMENDATION].reportElement;
            foreach (ReportElement data in elements)
            {
              if (valuePair != null)
              {
                string paramCode = string.Empty;
                string label = data.Label.Trim();
                valuePair.TryGetValue(label, out paramCode);
                UpdateToModel(paramCode, data.Value, data.OptionalValue);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Update value to model.
    /// </summary>
    /// <param name="parameterCode">Parameter code.</param>
    /// <param name="value">Parameter value.</param>
    /// <param name="optionalValue">Parameter optional value.</param>
    private void UpdateToModel(string parameterCode, string value, string optionalValue)
    {
      // A null or empty code, as left by a label missing from the page map, or a missing
      // configuration skips the row.
      if (!string.IsNullOrEmpty(parameterCode) && _mntReportConfiguration != null)
      {
        IParameter parameter = _mntReportConfiguration.GetParameter(parameterCode);
        if (parameter != null)
        {
          // The optional third column is written to the parameter's Date attribute when one
          // exists. Otherwise it is ignored.
          if (optionalValue != null && !string.IsNullOrEmpty(optionalValue))
          {
            IExtendedAttribute attributeDate = parameter.GetAttribute("Date");
            if (attributeDate != null)
            {
              attributeDate.ChangeFrom(this, optionalValue, true);
            }
          }
          if (value != null && !string.IsNullOrEmpty(value))
          {
            // Enumerated attributes are set through their displayed text, and all others from the
            // raw string. An empty value leaves the attribute unchanged, so a blank cell does not
            // clear a parameter.
            if (parameter.GetAttribute("Value") is IEnumerableAttribute)
            {
              parameter.GetAttribute("Value").ChangeFromDisplayedString(this, value, true);
            }
            else
            {
              parameter.GetAttribute("Value").ChangeFrom(this, value, true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Read file.
    /// </summary>
    /// <param name="filePath">File path.</param>
    /// <returns>Report content</returns>
    private Dictionary<int, ReportPageData> ReadFile(string filePath)
    {
      string data = System.IO.File.ReadAllText(filePath);
      // The temp copy is deleted right after reading and before parsing.
      File.Delete(filePath);

      Dictionary<string, ReportGroupData> groupsData = new Dictionary<string, ReportGroupData>();
      string currentGroup = "";
      // Parsing follows ReadFileUpdateModel line for line. The difference is that the groups are
      // arranged into pages instead of being written to the model.
      string[] lines = data.Split(new string[] { "\r\n" }, StringSplitOptions.None);
      foreach (string line in lines)
      {
        if (string.IsNullOrEmpty(line))
        {
          continue;
        }
        if (line.Contains(","))
        {
          if (string.IsNullOrEmpty(currentGroup))
          {
            continue;
          }
          var parts = line.Split(',');

          ReportElement element = new ReportElement();
          element.Label = parts[0];
          element.Value = parts[1];

          if (parts.Length == 3)
          {
            if (parts[1].Contains("\""))
            {
              // If the value in the quotes contains a comma
              element.Value = parts[1] + "," + parts[2];
            }
            else
            {
              if (!string.IsNullOrEmpty(parts[2]))
              {
                element.OptionalValue = parts[2];
              }
            }
          }

          if (parts.Length > 3)
          {
            // If the value in the quotes contains a comma
            for (int i = 2; i < parts.Length; i++)
            {
              element.Value = element.Value + "," + parts[i];
            }
          }

          groupsData[currentGroup].reportElement.Add(element);
        }
        else
        {
          currentGroup = line;
          ReportGroupData groupData = new ReportGroupData();
          groupData.groupName = currentGroup;
          groupData.reportElement = new List<ReportElement>();
          groupsData.Add(line, groupData);
        }
      }

      // Pages are grouped as 1 for customer and general information, 2 for drive status, 3 for
      // maintenance actions and 4 for performance test and recommendation. A page key is added
      // only when one of its groups is present, so EncodeMntReport and WriteToExcel skip the other
      // pages.
      Dictionary<int, ReportPageData> reportContent = new Dictionary<int, ReportPageData>();
      if (groupsData.Count > 0)
      {
        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION) || groupsData.ContainsKey(ZalreRel.Properties.Resource.GENERAL_INFORMATION))
        {
          reportContent.Add(1, new ReportPageData());
          reportContent[1].PageId = 1;
          reportContent[1].reportGroupsData = new Dictionary<string, ReportGroupData>();
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION))
          {
            reportContent[1].reportGroupsData.Add(ZalreRel.Properties.Resource.CUSTOMER_INFORMATION, groupsData[ZalreRel.Properties.Resource.CUSTOMER_INFORMATION]);
          }
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.GENERAL_INFORMATION))
          {
            reportContent[1].reportGroupsData.Add(ZalreRel.Properties.Resource.GENERAL_INFORMATION, groupsData[ZalreRel.Properties.Resource.GENERAL_INFORMATION]);
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.DRIVE_STATUS))
        {
          reportContent.Add(2, new ReportPageData());
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.DRIVE_STATUS))
          {
            reportContent[2].PageId = 2;
            reportContent[2].reportGroupsData = new Dictionary<string, ReportGroupData>();
            reportContent[2].reportGroupsData.Add(ZalreRel.Properties.Resource.DRIVE_STATUS, groupsData[ZalreRel.Properties.Resource.DRIVE_STATUS]);
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS))
        {
          reportContent.Add(3, new ReportPageData());
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS))
          {
            reportContent[3].PageId = 3;
            reportContent[3].reportGroupsData = new Dictionary<string, ReportGroupData>();
            reportContent[3].reportGroupsData.Add(ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS, groupsData[ZalreRel.Properties.Resource.MAINTENANCE_ACTIONS]);
          }
        }

        if (groupsData.ContainsKey(ZalreRel.Properties.Resource.PERFORMACES_TEST) ||
          groupsData.ContainsKey(ZalreRel.Properties.Resource.RECOMMENDATION))
        {
          reportContent.Add(4, new ReportPageData());
          reportContent[4].PageId = 4;
          reportContent[4].reportGroupsData = new Dictionary<string, ReportGroupData>();
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.PERFORMACES_TEST))
          {
            reportContent[4].reportGroupsData.Add(ZalreRel.Properties.Resource.PERFORMACES_TEST, groupsData[ZalreRel.Properties.Resource.PERFORMACES_TEST]);
          }
          if (groupsData.ContainsKey(ZalreRel.Properties.Resource.RECOMMENDATION))
          {
            reportContent[4].reportGroupsData.Add(ZalreRel.Properties.Resource.RECOMMENDATION, groupsData[ZalreRel.Properties.Resource.RECOMMENDATION]);
          }
        }
      }
      return reportContent;
    }

    /// <summary>
    /// Upload file from Drive.
    /// </summary>
    private bool UploadFileFromDrive(string sourceFilePath, string destinationFilePath)
    {
      bool result = false;

      try
      {
        // When offline, nothing is attempted and the result is false. Any exception from the
        // transfer or the file write is swallowed and also gives false.
        if (IsOnline)
        {
          result = UploadFile(sourceFilePath, destinationFilePath);
        }
      }
      catch (Exception)
      {
        // not managed
      }

      return result;
    }

    /// <summary>
    /// Upload file.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="saveFilePath">Save file path.</param>
    /// <returns>Return true if has been successfully. Otherwise return false.</returns>
    private bool UploadFile(string filePath, string saveFilePath)
    {
      bool result = false;

      if ((_protocolsManager != null) && (!_protocolsManager.IsInTimeout()))
      {
        string message = null;
        // Mode "r" reads the given drive file through the UploadFile service.
        FileTransferArgs args = new FileTransferArgs { FileOpenMode = "r", FilePath = filePath, OperationAborted = true };
        object[] resultSet = _protocolsManager.ExecuteCommunicationService(UploadFileServiceId, new object[] { args });

        // The reply carries a boolean in text form at item 0 and the file bytes at item 1. When
        // the bytes are missing, item 2 holds a message.
        if (resultSet != null && resultSet.Length > 0)
        {
          bool success;
          bool.TryParse(resultSet[0].ToString(), out success);

          if (success)
          {
            byte[] downloadedData = resultSet[1] as byte[];
            if (downloadedData == null)
            {
              success = false;
              message = resultSet[2] as string;
            }
            else
            {
              // Any existing file at the save path is overwritten. True is returned only after the
              // bytes have been written.
              File.WriteAllBytes(saveFilePath, downloadedData);
              result = true;
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Gets the devices.
    /// </summary>
    /// <returns>Return device brick.</returns>
    private IDeviceBrick GetDevice()
    {
      var devices = kernel.ElementsProvider.GetElements<DeviceBrick>();
      DeviceBrick demoDevice = new DeviceBrick();
      // Either "DEV#Drive" or "Drive" is accepted as the device id. When several devices match,
      // the last one listed wins; when none matches, the fresh DeviceBrick is returned instead of
      // null.
      foreach (var device in devices)
      {
        if (device.DeviceId == DEV + DRIVE || device.DeviceId == DRIVE)
        {
          demoDevice = device;
        }
      }

      return demoDevice;
    }

    /// <summary>
    /// Is expert level.
    /// </summary>
    private bool IsExpertLevel()
    {
      bool result = false;

      if (passwordLevel != null)
      {
        // The attribute's string is compared with the enum member name, case-sensitively. Any
        // other level gives false.
        result = passwordLevel.AsString().Equals(PasswordLevel.EXPERT.ToString());
      }
      return result;
    }

    /// <summary>
    /// Add cell
    /// </summary>
    /// <param name="sheets">Worksheet</param>
    /// <param name="row">Row</param>
    /// <param name="col">Column</param>
    /// <param name="text">Text</param>
    /// <param name="isBold">Is bold</param>
    /// <param name="color">Color</param>
    private void AddCell(IWorksheet sheets, int row, int col, string text, bool isBold, Color color, ExcelKnownColors fontColor)
    {
      // Sets text, bold, fill color and font color on one cell. It is used for the green titles
      // and the gray group headers.
      sheets.Range[row, col].Text = text;
      sheets.Range[row, col].CellStyle.Font.Bold = isBold;
      sheets.Range[row, col].CellStyle.Color = color;
      sheets.Range[row, col].CellStyle.Font.Color = fontColor;
    }

    /// <summary>
    /// Add cell
    /// </summary>
    /// <param name="sheets">Sheets</param>
    /// <param name="row">Row</param>
    /// <param name="col">Col</param>
    /// <param name="text">Text</param>
    /// <param name="isBold">Is bold</param>
    private void AddCell(IWorksheet sheets, int row, int col, string text, bool isBold)
    {
      // Null text is stored as an empty string. This overload leaves the cell colors unchanged.
      if (string.IsNullOrEmpty(text))
      {
        text = "";
      }
      sheets.Range[row, col].Text = text;
      sheets.Range[row, col].CellStyle.Font.Bold = isBold;
    }

    /// <summary>
    /// Display result message.
    /// </summary>
    /// <param name="execResult">Execute result.</param>
    /// <param name="filePath">File path.</param>
    /// <param name="buttonOption">Button selection.</param>
    /// <param name="msgStyle">Message style.</param>
    /// <param name="ico">Message icon type.</param>
    private bool DisplayResultMessage(bool execResult, string filePath, BUTTON_ACTION buttonOption, MsgStyle msgStyle, MsgIco ico)
    {
      List<string> buttonText = new List<string>();
      // The resource culture follows the UI culture before any text is read, so the messages use
      // the UI language.
      CultureInfo culture = kernel.ServicesManager.GetUICulture();
      if (culture != null)
      {
        ZalreRel.Properties.Resource.Culture = culture;
      }

      // The text is chosen by outcome and action. The success texts for store to PC and retrieve
      // append the path, RetrievePCReport and Upload show the given text unchanged, and a failed
      // Upload adds no text.
      if (execResult)
      {
        switch (buttonOption)
        {
          case BUTTON_ACTION.StoreToPc:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_STORE_TO_PC_PASS + filePath);
            break;
          case BUTTON_ACTION.StoreToDrive:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_STORE_TO_DRIVE_PASS);
            break;
          case BUTTON_ACTION.RetrieveReport:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_RETRIEVE_FROM_DRIVE_PASS + filePath);
            break;
          case BUTTON_ACTION.RetrievePCReport:
            buttonText.Add(filePath);
            break;
          case BUTTON_ACTION.Upload:
            buttonText.Add(filePath);
            break;
        }
      }
      else
      {
        switch (buttonOption)
        {
          case BUTTON_ACTION.StoreToPc:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_STORE_TO_PC_FAIL);
            break;
          case BUTTON_ACTION.StoreToDrive:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_STORE_TO_DRIVE_FAIL);
            break;
          case BUTTON_ACTION.RetrieveReport:
            buttonText.Add(ZalreRel.Properties.Resource.MNT_REPORT_RETRIEVE_FROM_DRIVE_FAIL);
            break;
          case BUTTON_ACTION.RetrievePCReport:
            buttonText.Add(filePath);
            break;
        }
      }

      var functionsManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("DRAROVO#FunctionModule#FunctionModule.DD.UserFunctions");
      MsgConf conf = new MsgConf { buttonsList = msgStyle, iconType = ico, title = ZalreRel.Properties.Resource.MAINTENANCE_REPORT,
        defaultResultButton = MsgBt.No, };
      // Returns true only when the dialog answer is Yes. Callers use this for the Yes/No
      // confirmations and ignore it for the Ok messages.
      return functionsManager.DisplayMessageDialogBox(conf, buttonText) == MsgBt.Yes;
    }

    /// <summary>
    /// Convert a report for Temp file format.
    /// </summary>
    /// <param name="reportContent">Report content.</param>
    private List<TempReportPageData> Converter(Dictionary<int, ReportPageData> reportContent)
    {
      List<TempReportPageData> convertedData = new List<TempReportPageData>();
      // Each page becomes one TempReportPageData with its id and its groups in dictionary order.
      // The group keys are dropped, so the XSL sees only the group objects.
      foreach (var item in reportContent)
      {
        TempReportPageData pageData = new TempReportPageData();
        pageData.PageId = item.Key;
        pageData.ReportGroupsData = new List<ReportGroupData>();
        foreach (var groupData in item.Value.reportGroupsData)
        {
          pageData.ReportGroupsData.Add(groupData.Value);
        }

        convertedData.Add(pageData);
      }
      return convertedData;
    }
    #endregion

    #region Nested Types
    /// <summary>
    /// List-based copy of a report page that XmlSerializer can write. Converter never sets Visited
    /// or Validated, so both serialize as false.
    /// </summary>
    [Serializable]
    public class TempReportPageData
    {
      public int PageId { get; set; }
      public List<ReportGroupData> ReportGroupsData;
      public bool Visited { get; set; }
      public bool Validated { get; set; }
    }
    /// <summary>
    /// Selects the message text in DisplayResultMessage. Numbering starts at 1.
    /// </summary>
    private enum BUTTON_ACTION
    {
      StoreToPc = 1,
      StoreToDrive,
      RetrieveReport,
      RetrievePCReport,
      Upload
    }
    #endregion

  }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using GUILibraryInterfaces.DialogBox;
using NeraDtmKernelPresenters.Properties;
using UIMessagesLibrary.UISpecificMessages;
using DD.FM.Architecture;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;

namespace NeraDtmKernelPresenters.InformationTopologyPanel
{
    /// <summary>
    /// Manages information about locating help document from production system and opening files in User help location.
    /// </summary>
    public class HelpDocumentBusinessPresenter : PSDialogBoxGenericPresenter
    {
        #region Constants

        /// <summary>
        /// Action for adding product documentation
        /// </summary>
        private const string LOCATE_HELP_DOCUMENT = "LOCATE_HELP_DOCUMENT";

        /// <summary>
        /// Action for opening product document from the vendor website
        /// </summary>
        private const string LOCATE_HELP_IN_SE_WEBSITE = "LOCATE_HELP_IN_SE_WEBSITE";

        /// <summary>
        /// Action for copying product document to DTM location
        /// </summary>
        private const string COPY_TO_DTM_HELP_LOCATION = "COPY_TO_DTM_HELP_LOCATION";

        /// <summary>
        /// The function brick path
        /// </summary>
        private const string FUNCTION_BRICK_PATH = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// The DTM ehlp relative path
        /// </summary>
        private const string DTM_HELP_RELATIVE_PATH = @"Help\Dtm\1033";

        /// <summary>
        /// Openfile dailog title
        /// </summary>
        private const string OPENFILE_DAILOG = "OpenFileDialog";

        #endregion

        /// <summary>
        /// function manager is used to call the user methods
        /// from functional module.
        /// </summary>
        private FunctionsManagerBrick functionManager;

        /// <summary>
        /// Maps a fieldbus or option card reference to the document reference appended to the
        /// download URL. Built by Initialize and dropped by ReleasePresenter.
        /// </summary>
        private Dictionary<string, string> fieldbusReferenceAndHelpFileReferenceDict;
        /// <summary>
        /// True while the dictionary holds its entries. Initialize uses Dictionary.Add, which
        /// throws on a duplicate key, so this flag keeps the entries from being added twice.
        /// </summary>
        private bool initializedHelpReferences;

        /// <summary>
        /// Entry point use to call exported method from business presenter GUI.
        /// It can be called from another business presenter or the current presenter.
        /// </summary>
        /// <param name="request">
        /// the incoming request
        /// </param>
        /// <returns>
        /// <para>the answer</para>
        /// <para>null if the message cannot be treated by this presenter</para>
        /// </returns>
        public override UiResponseMessage TreatCurrentExternalRequest(UiRequestMessage request)
        {
            // Only PerformActionRqst is handled. Any other request type returns null, so another
            // presenter can treat it.
            UiResponseMessage response = null;

            if (request is PerformActionRqst)
            {
                response = PerformAction(request as PerformActionRqst);
            }

            return response;

        }

        /// <summary>
        /// Initializes the business presenter and manager.
        /// </summary>
        /// <param name="id">Current panel ID</param>
        /// <returns>Returns of business presenter initializing</returns>
        public override bool InitializePresenter(string id)
        {
            panelId = id;

            // Get the function manger instance
            this.functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FUNCTION_BRICK_PATH);
            // After ReleasePresenter resets the flag, a later InitializePresenter rebuilds the
            // dictionary.
            if (!initializedHelpReferences)
            {
                Initialize();
            }
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Tears down business presenter
        /// </summary>
        /// <returns></returns>
        public override bool ReleasePresenter()
        {
            this.functionManager = null;
            // Clear the dictionary
            if (initializedHelpReferences)
            {
                // The flag is cleared together with the dictionary, so the next Initialize starts
                // from an empty state.
                fieldbusReferenceAndHelpFileReferenceDict.Clear();
                fieldbusReferenceAndHelpFileReferenceDict = null;
                initializedHelpReferences = false;
            }
            return base.ReleasePresenter();

        }

        /// <summary>
        /// Performs the actions according to actionId send by the GUI.
        /// </summary>
        /// <param name="request">The request containing action id.</param>
        /// <returns>
        /// <para>The response of performed action on GUI.</para>
        /// <para> null if action id is not handled or not set.</para>
        /// </returns>
        private PerformActionRspExt PerformAction(PerformActionRqst request)
        {
            // A response is always returned and echoes the ActionId. For a null request or an
            // unknown action, Result stays unset.
            PerformActionRspExt response = new PerformActionRspExt(panelId)
            {
                ActionId = request?.ActionId
            };
            if (request != null)
            {
                switch (request.ActionId)
                {
                    case LOCATE_HELP_DOCUMENT:
                        // This code path is executed when user clicks the open-document button. This method returns the specified path to the GUI.
                        string selectedFilePath = ShowOpenFileDialog();
                        if (!String.IsNullOrEmpty(selectedFilePath))
                        {
                            response.Result = selectedFilePath;
                            // The GUI receives the chosen path as a one-element object array. If
                            // the dialog is cancelled, Result stays unset.
                            response.Result = new object[] {selectedFilePath};
                        }
                        break;
                    case LOCATE_HELP_IN_SE_WEBSITE:
                        // This code path is executed when user clicks the website button. This method computes the correct url for given fieldbus type. We use references for each of the fieldbus type to form a url.
                        string fieldbusWebsiteManualUrl = GetFieldbusManualUrl(request.Arguments as string);

                        // We open the browser for the url received from above method
                        bool isHelpFileLinked = false;
                        try
                        {
                            Process process = new Process();
                            // ProcessStartInfo uses shell execute by default on .NET Framework, so
                            // a URL opens in the default browser. Any failure is swallowed and
                            // reported as Result = false.
                            process.StartInfo = new ProcessStartInfo(fieldbusWebsiteManualUrl);
                            process.Start();
                            isHelpFileLinked = true;
                        }
                        catch (Exception)
                        {
                        }

                        response.Result = isHelpFileLinked;
                        break;
                    case COPY_TO_DTM_HELP_LOCATION:
                        // This code path is executed when user clicks the add-to-help button. We copy the selected file to database and adjust the link as PDF. Once successsfully added, we send a boolean value to GUI indicating whether this action is successful or not.
                        object[] arguments = request.Arguments as object[];
                        // Arguments are expected as { source PDF path, destination path in the
                        // help model }. Any other shape leaves Result unset.
                        if (arguments != null && arguments.Length == 2)
                        {
                            // The argument order is swapped here: index 1 is the destination and
                            // index 0 is the source.
                            bool copyStatus = CopyHelpFileToDtmLocation(arguments[1] as string, arguments[0] as string);
                            response.Result = copyStatus;
                            // Once user clicks add button in DPM page, open pdf file in browser for verification
                            if (copyStatus)
                            {
                                Process.Start(arguments[1].ToString());
                            }
                        }
                        break;
                }
            }
            return response;
        }

        private string ShowOpenFileDialog()
        {
            // Open file dialog
            FileDialogSettings fileDialogSettings =
                new FileDialogSettings(OPENFILE_DAILOG,
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop), string.Empty, Resources.FILEPATH_PDFEXTENSION, false);
            if (functionManager != null)
            {
                Object[] operationResults = functionManager.DisplayFileDialogBox(fileDialogSettings);

                // if there is a corret result i.e. OK is pressed
                if (operationResults != null && (int) operationResults[0] == 1)
                {
                    // actual file system browser which the user can browse
                    return ((FileDialogSettings) operationResults[1]).SelectedFile;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies helpFilePath to helpFilePathInHelpModel, overwriting any existing file. Returns
        /// false on empty input, a non-PDF source or any IO exception.
        /// </summary>
        private bool CopyHelpFileToDtmLocation(string helpFilePathInHelpModel, string helpFilePath)
        {
            bool isLinked = false;
            if (String.IsNullOrEmpty(helpFilePathInHelpModel) || String.IsNullOrEmpty(helpFilePath))
            {
                return isLinked;
            }
            // The extension comparison ignores case, so "Manual.PDF" is accepted just like
            // "manual.pdf".
            if (!String.IsNullOrEmpty(helpFilePath) && !Path.GetExtension(helpFilePath.ToLower(CultureInfo.InvariantCulture)).Equals(Resources.PDF_EXTENSTION.ToLower(CultureInfo.InvariantCulture)))
            {
                return isLinked;
            }

            try
            {
                FileInfo helpFileInfo = new FileInfo(helpFilePathInHelpModel);
                // The destination folder is created on demand, so the first copy into a fresh help
                // tree succeeds.
                if (!Directory.Exists(helpFileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(helpFileInfo.DirectoryName);
                }
                if (Directory.Exists(helpFileInfo.DirectoryName))
                {
                    // The overwrite flag is true, so re-adding a manual replaces the earlier copy.
                    File.Copy(helpFilePath, helpFilePathInHelpModel, true);
                    isLinked = true;
                }
            }
            catch (Exception)
            {
                isLinked = false;
            }
            return isLinked;
        }

        /// <summary>
        /// With a null or empty context, the result is the bare download base URL.
        /// </summary>
        private string GetFieldbusManualUrl(string helpContext)
        {
            // Initialize the base url
            string actualFieldbusWebsiteManualUrl = "https://www.vendor.example/ww/en/download/document/";

            if (!String.IsNullOrEmpty(helpContext))
            {
                // Optionally remove the prefix, if the device is a native device, then the helpContext would be XXX=YYY::VW3A3203
                string[] helpContextArray = helpContext.Split('=');
                if (helpContextArray.Length >= 2)
                {
                    // A value after '=' that contains "::" but has nothing after it leaves
                    // helpContext unchanged.
                    if (!String.IsNullOrEmpty(helpContextArray[1]) && helpContextArray[1].Contains("::"))
                    {
                        string[] helpContextArray2;
                        helpContextArray2 = helpContextArray[1].Split(new[] {"::"}, StringSplitOptions.None);
                        if (helpContextArray2.Length >= 2)
                        {
                            helpContext = helpContextArray2[1];
                        }
                    }
                    else
                    {
                        helpContext = helpContextArray[1];
                    }
                }

                // Consider all embedded documents to have a base url
                if (helpContext == "VW3A3203")
                {
                    actualFieldbusWebsiteManualUrl =
                        "https://www.vendor.example/ww/en/product/VW3A3203/extended-i-o-module-discrete-6i-2o-analog-2i/";
                }
                else if (helpContext == "VW3A3204")
                {
                    actualFieldbusWebsiteManualUrl =
                        "https://www.vendor.example/ww/en/product/VW3A3204/extended-relay-module-3-relays/";
                }
                else
                {
                    actualFieldbusWebsiteManualUrl = "https://www.vendor.example/ww/en/download/document/";
                }
                // Use the right references for each fieldbus
                if (fieldbusReferenceAndHelpFileReferenceDict != null && fieldbusReferenceAndHelpFileReferenceDict.ContainsKey(helpContext))
                {
                    // Example: "VW3A3720" gives the download base plus "EAV64328". An unknown
                    // reference leaves the bare base URL.
                    actualFieldbusWebsiteManualUrl += fieldbusReferenceAndHelpFileReferenceDict[helpContext];
                }
            }

            return actualFieldbusWebsiteManualUrl;
        }

        /// <summary>
        /// This method initializes the dictionary containing list of references of fieldbus manual to their respective help file reference. This dictionary is utilized when hyperlinking to a manual in website.
        /// </summary>
        private void Initialize()
        {
            if (!initializedHelpReferences)
            {
                if (fieldbusReferenceAndHelpFileReferenceDict == null)
                {
                    fieldbusReferenceAndHelpFileReferenceDict = new Dictionary<string, string>();
                }
                // Take translations from product documentation to form this reference
                fieldbusReferenceAndHelpFileReferenceDict.Add("EMBEDDED_COMM", "EAV64327");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3720", "EAV64328");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3721", "EAV64328");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3607", "EAV64329");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3609", "EAV64330");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3627", "EAV64331");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3647", "BQT46619");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3725", "QGH66984");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3608", "EAV64333");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3618", "EAV64333");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3628", "EAV64333");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3619", "PHA99690");
                fieldbusReferenceAndHelpFileReferenceDict.Add("VW3A3530D", "NNZ13577");
                initializedHelpReferences = true;
            }
        }
    }
}

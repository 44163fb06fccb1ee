// Stand-in for the maker's DTM framework: the HMI side of the help document dialog box ("HelpDocument", opened
// by a drive's information panel for an option board or fieldbus, its context given as user data): open a PDF
// manual from the disk ("LOCATE_HELP_DOCUMENT"), open the manual on the maker's website
// ("LOCATE_HELP_IN_SE_WEBSITE", with the context), add the chosen manual to the DTM's help
// ("COPY_TO_DTM_HELP_LOCATION", { source, destination }). Its answer (Result[0]) is the manual added, if any.
using System;
using System.IO;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;

namespace HMIDeviceLibrary.HelpDocument
{
    public class HelpDocumentDialogBox : PSDialogBoxGeneric
    {
        public const string LocateHelpDocument = "LOCATE_HELP_DOCUMENT";
        public const string LocateHelpInWebsite = "LOCATE_HELP_IN_SE_WEBSITE";
        public const string CopyToDtmHelpLocation = "COPY_TO_DTM_HELP_LOCATION";

        private readonly TextBox document = new TextBox { Name = "txtDocument", Left = 8, Top = 8, Width = 320, ReadOnly = true };

        public HelpDocumentDialogBox()
        {
            Title = "Help document";
            Size = new System.Drawing.Size(440, 90);
            var browse = new Button { Name = "btnBrowse", Text = "...", Left = 336, Top = 7, Width = 30 };
            browse.Click += (sender, e) => Browse();
            var website = new Button { Name = "btnWebsite", Text = "Website", Left = 8, Top = 40, AutoSize = true };
            website.Click += (sender, e) => OpenWebsite();
            var add = new Button { Name = "btnAdd", Text = "Add", Left = 120, Top = 40, AutoSize = true };
            add.Click += (sender, e) => { if (AddToHelp()) CloseDialogBox(); };
            Controls.AddRange(new Control[] { document, browse, website, add });
        }

        /// <summary>The help context the dialog was opened for (its user data).</summary>
        public string HelpContext
        {
            get { return UserData != null && UserData.Length > 0 ? UserData[0] as string : null; }
        }

        /// <summary>The manual chosen on the disk.</summary>
        public string Document
        {
            get { return document.Text; }
            set { document.Text = value; }
        }

        public string Browse()
        {
            var result = GetHMIPresenter(PanelId)?.PerformAction(LocateHelpDocument, null) as object[];
            if (result != null && result.Length > 0)
            {
                Document = result[0] as string;
            }
            return Document;
        }

        public bool OpenWebsite()
        {
            return GetHMIPresenter(PanelId)?.PerformAction(LocateHelpInWebsite, HelpContext) as bool? == true;
        }

        /// <summary>Copies the chosen manual into the DTM's help folder (Help\Dtm\1033 under the program), by the context's name.</summary>
        public bool AddToHelp()
        {
            if (string.IsNullOrEmpty(Document))
            {
                return false;
            }
            var name = string.IsNullOrEmpty(HelpContext) ? Path.GetFileName(Document) : HelpContext.Replace(':', '_').Replace('=', '_') + Path.GetExtension(Document);
            var destination = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "Dtm", "1033", name);
            var added = GetHMIPresenter(PanelId)?.PerformAction(CopyToDtmHelpLocation, new object[] { Document, destination }) as bool? == true;
            if (added)
            {
                Result[ResultIndex] = destination;
            }
            return added;
        }
    }
}

// Stand-in for the maker's DTM framework: a file dialog a functions manager shows
// ("OpenFileDialog" or "SaveFileDialog"): its folder, file name, filter, and the file chosen.
namespace GUILibraryInterfaces.DialogBox
{
    public class FileDialogSettings
    {
        public FileDialogSettings(string dialogType, string initialDirectory, string fileName, string filter, bool multiselect)
        {
            DialogType = dialogType;
            InitialDirectory = initialDirectory;
            FileName = fileName;
            Filter = filter;
            Multiselect = multiselect;
        }

        public string DialogType { get; }

        public string InitialDirectory { get; }

        public string FileName { get; }

        public string Filter { get; }

        public bool Multiselect { get; }

        /// <summary>The file the user chose.</summary>
        public string SelectedFile { get; set; }
    }
}

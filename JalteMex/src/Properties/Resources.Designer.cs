// The part's string and image resources (JalteMex.Properties.Resources), read from the
// Resources.resx embedded under that base name.
namespace JalteMex.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("JalteMex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CHECKING_DEVICE_STATUS
        {
            get { return ResourceManager.GetString("CHECKING_DEVICE_STATUS", resourceCulture); }
        }

        internal static string COULD_NOT_WRITE_PARAMETER
        {
            get { return ResourceManager.GetString("COULD_NOT_WRITE_PARAMETER", resourceCulture); }
        }

        internal static string ERROR_CANNOT_UNLOCK
        {
            get { return ResourceManager.GetString("ERROR_CANNOT_UNLOCK", resourceCulture); }
        }

        internal static string ERROR_UPLOAD_ABORTED_FIRMWARE_VERSION
        {
            get { return ResourceManager.GetString("ERROR_UPLOAD_ABORTED_FIRMWARE_VERSION", resourceCulture); }
        }

        internal static string ErrorReadingFile
        {
            get { return ResourceManager.GetString("ErrorReadingFile", resourceCulture); }
        }

        internal static string ErrorReadingFilePath
        {
            get { return ResourceManager.GetString("ErrorReadingFilePath", resourceCulture); }
        }

        internal static string FWC_STMT_CONNECTED_DEVICE_INCONSISTENT
        {
            get { return ResourceManager.GetString("FWC_STMT_CONNECTED_DEVICE_INCONSISTENT", resourceCulture); }
        }

        internal static string FWC_STMT_CONNECTED_DRIVE_INCONSISTENT
        {
            get { return ResourceManager.GetString("FWC_STMT_CONNECTED_DRIVE_INCONSISTENT", resourceCulture); }
        }

        internal static string FWC_STMT_TITLE
        {
            get { return ResourceManager.GetString("FWC_STMT_TITLE", resourceCulture); }
        }

        internal static string FWC_STMT_UPLOAD_AVOIDANCE_DEVICE_INCONST
        {
            get { return ResourceManager.GetString("FWC_STMT_UPLOAD_AVOIDANCE_DEVICE_INCONST", resourceCulture); }
        }

        internal static string FWC_STMT_UPLOAD_AVOIDANCE_DRIVE_INCONST
        {
            get { return ResourceManager.GetString("FWC_STMT_UPLOAD_AVOIDANCE_DRIVE_INCONST", resourceCulture); }
        }

        internal static string FWC_STMT_UPLOAD_AVOIDANCE_SUPIRIOR
        {
            get { return ResourceManager.GetString("FWC_STMT_UPLOAD_AVOIDANCE_SUPIRIOR", resourceCulture); }
        }

        internal static string Failed_Area
        {
            get { return ResourceManager.GetString("Failed_Area", resourceCulture); }
        }

        internal static string IPMODE_FIXED
        {
            get { return ResourceManager.GetString("IPMODE_FIXED", resourceCulture); }
        }

        internal static string Message_Refresh_Warn_EqualData
        {
            get { return ResourceManager.GetString("Message_Refresh_Warn_EqualData", resourceCulture); }
        }

        internal static string Message_Title_Upload_Status
        {
            get { return ResourceManager.GetString("Message_Title_Upload_Status", resourceCulture); }
        }

        internal static string NoWarning
        {
            get { return ResourceManager.GetString("NoWarning", resourceCulture); }
        }

        internal static string No_Fault_Lbl
        {
            get { return ResourceManager.GetString("No_Fault_Lbl", resourceCulture); }
        }

        internal static string Stack_Trace
        {
            get { return ResourceManager.GetString("Stack_Trace", resourceCulture); }
        }

        internal static string TO_DEVICE
        {
            get { return ResourceManager.GetString("TO_DEVICE", resourceCulture); }
        }

        internal static string UPLOADING_CONFIG_DATA
        {
            get { return ResourceManager.GetString("UPLOADING_CONFIG_DATA", resourceCulture); }
        }

        internal static string UploadParameters
        {
            get { return ResourceManager.GetString("UploadParameters", resourceCulture); }
        }

        internal static string UploadingParameters
        {
            get { return ResourceManager.GetString("UploadingParameters", resourceCulture); }
        }

        internal static string WarningYes
        {
            get { return ResourceManager.GetString("WarningYes", resourceCulture); }
        }

        internal static string WriteProgress
        {
            get { return ResourceManager.GetString("WriteProgress", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap info
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture); }
        }
    }
}

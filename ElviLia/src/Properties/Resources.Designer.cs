// The strongly typed resource class of ElviLia (its designer file is not in the part; written from the keys the code uses).
namespace ElviLia.Properties {
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElviLia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Down_Arrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Down_Arrow", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Up_Arrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Up_Arrow", resourceCulture)));
            }
        }

        internal static string MODIFY_SAFETY_DIALOGBOX_BODY {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DIALOGBOX_BODY", resourceCulture);
            }
        }

        internal static string MODIFY_SAFETY_DIALOGBOX_FAILURE {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DIALOGBOX_FAILURE", resourceCulture);
            }
        }

        internal static string MODIFY_SAFETY_DIALOGBOX_HEADER {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DIALOGBOX_HEADER", resourceCulture);
            }
        }

        internal static string MODIFY_SAFETY_DOWNGRADE_BODY {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DOWNGRADE_BODY", resourceCulture);
            }
        }

        internal static string MODIFY_SAFETY_DOWNGRADE_FAILURE {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DOWNGRADE_FAILURE", resourceCulture);
            }
        }

        internal static string MODIFY_SAFETY_DOWNGRADE_HEADER {
            get {
                return ResourceManager.GetString("MODIFY_SAFETY_DOWNGRADE_HEADER", resourceCulture);
            }
        }

        internal static string ModifyTitle {
            get {
                return ResourceManager.GetString("ModifyTitle", resourceCulture);
            }
        }

        internal static string PROFINETV2 {
            get {
                return ResourceManager.GetString("PROFINETV2", resourceCulture);
            }
        }

        internal static string SelectReferenceForImport_SetUserData_IP21_IP21Z {
            get {
                return ResourceManager.GetString("SelectReferenceForImport_SetUserData_IP21_IP21Z", resourceCulture);
            }
        }

        internal static string SelectReferenceForImport_SetUserData__Three_Phase {
            get {
                return ResourceManager.GetString("SelectReferenceForImport_SetUserData__Three_Phase", resourceCulture);
            }
        }
    }
}

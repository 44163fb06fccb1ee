namespace ElveVia.Properties {
    
    
    /// <summary>The strings and files of ElveVia's functions (import, export, offline FDR transfer), embedded as ElveVia.Properties.Resource.</summary>
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElveVia.Properties.Resource", typeof(Resource).Assembly);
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
        
        /// <summary>The MANIFEST.MF of a configuration package.</summary>
        internal static byte[] MANIFEST {
            get {
                return ((byte[])(ResourceManager.GetObject("MANIFEST", resourceCulture)));
            }
        }

        internal static string CONFIG_EXPORT_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("CONFIG_EXPORT_SUCCESSFULLY", resourceCulture);
            }
        }

        internal static string Confpackage_Extension {
            get {
                return ResourceManager.GetString("Confpackage_Extension", resourceCulture);
            }
        }

        internal static string Confpackage_FileName {
            get {
                return ResourceManager.GetString("Confpackage_FileName", resourceCulture);
            }
        }

        internal static string ERROR_CANNOT_UNLOCK {
            get {
                return ResourceManager.GetString("ERROR_CANNOT_UNLOCK", resourceCulture);
            }
        }

        internal static string FileReplaceWarning {
            get {
                return ResourceManager.GetString("FileReplaceWarning", resourceCulture);
            }
        }

        internal static string Message_ApplyCancelBeforeImport {
            get {
                return ResourceManager.GetString("Message_ApplyCancelBeforeImport", resourceCulture);
            }
        }

        internal static string Message_ImportFailedToDevice {
            get {
                return ResourceManager.GetString("Message_ImportFailedToDevice", resourceCulture);
            }
        }

        internal static string Message_ImportNotCompatible {
            get {
                return ResourceManager.GetString("Message_ImportNotCompatible", resourceCulture);
            }
        }

        internal static string Message_ImportNotCompatibleWithProject {
            get {
                return ResourceManager.GetString("Message_ImportNotCompatibleWithProject", resourceCulture);
            }
        }

        internal static string Message_ImportSuccesful {
            get {
                return ResourceManager.GetString("Message_ImportSuccesful", resourceCulture);
            }
        }

        internal static string Message_ImportSuccesfulToDevice {
            get {
                return ResourceManager.GetString("Message_ImportSuccesfulToDevice", resourceCulture);
            }
        }

        internal static string Message_ImportToDevice {
            get {
                return ResourceManager.GetString("Message_ImportToDevice", resourceCulture);
            }
        }

        internal static string Message_Title_ImportConfiguration {
            get {
                return ResourceManager.GetString("Message_Title_ImportConfiguration", resourceCulture);
            }
        }

        internal static string OfflineFDR_Transfer_Failure {
            get {
                return ResourceManager.GetString("OfflineFDR_Transfer_Failure", resourceCulture);
            }
        }

        internal static string OfflineFDR_Transfer_Success {
            get {
                return ResourceManager.GetString("OfflineFDR_Transfer_Success", resourceCulture);
            }
        }

        internal static string Offline_FDR_Transfer {
            get {
                return ResourceManager.GetString("Offline_FDR_Transfer", resourceCulture);
            }
        }

        internal static string PROTECTION {
            get {
                return ResourceManager.GetString("PROTECTION", resourceCulture);
            }
        }

        internal static string REFRESHING {
            get {
                return ResourceManager.GetString("REFRESHING", resourceCulture);
            }
        }

        internal static string STORE_TO_DEVICE_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("STORE_TO_DEVICE_NOT_ALLOWED", resourceCulture);
            }
        }

        internal static string TITLE_EXPORT_CONFIGURATION {
            get {
                return ResourceManager.GetString("TITLE_EXPORT_CONFIGURATION", resourceCulture);
            }
        }

        internal static string UNABLE_TO_EXPORT {
            get {
                return ResourceManager.GetString("UNABLE_TO_EXPORT", resourceCulture);
            }
        }
    }
}

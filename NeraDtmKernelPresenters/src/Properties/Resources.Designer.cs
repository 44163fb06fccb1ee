// The strongly typed resource class of NeraDtmKernelPresenters (its designer file is not in the part; written from the keys the code uses).
namespace NeraDtmKernelPresenters.Properties {
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NeraDtmKernelPresenters.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string ADDRESS {
            get {
                return ResourceManager.GetString("ADDRESS", resourceCulture);
            }
        }

        internal static string AFE_MODULE {
            get {
                return ResourceManager.GetString("AFE_MODULE", resourceCulture);
            }
        }

        internal static string BREAKING_UNIT_MODULE {
            get {
                return ResourceManager.GetString("BREAKING_UNIT_MODULE", resourceCulture);
            }
        }

        internal static string CARD {
            get {
                return ResourceManager.GetString("CARD", resourceCulture);
            }
        }

        internal static string CHARACTERISTICS {
            get {
                return ResourceManager.GetString("CHARACTERISTICS", resourceCulture);
            }
        }

        internal static string CONTROL_BOARD {
            get {
                return ResourceManager.GetString("CONTROL_BOARD", resourceCulture);
            }
        }

        internal static string DEVICE {
            get {
                return ResourceManager.GetString("DEVICE", resourceCulture);
            }
        }

        internal static string DEVICE_NAME {
            get {
                return ResourceManager.GetString("DEVICE_NAME", resourceCulture);
            }
        }

        internal static string EMBEDDED_COMM_BOARD {
            get {
                return ResourceManager.GetString("EMBEDDED_COMM_BOARD", resourceCulture);
            }
        }

        internal static string EXPORT_MSG_BOX_TITLE {
            get {
                return ResourceManager.GetString("EXPORT_MSG_BOX_TITLE", resourceCulture);
            }
        }

        internal static string EXPORT_TOPOLOGY_HEADER {
            get {
                return ResourceManager.GetString("EXPORT_TOPOLOGY_HEADER", resourceCulture);
            }
        }

        internal static string EXPORT_TOPOLOGY_SUCCESSFUL {
            get {
                return ResourceManager.GetString("EXPORT_TOPOLOGY_SUCCESSFUL", resourceCulture);
            }
        }

        internal static string EXPORT_TOPOLOGY_UNSUCCESSFUL {
            get {
                return ResourceManager.GetString("EXPORT_TOPOLOGY_UNSUCCESSFUL", resourceCulture);
            }
        }

        internal static string FIELDBUS {
            get {
                return ResourceManager.GetString("FIELDBUS", resourceCulture);
            }
        }

        internal static string FILEPATH_EXTENSION {
            get {
                return ResourceManager.GetString("FILEPATH_EXTENSION", resourceCulture);
            }
        }

        internal static string FILEPATH_PDFEXTENSION {
            get {
                return ResourceManager.GetString("FILEPATH_PDFEXTENSION", resourceCulture);
            }
        }

        internal static string HARDWARE_TYPE {
            get {
                return ResourceManager.GetString("HARDWARE_TYPE", resourceCulture);
            }
        }

        internal static string NOMINAL_CURRENT {
            get {
                return ResourceManager.GetString("NOMINAL_CURRENT", resourceCulture);
            }
        }

        internal static string NOMINAL_POWER {
            get {
                return ResourceManager.GetString("NOMINAL_POWER", resourceCulture);
            }
        }

        internal static string NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("NOT_AVAILABLE", resourceCulture);
            }
        }

        internal static string PDF_EXTENSTION {
            get {
                return ResourceManager.GetString("PDF_EXTENSTION", resourceCulture);
            }
        }

        internal static string POWER_BOARD {
            get {
                return ResourceManager.GetString("POWER_BOARD", resourceCulture);
            }
        }

        internal static string POWER_MODULE {
            get {
                return ResourceManager.GetString("POWER_MODULE", resourceCulture);
            }
        }

        internal static string REFERENCE {
            get {
                return ResourceManager.GetString("REFERENCE", resourceCulture);
            }
        }

        internal static string SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SERIAL_NUMBER", resourceCulture);
            }
        }

        internal static string STRUCTURE {
            get {
                return ResourceManager.GetString("STRUCTURE", resourceCulture);
            }
        }

        internal static string SUPPLY_VOLTAGE {
            get {
                return ResourceManager.GetString("SUPPLY_VOLTAGE", resourceCulture);
            }
        }

        internal static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
    }
}

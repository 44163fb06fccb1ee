namespace CalbeNor.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalbeNor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        internal static string ACTIVE {
            get {
                return ResourceManager.GetString("ACTIVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group 1.
        /// </summary>
        internal static string GROUP_1 {
            get {
                return ResourceManager.GetString("GROUP_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group 2.
        /// </summary>
        internal static string GROUP_2 {
            get {
                return ResourceManager.GetString("GROUP_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group 3.
        /// </summary>
        internal static string GROUP_3 {
            get {
                return ResourceManager.GetString("GROUP_3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group 4.
        /// </summary>
        internal static string GROUP_4 {
            get {
                return ResourceManager.GetString("GROUP_4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group 5.
        /// </summary>
        internal static string GROUP_5 {
            get {
                return ResourceManager.GetString("GROUP_5", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        internal static string INACTIVE {
            get {
                return ResourceManager.GetString("INACTIVE", resourceCulture);
            }
        }
    }
}

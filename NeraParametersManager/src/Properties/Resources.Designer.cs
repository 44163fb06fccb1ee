namespace NeraParametersManager.Properties {
    /// <summary>
    ///   Une classe de ressources fortement typées destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NeraParametersManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à ACC.
        /// </summary>
        internal static string ACC_LongLabel {
            get {
                return ResourceManager.GetString("ACC_LongLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ACC.
        /// </summary>
        internal static string ACC_ShortLabel {
            get {
                return ResourceManager.GetString("ACC_ShortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configuration actuelle.
        /// </summary>
        internal static string ACTIVE_CONF_TITLE {
            get {
                return ResourceManager.GetString("ACTIVE_CONF_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à active configuration.
        /// </summary>
        internal static string ActiveConfiguration {
            get {
                return ResourceManager.GetString("ActiveConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conf_Change_In_Progress.
        /// </summary>
        internal static string ConfChangeInProgress {
            get {
                return ResourceManager.GetString("ConfChangeInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deleting the ethernet nodes.
        /// </summary>
        internal static string Dpac_Ethernet_Node_Message {
            get {
                return ResourceManager.GetString("Dpac_Ethernet_Node_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deleting the profile nodes.
        /// </summary>
        internal static string Dpac_Profile_Node_Message {
            get {
                return ResourceManager.GetString("Dpac_Profile_Node_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DpacProfileHeadares.
        /// </summary>
        internal static string DpacHeader {
            get {
                return ResourceManager.GetString("DpacHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DpacEthernetNode.
        /// </summary>
        internal static string DpacNode {
            get {
                return ResourceManager.GetString("DpacNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DpacProfileNode.
        /// </summary>
        internal static string DpacProfileNode {
            get {
                return ResourceManager.GetString("DpacProfileNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FDR_STATUS.
        /// </summary>
        internal static string FDR_STATUS {
            get {
                return ResourceManager.GetString("FDR_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FDR_STATUS_EMBEDDED.
        /// </summary>
        internal static string FDR_STATUS_EMBEDDED2 {
            get {
                return ResourceManager.GetString("FDR_STATUS_EMBEDDED2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FDR_STATUS_OPTION.
        /// </summary>
        internal static string FDR_STATUS_OPTION2 {
            get {
                return ResourceManager.GetString("FDR_STATUS_OPTION2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INITIALIZING_PARAMETERS.
        /// </summary>
        internal static string INITIALIZING_PARAMETERS {
            get {
                return ResourceManager.GetString("INITIALIZING_PARAMETERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Not a valid assebmly as user extended view.
        /// </summary>
        internal static string Invalid_Assembly {
            get {
                return ResourceManager.GetString("Invalid_Assembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update drive motor reference configuration in MDL [{0}].
        /// </summary>
        internal static string MotorReferenceMappingConfigMissing {
            get {
                return ResourceManager.GetString("MotorReferenceMappingConfigMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update drive motor reference schema in MDL [{0}].
        /// </summary>
        internal static string MotorReferenceMappingSchemaMissing {
            get {
                return ResourceManager.GetString("MotorReferenceMappingSchemaMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parameter Defaults Update Status:.
        /// </summary>
        internal static string PARAMETER_PERSONALIZATION_STATUS_MESSAGE {
            get {
                return ResourceManager.GetString("PARAMETER_PERSONALIZATION_STATUS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PARAMETER PERSONALISATION.
        /// </summary>
        internal static string PARAMETER_PERSONALIZATION_TITLE {
            get {
                return ResourceManager.GetString("PARAMETER_PERSONALIZATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TCC.
        /// </summary>
        internal static string TCC_ShortLabel {
            get {
                return ResourceManager.GetString("TCC_ShortLabel", resourceCulture);
            }
        }

        internal static string UPDATE_GATTINGOFF {
            get {
                return ResourceManager.GetString("UPDATE_GATTINGOFF", resourceCulture);
            }
        }
    }
}

/*
 * Gives typed access to the assembly's embedded strings and images. Each property looks its name
 * up through one shared ResourceManager, using the Culture held here.
 */
namespace NeraDriveFunctionsPanels.V3.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>The part's strongly typed resources (NeraDriveFunctionsPanels.V3.Properties.Resources).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and reused afterwards; the base name must match the
                // embedded resource's name, or the lookups find no resources.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NeraDriveFunctionsPanels.V3.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null leaves the choice to ResourceManager, which then uses the current UI culture;
        /// setting it forces one language for every property.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string QR_Codes
        {
            get { return ResourceManager.GetString("QR_Codes", Culture); }
        }

        internal static string Auto_Backup
        {
            get { return ResourceManager.GetString("Auto_Backup", Culture); }
        }

        internal static string Message_DRKE_Disable
        {
            get { return ResourceManager.GetString("Message_DRKE_Disable", Culture); }
        }

        internal static string Message_DRKE_Enable
        {
            get { return ResourceManager.GetString("Message_DRKE_Enable", Culture); }
        }

        internal static string Message_Title_Auto_Backup
        {
            get { return ResourceManager.GetString("Message_Title_Auto_Backup", Culture); }
        }

        internal static Bitmap AutoBackup
        {
            // GetObject returns an object, so the cast gives null when the image is missing and
            // throws when the resource is not a Bitmap.
            get { return (Bitmap)ResourceManager.GetObject("AutoBackup", Culture); }
        }

        internal static Bitmap Info_icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Info_icon", Culture); }
        }
    }
}

/*
 * Looks up this assembly's localized strings, here the personalisation screen title, through one
 * ResourceManager that is created on first use and then shared.
 */
namespace NeraDriveFunctionsPanels.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>The part's strongly typed resources (NeraDriveFunctionsPanels.Properties.Resources).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NeraDriveFunctionsPanels.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// While this stays null, GetString resolves against the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string PERSONALISATION_TITLE
        {
            // Gives null when no resource has this key.
            get { return ResourceManager.GetString("PERSONALISATION_TITLE", Culture); }
        }
    }
}

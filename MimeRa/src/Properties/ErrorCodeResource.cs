namespace MimeRa.Properties
{
    /// <summary>
    /// The error dialog's texts, looked up by error code ("Error2001", ...), from the resources
    /// embedded under NeraSketchViewHMI.Properties.ErrorCodeResource.
    /// </summary>
    internal class ErrorCodeResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("NeraSketchViewHMI.Properties.ErrorCodeResource", typeof(ErrorCodeResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}

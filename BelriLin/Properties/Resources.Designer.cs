namespace BelriLin.Properties
{
    /// <summary>
    /// Readable messages for adb's install failures, keyed by adb's code, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelriLin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string INSTALL_FAILED_DEVICE_NOTFOUND { get { return ResourceManager.GetString("INSTALL_FAILED_DEVICE_NOTFOUND"); } }
        internal static string INSTALL_FAILED_DEVICE_NOTRESPONSE { get { return ResourceManager.GetString("INSTALL_FAILED_DEVICE_NOTRESPONSE"); } }
        internal static string INSTALL_FAILED_DEVICE_OFFLINE { get { return ResourceManager.GetString("INSTALL_FAILED_DEVICE_OFFLINE"); } }
        internal static string INSTALL_FAILED_ERROR_PROTOCOL_FAILURE { get { return ResourceManager.GetString("INSTALL_FAILED_ERROR_PROTOCOL_FAILURE"); } }
        internal static string INSTALL_FAILED_INSUFFICIENT_STORAGE { get { return ResourceManager.GetString("INSTALL_FAILED_INSUFFICIENT_STORAGE"); } }
        internal static string INSTALL_FAILED_INVALID_APK { get { return ResourceManager.GetString("INSTALL_FAILED_INVALID_APK"); } }
        internal static string INSTALL_FAILED_MEDIA_UNAVAILABLE { get { return ResourceManager.GetString("INSTALL_FAILED_MEDIA_UNAVAILABLE"); } }
        internal static string INSTALL_FAILED_PACKAGE_USAGE_FAILED { get { return ResourceManager.GetString("INSTALL_FAILED_PACKAGE_USAGE_FAILED"); } }
        internal static string INSTALL_FAILED_UNKOWNED_ERROR { get { return ResourceManager.GetString("INSTALL_FAILED_UNKOWNED_ERROR"); } }
    }
}

namespace PCtool.Properties
{
    /// <summary>
    /// Images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new System.Resources.ResourceManager("PCtool.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Arrow between the device pictures of AddDeviceControl and AddDeviceControlSubRM.
        /// </summary>
        internal static System.Drawing.Bitmap next => (System.Drawing.Bitmap)ResourceManager.GetObject("next");
    }
}

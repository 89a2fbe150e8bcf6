namespace vSphereNodeManager.Properties
{
    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("vSphereNodeManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap loading
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading"); }
        }

        internal static System.Drawing.Bitmap vmware
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("vmware"); }
        }
    }
}

namespace BulkWatermarkTool.Properties
{
    /// <summary>
    /// Strongly-typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BulkWatermarkTool.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap folder_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_16"); }
        }

        internal static System.Drawing.Bitmap pleasewait
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pleasewait"); }
        }
    }
}

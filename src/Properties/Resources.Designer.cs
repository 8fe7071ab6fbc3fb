namespace TALDAVEL.Framework.Platform.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类: the images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("TALDAVEL.Framework.Platform.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// 加载图片 (loading.gif)
        /// </summary>
        internal static Bitmap loading
        {
            get { return (Bitmap)ResourceManager.GetObject("loading", Culture); }
        }
    }
}

namespace wallpaper.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找图片资源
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
                    resourceMan = new global::System.Resources.ResourceManager("wallpaper.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("loading"); }
        }

        internal static global::System.Drawing.Bitmap close1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close1"); }
        }

        internal static global::System.Drawing.Bitmap close2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close2"); }
        }

        internal static global::System.Drawing.Bitmap close3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("close3"); }
        }

        internal static global::System.Drawing.Bitmap min1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("min1"); }
        }

        internal static global::System.Drawing.Bitmap min2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("min2"); }
        }

        internal static global::System.Drawing.Bitmap set1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("set1"); }
        }

        internal static global::System.Drawing.Bitmap LocalSet1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LocalSet1"); }
        }

        internal static global::System.Drawing.Bitmap LocalSet2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LocalSet2"); }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete"); }
        }

        internal static global::System.Drawing.Bitmap picload
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("picload"); }
        }
    }
}

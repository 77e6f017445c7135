namespace Hasher.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Hasher.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap fail
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("fail"); }
        }

        internal static global::System.Drawing.Bitmap success
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("success"); }
        }

        internal static global::System.Drawing.Bitmap wait
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("wait"); }
        }

        internal static global::System.Drawing.Bitmap small_info
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("small_info"); }
        }

        internal static global::System.Drawing.Bitmap small_warn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("small_warn"); }
        }

        internal static global::System.Drawing.Bitmap small_correct
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("small_correct"); }
        }

        internal static global::System.Drawing.Bitmap small_error
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("small_error"); }
        }

        internal static global::System.Drawing.Bitmap cn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cn"); }
        }

        internal static global::System.Drawing.Icon icon
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("icon"); }
        }
    }
}

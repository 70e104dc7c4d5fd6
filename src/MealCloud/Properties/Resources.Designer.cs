namespace MealCloud.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MealCloud.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 关闭按钮图片
        /// </summary>
        internal static global::System.Drawing.Bitmap new_close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("new_close"); }
        }

        /// <summary>
        /// 保存按钮图片
        /// </summary>
        internal static global::System.Drawing.Bitmap login_button
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("login_button"); }
        }
    }
}

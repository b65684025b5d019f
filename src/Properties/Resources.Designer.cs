namespace AnimalDrug.Properties
{
    /// <summary>
    /// 强类型资源类：按钮和图片框的图片
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("AnimalDrug.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap start
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("start"); }
        }

        internal static global::System.Drawing.Bitmap pause
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pause"); }
        }

        internal static global::System.Drawing.Bitmap setcode
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("setcode"); }
        }
    }
}

namespace LibControls.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("LibControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 报表中的分隔横线
        /// </summary>
        internal static global::System.Drawing.Bitmap line
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("line")));
            }
        }
    }
}

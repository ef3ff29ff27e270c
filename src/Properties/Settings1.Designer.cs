namespace LibControls.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings1 : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings1 defaultInstance = ((Settings1)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings1())));

        public static Settings1 Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 报表logo图片路径
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string URL
        {
            get
            {
                return ((string)(this["URL"]));
            }
            set
            {
                this["URL"] = value;
            }
        }
    }
}

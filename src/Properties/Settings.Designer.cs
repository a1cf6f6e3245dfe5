namespace MideTec.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string PORT
        {
            get
            {
                return ((string)(this["PORT"]));
            }
            set
            {
                this["PORT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public string BAUD
        {
            get
            {
                return ((string)(this["BAUD"]));
            }
            set
            {
                this["BAUD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired
        {
            get
            {
                return ((bool)(this["UpgradeRequired"]));
            }
            set
            {
                this["UpgradeRequired"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection BUTTONS
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["BUTTONS"]));
            }
            set
            {
                this["BUTTONS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ACTGRP
        {
            get
            {
                return ((string)(this["ACTGRP"]));
            }
            set
            {
                this["ACTGRP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FONT
        {
            get
            {
                return ((string)(this["FONT"]));
            }
            set
            {
                this["FONT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TOP
        {
            get
            {
                return ((int)(this["TOP"]));
            }
            set
            {
                this["TOP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LEFT
        {
            get
            {
                return ((int)(this["LEFT"]));
            }
            set
            {
                this["LEFT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("664")]
        public int HEIGHT
        {
            get
            {
                return ((int)(this["HEIGHT"]));
            }
            set
            {
                this["HEIGHT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("483")]
        public int WIDTH
        {
            get
            {
                return ((int)(this["WIDTH"]));
            }
            set
            {
                this["WIDTH"] = value;
            }
        }
    }
}

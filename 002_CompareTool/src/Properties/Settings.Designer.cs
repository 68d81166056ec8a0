namespace CompareTool.Properties {

    /// <summary>
    /// The user settings of the program (App.config), saved per user by Save().
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default => defaultInstance;

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LKey {
            get => ((string)(this["LKey"]));
            set => this["LKey"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size CompareFormSize {
            get => ((System.Drawing.Size)(this["CompareFormSize"]));
            set => this["CompareFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size LicenseFormSize {
            get => ((System.Drawing.Size)(this["LicenseFormSize"]));
            set => this["LicenseFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size ResultFormSize {
            get => ((System.Drawing.Size)(this["ResultFormSize"]));
            set => this["ResultFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size CompareCodeFormSize {
            get => ((System.Drawing.Size)(this["CompareCodeFormSize"]));
            set => this["CompareCodeFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size TargetFormSize {
            get => ((System.Drawing.Size)(this["TargetFormSize"]));
            set => this["TargetFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public System.Drawing.Size SettingFormSize {
            get => ((System.Drawing.Size)(this["SettingFormSize"]));
            set => this["SettingFormSize"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CompareCacheCondition {
            get => ((int)(this["CompareCacheCondition"]));
            set => this["CompareCacheCondition"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CodeIgnoreCase {
            get => ((bool)(this["CodeIgnoreCase"]));
            set => this["CodeIgnoreCase"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CodeIgnoreSpaces {
            get => ((bool)(this["CodeIgnoreSpaces"]));
            set => this["CodeIgnoreSpaces"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CodeIgnoreEmptyLine {
            get => ((bool)(this["CodeIgnoreEmptyLine"]));
            set => this["CodeIgnoreEmptyLine"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsPlayNofitySound {
            get => ((bool)(this["IsPlayNofitySound"]));
            set => this["IsPlayNofitySound"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NotifySoundFileName {
            get => ((string)(this["NotifySoundFileName"]));
            set => this["NotifySoundFileName"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PropertyExcelFileName {
            get => ((string)(this["PropertyExcelFileName"]));
            set => this["PropertyExcelFileName"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PropertyCSVFileName {
            get => ((string)(this["PropertyCSVFileName"]));
            set => this["PropertyCSVFileName"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ModuleExcelFileName {
            get => ((string)(this["ModuleExcelFileName"]));
            set => this["ModuleExcelFileName"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ModuleCSVFileName {
            get => ((string)(this["ModuleCSVFileName"]));
            set => this["ModuleCSVFileName"] = value;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ModuleTextPath {
            get => ((string)(this["ModuleTextPath"]));
            set => this["ModuleTextPath"] = value;
        }
    }
}

using System.Configuration;
using System.Drawing;

namespace CompareTool.Properties {

    /// <summary>
    /// The user settings of the program, with their defaults; Save() keeps them per user.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase {

        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")] public string LKey { get => (string)this["LKey"]; set => this["LKey"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size CompareFormSize { get => (Size)this["CompareFormSize"]; set => this["CompareFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size LicenseFormSize { get => (Size)this["LicenseFormSize"]; set => this["LicenseFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size ResultFormSize { get => (Size)this["ResultFormSize"]; set => this["ResultFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size CompareCodeFormSize { get => (Size)this["CompareCodeFormSize"]; set => this["CompareCodeFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size TargetFormSize { get => (Size)this["TargetFormSize"]; set => this["TargetFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size SettingFormSize { get => (Size)this["SettingFormSize"]; set => this["SettingFormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0")] public int CompareCacheCondition { get => (int)this["CompareCacheCondition"]; set => this["CompareCacheCondition"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CodeIgnoreCase { get => (bool)this["CodeIgnoreCase"]; set => this["CodeIgnoreCase"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CodeIgnoreSpaces { get => (bool)this["CodeIgnoreSpaces"]; set => this["CodeIgnoreSpaces"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CodeIgnoreEmptyLine { get => (bool)this["CodeIgnoreEmptyLine"]; set => this["CodeIgnoreEmptyLine"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsPlayNofitySound { get => (bool)this["IsPlayNofitySound"]; set => this["IsPlayNofitySound"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string NotifySoundFileName { get => (string)this["NotifySoundFileName"]; set => this["NotifySoundFileName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string PropertyExcelFileName { get => (string)this["PropertyExcelFileName"]; set => this["PropertyExcelFileName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string PropertyCSVFileName { get => (string)this["PropertyCSVFileName"]; set => this["PropertyCSVFileName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string ModuleExcelFileName { get => (string)this["ModuleExcelFileName"]; set => this["ModuleExcelFileName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string ModuleCSVFileName { get => (string)this["ModuleCSVFileName"]; set => this["ModuleCSVFileName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string CustomTargetPreset { get => (string)this["CustomTargetPreset"]; set => this["CustomTargetPreset"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string ModuleTextPath { get => (string)this["ModuleTextPath"]; set => this["ModuleTextPath"] = value; }
    }
}

namespace PRiMAtool.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool settingsUpgradeRequired {
            get {
                return ((bool)(this["settingsUpgradeRequired"]));
            }
            set {
                this["settingsUpgradeRequired"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PRiMAtoolAdvancedMode {
            get {
                return ((bool)(this["PRiMAtoolAdvancedMode"]));
            }
            set {
                this["PRiMAtoolAdvancedMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PRiMAtoolDataPath {
            get {
                return ((string)(this["PRiMAtoolDataPath"]));
            }
            set {
                this["PRiMAtoolDataPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkForUpdates {
            get {
                return ((bool)(this["checkForUpdates"]));
            }
            set {
                this["checkForUpdates"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int NetworkPort {
            get {
                return ((int)(this["NetworkPort"]));
            }
            set {
                this["NetworkPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string keyAllMight {
            get {
                return ((string)(this["keyAllMight"]));
            }
            set {
                this["keyAllMight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool programKeyAllMight {
            get {
                return ((bool)(this["programKeyAllMight"]));
            }
            set {
                this["programKeyAllMight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedCOMportName {
            get {
                return ((string)(this["SelectedCOMportName"]));
            }
            set {
                this["SelectedCOMportName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PRiMAtoolTemplateProgrammingMode {
            get {
                return ((bool)(this["PRiMAtoolTemplateProgrammingMode"]));
            }
            set {
                this["PRiMAtoolTemplateProgrammingMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string defaultDevice {
            get {
                return ((string)(this["defaultDevice"]));
            }
            set {
                this["defaultDevice"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Language {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PRiMAtoolAlwaysUploadAll {
            get {
                return ((bool)(this["PRiMAtoolAlwaysUploadAll"]));
            }
            set {
                this["PRiMAtoolAlwaysUploadAll"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PRiMAtoolPassword {
            get {
                return ((string)(this["PRiMAtoolPassword"]));
            }
            set {
                this["PRiMAtoolPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseStoredRemoteKey {
            get {
                return ((bool)(this["UseStoredRemoteKey"]));
            }
            set {
                this["UseStoredRemoteKey"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/PRiMAtool/PRiMAtoolVersion.txt")]
        public string UpdateCheckUrl {
            get {
                return ((string)(this["UpdateCheckUrl"]));
            }
            set {
                this["UpdateCheckUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1:5590")]
        public string CloudServer {
            get {
                return ((string)(this["CloudServer"]));
            }
            set {
                this["CloudServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1:5591")]
        public string SupportConsoleServer {
            get {
                return ((string)(this["SupportConsoleServer"]));
            }
            set {
                this["SupportConsoleServer"] = value;
            }
        }
    }
}

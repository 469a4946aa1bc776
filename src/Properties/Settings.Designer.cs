namespace TSxpress.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool backupCSVFiles {
            get {
                return ((bool)(this["backupCSVFiles"]));
            }
            set {
                this["backupCSVFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int temperatureUnits {
            get {
                return ((int)(this["temperatureUnits"]));
            }
            set {
                this["temperatureUnits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int openDataView {
            get {
                return ((int)(this["openDataView"]));
            }
            set {
                this["openDataView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-65536")]
        public int seriesColour1 {
            get {
                return ((int)(this["seriesColour1"]));
            }
            set {
                this["seriesColour1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16776961")]
        public int seriesColour2 {
            get {
                return ((int)(this["seriesColour2"]));
            }
            set {
                this["seriesColour2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16744448")]
        public int seriesColour3 {
            get {
                return ((int)(this["seriesColour3"]));
            }
            set {
                this["seriesColour3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4684277")]
        public int seriesColour4 {
            get {
                return ((int)(this["seriesColour4"]));
            }
            set {
                this["seriesColour4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-8388480")]
        public int seriesColour5 {
            get {
                return ((int)(this["seriesColour5"]));
            }
            set {
                this["seriesColour5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-23296")]
        public int seriesColour6 {
            get {
                return ((int)(this["seriesColour6"]));
            }
            set {
                this["seriesColour6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16741493")]
        public int seriesColour7 {
            get {
                return ((int)(this["seriesColour7"]));
            }
            set {
                this["seriesColour7"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-5952982")]
        public int seriesColour8 {
            get {
                return ((int)(this["seriesColour8"]));
            }
            set {
                this["seriesColour8"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://activation.example/tsxpress/registration/")]
        public string activationServer {
            get {
                return ((string)(this["activationServer"]));
            }
            set {
                this["activationServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Click here to read our Privacy Policy")]
        public string privacyPolicyText {
            get {
                return ((string)(this["privacyPolicyText"]));
            }
            set {
                this["privacyPolicyText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/contact-us/")]
        public string privacyPolicyURL {
            get {
                return ((string)(this["privacyPolicyURL"]));
            }
            set {
                this["privacyPolicyURL"] = value;
            }
        }
    }
}

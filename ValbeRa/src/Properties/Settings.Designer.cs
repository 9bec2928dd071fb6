namespace ValbeRa.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            // Mono saves a value still at its default as empty text, so each value is set again before saving.
            this.SettingsSaving += (s, e) => { foreach (global::System.Configuration.SettingsPropertyValue v in this.PropertyValues) v.PropertyValue = v.PropertyValue; };
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int Days {
            get {
                return ((int)(this["Days"]));
            }
            set {
                this["Days"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int StartHour {
            get {
                return ((int)(this["StartHour"]));
            }
            set {
                this["StartHour"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StartMinutes {
            get {
                return ((int)(this["StartMinutes"]));
            }
            set {
                this["StartMinutes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22")]
        public int EndHour {
            get {
                return ((int)(this["EndHour"]));
            }
            set {
                this["EndHour"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EndMinutes {
            get {
                return ((int)(this["EndMinutes"]));
            }
            set {
                this["EndMinutes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Mo {
            get {
                return ((bool)(this["Mo"]));
            }
            set {
                this["Mo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Tu {
            get {
                return ((bool)(this["Tu"]));
            }
            set {
                this["Tu"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool We {
            get {
                return ((bool)(this["We"]));
            }
            set {
                this["We"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Th {
            get {
                return ((bool)(this["Th"]));
            }
            set {
                this["Th"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Fr {
            get {
                return ((bool)(this["Fr"]));
            }
            set {
                this["Fr"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sa {
            get {
                return ((bool)(this["Sa"]));
            }
            set {
                this["Sa"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Su {
            get {
                return ((bool)(this["Su"]));
            }
            set {
                this["Su"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsWebService {
            get {
                return ((bool)(this["IsWebService"]));
            }
            set {
                this["IsWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/wbd.asmx")]
        public string ServiceUrl {
            get {
                return ((string)(this["ServiceUrl"]));
            }
            set {
                this["ServiceUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebUser {
            get {
                return ((string)(this["WebUser"]));
            }
            set {
                this["WebUser"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebPassword {
            get {
                return ((string)(this["WebPassword"]));
            }
            set {
                this["WebPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pfad {
            get {
                return ((string)(this["Pfad"]));
            }
            set {
                this["Pfad"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Temp_DirName {
            get {
                return ((string)(this["Temp_DirName"]));
            }
            set {
                this["Temp_DirName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strHomePath_LSF {
            get {
                return ((string)(this["strHomePath_LSF"]));
            }
            set {
                this["strHomePath_LSF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bAutoSaveTime {
            get {
                return ((bool)(this["bAutoSaveTime"]));
            }
            set {
                this["bAutoSaveTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int fAutoSaveTime {
            get {
                return ((int)(this["fAutoSaveTime"]));
            }
            set {
                this["fAutoSaveTime"] = value;
            }
        }
    }
}

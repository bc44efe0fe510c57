namespace CompoundGearCalculator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8,16,24")]
        [global::System.Configuration.SettingsDescriptionAttribute("Lego")]
        public string GearSet_Lego {
            get {
                return ((string)(this["GearSet_Lego"]));
            }
            set {
                this["GearSet_Lego"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11,15,19,20,25,38,50,56,57,60")]
        [global::System.Configuration.SettingsDescriptionAttribute("Meccano")]
        public string GearSet_Meccano {
            get {
                return ((string)(this["GearSet_Meccano"]));
            }
            set {
                this["GearSet_Meccano"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12,13,14,15,16,17,18,19,20")]
        [global::System.Configuration.SettingsDescriptionAttribute("38DP")]
        public string GearSet_38DP {
            get {
                return ((string)(this["GearSet_38DP"]));
            }
            set {
                this["GearSet_38DP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21,22,23,24,25,26,27,28,45,46,47,48,49")]
        [global::System.Configuration.SettingsDescriptionAttribute("Module1 Cutters")]
        public string GearSet_Module1 {
            get {
                return ((string)(this["GearSet_Module1"]));
            }
            set {
                this["GearSet_Module1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public float Default_Tolerance {
            get {
                return ((float)(this["Default_Tolerance"]));
            }
            set {
                this["Default_Tolerance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int Default_MinTeeth {
            get {
                return ((int)(this["Default_MinTeeth"]));
            }
            set {
                this["Default_MinTeeth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int Default_MaxTeeth {
            get {
                return ((int)(this["Default_MaxTeeth"]));
            }
            set {
                this["Default_MaxTeeth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int MaximumSolutions {
            get {
                return ((int)(this["MaximumSolutions"]));
            }
            set {
                this["MaximumSolutions"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10,12,16,18,20,24,26,32,36,54,60")]
        public string GearSet_Balleisen {
            get {
                return ((string)(this["GearSet_Balleisen"]));
            }
            set {
                this["GearSet_Balleisen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2,3,4")]
        public string GearSet_DividingHead {
            get {
                return ((string)(this["GearSet_DividingHead"]));
            }
            set {
                this["GearSet_DividingHead"] = value;
            }
        }
    }
}

namespace MEdiaSpaceCore.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int homecompression {
            get {
                return ((int)(this["homecompression"]));
            }
            set {
                this["homecompression"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public double homeframeratefast {
            get {
                return ((double)(this["homeframeratefast"]));
            }
            set {
                this["homeframeratefast"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int homeprotocol {
            get {
                return ((int)(this["homeprotocol"]));
            }
            set {
                this["homeprotocol"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int officecompression {
            get {
                return ((int)(this["officecompression"]));
            }
            set {
                this["officecompression"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public double officeframeratefast {
            get {
                return ((double)(this["officeframeratefast"]));
            }
            set {
                this["officeframeratefast"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int officeprotocol {
            get {
                return ((int)(this["officeprotocol"]));
            }
            set {
                this["officeprotocol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("notify.wav")]
        public string homemotionsensorsoundfile {
            get {
                return ((string)(this["homemotionsensorsoundfile"]));
            }
            set {
                this["homemotionsensorsoundfile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool homemotionsensorsound {
            get {
                return ((bool)(this["homemotionsensorsound"]));
            }
            set {
                this["homemotionsensorsound"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool homemotionsensorfocus {
            get {
                return ((bool)(this["homemotionsensorfocus"]));
            }
            set {
                this["homemotionsensorfocus"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool homemotionsensorflash {
            get {
                return ((bool)(this["homemotionsensorflash"]));
            }
            set {
                this["homemotionsensorflash"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool homedoorbellflash {
            get {
                return ((bool)(this["homedoorbellflash"]));
            }
            set {
                this["homedoorbellflash"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ringin.wav")]
        public string homedoorbellsoundfile {
            get {
                return ((string)(this["homedoorbellsoundfile"]));
            }
            set {
                this["homedoorbellsoundfile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool homedoorbellsound {
            get {
                return ((bool)(this["homedoorbellsound"]));
            }
            set {
                this["homedoorbellsound"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool homedoorbellfocus {
            get {
                return ((bool)(this["homedoorbellfocus"]));
            }
            set {
                this["homedoorbellfocus"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool interfacekitfirst {
            get {
                return ((bool)(this["interfacekitfirst"]));
            }
            set {
                this["interfacekitfirst"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int doormotorport {
            get {
                return ((int)(this["doormotorport"]));
            }
            set {
                this["doormotorport"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double doormotordelay {
            get {
                return ((double)(this["doormotordelay"]));
            }
            set {
                this["doormotordelay"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("31246")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int interfacekitserial {
            get {
                return ((int)(this["interfacekitserial"]));
            }
            set {
                this["interfacekitserial"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int doorbellport {
            get {
                return ((int)(this["doorbellport"]));
            }
            set {
                this["doorbellport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int motionsensorport {
            get {
                return ((int)(this["motionsensorport"]));
            }
            set {
                this["motionsensorport"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool homeconnectonstartup {
            get {
                return ((bool)(this["homeconnectonstartup"]));
            }
            set {
                this["homeconnectonstartup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.33333")]
        public double homeframerateslow {
            get {
                return ((double)(this["homeframerateslow"]));
            }
            set {
                this["homeframerateslow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.33333")]
        public double officeframerateslow {
            get {
                return ((double)(this["officeframerateslow"]));
            }
            set {
                this["officeframerateslow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public double homedoorbellflashdelay {
            get {
                return ((double)(this["homedoorbellflashdelay"]));
            }
            set {
                this["homedoorbellflashdelay"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int motionsensorsensitivity {
            get {
                return ((int)(this["motionsensorsensitivity"]));
            }
            set {
                this["motionsensorsensitivity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public double homemotionsensorflashdelay {
            get {
                return ((double)(this["homemotionsensorflashdelay"]));
            }
            set {
                this["homemotionsensorflashdelay"] = value;
            }
        }
    }
}

namespace SiWaWa.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("de")]
        public string Language {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color SeriesColorLebendig {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorLebendig"]));
            }
            set {
                this["SeriesColorLebendig"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color SeriesColorVerdraengt {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorVerdraengt"]));
            }
            set {
                this["SeriesColorVerdraengt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color SeriesColorGeerntet {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorGeerntet"]));
            }
            set {
                this["SeriesColorGeerntet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Dro {
            get {
                return ((double)(this["Dro"]));
            }
            set {
                this["Dro"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int Lueckengroesse {
            get {
                return ((int)(this["Lueckengroesse"]));
            }
            set {
                this["Lueckengroesse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BerechneErtragsniveau {
            get {
                return ((bool)(this["BerechneErtragsniveau"]));
            }
            set {
                this["BerechneErtragsniveau"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SeriesColorGmax {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorGmax"]));
            }
            set {
                this["SeriesColorGmax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color SeriesColorGa {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorGa"]));
            }
            set {
                this["SeriesColorGa"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color SeriesColorDdom {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorDdom"]));
            }
            set {
                this["SeriesColorDdom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SeriesColorDg {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorDg"]));
            }
            set {
                this["SeriesColorDg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        public global::System.Drawing.Color SeriesColorHdom {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorHdom"]));
            }
            set {
                this["SeriesColorHdom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SeriesColorGesamtproduktion {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorGesamtproduktion"]));
            }
            set {
                this["SeriesColorGesamtproduktion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color SeriesColorZuwachs {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorZuwachs"]));
            }
            set {
                this["SeriesColorZuwachs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SeriesColorZuwachsDurchschnitt {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorZuwachsDurchschnitt"]));
            }
            set {
                this["SeriesColorZuwachsDurchschnitt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color SeriesColorZuwachsProBhd {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorZuwachsProBhd"]));
            }
            set {
                this["SeriesColorZuwachsProBhd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("problem.report@mail.example")]
        public string EmailAddressProblemReport {
            get {
                return ((string)(this["EmailAddressProblemReport"]));
            }
            set {
                this["EmailAddressProblemReport"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color SeriesColorZuwachsProBhdMin {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorZuwachsProBhdMin"]));
            }
            set {
                this["SeriesColorZuwachsProBhdMin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SeriesColorZuwachsProBhdMax {
            get {
                return ((global::System.Drawing.Color)(this["SeriesColorZuwachsProBhdMax"]));
            }
            set {
                this["SeriesColorZuwachsProBhdMax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int SeriesBorderWidth {
            get {
                return ((int)(this["SeriesBorderWidth"]));
            }
            set {
                this["SeriesBorderWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font StandartFont {
            get {
                return ((global::System.Drawing.Font)(this["StandartFont"]));
            }
            set {
                this["StandartFont"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SiWaWa_Benutzeranleitung.pdf")]
        public string FileNameBenutzeranleitung {
            get {
                return ((string)(this["FileNameBenutzeranleitung"]));
            }
            set {
                this["FileNameBenutzeranleitung"] = value;
            }
        }
    }
}

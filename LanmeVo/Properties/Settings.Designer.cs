namespace LanmeVo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("de-DE")]
        public string Sprache {
            get {
                return ((string)(this["Sprache"]));
            }
            set {
                this["Sprache"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Datenpfad {
            get {
                return ((string)(this["Datenpfad"]));
            }
            set {
                this["Datenpfad"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string COMPort {
            get {
                return ((string)(this["COMPort"]));
            }
            set {
                this["COMPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CDL210")]
        public string Geraetetyp {
            get {
                return ((string)(this["Geraetetyp"]));
            }
            set {
                this["Geraetetyp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int LograteOnline {
            get {
                return ((int)(this["LograteOnline"]));
            }
            set {
                this["LograteOnline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double Lograte {
            get {
                return ((double)(this["Lograte"]));
            }
            set {
                this["Lograte"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TemperaturEinheitCelsius {
            get {
                return ((bool)(this["TemperaturEinheitCelsius"]));
            }
            set {
                this["TemperaturEinheitCelsius"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Show_CO2 {
            get {
                return ((bool)(this["Show_CO2"]));
            }
            set {
                this["Show_CO2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Show_TL {
            get {
                return ((bool)(this["Show_TL"]));
            }
            set {
                this["Show_TL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Show_TLext {
            get {
                return ((bool)(this["Show_TLext"]));
            }
            set {
                this["Show_TLext"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Show_rH {
            get {
                return ((bool)(this["Show_rH"]));
            }
            set {
                this["Show_rH"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Show_TP {
            get {
                return ((bool)(this["Show_TP"]));
            }
            set {
                this["Show_TP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Show_CO {
            get {
                return ((bool)(this["Show_CO"]));
            }
            set {
                this["Show_CO"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public string Proxyserver {
            get {
                return ((string)(this["Proxyserver"]));
            }
            set {
                this["Proxyserver"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyIP {
            get {
                return ((string)(this["ProxyIP"]));
            }
            set {
                this["ProxyIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPort {
            get {
                return ((string)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyName {
            get {
                return ((string)(this["ProxyName"]));
            }
            set {
                this["ProxyName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPswd {
            get {
                return ((string)(this["ProxyPswd"]));
            }
            set {
                this["ProxyPswd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public decimal CO2GW1 {
            get {
                return ((decimal)(this["CO2GW1"]));
            }
            set {
                this["CO2GW1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public decimal CO2GW2 {
            get {
                return ((decimal)(this["CO2GW2"]));
            }
            set {
                this["CO2GW2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public decimal CO2GW3 {
            get {
                return ((decimal)(this["CO2GW3"]));
            }
            set {
                this["CO2GW3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public decimal CO2GW4 {
            get {
                return ((decimal)(this["CO2GW4"]));
            }
            set {
                this["CO2GW4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CO2GW_Richtlinie {
            get {
                return ((int)(this["CO2GW_Richtlinie"]));
            }
            set {
                this["CO2GW_Richtlinie"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int EinstellungenLOG220_LogModus {
            get {
                return ((int)(this["EinstellungenLOG220_LogModus"]));
            }
            set {
                this["EinstellungenLOG220_LogModus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01 00:00:00")]
        public global::System.DateTime EinstellungenLOG220_StartZeit {
            get {
                return ((global::System.DateTime)(this["EinstellungenLOG220_StartZeit"]));
            }
            set {
                this["EinstellungenLOG220_StartZeit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EinstellungenLOG220_TemperaturEinheitCelsius {
            get {
                return ((bool)(this["EinstellungenLOG220_TemperaturEinheitCelsius"]));
            }
            set {
                this["EinstellungenLOG220_TemperaturEinheitCelsius"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal EinstellungenLOG220_Alarm_Kanal {
            get {
                return ((decimal)(this["EinstellungenLOG220_Alarm_Kanal"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_Kanal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_TL_int_MIN {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_TL_int_MIN"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_TL_int_MIN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_TL_int_MAX {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_TL_int_MAX"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_TL_int_MAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_TL_ext_MIN {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_TL_ext_MIN"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_TL_ext_MIN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_TL_ext_MAX {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_TL_ext_MAX"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_TL_ext_MAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_RH_MIN {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_RH_MIN"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_RH_MIN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double EinstellungenLOG220_Alarm_RH_MAX {
            get {
                return ((double)(this["EinstellungenLOG220_Alarm_RH_MAX"]));
            }
            set {
                this["EinstellungenLOG220_Alarm_RH_MAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpdatesAutomatisch {
            get {
                return ((bool)(this["UpdatesAutomatisch"]));
            }
            set {
                this["UpdatesAutomatisch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/")]
        public string UpdateServer {
            get {
                return ((string)(this["UpdateServer"]));
            }
            set {
                this["UpdateServer"] = value;
            }
        }
    }
}

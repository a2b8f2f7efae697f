namespace LanmeVo.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Texte_nl_NL {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texte_nl_NL() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanmeVo.Properties.Texte_nl-NL", typeof(Texte_nl_NL).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string String_Code_Button_Abbruch {
            get {
                return ResourceManager.GetString("String_Code_Button_Abbruch", resourceCulture);
            }
        }
        
        internal static string String_Code_Button_Auslesen {
            get {
                return ResourceManager.GetString("String_Code_Button_Auslesen", resourceCulture);
            }
        }
        
        internal static string String_Code_Button_SerNum {
            get {
                return ResourceManager.GetString("String_Code_Button_SerNum", resourceCulture);
            }
        }

        internal static string String_Code_Checkbox_CO2 {
            get {
                return ResourceManager.GetString("String_Code_Checkbox_CO2", resourceCulture);
            }
        }

        internal static string String_Code_Checkbox_Onlinemessung {
            get {
                return ResourceManager.GetString("String_Code_Checkbox_Onlinemessung", resourceCulture);
            }
        }

        internal static string String_Code_Checkbox_RH {
            get {
                return ResourceManager.GetString("String_Code_Checkbox_RH", resourceCulture);
            }
        }

        internal static string String_Code_Checkbox_TL {
            get {
                return ResourceManager.GetString("String_Code_Checkbox_TL", resourceCulture);
            }
        }

        internal static string String_Code_Checkbox_TP {
            get {
                return ResourceManager.GetString("String_Code_Checkbox_TP", resourceCulture);
            }
        }

        internal static string String_Code_CO2Grenzwerte_Abbruch {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_Abbruch", resourceCulture);
            }
        }

        internal static string String_Code_CO2Grenzwerte_groupbox {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_groupbox", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_radiobutton2 {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_radiobutton2", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL1a {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL1a", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL1b {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL1b", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL2a {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL2a", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL2b {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL2b", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL3a {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL3a", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL3b {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL3b", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL4a {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL4a", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_RAL4b {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_RAL4b", resourceCulture);
            }
        }
        
        internal static string String_Code_CO2Grenzwerte_Speichern {
            get {
                return ResourceManager.GetString("String_Code_CO2Grenzwerte_Speichern", resourceCulture);
            }
        }
        
        internal static string String_Code_Datenimport_Overwrite {
            get {
                return ResourceManager.GetString("String_Code_Datenimport_Overwrite", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_03_KeyStart {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_03_KeyStart", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_21_Schedule {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_21_Schedule", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Abbruch {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Abbruch", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Groupbox {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Groupbox", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Kanal {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_RHint {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_RHint", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLext {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLext", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLint {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLint", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Max {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Max", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Alarmschwelle_Min {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Min", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Einheit {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Einheit", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_groupbox {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_groupbox", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Hinweis {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Hinweis", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_LogModus {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_LogModus", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Lograte {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Lograte", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Speichern {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Speichern", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Start {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Start", resourceCulture);
            }
        }
        
        internal static string String_Code_EinstellungenLOG220_Stopp {
            get {
                return ResourceManager.GetString("String_Code_EinstellungenLOG220_Stopp", resourceCulture);
            }
        }
        
        internal static string String_Code_Export {
            get {
                return ResourceManager.GetString("String_Code_Export", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_00 {
            get {
                return ResourceManager.GetString("String_Code_Export_00", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_01 {
            get {
                return ResourceManager.GetString("String_Code_Export_01", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_02 {
            get {
                return ResourceManager.GetString("String_Code_Export_02", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_03 {
            get {
                return ResourceManager.GetString("String_Code_Export_03", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_04 {
            get {
                return ResourceManager.GetString("String_Code_Export_04", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_05 {
            get {
                return ResourceManager.GetString("String_Code_Export_05", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_06 {
            get {
                return ResourceManager.GetString("String_Code_Export_06", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_07 {
            get {
                return ResourceManager.GetString("String_Code_Export_07", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_Dateiname01 {
            get {
                return ResourceManager.GetString("String_Code_Export_Dateiname01", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_Dateiname02 {
            get {
                return ResourceManager.GetString("String_Code_Export_Dateiname02", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_Dateiname02a {
            get {
                return ResourceManager.GetString("String_Code_Export_Dateiname02a", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_Dateiname02b {
            get {
                return ResourceManager.GetString("String_Code_Export_Dateiname02b", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_TemperaturEinheit {
            get {
                return ResourceManager.GetString("String_Code_Export_TemperaturEinheit", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_TemperaturEinheitC {
            get {
                return ResourceManager.GetString("String_Code_Export_TemperaturEinheitC", resourceCulture);
            }
        }
        
        internal static string String_Code_Export_TemperaturEinheitF {
            get {
                return ResourceManager.GetString("String_Code_Export_TemperaturEinheitF", resourceCulture);
            }
        }
        
        internal static string String_Code_Fehler_Datenuebertragung {
            get {
                return ResourceManager.GetString("String_Code_Fehler_Datenuebertragung", resourceCulture);
            }
        }
        
        internal static string String_Code_Fehler_OnlinemessungVersion {
            get {
                return ResourceManager.GetString("String_Code_Fehler_OnlinemessungVersion", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_Adresse {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_Adresse", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_button_schliessen {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_button_schliessen", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_button_speichern {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_button_speichern", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_email {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_email", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_Fax {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_Fax", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_Firma {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_Firma", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_groupbox {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_groupbox", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_PLZort {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_PLZort", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_Tel {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_Tel", resourceCulture);
            }
        }
        
        internal static string String_Code_Firmenlogo_web {
            get {
                return ResourceManager.GetString("String_Code_Firmenlogo_web", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_CO {
            get {
                return ResourceManager.GetString("String_Code_Grafik_CO", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_CO2 {
            get {
                return ResourceManager.GetString("String_Code_Grafik_CO2", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_RH {
            get {
                return ResourceManager.GetString("String_Code_Grafik_RH", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_TL {
            get {
                return ResourceManager.GetString("String_Code_Grafik_TL", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_TLext {
            get {
                return ResourceManager.GetString("String_Code_Grafik_TLext", resourceCulture);
            }
        }
        
        internal static string String_Code_Grafik_TP {
            get {
                return ResourceManager.GetString("String_Code_Grafik_TP", resourceCulture);
            }
        }
        
        internal static string String_Code_GroupBox_Bemerkung {
            get {
                return ResourceManager.GetString("String_Code_GroupBox_Bemerkung", resourceCulture);
            }
        }
        
        internal static string String_Code_GroupBox_Datensaetze {
            get {
                return ResourceManager.GetString("String_Code_GroupBox_Datensaetze", resourceCulture);
            }
        }
        
        internal static string String_Code_GroupBox_Einstellungen {
            get {
                return ResourceManager.GetString("String_Code_GroupBox_Einstellungen", resourceCulture);
            }
        }
        
        internal static string String_Code_GroupBox_Grafik {
            get {
                return ResourceManager.GetString("String_Code_GroupBox_Grafik", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Adresse {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Adresse", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_button_Abbruch {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_button_Abbruch", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_button_Aendern {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_button_Aendern", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_button_Loeschen {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_button_Loeschen", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_button_Neu {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_button_Neu", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_button_Ok {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_button_Ok", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_email {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_email", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Fax {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Fax", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_groupboxKundenauswahl {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_groupboxKundenauswahl", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_groupboxKundendaten {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_groupboxKundendaten", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Message_Loeschen {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Message_Loeschen", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Name {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Name", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Nummer {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Nummer", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Ort {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Ort", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_PLZ {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_PLZ", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Tel {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Tel", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_Vorname {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_Vorname", resourceCulture);
            }
        }
        
        internal static string String_Code_Kundenverwaltung_web {
            get {
                return ResourceManager.GetString("String_Code_Kundenverwaltung_web", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Bemerkung {
            get {
                return ResourceManager.GetString("String_Code_Label_Bemerkung", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_CO2 {
            get {
                return ResourceManager.GetString("String_Code_Label_CO2", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Firmware {
            get {
                return ResourceManager.GetString("String_Code_Label_Firmware", resourceCulture);
            }
        }
        
        internal static string String_Code_label_GW_Co2Level {
            get {
                return ResourceManager.GetString("String_Code_label_GW_Co2Level", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Lograte {
            get {
                return ResourceManager.GetString("String_Code_Label_Lograte", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Messwerte {
            get {
                return ResourceManager.GetString("String_Code_Label_Messwerte", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Onlinelograte {
            get {
                return ResourceManager.GetString("String_Code_Label_Onlinelograte", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_RH {
            get {
                return ResourceManager.GetString("String_Code_Label_RH", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_SerNum {
            get {
                return ResourceManager.GetString("String_Code_Label_SerNum", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Startzeit {
            get {
                return ResourceManager.GetString("String_Code_Label_Startzeit", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_Stoppzeit {
            get {
                return ResourceManager.GetString("String_Code_Label_Stoppzeit", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_TL {
            get {
                return ResourceManager.GetString("String_Code_Label_TL", resourceCulture);
            }
        }
        
        internal static string String_Code_Label_TP {
            get {
                return ResourceManager.GetString("String_Code_Label_TP", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_01_Firma {
            get {
                return ResourceManager.GetString("String_Code_Logo_01_Firma", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_02_Adresse {
            get {
                return ResourceManager.GetString("String_Code_Logo_02_Adresse", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_03_PLZ {
            get {
                return ResourceManager.GetString("String_Code_Logo_03_PLZ", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_04_Ort {
            get {
                return ResourceManager.GetString("String_Code_Logo_04_Ort", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_05_Tel {
            get {
                return ResourceManager.GetString("String_Code_Logo_05_Tel", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_06_Fax {
            get {
                return ResourceManager.GetString("String_Code_Logo_06_Fax", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_07_email {
            get {
                return ResourceManager.GetString("String_Code_Logo_07_email", resourceCulture);
            }
        }
        
        internal static string String_Code_Logo_08_Web {
            get {
                return ResourceManager.GetString("String_Code_Logo_08_Web", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Abbruch {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Abbruch", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_groupbox {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_groupbox", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Hinweis {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Hinweis", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Lograte {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Lograte", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Speichern {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Speichern", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Start {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Start", resourceCulture);
            }
        }
        
        internal static string String_Code_Logratenrechner_Stopp {
            get {
                return ResourceManager.GetString("String_Code_Logratenrechner_Stopp", resourceCulture);
            }
        }
        
        internal static string String_Code_Meldung_01 {
            get {
                return ResourceManager.GetString("String_Code_Meldung_01", resourceCulture);
            }
        }
        
        internal static string String_Code_Meldung_02 {
            get {
                return ResourceManager.GetString("String_Code_Meldung_02", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_AlleLoeschen {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_AlleLoeschen", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Beenden {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Beenden", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Drucken {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Drucken", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Export {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Export", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Export_csv {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Export_csv", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Export_db {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Export_db", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Datei_Loeschen {
            get {
                return ResourceManager.GetString("String_Code_Menue_Datei_Loeschen", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_CO2grenzwerte {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_CO2grenzwerte", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_COMport {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_COMport", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_EinstellungenLOG220 {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_EinstellungenLOG220", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Firmenadresse {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Firmenadresse", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Internetoption {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Internetoption", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Internetoption_Proxy {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Internetoption_Proxy", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Kundenverwaltung {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Kundenverwaltung", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_LograteLogger {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_LograteLogger", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_deutsch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_deutsch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_englisch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_englisch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_franzoesisch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_franzoesisch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_italienisch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_italienisch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_niederlaendisch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_niederlaendisch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Sprache_tschechisch {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Sprache_tschechisch", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Temperatureinheit {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Temperatureinheit", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Temperatureinheit_C {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Temperatureinheit_C", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Einstellungen_Temperatureinheit_F {
            get {
                return ResourceManager.GetString("String_Code_Menue_Einstellungen_Temperatureinheit_F", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Info {
            get {
                return ResourceManager.GetString("String_Code_Menue_Info", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Info_Info {
            get {
                return ResourceManager.GetString("String_Code_Menue_Info_Info", resourceCulture);
            }
        }
        
        internal static string String_Code_Menue_Info_Update {
            get {
                return ResourceManager.GetString("String_Code_Menue_Info_Update", resourceCulture);
            }
        }
        
        internal static string String_Code_Name_Raumklima {
            get {
                return ResourceManager.GetString("String_Code_Name_Raumklima", resourceCulture);
            }
        }
        
        internal static string String_Code_noComPort {
            get {
                return ResourceManager.GetString("String_Code_noComPort", resourceCulture);
            }
        }
        
        internal static string String_Code_NoInternet {
            get {
                return ResourceManager.GetString("String_Code_NoInternet", resourceCulture);
            }
        }
        
        internal static string String_Code_Online_Lograte {
            get {
                return ResourceManager.GetString("String_Code_Online_Lograte", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy {
            get {
                return ResourceManager.GetString("String_Code_Proxy", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_Adresse {
            get {
                return ResourceManager.GetString("String_Code_Proxy_Adresse", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_Benutzer {
            get {
                return ResourceManager.GetString("String_Code_Proxy_Benutzer", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_CheckBox {
            get {
                return ResourceManager.GetString("String_Code_Proxy_CheckBox", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_GroupBox {
            get {
                return ResourceManager.GetString("String_Code_Proxy_GroupBox", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_Passwort {
            get {
                return ResourceManager.GetString("String_Code_Proxy_Passwort", resourceCulture);
            }
        }
        
        internal static string String_Code_Proxy_Port {
            get {
                return ResourceManager.GetString("String_Code_Proxy_Port", resourceCulture);
            }
        }
        
        internal static string String_Code_saveFile_FileName {
            get {
                return ResourceManager.GetString("String_Code_saveFile_FileName", resourceCulture);
            }
        }
        
        internal static string String_Code_saveFile_Filter {
            get {
                return ResourceManager.GetString("String_Code_saveFile_Filter", resourceCulture);
            }
        }
        
        internal static string String_Code_Status_01 {
            get {
                return ResourceManager.GetString("String_Code_Status_01", resourceCulture);
            }
        }
        
        internal static string String_Code_Status_Ready {
            get {
                return ResourceManager.GetString("String_Code_Status_Ready", resourceCulture);
            }
        }
        
        internal static string String_Code_Status_Status {
            get {
                return ResourceManager.GetString("String_Code_Status_Status", resourceCulture);
            }
        }

        internal static string String_Code_TabPage_Loggermessung {
            get {
                return ResourceManager.GetString("String_Code_TabPage_Loggermessung", resourceCulture);
            }
        }
        
        internal static string String_Code_TabPage_Onlinemessung {
            get {
                return ResourceManager.GetString("String_Code_TabPage_Onlinemessung", resourceCulture);
            }
        }
        
        internal static string String_Code_ToolTip_Header {
            get {
                return ResourceManager.GetString("String_Code_ToolTip_Header", resourceCulture);
            }
        }
        
        internal static string String_Code_ToolTip_Header_KM410 {
            get {
                return ResourceManager.GetString("String_Code_ToolTip_Header_KM410", resourceCulture);
            }
        }
        
        internal static string String_Code_ToolTip_Header_TL300 {
            get {
                return ResourceManager.GetString("String_Code_ToolTip_Header_TL300", resourceCulture);
            }
        }
        
        internal static string String_Code_TreeView_CMS_Drucken {
            get {
                return ResourceManager.GetString("String_Code_TreeView_CMS_Drucken", resourceCulture);
            }
        }
        
        internal static string String_Code_TreeView_CMS_Export {
            get {
                return ResourceManager.GetString("String_Code_TreeView_CMS_Export", resourceCulture);
            }
        }
        
        internal static string String_Code_TreeView_CMS_Loeschen {
            get {
                return ResourceManager.GetString("String_Code_TreeView_CMS_Loeschen", resourceCulture);
            }
        }
        
        internal static string String_Code_TreeView_CMS_LoeschenAlle {
            get {
                return ResourceManager.GetString("String_Code_TreeView_CMS_LoeschenAlle", resourceCulture);
            }
        }
        
        internal static string String_Code_TreeView_Kunden {
            get {
                return ResourceManager.GetString("String_Code_TreeView_Kunden", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_automUpdates {
            get {
                return ResourceManager.GetString("String_Code_Update_automUpdates", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_download {
            get {
                return ResourceManager.GetString("String_Code_Update_download", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_groupbox_installiert {
            get {
                return ResourceManager.GetString("String_Code_Update_groupbox_installiert", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_groupbox_verfügbar {
            get {
                return ResourceManager.GetString("String_Code_Update_groupbox_verfügbar", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_install {
            get {
                return ResourceManager.GetString("String_Code_Update_install", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_unzip {
            get {
                return ResourceManager.GetString("String_Code_Update_unzip", resourceCulture);
            }
        }
        
        internal static string String_Code_Update_warning {
            get {
                return ResourceManager.GetString("String_Code_Update_warning", resourceCulture);
            }
        }
        
        internal static string String_Code_Warten_warten {
            get {
                return ResourceManager.GetString("String_Code_Warten_warten", resourceCulture);
            }
        }

        internal static string String_Grafik_Beschriftung01 {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung01", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung02 {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung02", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung03_C {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung03_C", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung03_F {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung03_F", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung03ext_C {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung03ext_C", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung03ext_F {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung03ext_F", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung04 {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung04", resourceCulture);
            }
        }
        
        internal static string String_Grafik_Beschriftung05 {
            get {
                return ResourceManager.GetString("String_Grafik_Beschriftung05", resourceCulture);
            }
        }

        internal static string String_Grafik_Good {
            get {
                return ResourceManager.GetString("String_Grafik_Good", resourceCulture);
            }
        }

        internal static string String_Grafik_Normal {
            get {
                return ResourceManager.GetString("String_Grafik_Normal", resourceCulture);
            }
        }

        internal static string String_Grafik_Poor {
            get {
                return ResourceManager.GetString("String_Grafik_Poor", resourceCulture);
            }
        }

        internal static string String_Protokoll_Adresse01 {
            get {
                return ResourceManager.GetString("String_Protokoll_Adresse01", resourceCulture);
            }
        }

        internal static string String_Protokoll_Footer01 {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer01", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Footer02 {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer02", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Footer03 {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer03", resourceCulture);
            }
        }

        internal static string String_Protokoll_Footer04 {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer04", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Footer04a {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer04a", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Footer04b {
            get {
                return ResourceManager.GetString("String_Protokoll_Footer04b", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Header01 {
            get {
                return ResourceManager.GetString("String_Protokoll_Header01", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Header02 {
            get {
                return ResourceManager.GetString("String_Protokoll_Header02", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Header02a {
            get {
                return ResourceManager.GetString("String_Protokoll_Header02a", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Header02b {
            get {
                return ResourceManager.GetString("String_Protokoll_Header02b", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile01 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile01", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile02 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile02", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile02a {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile02a", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile10 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile10", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile11 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile11", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile12 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile12", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile13 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile13", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile14 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile14", resourceCulture);
            }
        }
        
        internal static string String_Protokoll_Zeile15 {
            get {
                return ResourceManager.GetString("String_Protokoll_Zeile15", resourceCulture);
            }
        }
    }
}

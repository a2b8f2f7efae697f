/*
 * Main window of a desktop tool for a room-climate data logger: it loads localized UI text,
 * prepares a local SQLite database and its command, plots measured series with ZedGraph, and
 * starts a background update check. The constructor chooses the language, builds the controls,
 * derives the database path and checks the database; Form1_Load then creates the helper dialogs
 * and the SQL command with its parameters, checks the table columns, localizes every caption and
 * restores display settings. After that it builds the chart and COM-port menu, starts the update
 * check, removes empty tables and fills the customer tree. State shared between steps lives in the
 * form's fields: resMan for text, SettingsCDL210 for persisted options, and the SQL objects for
 * database access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using System.Data.SQLite;
using ValneNix;
using UpdateInfo;
using Kundenverwaltung;
using System.Drawing.Printing;

namespace LanmeVo
{
    public partial class Form1 : Form
    {

        private Proxyserver ProxyServer;
        private Firmenlogo_de_DE FirmenLogo;
        /// <summary>
        /// Stays null until Form1_Load creates it, so nothing may use it from the constructor.
        /// </summary>
        private ValneNix.ValneNix ElneroCOM = null;
        private LogratenRechner LogratenRechner;
        private EinstellungenLOG220 Einstellungen_LOG220;
        private CO2Grenzwerte CO2Grenzwerte;
        private Einstellungen Geräteeinstellungen;
        private Kundenverwaltung.DatenImport DBimport;

        /// <summary>
        /// Read throughout Form1_Load but never assigned there, so it must already hold a
        /// ResourceManager when Load runs; the same instance is also handed to DBimport.
        /// </summary>
        private System.Resources.ResourceManager resMan;
        /// <summary>
        /// Created in Form1_Load against the assembly's Properties.Resources, separate from the
        /// text resources in resMan.
        /// </summary>
        private System.Resources.ResourceManager resManPicture;
        private AboutBox1 AboutBox;
        private FileStream fs;
        private string dbLocation;
        /// <summary>
        /// One menu item per COM port; comPortChecked keeps the item that is currently ticked.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem[] comPort;
        private System.Windows.Forms.ToolStripMenuItem comPortChecked;
        /// <summary>
        /// The connection and the single command below are created once in Form1_Load and reused,
        /// so the parameters built there belong to this one command object.
        /// </summary>
        private SQLiteConnection sql_connection;
        private SQLiteCommand sql_command;
        private SQLiteDataReader sql_reader;
        private SQLiteTransaction sql_transaction;
        private SQLiteDataAdapter sql_adapter;
        private SQLiteParameter param1;
        private SQLiteParameter param2;
        private SQLiteParameter param3;
        private SQLiteParameter param4;
        private SQLiteParameter param5;
        private SQLiteParameter param6;
        private SQLiteParameter param7;
        private SQLiteParameter param8;
        private SQLiteParameter param9;
        private SQLiteParameter param10;
        private SQLiteParameter param11;
        private SQLiteParameter param12;
        private SQLiteParameter param13;

        /// <summary>
        /// One ZedGraph point list per plotted quantity; the Show_ flags and matching check boxes
        /// decide which of these series are shown.
        /// </summary>
        private ZedGraph.PointPairList TL_Werte = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList RH_Werte = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList CO2_Werte = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList TP_Werte = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList CO_Werte = new ZedGraph.PointPairList();
        private ZedGraph.PointPairList TLext_Werte = new ZedGraph.PointPairList();

        /// <summary>
        /// Field separator used for CSV text, a semicolon.
        /// </summary>
        private string CSV = ";";
        /// <summary>
        /// Single ASCII control and letter codes (ACK 0x06, NAK 0x15, ':', letters, CR, LF), each
        /// wrapped in a one-element array so it already has the shape of a byte buffer of length 1.
        /// </summary>
        private byte[] ack = new byte[] { 0x06 };
        private byte[] nack = new byte[] { 0x15 };
        private byte[] DP = new byte[] { 0x3A };
        private byte[] A = new byte[] { 0x41 };
        private byte[] C = new byte[] { 0x43 };
        private byte[] D = new byte[] { 0x44 };
        private byte[] I = new byte[] { 0x49 };
        private byte[] J = new byte[] { 0x4A };
        private byte[] M = new byte[] { 0x4D };
        private byte[] Q = new byte[] { 0x51 };
        private byte[] S = new byte[] { 0x53 };
        private byte[] a = new byte[] { 0x61 };
        private byte[] c = new byte[] { 0x63 };
        private byte[] d = new byte[] { 0x64 };
        private byte[] i = new byte[] { 0x69 };
        private byte[] r = new byte[] { 0x72 };
        private byte[] s = new byte[] { 0x73 };
        private byte[] v = new byte[] { 0x76 };
        private byte[] CR = new byte[] { 0x0D };
        private byte[] LF = new byte[] { 0x0A };
        private byte[] mdash = new byte[] { 0x97 };


        /// <summary>
        /// Parallel lists: entry n of each value list goes with timestamp n in Buffer_Zeit, so
        /// every list must be appended to and cleared together to keep the indexes aligned.
        /// </summary>
        private List<DateTime> Buffer_Zeit = new List<DateTime>();
        private List<Double> Buffer_TL = new List<double>();
		private List<Double> Buffer_RH = new List<double>();
		private List<Double> Buffer_CO2 = new List<double>();
        private List<Double> Buffer_CO = new List<double>();
		private List<Double> Buffer_TP = new List<double>();
        private List<Double> Buffer_TLext = new List<double>();

		/// <summary>
		/// Chart pane and its extra axes, set up when InitDiagramm runs from Form1_Load.
		/// </summary>
		private ZedGraph.GraphPane myPane;
        private ZedGraph.Y2Axis yAxis2;
        private ZedGraph.YAxis yAxis_CO;

        private string TableName;

        /// <summary>
        /// Fixed reply fields kept as strings in this order; they are used as given and are not
        /// parsed here.
        /// </summary>
        private string[] CDL210_I = { "i", "AZ-007", "7798", "V3.0" };
        //Nicht benötigte Felder mit "0" initalisieren
        private string[] CDL210_M = { "m", "0", "0", "C", "tttt", "tttt" };

        private string Geraetetyp;

        /// <summary>
        /// Header data of a recording: firmware text, serial number (eight zero digits until
        /// known), count of points, log rate and start and stop time.
        /// </summary>
        private string CDL210_Version = "";
        private string CDL210_SerNum = "00000000";
        private int CDL210_Messpunkte = 0;
        private int CDL210_Lograte = 0;

        private DateTime CDL210_Startzeit;
        private DateTime CDL210_Stoppzeit;

        /// <summary>
        /// A second set of the same header fields, kept apart by the _DB suffix so the two sets can
        /// hold different values.
        /// </summary>
        private string CDL210_Version_DB = "";
        private string CDL210_SerNum_DB = "00000000";
        private int CDL210_Messpunkte_DB = 0;
        private int CDL210_Lograte_DB = 0;

        private DateTime CDL210_Startzeit_DB;
        private DateTime CDL210_Stoppzeit_DB;

        /// <summary>
        /// Transfer state flags; both start false, and the cancel flag is kept apart from the
        /// active flag so a running transfer can be asked to stop.
        /// </summary>
        private bool DatatransferActive = false;
        private bool DatatransferCancel = false;

        private UpdateInfo.UpdateInfo updateForm;

        /// <summary>
        /// Application settings object; Form1_Load and CheckForUpdate call Reload on it, which
        /// replaces its in-memory values with the stored ones.
        /// </summary>
        private Properties.Settings SettingsCDL210 = new Properties.Settings();
        private Kundenverwaltung.Kunden Kundenverwaltung;

        /// <summary>
        /// Start time of the current update search, set in CheckForUpdate when the polling timer is
        /// started.
        /// </summary>
        private DateTime UpdateSucheDauer;
        private int MaxSuchDauer = 1;

        /// <summary>
        /// Filled from the setting TemperaturEinheitCelsius in Form1_Load; when true the Fahrenheit
        /// menu item is the one ticked.
        /// </summary>
        private bool TempInFahrenheit;

        /// <summary>
        /// Default series visibility; Form1_Load overwrites all six flags from the settings.
        /// </summary>
        private bool Show_CO2 = true;
		private bool Show_TL = true;
        private bool Show_TLext = false;
        private bool Show_RH = true;
		private bool Show_TP = false;
        private bool Show_CO = false;

        private TreeNode MainNode;
        private Point MousePos;

        private string TabelleOnlineMessung = "";
        /// <summary>
        /// Default of 2 for the online rate, replaced in Form1_Load by
        /// SettingsCDL210.LograteOnline.
        /// </summary>
        private int CDL210_Lograte_Online = 2;

        private string SelectedDBEntry = "";
        private CustomerID SelectedCustomer = new CustomerID();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Auslesen;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cOMPortToolStripMenuItem;
        private System.Windows.Forms.Label label_Lograte;
        private System.Windows.Forms.Label label_Messpunkte;
        private System.Windows.Forms.Label label_Startzeit;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.GroupBox groupBox_Einstellungen;
        private System.Windows.Forms.GroupBox groupBox_Datensaetze;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Logvorgänge;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alleLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cOMPortToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem exportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripMenuItem firmenlogoToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_CO2;
        private System.Windows.Forms.CheckBox checkBox_RH;
        private System.Windows.Forms.CheckBox checkBox_TL;
        private System.Windows.Forms.Label label_Stoppzeit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alleLöschenToolStripMenuItem1;
        private System.Windows.Forms.ToolTip toolTip_Einstellungen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem SprachetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_SerNum;
        private System.Windows.Forms.Label label_Seriennummer;
        private System.Windows.Forms.Button button_SerNumSave;
        private System.Windows.Forms.ToolStripMenuItem netzwerkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proxyserverToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox_Bemerkung;
        private System.Windows.Forms.TextBox textBox_Bemerkung;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem lograteToolStripMenuItem1;
        private System.Windows.Forms.Label label_Firmware;
        private System.Windows.Forms.ToolStripMenuItem kundenverwaltungToolStripMenuItem;
        private System.Windows.Forms.TreeView treeView_Kunden;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Kunden;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.GroupBox groupBox_Grafik;
        private System.Windows.Forms.CheckBox checkBox_Onlinemessung;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.TabControl tabControl_Messung;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label_RH;
        private System.Windows.Forms.Label label_TL;
        private System.Windows.Forms.Label label_CO2;
        private System.Windows.Forms.Label label_onlinelograte;
        private System.Windows.Forms.Label label_CO2_akt;
        private System.Windows.Forms.Label label_RH_akt;
        private System.Windows.Forms.Label label_TL_akt;
        private System.Windows.Forms.Label label_Seriennummer_Value;
        private System.Windows.Forms.Label label_Startzeit_Value;
        private System.Windows.Forms.Label label_Firmware_Value;
        private System.Windows.Forms.Label label_Messpunkte_Value;
        private System.Windows.Forms.Label label_Lograte_Value;
        private System.Windows.Forms.Label label_Stoppzeit_Value;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Label label_std;
        private System.Windows.Forms.NumericUpDown numericUpDown_Sekunde;
        private System.Windows.Forms.NumericUpDown numericUpDown_Minute;
        private System.Windows.Forms.NumericUpDown numericUpDown_Stunde;
        private System.Windows.Forms.ToolStripMenuItem temperaturToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem celsiusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fahrenheitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem francaisToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_TP;
        private System.Windows.Forms.Label label_TP_akt;
        private System.Windows.Forms.Label label_TP;
        private System.Windows.Forms.PictureBox pictureBox_greenLED;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem csvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dbToolStripMenuItem;
        private System.Windows.Forms.Button button_DatenempfangAbbrechen;
        private System.Windows.Forms.CheckBox checkBox_CO;
        private System.Windows.Forms.ToolStripMenuItem cO2GrenzwerteToolStripMenuItem;
        private System.Windows.Forms.Label label_GW1;
        private System.Windows.Forms.Label label_GW4;
        private System.Windows.Forms.Label label_GW3;
        private System.Windows.Forms.Label label_GW2;
        private System.Windows.Forms.Label label_GW_Norm;
        private System.Windows.Forms.Label label_GW_Co2Level;
        private System.Windows.Forms.Label label_CO_akt;
        private System.Windows.Forms.Label label_CO;
        private System.Windows.Forms.ToolStripMenuItem tschechischToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nederlandsToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_TLext;
        private System.Windows.Forms.Label label_TLext;
        private System.Windows.Forms.Label label_TLext_akt;
        private System.Windows.Forms.ToolStripMenuItem EinstellungenLOG220toolStripMenuItem3;

		#region Startup

		public Form1()
		{
            // Runs before InitializeComponent, so the language choice is in effect before any
            // control exists.
            SelectLanguage();
            updateForm = new UpdateInfo.UpdateInfo();
            Kundenverwaltung = new Kundenverwaltung.Kunden();

			// The Kunden and UpdateInfo objects are created first, so they already exist when the
			// designer code builds the controls.
			InitializeComponent();

            // The chart and the list box are put at the same spot and overlap; Form1_Load shows
            // the chart and hides the list.
            zedGraphControl1.Location = new Point(6, 19);
            listBox1.Location = new Point(6, 19);
			// The database file is LanmeVo.db in the user data folder; dbLocation must be set
			// before checkDatenbank runs, and Form1_Load later builds the connection string from
			// it.
			dbLocation = GetUserDataPath() + "\\LanmeVo.db";
			checkDatenbank();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
            pictureBox_greenLED.Visible = false;
            // Loads resources by their full manifest name from this form's own assembly; a wrong
            // name only fails when a resource is requested.
            resManPicture = new System.Resources.ResourceManager("LanmeVo.Properties.Resources", this.GetType().Assembly);
            ElneroCOM = new ValneNix.ValneNix();
            AboutBox = new AboutBox1();
            ProxyServer = new Proxyserver();
            FirmenLogo = new Firmenlogo_de_DE();
            LogratenRechner = new LogratenRechner();
            Einstellungen_LOG220 = new EinstellungenLOG220();
            CO2Grenzwerte = new CO2Grenzwerte();
            Geräteeinstellungen = new Einstellungen();
            DBimport = new DatenImport();
            // Shares the form's ResourceManager with the import dialog so both show text in the
            // same language.
            DBimport.resMan = resMan;
            // The connection string holds only the file path from dbLocation; the connection is
            // only created here, not opened.
            sql_connection = new System.Data.SQLite.SQLiteConnection("data source=" + dbLocation);
            sql_command = sql_connection.CreateCommand();

            // Every parameter is marked as input only. Names @p1 to @p13 must match the
            // placeholders in the SQL text used with sql_command.
            param1 = sql_command.CreateParameter();
            param1.ParameterName = "@p1";
            param1.Direction = ParameterDirection.Input;
            param2 = sql_command.CreateParameter();
            param2.ParameterName = "@p2";
            param2.Direction = ParameterDirection.Input;
            param3 = sql_command.CreateParameter();
            param3.ParameterName = "@p3";
            param3.Direction = ParameterDirection.Input;
            param4 = sql_command.CreateParameter();
            param4.ParameterName = "@p4";
            param4.Direction = ParameterDirection.Input;
            param5 = sql_command.CreateParameter();
            param5.ParameterName = "@p5";
            param5.Direction = ParameterDirection.Input;
            param6 = sql_command.CreateParameter();
            param6.ParameterName = "@p6";
            param6.Direction = ParameterDirection.Input;
            param7 = sql_command.CreateParameter();
            param7.ParameterName = "@p7";
            param7.Direction = ParameterDirection.Input;
            param8 = sql_command.CreateParameter();
            param8.ParameterName = "@p8";
            param8.Direction = ParameterDirection.Input;
            param9 = sql_command.CreateParameter();
            param9.ParameterName = "@p9";
            param9.Direction = ParameterDirection.Input;
            param10 = sql_command.CreateParameter();
            param10.ParameterName = "@p10";
            param10.Direction = ParameterDirection.Input;
            param11 = sql_command.CreateParameter();
            param11.ParameterName = "@p11";
            param11.Direction = ParameterDirection.Input;
            param12 = sql_command.CreateParameter();
            param12.ParameterName = "@p12";
            param12.Direction = ParameterDirection.Input;
            param13 = sql_command.CreateParameter();
            param13.ParameterName = "@p13";
            param13.Direction = ParameterDirection.Input;

            // Runs after the command and parameters exist, so it can use sql_command to check the
            // table columns.
            CheckDBSpalten();

            // Of the two controls that share one position, only the chart is left visible.
            listBox1.Visible = false;
            zedGraphControl1.Visible = true;

           
          
            // The progress bar starts at zero and hidden.
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = false;
            // Every caption below comes from resMan by key; GetString returns null for a missing
            // key, and the control then shows an empty caption.
            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            groupBox1.Text = resMan.GetString("String_Code_Name_Raumklima");
            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Ready");

			label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
            label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
			label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
			label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
			label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
			label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
			button_SerNumSave.Text = resMan.GetString("String_Code_Button_SerNum");

			label_GW_Co2Level.Text = resMan.GetString("String_Code_label_GW_Co2Level");

			button_Auslesen.Text = resMan.GetString("String_Code_Button_Auslesen");
            button_DatenempfangAbbrechen.Text = resMan.GetString("String_Code_Button_Abbruch");

			saveFileDialog1.FileName = resMan.GetString("String_Code_saveFile_FileName");
			saveFileDialog1.Filter = resMan.GetString("String_Code_saveFile_Filter");

			groupBox_Einstellungen.Text = resMan.GetString("String_Code_GroupBox_Einstellungen");
			groupBox_Bemerkung.Text = resMan.GetString("String_Code_GroupBox_Bemerkung");
			groupBox_Datensaetze.Text = resMan.GetString("String_Code_GroupBox_Datensaetze");
			groupBox_Grafik.Text = resMan.GetString("String_Code_GroupBox_Grafik");

			checkBox_CO2.Text = resMan.GetString("String_Code_Checkbox_CO2");
			checkBox_TL.Text = resMan.GetString("String_Code_Checkbox_TL");
			checkBox_RH.Text = resMan.GetString("String_Code_Checkbox_RH");
			checkBox_TP.Text = resMan.GetString("String_Code_Checkbox_TP");
			label_TP.Text = resMan.GetString("String_Code_Label_TP");
			label_TL.Text = resMan.GetString("String_Code_Label_TL");
			label_RH.Text = resMan.GetString("String_Code_Label_RH");

			label_onlinelograte.Text = resMan.GetString("String_Code_Online_Lograte");
			checkBox_Onlinemessung.Text = resMan.GetString("String_Code_Checkbox_Onlinemessung");

            tabControl_Messung.TabPages[0].Text = resMan.GetString("String_Code_TabPage_Loggermessung");
            // The second tab page is renamed only if it exists, so a form with a single tab page
            // causes no index error.
            if (tabControl_Messung.TabPages.Count > 1)
                tabControl_Messung.TabPages[1].Text = resMan.GetString("String_Code_TabPage_Onlinemessung");

			dateiToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei");
			exportToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei_Export");
			csvToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei_Export_csv");
			dbToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei_Export_db");
			druckenToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei_Drucken");
			löschenToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Datei_Loeschen");
			alleLöschenToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Datei_AlleLoeschen");
			beendenToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Datei_Beenden");

			einstellungenToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen");
			cOMPortToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Einstellungen_COMport");
			lograteToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Einstellungen_LograteLogger");
            EinstellungenLOG220toolStripMenuItem3.Text = resMan.GetString("String_Code_Menue_Einstellungen_EinstellungenLOG220");
            cO2GrenzwerteToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_CO2grenzwerte");
			temperaturToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Temperatureinheit");
			celsiusToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Temperatureinheit_C");
			fahrenheitToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Temperatureinheit_F");
			firmenlogoToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Firmenadresse");
			SprachetoolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache");
			deutschToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_deutsch");
			englishToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_englisch");
			italianoToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_italienisch");
			francaisToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_franzoesisch");
			tschechischToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_tschechisch");
			nederlandsToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Sprache_niederlaendisch");
			netzwerkToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Internetoption");
			proxyserverToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Internetoption_Proxy");
            kundenverwaltungToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Einstellungen_Kundenverwaltung");

			infoToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Info");
            updateToolStripMenuItem.Text = resMan.GetString("String_Code_Menue_Info_Update");
			aboutToolStripMenuItem1.Text = resMan.GetString("String_Code_Menue_Info_Info");

            // The stored online log rate is a number of seconds; the same value is split into
            // hours, minutes and seconds below for the three spin boxes.
            CDL210_Lograte_Online = SettingsCDL210.LograteOnline;

            // Both menu items are cleared first, so exactly one of them ends up ticked.
            TempInFahrenheit = SettingsCDL210.TemperaturEinheitCelsius;
            celsiusToolStripMenuItem.Checked = false;
            fahrenheitToolStripMenuItem.Checked = false;
            if (TempInFahrenheit)
                fahrenheitToolStripMenuItem.Checked = true;
            else
                celsiusToolStripMenuItem.Checked = true;

            //Float/Decimal zu Int
            decimal Stunde = Math.Truncate((decimal)SettingsCDL210.LograteOnline / 3600);
            // Splits the seconds into whole hours, whole minutes and the rest. Example: 3725 s
            // gives Stunde = trunc(1.0347) = 1, Minute = trunc((3725 - 3600) / 60) = trunc(2.083)
            // = 2, Sekunde = 3725 - 3600 - 120 = 5, i.e. 1 h 2 min 5 s.
            decimal Minute = Math.Truncate(((decimal)SettingsCDL210.LograteOnline - Stunde * 3600) / 60);
            decimal Sekunde = (decimal)SettingsCDL210.LograteOnline - Stunde * 3600 - Minute * 60;

            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum..Maximum, so the stored rate must split into parts that fit those
            // limits.
            numericUpDown_Stunde.Value = Stunde;
            numericUpDown_Minute.Value = Minute;
            numericUpDown_Sekunde.Value = Sekunde;

            // Reload discards any unsaved in-memory setting values, so all reads after this point
            // see the values on disk.
            SettingsCDL210.Reload();

            // The six visibility flags are read first and then copied into the check boxes with
            // their handlers detached.
            Show_CO2 = SettingsCDL210.Show_CO2;
            Show_TL = SettingsCDL210.Show_TL;
            Show_TLext = SettingsCDL210.Show_TLext;
            Show_RH = SettingsCDL210.Show_rH;
            Show_TP = SettingsCDL210.Show_TP;
            Show_CO = SettingsCDL210.Show_CO;
            //CheckedChanged-Event blockieren
            checkBox_CO2.CheckedChanged -= checkBox_CO2_CheckedChanged;
            // Setting Checked raises CheckedChanged when the value changes, so the handlers are
            // detached to keep them from running while the boxes are only being restored.
            checkBox_TL.CheckedChanged -= checkBox_TL_CheckedChanged;
            checkBox_TLext.CheckedChanged -= checkBox_TLext_CheckedChanged;
            checkBox_RH.CheckedChanged -= checkBox_RH_CheckedChanged;
            checkBox_TP.CheckedChanged -= checkBox_TP_CheckedChanged;
            checkBox_CO.CheckedChanged -= checkBox_CO_CheckedChanged;
            //Checkbox belegen
            checkBox_CO2.Checked = Show_CO2;
            checkBox_TL.Checked = Show_TL;
            checkBox_TLext.Checked = Show_TLext;
            checkBox_RH.Checked = Show_RH;
            checkBox_TP.Checked = Show_TP;
            checkBox_CO.Checked = Show_CO;
            //CheckedChanged-Event freigeben
            checkBox_CO.CheckedChanged += checkBox_CO_CheckedChanged;
            checkBox_TP.CheckedChanged += checkBox_TP_CheckedChanged;
            checkBox_RH.CheckedChanged += checkBox_RH_CheckedChanged;
            checkBox_TLext.CheckedChanged += checkBox_TLext_CheckedChanged;
            checkBox_TL.CheckedChanged += checkBox_TL_CheckedChanged;
            checkBox_CO2.CheckedChanged += checkBox_CO2_CheckedChanged;

            // Device type taken from the settings as stored.
            Geraetetyp = SettingsCDL210.Geraetetyp;

            // With no stored data path, the user's personal documents folder is used and saved, so
            // later runs find a path already set.
            if (SettingsCDL210.Datenpfad == "")
            {
                SettingsCDL210.Datenpfad = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); 
                SettingsCDL210.Save();
            }

            // Chart setup and the COM-port menu share one try block: if InitDiagramm throws, the
            // port menu is not built, but loading still continues.
            try
            {
                InitDiagramm();
                ComPortMenueAktualisierung();
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace, and does not stop the
                // form from opening.
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

			// These three steps run whether or not the chart and port setup above succeeded.
			CheckForUpdate();
            DeleteEmptyTables();
            FillCustomerTree();
		}

		private void CheckForUpdate()
		{
			// The whole check depends on the automatic-update check box of the update form; if it
			// is not ticked, no request is made and the timer is not started.
			if (updateForm.checkBox_UpdatesAutomatisch.Checked)
			{
				SettingsCDL210.Reload();
				// The proxy flag is stored as text and only the exact string "True" counts as on.
				if (SettingsCDL210.Proxyserver == "True")
				{
					if (SettingsCDL210.ProxyName == "" || SettingsCDL210.ProxyPswd == "")
					{
						// A modal proxy dialog opens only if the proxy is on and the user name or
						// password is empty; the method waits here until it closes.
						ProxyServer.ShowDialog();
					}
				}

				// Reloaded again so the values used below are those stored after the dialog
				// closed.
				SettingsCDL210.Reload();
				string Passwort = "";
				// Passwort stays empty unless the stored value has more than 27 characters; in
				// that case only the leading Length - 27 characters are used.
				char[] PswdArray = SettingsCDL210.ProxyPswd.ToCharArray();
				if (PswdArray.Length > 27)
				{
					// Each of the leading characters is lowered by 2 in place, and the last 27 are
					// dropped. Example: a stored value of length 30 gives a 3-character result,
					// where a stored 'c' becomes 'a'.
					for (int i=0; i < PswdArray.Length-27; i++)
					{
						PswdArray[i]-=(char)2;
					}
					Passwort = new string(PswdArray, 0, (PswdArray.Length-27));
				}

				updateForm.getVersionInfoAsync("CDL 210",
												System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." +
												System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." +
												System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString(),
												SettingsCDL210.Proxyserver,
												SettingsCDL210.ProxyIP,
												SettingsCDL210.ProxyPort,
												SettingsCDL210.ProxyName,
												Passwort);
				// The check runs asynchronously and sets UpdateBusy until its reply has arrived. The
				// timer and the start time below let the timer handler poll for the result instead
				// of blocking the UI thread.
				// The timer fires every 2000 ms while the search is running.
				timer1.Interval = 2000;
				timer1.Enabled = true;
				UpdateSucheDauer = DateTime.Now;
			}
		}

		#endregion

	}
}

/*
 * Keeps a SQLite table of customers in a Windows Forms dialog: a tree on the left lists every row
 * of Kunden, and ten masked boxes on the right show and edit the selected one. The constructor
 * builds the controls and sets their texts from a resource set chosen by the UI culture. Load
 * builds the database path and calls FillCustomerTree, which is also the reset to browse mode
 * after Cancel, OK and Delete. A node click reloads that customer by ID into CurrentCustomer and
 * the boxes; New or Change unlocks the boxes, and OK copies them back so SaveCustSet can insert or
 * update. Delete drops every measurement table listed for the customer in Messungen, removes those
 * rows and the customer row, then compacts the file, and all database work shares one connection
 * that each method opens and closes itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Data.SQLite;//Hinzugefügt für SQLite-Datenbank
using ValneNix;//Wurde benötigt

namespace Kundenverwaltung
{
    /// <summary>
    /// Form zur Pflege von Kundendaten.
    /// </summary>
    public class Kunden : System.Windows.Forms.Form
    {
        #region DATENSTRUKTUREN
        /// <summary>
        /// Strukturierter Datencontainer für die Daten eines Kunden.
        /// </summary>
        public struct CustomerID
        {
            /// <summary>
            /// 0 means no database row; SaveCustSet treats kundenID 0 as a new record.
            /// </summary>
            public int ID;// Eindeutige ID in Datenbank SELECT KundenID FROM Kunden
            /// <summary>
            /// SaveCustSet rejects a second row with the same KundenNummer, both when it inserts
            /// and when it updates, so this value identifies a customer for the user while ID
            /// identifies the row.
            /// </summary>
            public string KundenNummer;// Spalte in Datenbank SELECT KundenNummer FROM Kunden
            public string KundenName;// Spalte in Datenbank SELECT KundenName FROM Kunden
            public string KundenVorname;// Spalte in Datenbank SELECT KundenVorname FROM Kunden
            public string KundenAdresse;// Spalte in Datenbank SELECT KundenAdresse FROM Kunden
            /// <summary>
            /// The PLZ box uses the mask "00000", so only digits can be typed into it, five at
            /// most.
            /// </summary>
            public string KundenPLZ;// Spalte in Datenbank SELECT KundenPLZ FROM Kunden
            public string KundenOrt;// Spalte in Datenbank SELECT KundenOrt FROM Kunden
            /// <summary>
            /// KundenLand has no box on this form: it is read from the row and written back
            /// unchanged, and SaveCustSet stores an empty string when it is null after New.
            /// </summary>
            public string KundenLand;// Spalte in Datenbank SELECT KundenLand FROM Kunden
            public string KundenTel;// Spalte in Datenbank SELECT KundenTel FROM Kunden
            public string KundenFax;// Spalte in Datenbank SELECT KundenFax FROM Kunden
            public string KundenEmail;// Spalte in Datenbank SELECT KundenEmail FROM Kunden
            public string KundenWebsite;// Spalte in Datenbank SELECT KundenWebsite FROM Kunden
            /// <summary>
            /// KundenMessung has no box either; like KundenLand it only passes through from
            /// LoadCustSet to SaveCustSet and becomes "" when null.
            /// </summary>
            public string KundenMessung;// Spalte in Datenbank SELECT Messung FROM Kunden
        }
        #endregion

        #region DEFINITIONEN
        // Definiert welche Ressourcendatei geladen werden soll
        private ResourceManager resMan;

        // Sprachenpool der beim Aufruf des Programms verfügbaren Cultures
        CultureInfo m_GermanCulture = new CultureInfo("de-DE");
        /// <summary>
        /// Only the Name of each culture is used, and only to compare against the thread's
        /// CurrentUICulture in the constructor; these six are the only names that select a resource
        /// set.
        /// </summary>
        CultureInfo m_EnglishCulture = new CultureInfo("en-US");
        CultureInfo m_ItalianCulture = new CultureInfo("it-IT");
        CultureInfo m_FrenchCulture = new CultureInfo("fr-FR");
        CultureInfo m_TschechischCulture = new CultureInfo("cs-CZ");
        CultureInfo m_NiederlaendischCulture = new CultureInfo("nl-NL");

        //Zeiger auf die Elnero Schnittstelle
        ValneNix.ValneNix Elnero = new ValneNix.ValneNix();

        //Variablen für SQLite-Datenbankverwendung
        private string dbLocation;
        /// <summary>
        /// One connection is built in Kunden_Load and reused by every database method. sql_command
        /// and sql_reader are replaced on each use, so they carry no state from one call to the
        /// next.
        /// </summary>
        private SQLiteConnection sql_connection;
        /// <summary>
        /// Each method assigns a new command to this field before it uses it.
        /// </summary>
        private SQLiteCommand sql_command;
        /// <summary>
        /// Each reader is closed before the connection is closed and before the command runs
        /// another statement.
        /// </summary>
        private SQLiteDataReader sql_reader;

        //Wurzelknoten der Kundentreeview
        private TreeNode MainNode;
        //Wird ein bestehender Kunde geändert (true) oder ein neuer angelegt (false)?
        private bool UpdateMode;

        /// <summary>
        /// This holds the customer last loaded by LoadCustSet (emptied by New), overwritten by the
        /// box contents on OK. Its ID selects the row for update and delete.
        /// </summary>
        public CustomerID CurrentCustomer;
        #endregion

        #region Designer generated code
        /// <summary>
        /// Designer container for components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_Kundenauswahl;
        private System.Windows.Forms.TreeView treeView_Kunden;
        private System.Windows.Forms.GroupBox groupBox_Kundendaten;
        /// <summary>
        /// Every data box is a MaskedTextBox with '~' as prompt character. The number, name and
        /// other text boxes use a mask of 24 '&amp;' positions, so at most 24 characters can be
        /// entered.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox CustomerNumMtb;
        private System.Windows.Forms.Label CustomerNumLab;
        private System.Windows.Forms.Label CustomerNameLab;
        private System.Windows.Forms.MaskedTextBox CustomerNameMtb;
        private System.Windows.Forms.Button OkBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button DelBut;
        private System.Windows.Forms.Button ChangeBut;
        private System.Windows.Forms.Button NewBut;
        private Label CustomerVornameLab;
        private MaskedTextBox CustomerVornameMtb;
        private MaskedTextBox CustomerOrtMtb;
        private Label label_Ort;
        private MaskedTextBox CustomerPLZMtb;
        private Label label_PLZ;
        private MaskedTextBox CustomerAdresseMtb;
        private Label label_Adresse;
        private MaskedTextBox CustomerWebsiteMtb;
        private Label label_Homepage;
        private MaskedTextBox CustomerEmailMtb;
        private Label label_email;
        private MaskedTextBox CustomerFaxMtb;
        private Label label_Fax;
        private MaskedTextBox CustomerTelMtb;
        private Label label_Tel;
        #endregion
        #region CLASS METHODS

        /// <summary>
        /// Connstruktor der Klasse laden des Designers und der Ressourcen.
        /// </summary>
        public Kunden()
        {
            // The controls must exist before the label and button texts below are set, so
            // InitializeComponent runs first. The resource base name is then picked by comparing
            // the current UI culture name with the six cultures above; for example "fr-FR" selects
            // the set ending in Texte_fr-FR.
            InitializeComponent();

            //ResourceManager - laden der Dateien (Textinhalt m.ö. siehe "Betriebssystem Formatierungen")_
            // und Zuweisung je nach Sprachauswahl.
            if (Thread.CurrentThread.CurrentUICulture.Name == m_GermanCulture.Name)
                resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_de-DE",
                Assembly.GetCallingAssembly());
            else
                if (Thread.CurrentThread.CurrentUICulture.Name == m_EnglishCulture.Name)
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_en-US",
                    Assembly.GetCallingAssembly());
                else
                    if (Thread.CurrentThread.CurrentUICulture.Name == m_ItalianCulture.Name)
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_it-IT",
                        Assembly.GetCallingAssembly());
                    else
                        if (Thread.CurrentThread.CurrentUICulture.Name == m_FrenchCulture.Name)
                            resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_fr-FR",
                            Assembly.GetCallingAssembly());
                        else
                            if (Thread.CurrentThread.CurrentUICulture.Name == m_TschechischCulture.Name)
                                resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_cs-CZ",
                                Assembly.GetCallingAssembly());
                            else
                                if (Thread.CurrentThread.CurrentUICulture.Name == m_NiederlaendischCulture.Name)
                                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_nl-NL",
                                    Assembly.GetCallingAssembly());

            #region SPRACHEINSTELLUNGEN

            //Labels leisten an dieser Stelle die Benutzersprachumsetzung
            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            // Every visible caption, the form title and the group boxes is replaced by the string
            // stored under its key in the chosen resource set, which overrides the German
            // design-time texts.
            groupBox_Kundenauswahl.Text = resMan.GetString("String_Code_Kundenverwaltung_groupboxKundenauswahl");
            groupBox_Kundendaten.Text = resMan.GetString("String_Code_Kundenverwaltung_groupboxKundendaten");

            // The labels follow the order of the boxes, from number and name at the top down to
            // website.
            CustomerNumLab.Text = resMan.GetString("String_Code_Kundenverwaltung_Nummer");
            CustomerNameLab.Text = resMan.GetString("String_Code_Kundenverwaltung_Name");
            CustomerVornameLab.Text = resMan.GetString("String_Code_Kundenverwaltung_Vorname");
            label_Adresse.Text = resMan.GetString("String_Code_Kundenverwaltung_Adresse");
            label_PLZ.Text = resMan.GetString("String_Code_Kundenverwaltung_PLZ");
            label_Ort.Text = resMan.GetString("String_Code_Kundenverwaltung_Ort");
            label_Tel.Text = resMan.GetString("String_Code_Kundenverwaltung_Tel");
            label_Fax.Text = resMan.GetString("String_Code_Kundenverwaltung_Fax");
            label_email.Text = resMan.GetString("String_Code_Kundenverwaltung_email");
            label_Homepage.Text = resMan.GetString("String_Code_Kundenverwaltung_web");
            // The five buttons get their captions here; which of them are visible or enabled is
            // decided later by FillCustomerTree and the click handlers.
            NewBut.Text = resMan.GetString("String_Code_Kundenverwaltung_button_Neu");
            OkBut.Text = resMan.GetString("String_Code_Kundenverwaltung_button_Ok");
            ChangeBut.Text = resMan.GetString("String_Code_Kundenverwaltung_button_Aendern");
            CancelBut.Text = resMan.GetString("String_Code_Kundenverwaltung_button_Abbruch");
            DelBut.Text = resMan.GetString("String_Code_Kundenverwaltung_button_Loeschen");
            #endregion
        }
        #endregion

        #region Vom Programm erzeugte Methoden

        /// <summary>
        /// The connection object is created here but not opened. Every method that needs the
        /// database opens it and closes it again, so the file is not held open while the dialog
        /// waits for input.
        /// </summary>
        private void Kunden_Load(object sender, EventArgs e)
        {
            //Ermitteln des Benutzerdatenpfads, in dem die Datenbank liegen soll
            dbLocation = Elnero.GetUserDataPath()+"\\LanmeVo.db";
            //Datenbankverbindung öffnen
            sql_connection = new SQLiteConnection("data source=" + dbLocation);

            //Es soll der gesamte Kundenbestand gelesen und in die Treeview geschrieben werden
            FillCustomerTree();
        }
        
        //Füllt alle Kunden in die Kundentreeview ein
        private void FillCustomerTree()
        {
            // Treeview mit den Daten der Kunden
            // Alle Daten werden gelesen und gleich in die Treeview vorgenäht, da die Datenmenge nicht signifikant hoch ist.
            treeView_Kunden.Nodes.Clear();
            // The root node is the only node whose Tag is null. treeView_Kunden_NodeMouseClick
            // checks for that null and ignores clicks on the root.
            MainNode = treeView_Kunden.Nodes.Add(resMan.GetString("String_Code_TreeView_Kunden"));
            // Child nodes get a boxed CustomerID as Tag, so a null Tag marks the root.
            MainNode.Tag = null;

            //Datenbank öffnen und lesen
            sql_connection.Open();
            // Nodes are added in the order the rows arrive and the tree does not re-sort them, so
            // this ORDER BY alone sets the display order: by name, and for equal names by first
            // name.
            sql_command = sql_connection.CreateCommand();
            sql_command.CommandText = "SELECT * FROM Kunden " +
                                      "ORDER BY KundenName ASC, KundenVorname ASC";

            //Datenbankdaten durchgehen und in die Treeview eintragen
            sql_reader = sql_command.ExecuteReader();
            // One pass over all rows. Each row is turned into one CustomerID and at most one node.
            while (sql_reader.Read())
            {
                //Lokale Variabln
                string Name;
                // Every optional field starts as "", so a column that is NULL or empty leaves ""
                // in the struct instead of null.
                string Vorname = "";
                string Nummer = "";
                string Adresse = "";
                string PLZ = "";
                string Ort = "";
                string Land = "";
                string Tel = "";
                string Fax = "";
                string Email = "";
                string Website = "";
                string Messung = "";

                //Datenbank Werten zuweisen
                int ID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));
                // Unlike the columns below, name and number are read without the empty check, so
                // both are expected to hold text in every row.
                Name = sql_reader.GetString(sql_reader.GetOrdinal("KundenName"));
                // A NULL column reads as DBNull, whose ToString is empty, so NULL and an empty
                // string both skip GetString and keep the default "".
                if (sql_reader["KundenVorname"].ToString() != "") Vorname = sql_reader.GetString(sql_reader.GetOrdinal("KundenVorname"));
                Nummer = sql_reader.GetString(sql_reader.GetOrdinal("KundenNummer"));
                if (sql_reader["KundenAdresse"].ToString() != "") Adresse = sql_reader.GetString(sql_reader.GetOrdinal("KundenAdresse"));
                if (sql_reader["KundenPLZ"].ToString() != "") PLZ = sql_reader.GetString(sql_reader.GetOrdinal("KundenPLZ"));
                if (sql_reader["KundenOrt"].ToString() != "") Ort = sql_reader.GetString(sql_reader.GetOrdinal("KundenOrt"));
                if (sql_reader["KundenLand"].ToString() != "") Land = sql_reader.GetString(sql_reader.GetOrdinal("KundenLand"));
                if (sql_reader["KundenTel"].ToString() != "") Tel = sql_reader.GetString(sql_reader.GetOrdinal("KundenTel"));
                if (sql_reader["KundenFax"].ToString() != "") Fax = sql_reader.GetString(sql_reader.GetOrdinal("KundenFax"));
                if (sql_reader["KundenEmail"].ToString() != "") Email = sql_reader.GetString(sql_reader.GetOrdinal("KundenEmail"));
                if (sql_reader["KundenWebsite"].ToString() != "") Website = sql_reader.GetString(sql_reader.GetOrdinal("KundenWebsite"));
                if (sql_reader["Messung"].ToString() != "") Messung = sql_reader.GetString(sql_reader.GetOrdinal("Messung"));

                //Der Tag bekommt IdentID Name Nummer Vorname Adresse 
                CustomerID Kunden;
                // The struct local is declared without new, so C# requires all thirteen fields to
                // be assigned before it is stored in the Tag. A field added to CustomerID must
                // also be assigned here or the code will not compile.
                Kunden.ID = ID;
                Kunden.KundenName = Name;
                Kunden.KundenNummer = Nummer;
                Kunden.KundenVorname = Vorname;
                Kunden.KundenAdresse = Adresse;
                Kunden.KundenPLZ = PLZ;
                Kunden.KundenOrt = Ort;
                Kunden.KundenLand = Land;
                Kunden.KundenTel = Tel;
                Kunden.KundenFax = Fax;
                Kunden.KundenEmail = Email;
                Kunden.KundenWebsite = Website;
                Kunden.KundenMessung = Messung;

                //Prüfung ob bereits ein Dateinknoten mit Namen im Zweig vorhanden ist.
                //Damit die Knoten nicht doppelt auftauchen.
                TreeNode FindedNode = FindNode(MainNode, Name);

                // A node is reused only when a direct child of the root already has exactly the
                // text Name and is this customer's own node. Every row is a customer of its own
                // (KundenID is unique), so every other row gets a node, also when it shares the
                // name.
                if (FindedNode == null || ((CustomerID)FindedNode.Tag).ID != ID)
                {
                    // Node text is "Name, Vorname" when a first name exists, e.g. "Muster, Anna",
                    // otherwise just "Muster". FindNode compares against Name alone, so only nodes
                    // without a first name can match it.
                    if (Vorname != "")
                    {
                        FindedNode = MainNode.Nodes.Add(Name + ", " + Vorname);
                    }
                    else FindedNode = MainNode.Nodes.Add(Name);
                    // The Tag holds a boxed copy of the struct. A later click casts it back but
                    // uses only its ID and reloads everything else from the database.
                    FindedNode.Tag = Kunden;
                }
            }
            // The reader is closed before the connection, and both are closed before the buttons
            // are reset, so a click in the refreshed tree can open the connection again.
            sql_reader.Close();
            sql_connection.Close();

            //Treeview darstellen und Schaltflächen und Anzeigefelder konfigurieren
            treeView_Kunden.Enabled = true;
            // Browse mode: the tree is enabled and expanded, and New is available. Change and
            // Delete stay disabled until a customer node is clicked. OK and Cancel are hidden, and
            // the boxes are read-only and empty.
            treeView_Kunden.ExpandAll();
            NewBut.Visible = true;
            NewBut.Enabled = true;
            // Change and Delete are shown but disabled here; treeView_Kunden_NodeMouseClick
            // enables them once a customer has been loaded.
            ChangeBut.Visible = true;
            ChangeBut.Enabled = false;
            DelBut.Visible = true;
            DelBut.Enabled = false;
            // OK and Cancel only appear in edit mode, which NewBut_Click and ChangeBut_Click
            // start.
            CancelBut.Visible = false;
            OkBut.Visible = false;
            // Clearing the boxes does not reset CurrentCustomer; it keeps the last loaded or saved
            // values until the next load or New.
            SetInfoBoxReadOnly(true);
            ClearInfoBox();
        }

        //Track node with matching text
        TreeNode FindNode(TreeNode baseNode, string searchText)
        {
            //Funktion sucht in den Unterknoten von baseNode nach dem Knoten searchText.
            if (baseNode.Nodes.Count > 0)
                foreach (TreeNode Node in baseNode.Nodes)
                {
                    // Only the direct children of baseNode are searched, with exact,
                    // case-sensitive equality; the first matching child is returned.
                    if (Node.Text == searchText)
                        return Node;
                }
            //Wenn nichts gefunden wurde return null.
            return null;
        }

        //Lädt den Datensatz eines Kunden aus der Datenbank in CurrentCustomer.
        private void LoadCustSet(int kundenID)
        {
            //Datenbankverbindung aufmachen
            sql_connection.Open();

            //Datenbank holen und lesen
            sql_command = new SQLiteCommand(sql_connection);
            // kundenID is an int, so the concatenated WHERE clause holds only its decimal digits
            // and a possible minus sign.
            sql_command.CommandText = "SELECT * FROM Kunden WHERE KundenID=" + kundenID;
            sql_reader = sql_command.ExecuteReader();
            // If no row has this ID, the loop body never runs and CurrentCustomer keeps all its
            // earlier values, including its ID.
            while (sql_reader.Read())
            {
                //Variablen freimachen
                CurrentCustomer.KundenNummer = CurrentCustomer.KundenVorname = CurrentCustomer.KundenName = "";
                //Datenbankwerte zuweisen
                CurrentCustomer.ID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));
                // Name and number are read without the empty check, as in FillCustomerTree.
                CurrentCustomer.KundenName = sql_reader.GetString(sql_reader.GetOrdinal("KundenName"));
                CurrentCustomer.KundenNummer = sql_reader.GetString(sql_reader.GetOrdinal("KundenNummer"));
                // Each optional column writes either its text or "" into CurrentCustomer. No field
                // keeps a value from the customer loaded before, and none is left null.
                if (sql_reader["KundenVorname"].ToString() != "") CurrentCustomer.KundenVorname = sql_reader.GetString(sql_reader.GetOrdinal("KundenVorname"));
                else CurrentCustomer.KundenVorname = "";
                if (sql_reader["KundenAdresse"].ToString() != "") CurrentCustomer.KundenAdresse = sql_reader.GetString(sql_reader.GetOrdinal("KundenAdresse"));
                else CurrentCustomer.KundenAdresse = "";
                if (sql_reader["KundenPLZ"].ToString() != "") CurrentCustomer.KundenPLZ = sql_reader.GetString(sql_reader.GetOrdinal("KundenPLZ"));
                else CurrentCustomer.KundenPLZ = "";
                if (sql_reader["KundenOrt"].ToString() != "") CurrentCustomer.KundenOrt = sql_reader.GetString(sql_reader.GetOrdinal("KundenOrt"));
                else CurrentCustomer.KundenOrt = "";
                if (sql_reader["KundenLand"].ToString() != "") CurrentCustomer.KundenLand = sql_reader.GetString(sql_reader.GetOrdinal("KundenLand"));
                else CurrentCustomer.KundenLand = "";
                if (sql_reader["KundenTel"].ToString() != "") CurrentCustomer.KundenTel = sql_reader.GetString(sql_reader.GetOrdinal("KundenTel"));
                else CurrentCustomer.KundenTel = "";
                if (sql_reader["KundenFax"].ToString() != "") CurrentCustomer.KundenFax = sql_reader.GetString(sql_reader.GetOrdinal("KundenFax"));
                else CurrentCustomer.KundenFax = "";
                if (sql_reader["KundenEmail"].ToString() != "") CurrentCustomer.KundenEmail = sql_reader.GetString(sql_reader.GetOrdinal("KundenEmail"));
                else CurrentCustomer.KundenEmail = "";
                if (sql_reader["KundenWebsite"].ToString() != "") CurrentCustomer.KundenWebsite = sql_reader.GetString(sql_reader.GetOrdinal("KundenWebsite"));
                else CurrentCustomer.KundenWebsite = "";
                // The database column is named Messung, while the struct field is KundenMessung.
                if (sql_reader["Messung"].ToString() != "") CurrentCustomer.KundenMessung = sql_reader.GetString(sql_reader.GetOrdinal("Messung"));
                else CurrentCustomer.KundenMessung = "";
            }
            //Datenbankzeiger wieder schließen
            sql_reader.Close();
            //Datenbank schließen
            sql_connection.Close();
        }

        // Klick auf den Knoten in der Treeview
        // Es wurde ein Kunde ausgewählt - Daten des Kunden werden in die Maskenfelder geschrieben, damit der Nutzer sie ändern kann.
        private void treeView_Kunden_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click on the root node, whose Tag is null, changes nothing: the boxes and buttons
            // stay as they were.
            if (e.Node.Tag != null)
            {
                // Only the ID from the Tag copy is used; the other fields in the Tag may be older
                // than the row.
                CustomerID Kunden = (CustomerID)e.Node.Tag;

                // The row is read again from the database, so the boxes show its stored values and
                // CurrentCustomer.ID is the ID that Change and Delete will use.
                LoadCustSet(Kunden.ID);

                // Ten fields are shown. KundenLand and KundenMessung stay only in CurrentCustomer.
                CustomerNameMtb.Text = CurrentCustomer.KundenName;
                CustomerNumMtb.Text = CurrentCustomer.KundenNummer;
                CustomerVornameMtb.Text = CurrentCustomer.KundenVorname;
                CustomerAdresseMtb.Text = CurrentCustomer.KundenAdresse;
                CustomerPLZMtb.Text = CurrentCustomer.KundenPLZ;
                CustomerOrtMtb.Text = CurrentCustomer.KundenOrt;
                CustomerTelMtb.Text = CurrentCustomer.KundenTel;
                CustomerFaxMtb.Text = CurrentCustomer.KundenFax;
                CustomerEmailMtb.Text = CurrentCustomer.KundenEmail;
                CustomerWebsiteMtb.Text = CurrentCustomer.KundenWebsite;

                //befindet auf dem Knoten kein Inhalt, da es sich um Root handelt soll die Fläche
                //ausgeblendet und die Knöpfe inaktiv gesetzt werden.
                if (CustomerNameMtb.Text != "0")
                {
                    // Change and Delete are enabled for every loaded customer except one whose
                    // name box reads exactly "0".
                    ChangeBut.Enabled = true;
                    DelBut.Enabled = true;
                }
                else
                {
                    ChangeBut.Enabled = false;
                    DelBut.Enabled = false;
                }
            }
        }

        /// <summary>
        /// //   Aktion für Button "Neu"    //
        /// </summary>
        private void NewBut_Click(object sender, EventArgs e)
        {
            // - Aktivierung Ok und Abbrechen
            // - Änderungen am Inhalt der Infobox möglich
            UpdateMode = false;
            // A new record starts empty, not from the last shown customer.
            CurrentCustomer = new CustomerID();
            // The boxes are cleared and CurrentCustomer was reset just above, so ID is 0 and
            // KundenLand and KundenMessung are null until OK.
            ClearInfoBox();
            // Disabling the tree stops another node click from loading a different customer while
            // a record is being entered; FillCustomerTree enables it again.
            treeView_Kunden.Enabled = false;
            NewBut.Visible = false;
            ChangeBut.Visible = false;
            DelBut.Visible = false;
            CancelBut.Visible = true;
            ChangeBut.Enabled = true;
            OkBut.Visible = true;
            OkBut.Enabled = true;
            // All ten boxes become editable, including the number box, which is needed because a
            // new record needs its own KundenNumber.
            SetInfoBoxReadOnly(false);
            CustomerNumMtb.ReadOnly = false;
        }

        /// <summary>
        /// //           Aktion Abbrechen              //
        /// </summary>
        private void CancelBut_Click(object sender, EventArgs e)
        {
            //Anzeige Treeview aktualisieren, anzeigen und aktivieren
            FillCustomerTree();
        }

        /// <summary>
        /// //   Aktion für Button "Ändern"    //
        /// </summary>
        private void ChangeBut_Click(object sender, EventArgs e)
        {
            //Beginn Ändern-Modus
            // - Aktivierung Ok und Abbrechen
            // - Änderungen am Inhalt der Infobox möglich
            UpdateMode = true;
            // Same layout as New, but the boxes keep the loaded customer and CurrentCustomer keeps
            // its ID, which OK then passes to SaveCustSet as the row to update.
            treeView_Kunden.Enabled = false;
            NewBut.Visible = false;
            ChangeBut.Visible = false;
            DelBut.Visible = false;
            CancelBut.Visible = true;
            ChangeBut.Enabled = true;
            OkBut.Visible = true;
            OkBut.Enabled = true;
            // The number box is editable too; SaveCustSet checks the changed number against all
            // other rows before it writes.
            SetInfoBoxReadOnly(false);
        }

        /// <summary>
        /// //    Aktionen beim klicken auf Ok      //
        /// </summary>
        private void OkBut_Click(object sender, EventArgs e)
        {
            // The box contents must be in CurrentCustomer before SaveCustSet runs, because
            // SaveCustSet writes CurrentCustomer's fields and uses its argument only to choose
            // insert or update.
            UpdateCurrentCustomer();
            //Wird ein bestehender Datensatz überschrieben? Wenn ja aktuelle ID wird geladen, wenn nein enthält CustomerID 0.
            if (UpdateMode) //erneute Prüfung abfangen
            {
                //Wurde der Knopf ändern betätigt kann der aktuell ausgewählte Kunde geändert werden.
                //Schreibt vorhandenen Datensatz in die Datenbank
                if (!SaveCustSet(CurrentCustomer.ID)) return;
            }
            else
            {
                //Schreibt neuen Datensatz in die Datenbank
                if (!SaveCustSet(0)) return;
            }
            // A refused duplicate number returns above, so the entered values stay in the boxes
            // and edit mode goes on.
            FillCustomerTree();
        }

        /// <summary>
        /// Returns false when the number is already used, after showing a warning, and true after a
        /// successful insert or update. For example, if a new record is entered with number "K-100"
        /// and a row already has "K-100", nothing is inserted and the method returns false.
        /// </summary>
        private bool SaveCustSet(int kundenID)
        {
            // Set only by the insert branch. The update branch returns early on a duplicate, so
            // this flag stays false there.
            bool NummerVergeben = false;

            //Datenbankverbindung aufmachen
            sql_connection.Open();

            //Datenbank holen und lesen
            sql_command = new SQLiteCommand(sql_connection);
            // kundenID 0 means a new record. The check compares every stored KundenNummer with the
            // entered one by exact, case-sensitive string equality. The update branch checks the
            // other rows in the same way before it writes.
            if (kundenID == 0)
            {
                //Datenbank lesen um zu schauen ob die Kundennummer bereits vergeben wurde, KundenNummer muss eindeutig sein.
                sql_command.CommandText = "SELECT KundenNummer FROM Kunden";
                // The loop reads all numbers even after a match; a single match is enough to set
                // the flag.
                sql_reader = sql_command.ExecuteReader();
                while (sql_reader.Read())
                {
                    // An entered number that differs only in case, such as "k-100" against
                    // "K-100", does not count as taken.
                    if (sql_reader.GetString(sql_reader.GetOrdinal("KundenNummer")) == CurrentCustomer.KundenNummer)
                        NummerVergeben = true;
                }
                sql_reader.Close();

                // The warning text is a fixed German string and is not taken from the resource
                // set.
                if (NummerVergeben == true) MessageBox.Show("Kundennummer bereits vergeben!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {

                    //Write a new customer set to database
                    sql_command.CommandText = "INSERT INTO Kunden " +
                        "(" +
                        "KundenId, " +
                        "KundenNummer, " +
                        "KundenName, " +
                        "KundenVorname, " +
                        "KundenAdresse, " +
                        "KundenPLZ, " +
                        "KundenOrt, " +
                        "KundenLand, " +
                        "KundenTel, " +
                        "KundenFax, " +
                        "KundenEmail, " +
                        "KundenWebsite, " +
                        "Messung" +
                        ") " +
                        "VALUES " +
                        "(" +
                        "NULL, " +
                        "@KundenNummer, " +
                        "@KundenName, " +
                        "@KundenVorname, " +
                        "@KundenAdresse, " +
                        "@KundenPLZ, " +
                        "@KundenOrt, " +
                        "@KundenLand, " +
                        "@KundenTel, " +
                        "@KundenFax, " +
                        "@KundenEmail, " +
                        "@KundenWebsite, " +
                        "@Messung" +
                        ")";
                    // The statement is executed with parameters, so quotes or other characters in
                    // the entered texts are stored as data.
                    sql_command.Parameters.Clear();
                    sql_command.Parameters.AddWithValue("@KundenNummer", CurrentCustomer.KundenNummer);
                    sql_command.Parameters.AddWithValue("@KundenName", CurrentCustomer.KundenName);
                    sql_command.Parameters.AddWithValue("@KundenVorname", CurrentCustomer.KundenVorname);
                    sql_command.Parameters.AddWithValue("@KundenAdresse", CurrentCustomer.KundenAdresse);
                    sql_command.Parameters.AddWithValue("@KundenPLZ", CurrentCustomer.KundenPLZ);
                    sql_command.Parameters.AddWithValue("@KundenOrt", CurrentCustomer.KundenOrt);
                    // After New, KundenLand and KundenMessung are still null because no box fills
                    // them, so "" is stored instead. The other fields always come from the box
                    // texts via UpdateCurrentCustomer.
                    sql_command.Parameters.AddWithValue("@KundenLand", CurrentCustomer.KundenLand ?? "");
                    sql_command.Parameters.AddWithValue("@KundenTel", CurrentCustomer.KundenTel);
                    sql_command.Parameters.AddWithValue("@KundenFax", CurrentCustomer.KundenFax);
                    sql_command.Parameters.AddWithValue("@KundenEmail", CurrentCustomer.KundenEmail);
                    sql_command.Parameters.AddWithValue("@KundenWebsite", CurrentCustomer.KundenWebsite);
                    // Same null-to-empty rule as for KundenLand above.
                    sql_command.Parameters.AddWithValue("@Messung", CurrentCustomer.KundenMessung ?? "");
                    // KundenId is given as NULL; the ID of the new row is read back below by its
                    // number.
                    sql_command.ExecuteNonQuery();

                    // The number was confirmed unique just above, so this query is expected to
                    // find exactly the new row; if several rows matched, the last one read would
                    // win.
                    sql_command.CommandText = "SELECT KundenID FROM Kunden WHERE KundenNummer=@KundenNummer";
                    sql_command.Parameters.Clear();
                    sql_command.Parameters.AddWithValue("@KundenNummer", CurrentCustomer.KundenNummer);
                    sql_reader = sql_command.ExecuteReader();
                    while (sql_reader.Read())
                    {
                        // CurrentCustomer now carries the new row's ID.
                        CurrentCustomer.ID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));
                        kundenID = CurrentCustomer.ID;
                    }
                    // The reader must be closed before the connection is closed at the end of the
                    // method.
                    sql_reader.Close();
                }
            }
            else
            {
                // The row being edited is excluded. For example, editing ID 7 while keeping its
                // number "K-100" counts 0 and continues, but changing it to a number held by ID 9
                // counts 1 and stops.
                sql_command.CommandText = "SELECT COUNT(*) FROM Kunden WHERE KundenNummer = @Wert AND KundenId <> @KundenId";
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenNummer);
                sql_command.Parameters.AddWithValue("@KundenId", kundenID);
                // Unlike the insert branch, this check uses SQL equality on the value.
                if (Convert.ToInt32(sql_command.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Kundennummer bereits vergeben!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The early return skips the Close at the end of the method, so the connection
                    // is closed here first.
                    sql_connection.Close();
                    return false;
                }
                // There is one statement per column and no transaction. If one statement fails,
                // the columns written before it keep their new values. kundenID is an int, so the
                // concatenated WHERE clause holds only digits.
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenName = @Wert" +
                    " WHERE KundenId = " + kundenID;
                // Each UPDATE reuses @Wert, so the parameter list must be cleared before each new
                // value is added.
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenName);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenNummer = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenNummer);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenVorname = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenVorname);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenAdresse = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenAdresse);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenPLZ = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenPLZ);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenOrt = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenOrt);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenLand = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                // KundenLand is written back unchanged from the last load; "" replaces null.
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenLand ?? "");
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenTel = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenTel);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenFax = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenFax);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenEmail = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenEmail);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET KundenWebsite = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenWebsite);
                sql_command.ExecuteNonQuery();
                sql_command.CommandText = "UPDATE Kunden " +
                    "SET Messung = @Wert" +
                    " WHERE KundenId = " + kundenID;
                sql_command.Parameters.Clear();
                // Messung likewise keeps its loaded value.
                sql_command.Parameters.AddWithValue("@Wert", CurrentCustomer.KundenMessung ?? "");
                sql_command.ExecuteNonQuery();
            }
            //Datenbank schließen
            sql_connection.Close();
            // In the update branch the flag is always false here, so reaching this line means the
            // write went through.
            return !NummerVergeben;
        }

        //Übernimmt die Eingaben der Maskenfelder in den aktuellen Kunden
        private void UpdateCurrentCustomer()
        {
            // Only the ten boxes are copied. ID, KundenLand and KundenMessung keep the values from
            // the last LoadCustSet (or New), so an update writes them back unchanged.
            CurrentCustomer.KundenName = CustomerNameMtb.Text;
            // The box Text is copied as it is. For example, an empty number box gives "", which
            // SaveCustSet then checks for duplicates like any other number.
            CurrentCustomer.KundenNummer = CustomerNumMtb.Text;
            CurrentCustomer.KundenVorname = CustomerVornameMtb.Text;
            CurrentCustomer.KundenAdresse = CustomerAdresseMtb.Text;
            CurrentCustomer.KundenPLZ = CustomerPLZMtb.Text;
            CurrentCustomer.KundenOrt = CustomerOrtMtb.Text;
            CurrentCustomer.KundenTel = CustomerTelMtb.Text;
            CurrentCustomer.KundenFax = CustomerFaxMtb.Text;
            CurrentCustomer.KundenEmail = CustomerEmailMtb.Text;
            CurrentCustomer.KundenWebsite = CustomerWebsiteMtb.Text;
        }

        /// <summary>
        /// The same flag is applied to all ten boxes. NewBut_Click and ChangeBut_Click pass false,
        /// and FillCustomerTree and DelBut_Click pass true.
        /// </summary>
        private void SetInfoBoxReadOnly(bool onlyread)//Nur Lesenmodus setzen.
        {
            CustomerNameMtb.ReadOnly = onlyread;
            CustomerNumMtb.ReadOnly = onlyread;
            CustomerVornameMtb.ReadOnly = onlyread;
            CustomerAdresseMtb.ReadOnly = onlyread;
            CustomerPLZMtb.ReadOnly = onlyread;
            CustomerOrtMtb.ReadOnly = onlyread;
            CustomerTelMtb.ReadOnly = onlyread;
            CustomerFaxMtb.ReadOnly = onlyread;
            CustomerEmailMtb.ReadOnly = onlyread;
            CustomerWebsiteMtb.ReadOnly = onlyread;
        }

        /// <summary>
        /// Only the boxes are emptied; CurrentCustomer keeps its values, and the next LoadCustSet,
        /// New or OK replaces them.
        /// </summary>
        private void ClearInfoBox()
        {
            CustomerNameMtb.Text = "";
            CustomerNumMtb.Text = "";
            CustomerVornameMtb.Text = "";
            CustomerAdresseMtb.Text = "";
            CustomerPLZMtb.Text = "";
            CustomerOrtMtb.Text = "";
            CustomerTelMtb.Text = "";
            CustomerFaxMtb.Text = "";
            CustomerEmailMtb.Text = "";
            CustomerWebsiteMtb.Text = "";
        }

        /// <summary>
        /// //             Aktion Löschen            //
        /// </summary>
        private void DelBut_Click(object sender, EventArgs e)
        {
            // Before the question is asked, the dialog is put into browse mode with every action
            // button disabled. FillCustomerTree at the end enables New again, whatever the answer.
            NewBut.Visible = true;
            NewBut.Enabled = false;
            ChangeBut.Visible = true;
            ChangeBut.Enabled = false;
            DelBut.Visible = true;
            DelBut.Enabled = false;
            CancelBut.Visible = false;
            OkBut.Visible = false;
            SetInfoBoxReadOnly(true);

            //Wird der ausgewählte Kunde gelöscht?
            if (MessageBox.Show(resMan.GetString("String_Code_Kundenverwaltung_Message_Loeschen"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //Wenn ja wird der Kunden, alle seine Messungen inkl. Tabelle und Einträge in der Kundenliste gelöscht
                List<string> TableNames = new List<string>();
 
                //Datenbankverbindung aufmachen
                sql_connection.Open();

                //Datenbank holen und lesen
                sql_command = new SQLiteCommand(sql_connection);
                // Messungen links a customer's ID to the names of tables holding its measurements;
                // a count of zero skips the table removal.
                sql_command.CommandText = "SELECT COUNT(TableID) FROM Messungen WHERE KundenID='" + CurrentCustomer.ID + "'";
                // ExecuteScalar returns the count as an object, which is converted to int.
                int AnzahlMessungen = Convert.ToInt32(sql_command.ExecuteScalar());

                //Tabellen aller Messungen des Kunden löschen
                if(AnzahlMessungen > 0)
                {
                    // All table names are collected and the reader is closed first, because the
                    // same command and connection then run DROP and DELETE statements.
                    TableNames.Clear();
                    sql_command.CommandText = "SELECT TableID FROM Messungen " +
                                              "WHERE KundenID = " + CurrentCustomer.ID;
                    sql_reader = sql_command.ExecuteReader();
                    while (sql_reader.Read())
                    {
                        // TableID is read as text, since it is used as a table name below.
                        TableNames.Add(sql_reader.GetString(sql_reader.GetOrdinal("TableID")));
                    }
                    sql_reader.Close();

                    //Tabellen löschen, für alle Tabellen
                    for (int i = 0; i < TableNames.Count; i++)
                    {
                        //Tabelle löschen
                        sql_command.CommandText = "DROP TABLE \"" + TableNames[i].Replace("\"", "\"\"") + "\"";
                        // The table name is written in double quotes with any inner double quote
                        // doubled, the SQL rule for quoted identifiers, so a name with spaces or
                        // quotes stays one identifier. DROP TABLE takes no parameters, so the list
                        // is cleared.
                        sql_command.Parameters.Clear();
                        sql_command.ExecuteNonQuery();

                        //Verweiseintrag der Tabelle löschen
                        sql_command.CommandText = "DELETE FROM Messungen WHERE TableID = @TableID";
                        // The Messungen row for this table is removed right after the table
                        // itself, one table at a time.
                        sql_command.Parameters.Clear();
                        sql_command.Parameters.AddWithValue("@TableID", TableNames[i]);
                        sql_command.ExecuteNonQuery();
                    }
                    // Cleared so the later customer DELETE and VACUUM run without a leftover
                    // @TableID.
                    sql_command.Parameters.Clear();
                }
                //Kudeneintrag löschen
                if (CurrentCustomer.ID != 0)
                {
                    // CurrentCustomer.ID holds the ID of the customer last loaded by a node click,
                    // because Delete is only enabled after one.
                    sql_command.CommandText = "DELETE FROM Kunden WHERE KundenID = '" + CurrentCustomer.ID + "'";
                    sql_command.ExecuteNonQuery();
                }
                // VACUUM rebuilds the SQLite file so the space freed by the dropped tables and
                // deleted rows is given back; it runs outside any transaction, as SQLite requires.
                sql_command.CommandText = "VACUUM";
                sql_command.ExecuteNonQuery();

                //Datenbank schließen
                sql_connection.Close();
            }
            //Neue Treeview anzeigen
            FillCustomerTree();
        }

        /// <summary>
        /// Holds the last mouse-down position in the tree's client coordinates.
        /// </summary>
        Point MousePos;
        private void treeView_Kunden_MouseDown(object sender, MouseEventArgs e)
        {
            // Set on every mouse-down in the tree, before the node click handler runs.
            MousePos = new Point(e.X, e.Y);
        }
        /// <summary>
        /// Löscht die Steuerelemente, die vom Designer  erzeugt wurden.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components only exists for designer-managed parts; the controls added to the form
            // are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls and the form handle.
            base.Dispose(disposing);
        }
        //--------------------------------------------------------------------------------------------------------------
        //---------------------------------DEFINITION DER ORGANISATIONSFLÄCHEN----------------------------------------
        //muß im Designer bearbeitet werden, sie dient nur dem Programmcompilierer.
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Initialisiert die Skalierung und verankert bzw. positioniert die Steuerelemente.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kunden));
            this.groupBox_Kundenauswahl = new System.Windows.Forms.GroupBox();
            this.treeView_Kunden = new System.Windows.Forms.TreeView();
            this.groupBox_Kundendaten = new System.Windows.Forms.GroupBox();
            this.CustomerWebsiteMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_Homepage = new System.Windows.Forms.Label();
            this.CustomerEmailMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_email = new System.Windows.Forms.Label();
            this.CustomerFaxMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_Fax = new System.Windows.Forms.Label();
            this.CustomerTelMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_Tel = new System.Windows.Forms.Label();
            this.CustomerOrtMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_Ort = new System.Windows.Forms.Label();
            this.CustomerPLZMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_PLZ = new System.Windows.Forms.Label();
            this.CustomerAdresseMtb = new System.Windows.Forms.MaskedTextBox();
            this.label_Adresse = new System.Windows.Forms.Label();
            this.CustomerVornameMtb = new System.Windows.Forms.MaskedTextBox();
            this.CustomerVornameLab = new System.Windows.Forms.Label();
            this.OkBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.DelBut = new System.Windows.Forms.Button();
            this.ChangeBut = new System.Windows.Forms.Button();
            this.NewBut = new System.Windows.Forms.Button();
            this.CustomerNumMtb = new System.Windows.Forms.MaskedTextBox();
            this.CustomerNumLab = new System.Windows.Forms.Label();
            this.CustomerNameLab = new System.Windows.Forms.Label();
            this.CustomerNameMtb = new System.Windows.Forms.MaskedTextBox();
            this.groupBox_Kundenauswahl.SuspendLayout();
            this.groupBox_Kundendaten.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Kundenauswahl
            // 
            this.groupBox_Kundenauswahl.Controls.Add(this.treeView_Kunden);
            this.groupBox_Kundenauswahl.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Kundenauswahl.Name = "groupBox_Kundenauswahl";
            this.groupBox_Kundenauswahl.Size = new System.Drawing.Size(263, 538);
            this.groupBox_Kundenauswahl.TabIndex = 0;
            this.groupBox_Kundenauswahl.TabStop = false;
            this.groupBox_Kundenauswahl.Text = "Kundenauswahl:";
            // 
            // treeView_Kunden
            // 
            this.treeView_Kunden.Location = new System.Drawing.Point(6, 19);
            this.treeView_Kunden.Name = "treeView_Kunden";
            this.treeView_Kunden.Size = new System.Drawing.Size(250, 513);
            this.treeView_Kunden.TabIndex = 0;
            this.treeView_Kunden.TabStop = false;
            this.treeView_Kunden.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_Kunden_NodeMouseClick);
            this.treeView_Kunden.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_Kunden_MouseDown);
            // 
            // groupBox_Kundendaten
            // 
            this.groupBox_Kundendaten.Controls.Add(this.CustomerWebsiteMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_Homepage);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerEmailMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_email);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerFaxMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_Fax);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerTelMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_Tel);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerOrtMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_Ort);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerPLZMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_PLZ);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerAdresseMtb);
            this.groupBox_Kundendaten.Controls.Add(this.label_Adresse);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerVornameMtb);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerVornameLab);
            this.groupBox_Kundendaten.Controls.Add(this.OkBut);
            this.groupBox_Kundendaten.Controls.Add(this.CancelBut);
            this.groupBox_Kundendaten.Controls.Add(this.DelBut);
            this.groupBox_Kundendaten.Controls.Add(this.ChangeBut);
            this.groupBox_Kundendaten.Controls.Add(this.NewBut);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerNumMtb);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerNumLab);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerNameLab);
            this.groupBox_Kundendaten.Controls.Add(this.CustomerNameMtb);
            this.groupBox_Kundendaten.Location = new System.Drawing.Point(281, 12);
            this.groupBox_Kundendaten.Name = "groupBox_Kundendaten";
            this.groupBox_Kundendaten.Size = new System.Drawing.Size(491, 381);
            this.groupBox_Kundendaten.TabIndex = 1;
            this.groupBox_Kundendaten.TabStop = false;
            this.groupBox_Kundendaten.Text = "Kundendaten:";
            // 
            // CustomerWebsiteMtb
            // 
            this.CustomerWebsiteMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerWebsiteMtb.Location = new System.Drawing.Point(88, 240);
            this.CustomerWebsiteMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerWebsiteMtb.Name = "CustomerWebsiteMtb";
            this.CustomerWebsiteMtb.PromptChar = '~';
            this.CustomerWebsiteMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerWebsiteMtb.TabIndex = 20;
            // 
            // label_Homepage
            // 
            this.label_Homepage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Homepage.Location = new System.Drawing.Point(6, 240);
            this.label_Homepage.Name = "label_Homepage";
            this.label_Homepage.Size = new System.Drawing.Size(77, 22);
            this.label_Homepage.TabIndex = 133;
            this.label_Homepage.Text = "Homepage:";
            this.label_Homepage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerEmailMtb
            // 
            this.CustomerEmailMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerEmailMtb.Location = new System.Drawing.Point(88, 212);
            this.CustomerEmailMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerEmailMtb.Name = "CustomerEmailMtb";
            this.CustomerEmailMtb.PromptChar = '~';
            this.CustomerEmailMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerEmailMtb.TabIndex = 18;
            // 
            // label_email
            // 
            this.label_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_email.Location = new System.Drawing.Point(6, 212);
            this.label_email.Name = "label_email";
            this.label_email.Size = new System.Drawing.Size(77, 22);
            this.label_email.TabIndex = 131;
            this.label_email.Text = "e-mail:";
            this.label_email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerFaxMtb
            // 
            this.CustomerFaxMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerFaxMtb.Location = new System.Drawing.Point(88, 184);
            this.CustomerFaxMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerFaxMtb.Name = "CustomerFaxMtb";
            this.CustomerFaxMtb.PromptChar = '~';
            this.CustomerFaxMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerFaxMtb.TabIndex = 16;
            // 
            // label_Fax
            // 
            this.label_Fax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fax.Location = new System.Drawing.Point(6, 184);
            this.label_Fax.Name = "label_Fax";
            this.label_Fax.Size = new System.Drawing.Size(77, 22);
            this.label_Fax.TabIndex = 129;
            this.label_Fax.Text = "Fax:";
            this.label_Fax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerTelMtb
            // 
            this.CustomerTelMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerTelMtb.Location = new System.Drawing.Point(88, 156);
            this.CustomerTelMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerTelMtb.Name = "CustomerTelMtb";
            this.CustomerTelMtb.PromptChar = '~';
            this.CustomerTelMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerTelMtb.TabIndex = 14;
            // 
            // label_Tel
            // 
            this.label_Tel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Tel.Location = new System.Drawing.Point(6, 156);
            this.label_Tel.Name = "label_Tel";
            this.label_Tel.Size = new System.Drawing.Size(77, 22);
            this.label_Tel.TabIndex = 127;
            this.label_Tel.Text = "Tel.:";
            this.label_Tel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerOrtMtb
            // 
            this.CustomerOrtMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerOrtMtb.Location = new System.Drawing.Point(224, 131);
            this.CustomerOrtMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerOrtMtb.Name = "CustomerOrtMtb";
            this.CustomerOrtMtb.PromptChar = '~';
            this.CustomerOrtMtb.Size = new System.Drawing.Size(247, 22);
            this.CustomerOrtMtb.TabIndex = 12;
            // 
            // label_Ort
            // 
            this.label_Ort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Ort.Location = new System.Drawing.Point(160, 131);
            this.label_Ort.Name = "label_Ort";
            this.label_Ort.Size = new System.Drawing.Size(58, 22);
            this.label_Ort.TabIndex = 125;
            this.label_Ort.Text = "Ort:";
            this.label_Ort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerPLZMtb
            // 
            this.CustomerPLZMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerPLZMtb.Location = new System.Drawing.Point(88, 131);
            this.CustomerPLZMtb.Mask = "00000";
            this.CustomerPLZMtb.Name = "CustomerPLZMtb";
            this.CustomerPLZMtb.PromptChar = '~';
            this.CustomerPLZMtb.Size = new System.Drawing.Size(66, 22);
            this.CustomerPLZMtb.TabIndex = 10;
            // 
            // label_PLZ
            // 
            this.label_PLZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PLZ.Location = new System.Drawing.Point(6, 131);
            this.label_PLZ.Name = "label_PLZ";
            this.label_PLZ.Size = new System.Drawing.Size(77, 22);
            this.label_PLZ.TabIndex = 123;
            this.label_PLZ.Text = "PLZ:";
            this.label_PLZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerAdresseMtb
            // 
            this.CustomerAdresseMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerAdresseMtb.Location = new System.Drawing.Point(88, 103);
            this.CustomerAdresseMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerAdresseMtb.Name = "CustomerAdresseMtb";
            this.CustomerAdresseMtb.PromptChar = '~';
            this.CustomerAdresseMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerAdresseMtb.TabIndex = 8;
            // 
            // label_Adresse
            // 
            this.label_Adresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Adresse.Location = new System.Drawing.Point(6, 103);
            this.label_Adresse.Name = "label_Adresse";
            this.label_Adresse.Size = new System.Drawing.Size(77, 22);
            this.label_Adresse.TabIndex = 121;
            this.label_Adresse.Text = "Adresse:";
            this.label_Adresse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerVornameMtb
            // 
            this.CustomerVornameMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerVornameMtb.Location = new System.Drawing.Point(88, 75);
            this.CustomerVornameMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerVornameMtb.Name = "CustomerVornameMtb";
            this.CustomerVornameMtb.PromptChar = '~';
            this.CustomerVornameMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerVornameMtb.TabIndex = 6;
            // 
            // CustomerVornameLab
            // 
            this.CustomerVornameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerVornameLab.Location = new System.Drawing.Point(6, 75);
            this.CustomerVornameLab.Name = "CustomerVornameLab";
            this.CustomerVornameLab.Size = new System.Drawing.Size(77, 22);
            this.CustomerVornameLab.TabIndex = 119;
            this.CustomerVornameLab.Text = "Vorname:";
            this.CustomerVornameLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OkBut
            // 
            this.OkBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkBut.Location = new System.Drawing.Point(118, 304);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(100, 25);
            this.OkBut.TabIndex = 22;
            this.OkBut.Text = "OK";
            this.OkBut.UseVisualStyleBackColor = true;
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelBut.Location = new System.Drawing.Point(268, 304);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(100, 25);
            this.CancelBut.TabIndex = 24;
            this.CancelBut.Text = "Abbruch";
            this.CancelBut.UseVisualStyleBackColor = true;
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            // 
            // DelBut
            // 
            this.DelBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DelBut.Location = new System.Drawing.Point(343, 304);
            this.DelBut.Name = "DelBut";
            this.DelBut.Size = new System.Drawing.Size(100, 25);
            this.DelBut.TabIndex = 28;
            this.DelBut.Text = "Löschen";
            this.DelBut.UseVisualStyleBackColor = true;
            this.DelBut.Click += new System.EventHandler(this.DelBut_Click);
            // 
            // ChangeBut
            // 
            this.ChangeBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChangeBut.Location = new System.Drawing.Point(193, 304);
            this.ChangeBut.Name = "ChangeBut";
            this.ChangeBut.Size = new System.Drawing.Size(100, 25);
            this.ChangeBut.TabIndex = 26;
            this.ChangeBut.Text = "Ändern";
            this.ChangeBut.UseVisualStyleBackColor = true;
            this.ChangeBut.Click += new System.EventHandler(this.ChangeBut_Click);
            // 
            // NewBut
            // 
            this.NewBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewBut.Location = new System.Drawing.Point(43, 304);
            this.NewBut.Name = "NewBut";
            this.NewBut.Size = new System.Drawing.Size(100, 25);
            this.NewBut.TabIndex = 1;
            this.NewBut.Text = "Neu";
            this.NewBut.UseVisualStyleBackColor = true;
            this.NewBut.Click += new System.EventHandler(this.NewBut_Click);
            // 
            // CustomerNumMtb
            // 
            this.CustomerNumMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerNumMtb.Location = new System.Drawing.Point(88, 19);
            this.CustomerNumMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerNumMtb.Name = "CustomerNumMtb";
            this.CustomerNumMtb.PromptChar = '~';
            this.CustomerNumMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerNumMtb.TabIndex = 2;
            // 
            // CustomerNumLab
            // 
            this.CustomerNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerNumLab.Location = new System.Drawing.Point(6, 19);
            this.CustomerNumLab.Name = "CustomerNumLab";
            this.CustomerNumLab.Size = new System.Drawing.Size(77, 22);
            this.CustomerNumLab.TabIndex = 43;
            this.CustomerNumLab.Text = "Nummer:";
            this.CustomerNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerNameLab
            // 
            this.CustomerNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerNameLab.Location = new System.Drawing.Point(6, 47);
            this.CustomerNameLab.Name = "CustomerNameLab";
            this.CustomerNameLab.Size = new System.Drawing.Size(77, 22);
            this.CustomerNameLab.TabIndex = 42;
            this.CustomerNameLab.Text = "Name:";
            this.CustomerNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerNameMtb
            // 
            this.CustomerNameMtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerNameMtb.Location = new System.Drawing.Point(88, 47);
            this.CustomerNameMtb.Mask = "&&&&&&&&&&&&&&&&&&&&&&&&";
            this.CustomerNameMtb.Name = "CustomerNameMtb";
            this.CustomerNameMtb.PromptChar = '~';
            this.CustomerNameMtb.Size = new System.Drawing.Size(383, 22);
            this.CustomerNameMtb.TabIndex = 4;
            // 
            // Kunden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.groupBox_Kundendaten);
            this.Controls.Add(this.groupBox_Kundenauswahl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Kunden";
            this.Text = "Wöhler Raumklima";
            this.Load += new System.EventHandler(this.Kunden_Load);
            this.groupBox_Kundenauswahl.ResumeLayout(false);
            this.groupBox_Kundendaten.ResumeLayout(false);
            this.groupBox_Kundendaten.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

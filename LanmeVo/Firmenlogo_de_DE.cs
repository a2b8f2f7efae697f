/*
 * Shows and edits an eight-line company address block kept as rows of a one-column DataTable,
 * stored as XML in the user data folder. The constructor builds the controls, picks a
 * language-specific ResourceManager from the saved settings and sets the captions from it. It then
 * loads the XML file, or localized defaults if loading fails, and copies the rows into the text
 * boxes. The save button rebuilds the rows from the text boxes and writes the file back to the
 * same path, so load and save share xmlLocation and the row order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValneNix;
using System.Resources;

namespace LanmeVo
{
    public class Firmenlogo_de_DE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only in the constructor, to obtain the folder that xmlLocation is built from.
        /// </summary>
        private ValneNix.ValneNix ElneroBasics = null;

        /// <summary>
        /// Set only by SelectLanguage, and only when the saved language matches one of its six
        /// cases. Every caption and every default row in the constructor is read through it.
        /// </summary>
        System.Resources.ResourceManager resMan;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by the constructor's load and by button_speichern_Click, so both read and write
        /// the same file.
        /// </summary>
        String xmlLocation = String.Empty;

        /// <summary>
        /// SelectLanguage calls Reload on this instance before reading Sprache, so the language
        /// comes from the stored settings.
        /// </summary>
        private LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();

        public Firmenlogo_de_DE()
        {
            ElneroBasics = new ValneNix.ValneNix();

            // the path of XML
            xmlLocation = ElneroBasics.GetUserDataPath() + "\\CompanyLogo.xml";

            //
            // Erforderlich für die Unterstützung des Windows Form-Designer
            //
            InitializeComponent();
            // Must run after InitializeComponent and before the GetString calls below. Captions
            // applied from the form's own resources in InitializeComponent are then overwritten by
            // the texts of the chosen language.
            SelectLanguage();

            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            groupBox_Adresse.Text = resMan.GetString("String_Code_Firmenlogo_groupbox");
            label_Firma.Text = resMan.GetString("String_Code_Firmenlogo_Firma");
            label_Adresse.Text = resMan.GetString("String_Code_Firmenlogo_Adresse");
            label_PLZort.Text = resMan.GetString("String_Code_Firmenlogo_PLZort");
            label_Tel.Text = resMan.GetString("String_Code_Firmenlogo_Tel");
            label_Fax.Text = resMan.GetString("String_Code_Firmenlogo_Fax");
            label_email.Text = resMan.GetString("String_Code_Firmenlogo_email");
            label_web.Text = resMan.GetString("String_Code_Firmenlogo_web");
            button_speichern.Text = resMan.GetString("String_Code_Firmenlogo_button_speichern");
            button_schliessen.Text = resMan.GetString("String_Code_Firmenlogo_button_schliessen");

            // Any exception from ReadXml, whether the file is missing or unreadable, leads to the
            // defaults; they are written to xmlLocation only when no file is there yet.
            try
            {
                // Read the XML file into the DataSet
                dataSet_FirmenLogo.ReadXml(xmlLocation);
            }
            catch
            {
                // if the logo file is not found:
                dataTable1_FirmenLogo.Rows.Clear();
                // Row order is the storage layout: row 0 is the company, then address, postcode,
                // city, phone, fax, e-mail and web (row 7). The read below and the save in
                // button_speichern_Click rely on the same order.
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_01_Firma") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_02_Adresse") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_03_PLZ") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_04_Ort") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_05_Tel") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_06_Fax") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_07_email") });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { resMan.GetString("String_Code_Logo_08_Web") });
                if (!System.IO.File.Exists(xmlLocation))
                    this.dataSet_FirmenLogo.WriteXml(xmlLocation);
            }

            // The (string) cast throws on a DBNull cell, and Rows[n] throws when the file has
            // fewer than eight rows. The empty catch stops at the first failure: with five stored
            // rows, boxes 01 to 05 are filled and boxes 06 to 08 keep their designer text.
            try
            {
                // ItemArray[0] is the value of the table's only column, Column1.
                textBox_Firmenlogo_01_Firma.Text = (string)dataTable1_FirmenLogo.Rows[0].ItemArray[0];
                textBox_Firmenlogo_02_Adresse.Text = (string)dataTable1_FirmenLogo.Rows[1].ItemArray[0];
                textBox_Firmenlogo_03_PLZ.Text = (string)dataTable1_FirmenLogo.Rows[2].ItemArray[0];
                textBox_Firmenlogo_04_Ort.Text = (string)dataTable1_FirmenLogo.Rows[3].ItemArray[0];
                textBox_Firmenlogo_05_Tel.Text = (string)dataTable1_FirmenLogo.Rows[4].ItemArray[0];
                textBox_Firmenlogo_06_Fax.Text = (string)dataTable1_FirmenLogo.Rows[5].ItemArray[0];
                textBox_Firmenlogo_07_email.Text = (string)dataTable1_FirmenLogo.Rows[6].ItemArray[0];
                textBox_Firmenlogo_08_Web.Text = (string)dataTable1_FirmenLogo.Rows[7].ItemArray[0];
            }
            catch
            {
            }

        }

        /// <summary>
        /// Clearing first makes the saved file hold exactly the eight
        /// current field values. A failure is shown to the user.
        /// </summary>
        private void button_speichern_Click(object sender, System.EventArgs e)
        {
            try
            {
                dataTable1_FirmenLogo.Rows.Clear();
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_01_Firma.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_02_Adresse.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_03_PLZ.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_04_Ort.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_05_Tel.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_06_Fax.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_07_email.Text });
                this.dataTable1_FirmenLogo.Rows.Add(new object[] { textBox_Firmenlogo_08_Web.Text });
                // Overwrites the whole file with the DataSet, so the next constructor run reads
                // back exactly these eight rows in this order.
                this.dataSet_FirmenLogo.WriteXml(xmlLocation);
            }
            catch (Exception ex)
            {
                // By this point the in-memory table may already be cleared or refilled even though
                // the file was not written. ex.ToString() shows the exception type, message and
                // stack trace.
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Closes without saving, so unsaved edits are lost.
        /// </summary>
        private void button_schliessen_Click(object sender, System.EventArgs e)
        {
            // The form is closed without touching dataTable1_FirmenLogo or the file.
            this.Close();
        }

        /// <summary>
        /// Sets the thread's UI culture and creates resMan with a base name built from the same
        /// language code. The switch has no default, so any other Sprache value leaves both
        /// unchanged.
        /// </summary>
        private void SelectLanguage()
        {
            // lesen
            SettingsCDL210.Reload();

            switch (SettingsCDL210.Sprache)
            {
                case "de-DE":
                    // Changing CurrentUICulture here does not affect captions that
                    // InitializeComponent already applied; it affects resource lookups made
                    // afterwards on this thread.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
                    // The base name plus this assembly selects one embedded resource set per
                    // language, and the constructor's GetString keys are looked up in it.
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_de-DE", this.GetType().Assembly);
                    break;

                case "en-US":
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_en-US", this.GetType().Assembly);
                    break;

                case "it-IT":
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_it-IT", this.GetType().Assembly);
                    break;

                case "fr-FR":
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_fr-FR", this.GetType().Assembly);
                    break;

                case "cs-CZ":
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("cs-CZ");
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_cs-CZ", this.GetType().Assembly);
                    break;
                
                case "nl-NL":
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
                    resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_nl-NL", this.GetType().Assembly);
                    break;
                
            }
        }

        #region Vom Windows Form-Designer generierter Code
        private System.Windows.Forms.Label label_Firma;
        private System.Windows.Forms.Label label_Adresse;
        private System.Windows.Forms.Label label_PLZort;
        private System.Windows.Forms.Label label_Tel;
        private System.Windows.Forms.Label label_Fax;
        private System.Windows.Forms.Label label_email;
        private System.Windows.Forms.Label label_web;
        private System.Windows.Forms.GroupBox groupBox_Adresse;

        /// <summary>
        /// Public, unlike the labels and buttons, so code outside this form can read or set the
        /// address fields directly.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_Firmenlogo_01_Firma;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_02_Adresse;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_03_PLZ;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_04_Ort;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_05_Tel;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_06_Fax;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_07_email;
        public System.Windows.Forms.TextBox textBox_Firmenlogo_08_Web;
        private System.Windows.Forms.Button button_speichern;
        private System.Windows.Forms.Button button_schliessen;

        #endregion

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components placed in this container are disposed here. The controls are
            // released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeVo.Firmenlogo_de_DE));
            this.textBox_Firmenlogo_01_Firma = new System.Windows.Forms.TextBox();
            this.label_Firma = new System.Windows.Forms.Label();
            this.textBox_Firmenlogo_02_Adresse = new System.Windows.Forms.TextBox();
            this.label_Adresse = new System.Windows.Forms.Label();
            this.label_PLZort = new System.Windows.Forms.Label();
            this.textBox_Firmenlogo_03_PLZ = new System.Windows.Forms.TextBox();
            this.textBox_Firmenlogo_04_Ort = new System.Windows.Forms.TextBox();
            this.label_Tel = new System.Windows.Forms.Label();
            this.textBox_Firmenlogo_05_Tel = new System.Windows.Forms.TextBox();
            this.textBox_Firmenlogo_06_Fax = new System.Windows.Forms.TextBox();
            this.label_Fax = new System.Windows.Forms.Label();
            this.textBox_Firmenlogo_07_email = new System.Windows.Forms.TextBox();
            this.label_email = new System.Windows.Forms.Label();
            this.textBox_Firmenlogo_08_Web = new System.Windows.Forms.TextBox();
            this.label_web = new System.Windows.Forms.Label();
            this.groupBox_Adresse = new System.Windows.Forms.GroupBox();
            this.button_speichern = new System.Windows.Forms.Button();
            this.button_schliessen = new System.Windows.Forms.Button();
            this.dataSet_FirmenLogo = new System.Data.DataSet();
            this.dataTable1_FirmenLogo = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.groupBox_Adresse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_FirmenLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1_FirmenLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_Firmenlogo_01_Firma
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_01_Firma, "textBox_Firmenlogo_01_Firma");
            this.textBox_Firmenlogo_01_Firma.Name = "textBox_Firmenlogo_01_Firma";
            // 
            // label_Firma
            // 
            resources.ApplyResources(this.label_Firma, "label_Firma");
            this.label_Firma.Name = "label_Firma";
            // 
            // textBox_Firmenlogo_02_Adresse
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_02_Adresse, "textBox_Firmenlogo_02_Adresse");
            this.textBox_Firmenlogo_02_Adresse.Name = "textBox_Firmenlogo_02_Adresse";
            // 
            // label_Adresse
            // 
            resources.ApplyResources(this.label_Adresse, "label_Adresse");
            this.label_Adresse.Name = "label_Adresse";
            // 
            // label_PLZort
            // 
            resources.ApplyResources(this.label_PLZort, "label_PLZort");
            this.label_PLZort.Name = "label_PLZort";
            // 
            // textBox_Firmenlogo_03_PLZ
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_03_PLZ, "textBox_Firmenlogo_03_PLZ");
            this.textBox_Firmenlogo_03_PLZ.Name = "textBox_Firmenlogo_03_PLZ";
            // 
            // textBox_Firmenlogo_04_Ort
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_04_Ort, "textBox_Firmenlogo_04_Ort");
            this.textBox_Firmenlogo_04_Ort.Name = "textBox_Firmenlogo_04_Ort";
            // 
            // label_Tel
            // 
            resources.ApplyResources(this.label_Tel, "label_Tel");
            this.label_Tel.Name = "label_Tel";
            // 
            // textBox_Firmenlogo_05_Tel
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_05_Tel, "textBox_Firmenlogo_05_Tel");
            this.textBox_Firmenlogo_05_Tel.Name = "textBox_Firmenlogo_05_Tel";
            // 
            // textBox_Firmenlogo_06_Fax
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_06_Fax, "textBox_Firmenlogo_06_Fax");
            this.textBox_Firmenlogo_06_Fax.Name = "textBox_Firmenlogo_06_Fax";
            // 
            // label_Fax
            // 
            resources.ApplyResources(this.label_Fax, "label_Fax");
            this.label_Fax.Name = "label_Fax";
            // 
            // textBox_Firmenlogo_07_email
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_07_email, "textBox_Firmenlogo_07_email");
            this.textBox_Firmenlogo_07_email.Name = "textBox_Firmenlogo_07_email";
            // 
            // label_email
            // 
            resources.ApplyResources(this.label_email, "label_email");
            this.label_email.Name = "label_email";
            // 
            // textBox_Firmenlogo_08_Web
            // 
            resources.ApplyResources(this.textBox_Firmenlogo_08_Web, "textBox_Firmenlogo_08_Web");
            this.textBox_Firmenlogo_08_Web.Name = "textBox_Firmenlogo_08_Web";
            // 
            // label_web
            // 
            resources.ApplyResources(this.label_web, "label_web");
            this.label_web.Name = "label_web";
            // 
            // groupBox_Adresse
            // 
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_04_Ort);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_08_Web);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_01_Firma);
            this.groupBox_Adresse.Controls.Add(this.label_web);
            this.groupBox_Adresse.Controls.Add(this.label_Firma);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_07_email);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_02_Adresse);
            this.groupBox_Adresse.Controls.Add(this.label_email);
            this.groupBox_Adresse.Controls.Add(this.label_Adresse);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_06_Fax);
            this.groupBox_Adresse.Controls.Add(this.label_PLZort);
            this.groupBox_Adresse.Controls.Add(this.label_Fax);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_03_PLZ);
            this.groupBox_Adresse.Controls.Add(this.textBox_Firmenlogo_05_Tel);
            this.groupBox_Adresse.Controls.Add(this.label_Tel);
            resources.ApplyResources(this.groupBox_Adresse, "groupBox_Adresse");
            this.groupBox_Adresse.Name = "groupBox_Adresse";
            this.groupBox_Adresse.TabStop = false;
            // 
            // button_speichern
            // 
            resources.ApplyResources(this.button_speichern, "button_speichern");
            this.button_speichern.Name = "button_speichern";
            this.button_speichern.UseVisualStyleBackColor = true;
            this.button_speichern.Click += new System.EventHandler(this.button_speichern_Click);
            // 
            // button_schliessen
            // 
            resources.ApplyResources(this.button_schliessen, "button_schliessen");
            this.button_schliessen.Name = "button_schliessen";
            this.button_schliessen.UseVisualStyleBackColor = true;
            this.button_schliessen.Click += new System.EventHandler(this.button_schliessen_Click);
            // 
            // dataSet_FirmenLogo
            // 
            this.dataSet_FirmenLogo.DataSetName = "DataSet_FirmenLogo";
            this.dataSet_FirmenLogo.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1_FirmenLogo});
            // 
            // dataTable1_FirmenLogo
            // 
            this.dataTable1_FirmenLogo.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.dataTable1_FirmenLogo.TableName = "Table1_FirmenLogo";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Column1";
            // 
            // Firmenlogo_de_DE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_schliessen);
            this.Controls.Add(this.button_speichern);
            this.Controls.Add(this.groupBox_Adresse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Firmenlogo_de_DE";
            this.groupBox_Adresse.ResumeLayout(false);
            this.groupBox_Adresse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_FirmenLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1_FirmenLogo)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The DataSet name, table name and column name set in InitializeComponent become the
        /// element names that WriteXml produces. ReadXml matches a file's elements to this schema
        /// by those names.
        /// </summary>
        private System.Data.DataSet dataSet_FirmenLogo;
        private System.Data.DataTable dataTable1_FirmenLogo;
        /// <summary>
        /// No DataType is assigned, so the column uses the DataColumn default of string. That is
        /// why the constructor can cast stored values with (string).
        /// </summary>
        private System.Data.DataColumn dataColumn1;        
    }
}

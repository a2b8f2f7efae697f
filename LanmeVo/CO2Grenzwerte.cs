/*
 * Lets the user choose between fixed preset CO2 limits (radioButton1) and editable custom limits
 * (radioButton2) for four levels. The constructor first loads the language resources, then reloads
 * the stored limits into the _temp fields and the guideline selector, and finally calls
 * radioButton_CheckedChanged to fill the spinners and labels. In custom mode, spinner edits flow
 * through numericUpDown_Stufe_ValueChanged into the _temp fields, with level 4 always following
 * level 3. The buttons only set DialogResult and close; no settings are written here, and the
 * chosen values stay in the public fields.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using ValneNix;

namespace LanmeVo
{
    public partial class CO2Grenzwerte : Form
    {
        /// <summary>
        /// Assigned only in SelectLanguage, which must run before any GetString call.
        /// </summary>
        private ResourceManager resMan;

        // Einstellungen deklarieren
        LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();

        /// <summary>
        /// Preset limits shown and locked while radioButton1 is checked; levels 3 and 4 are equal.
        /// </summary>
        public decimal 
            CO2GW1_VDI6022 = 1000, 
            CO2GW2_VDI6022 = 1500, 
            CO2GW3_VDI6022 = 2000, 
            CO2GW4_VDI6022 = 2000;

        // Wunsch-Grenzwerte
        public decimal
            CO2GW1_temp,
            CO2GW2_temp,
            CO2GW3_temp,
            CO2GW4_temp;

        /// <summary>
        /// 1 means preset mode and 2 means custom mode; radioButton_CheckedChanged keeps it in step
        /// with the radio buttons.
        /// </summary>
        public int
            CO2GW_Richtlinie = 1;
        
        public CO2Grenzwerte()
        {
            InitializeComponent();

            // Must come before the text assignments below because it creates resMan.
            SelectLanguage();

            groupBox_Grenzwerte.Text = resMan.GetString("String_Code_CO2Grenzwerte_groupbox");
            radioButton2.Text = resMan.GetString("String_Code_CO2Grenzwerte_radiobutton2");
            button_Uebernehmen.Text = resMan.GetString("String_Code_CO2Grenzwerte_Speichern");
            button_Abbruch.Text = resMan.GetString("String_Code_CO2Grenzwerte_Abbruch");

            SettingsCDL210.Reload();

            CO2GW1_temp = SettingsCDL210.CO2GW1;
            CO2GW2_temp = SettingsCDL210.CO2GW2;
            CO2GW3_temp = SettingsCDL210.CO2GW3;
            CO2GW4_temp = SettingsCDL210.CO2GW4;

            // Any stored value other than 1 or 2 leaves the designer's radioButton1 checked, and
            // the handler call below then resets it to 1.
            CO2GW_Richtlinie = SettingsCDL210.CO2GW_Richtlinie;

            if(CO2GW_Richtlinie == 1) radioButton1.Checked = true;
            else if(CO2GW_Richtlinie == 2) radioButton2.Checked = true;
            // Called directly because setting Checked to a value it already has (radioButton1 is
            // checked by the designer) raises no CheckedChanged, so the spinners and labels would
            // otherwise keep their designer defaults.
            radioButton_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Settings are not saved here; the chosen values stay in the public fields.
        /// </summary>
        private void button_Uebernehmen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Abbruch_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // Funktion zum ändern der Sprache der GUI
        private void SelectLanguage()
        {
            SettingsCDL210.Reload();

            switch (SettingsCDL210.Sprache)
	        {
                case "de-DE":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_de-DE", GetType().Assembly);
		            break;
                case "en-US":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_en-US", GetType().Assembly);
		            break;
                case "it-IT":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_it-IT", GetType().Assembly);
                    break;
                case "fr-FR":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_fr-FR", GetType().Assembly);
		            break; 
                case "cs-CZ":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("cs-CZ");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_cs-CZ", GetType().Assembly);
		            break;
                case "nl-NL":
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_nl-NL", GetType().Assembly);
                    break;
	        }
        }
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_Stufe1.ValueChanged -= numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe2.ValueChanged -= numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe3.ValueChanged -= numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe4.ValueChanged -= numericUpDown_Stufe_ValueChanged;

            if (radioButton1.Checked == true)
            {
                numericUpDown_Stufe1.Value = CO2GW1_VDI6022;
                numericUpDown_Stufe2.Value = CO2GW2_VDI6022;
                numericUpDown_Stufe3.Value = CO2GW3_VDI6022;
                numericUpDown_Stufe4.Value = CO2GW4_VDI6022;

                numericUpDown_Stufe1.Enabled = false;
                numericUpDown_Stufe2.Enabled = false;
                numericUpDown_Stufe3.Enabled = false;
                numericUpDown_Stufe4.Enabled = false;

                CO2GW_Richtlinie = 1;

                label_RAL1.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL1a");
                label_RAL2.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL2a");
                label_RAL3.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL3a");
                label_RAL4.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL4a");
            }

            else
            {
                numericUpDown_Stufe1.Value = CO2GW1_temp;
                numericUpDown_Stufe2.Value = CO2GW2_temp;
                numericUpDown_Stufe3.Value = CO2GW3_temp;
                numericUpDown_Stufe4.Value = CO2GW4_temp;

                numericUpDown_Stufe1.Enabled = true;
                numericUpDown_Stufe2.Enabled = true;
                numericUpDown_Stufe3.Enabled = true;
                // Level 4 stays locked even in custom mode because the value handler drives it
                // from level 3.
                numericUpDown_Stufe4.Enabled = false;

                CO2GW_Richtlinie = 2;

                label_RAL1.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL1b");
                label_RAL2.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL2b");
                label_RAL3.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL3b");
                label_RAL4.Text = resMan.GetString("String_Code_CO2Grenzwerte_RAL4b");
            }

            numericUpDown_Stufe4.ValueChanged += numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe3.ValueChanged += numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe2.ValueChanged += numericUpDown_Stufe_ValueChanged;
            numericUpDown_Stufe1.ValueChanged += numericUpDown_Stufe_ValueChanged;
        }

        /// <summary>
        /// Acts only in custom mode, where any spinner change copies all three editable spinners
        /// into the _temp fields. Level 4 is forced to equal level 3: raising Stufe3 to 2500 makes
        /// Stufe4 and CO2GW4_temp 2500. Setting Stufe4 re-enters this method once; the second pass
        /// assigns the same value, so no further event follows.
        /// </summary>
        private void numericUpDown_Stufe_ValueChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked == true)
            {
                CO2GW1_temp = numericUpDown_Stufe1.Value;
                CO2GW2_temp = numericUpDown_Stufe2.Value;
                CO2GW3_temp = numericUpDown_Stufe3.Value;
                numericUpDown_Stufe4.Value = numericUpDown_Stufe3.Value;
                CO2GW4_temp = numericUpDown_Stufe4.Value;
            }
        }
    }
}

/*
 * Dialog for choosing a logging interval in hours, minutes and seconds, with a preview of when the
 * memory will be full. The constructor splits the stored interval across the three spinners and
 * sets the start to now. Every later spinner or picker change runs CalculateLograte, which
 * rebuilds Lograte in seconds and writes the end date and time into the text boxes. Only the OK
 * button writes Lograte back to the settings and saves it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;     // for resources
using System.Reflection;    // for applying resources
using System.Threading;     // for translations
using System.Globalization; // for cultureInfo();

namespace LanmeVo
{
    public partial class LogratenRechner : Form
    {
        private ResourceManager resMan;

        /// <summary>
        /// Multiplied by the interval in seconds to give how long recording lasts; at 60 s that is
        /// 319980 s, or 3 days 16:53:00.
        /// </summary>
        double Speicher = 5333;
        double Lograte = 1;       // in Sek.

        /// <summary>
        /// SelectLanguage reloads this instance to read Sprache, the constructor reads Lograte from
        /// it, and the OK button writes Lograte and saves it.
        /// </summary>
        LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();

        public LogratenRechner()
        {

            InitializeComponent();
            this.SelectLanguage();
            // SelectLanguage must run first because it assigns resMan, which every text lookup
            // below uses.
            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            this.groupBox_lograte.Text = resMan.GetString("String_Code_Logratenrechner_groupbox");
            this.label_Startdatum.Text = resMan.GetString("String_Code_Logratenrechner_Start");
            this.label_Lograte.Text = resMan.GetString("String_Code_Logratenrechner_Lograte");
            this.label_Stopp.Text = resMan.GetString("String_Code_Logratenrechner_Stopp");
            this.button_Uebernehmen.Text = resMan.GetString("String_Code_Logratenrechner_Speichern");
            this.button_Abbruch.Text = resMan.GetString("String_Code_Logratenrechner_Abbruch");
            this.label_LograteSpeichern.Text = resMan.GetString("String_Code_Logratenrechner_Hinweis");

            // This raises the picker's handler, which copies the value into dateTimePicker2, the
            // start time that the calculation adds to.
            dateTimePicker1.Value = DateTime.Now;

            // Splits the stored seconds into whole hours, minutes and a remainder; 3725 s gives 1
            // h, trunc(125 / 60) = 2 min and 125 - 120 = 5 s.
            double Std = Math.Truncate(SettingsCDL210.Lograte / 3600);
            double Min = Math.Truncate((SettingsCDL210.Lograte - Std * 3600) / 60);
            double Sek = SettingsCDL210.Lograte - Std * 3600 - Min * 60;

            // Each assignment fires its ValueChanged handler, which recalculates the interval while
            // the other spinners still hold old values; the call below settles the final result.
            this.numericUpDown_Stunde.Value = (Decimal)Std;
            this.numericUpDown_Minute.Value = (Decimal)Min;
            this.numericUpDown_Sekunde.Value = (Decimal)Sek;

            CalculateLograte();
        }


        /// <summary>
        /// Recomputes the interval from the three spinners and shows when memory will be full,
        /// counting from the start time. Only the OK button saves it.
        /// </summary>
        private void CalculateLograte()
        {
            // If the end time falls outside the DateTime range, the exception is swallowed and
            // both text boxes keep their previous text.
            try
            {
                // An all-zero interval is replaced by one second, for example after the hour
                // spinner wraps past four and clears all three spinners.
                if (numericUpDown_Stunde.Value == 0 && numericUpDown_Minute.Value == 0 && numericUpDown_Sekunde.Value == 0)
                    this.numericUpDown_Sekunde.Value = 1;
                
                Lograte = (double)numericUpDown_Sekunde.Value + 60 * (double)numericUpDown_Minute.Value + 3600 * (double)numericUpDown_Stunde.Value;
                
                // Total recording time in seconds; the end shown is the start in dateTimePicker2
                // plus this span, with the date in textBox1 and the time in textBox2.
                double t_Sek = Speicher * Lograte;

                TimeSpan ts = TimeSpan.FromSeconds(t_Sek);
                this.textBox1.Text = (dateTimePicker2.Value + ts).ToString("dd.MM.yyyy");
                this.textBox2.Text = (dateTimePicker2.Value + ts).ToString("HH:mm:ss");
            }
            catch
            { }
        }

        /// <summary>
        /// The two pickers show the date and the time of one start value, so each copies its value
        /// into the other before recalculating.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePicker2.Value = dateTimePicker1.Value;
            CalculateLograte();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePicker1.Value = dateTimePicker2.Value;
            CalculateLograte();
        }

        private void numericUpDown_Sekunde_ValueChanged(object sender, EventArgs e)
        {
            // Detached while the handler rewrites its own value, so that setting 0 or 59 does not
            // re-enter it; it is attached again at the end.
            numericUpDown_Sekunde.ValueChanged -= new System.EventHandler(this.numericUpDown_Sekunde_ValueChanged);
            
            // The designer lets this spinner reach -1 and 60, so one step past either end lands
            // here. A carry fires the minute handler, which may carry on into hours: from 0:59:59,
            // one step up gives 60 s, then 0 s and 60 min, then 0 min and 1 h, which is 1:00:00.
            if (numericUpDown_Sekunde.Value > 59){
                numericUpDown_Sekunde.Value = 0;
                numericUpDown_Minute.Value++;
            }else if(numericUpDown_Sekunde.Value < 0){
                numericUpDown_Minute.Value--;
                numericUpDown_Sekunde.Value = 59;
            }

            CalculateLograte();
            numericUpDown_Sekunde.ValueChanged += new System.EventHandler(this.numericUpDown_Sekunde_ValueChanged);
        }

        private void numericUpDown_Minute_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Minute.ValueChanged -= new System.EventHandler(this.numericUpDown_Minute_ValueChanged);


            // Same carry as for seconds, one step up; going below zero borrows one hour, so the
            // interval drops by exactly one minute.
            if (numericUpDown_Minute.Value > 59)
            {
                numericUpDown_Minute.Value = 0;
                numericUpDown_Stunde.Value++; 
            }
            else if (numericUpDown_Minute.Value < 0)
            {
                numericUpDown_Stunde.Value--;
                numericUpDown_Minute.Value = 59;
            }
            CalculateLograte();
            numericUpDown_Minute.ValueChanged += new System.EventHandler(this.numericUpDown_Minute_ValueChanged);
        }

        private void numericUpDown_Stunde_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Stunde.ValueChanged -= new System.EventHandler(this.numericUpDown_Stunde_ValueChanged);

            // Hours run from 0 to 4. Stepping to 5 clears everything to 0:00:00, which
            // CalculateLograte lifts to 0:00:01, and stepping below 0 jumps to the largest
            // interval, 4:59:59, or 17999 s.
            if (numericUpDown_Stunde.Value > 4)
            {
                numericUpDown_Stunde.Value = 0;
                numericUpDown_Minute.Value = 0;
                numericUpDown_Sekunde.Value = 0;
            }
            else if (numericUpDown_Stunde.Value < 0)
            {
                numericUpDown_Stunde.Value = 4;
                numericUpDown_Minute.Value = 59;
                numericUpDown_Sekunde.Value = 59;

            }
            CalculateLograte();
            numericUpDown_Stunde.ValueChanged += new System.EventHandler(this.numericUpDown_Stunde_ValueChanged);
        }

        private void button_Uebernehmen_Click(object sender, EventArgs e)
        {
            CalculateLograte();
            // Recomputed just before, so the value stored matches the spinners; it is in seconds,
            // the unit the constructor splits again next time.
            SettingsCDL210.Lograte = Lograte;
            SettingsCDL210.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Abbruch_Click(object sender, EventArgs e)
        {
            // The settings stay untouched, so any interval set in the spinners is discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Select culture info (en-US / de-DE)

        // this method uses switch statement to set the culture.
        // case = the configuration string of the current language
        // resman = initialize the Resource manager with the correct ressource data
        private void SelectLanguage()
        {
            SettingsCDL210.Reload();            //  Die gespeicherten Einstellungen aus der Konfigurationsdatei lesen
            // Only these six codes are handled; each one sets the thread's UI culture and loads
            // the string table named with the same code.
            switch (SettingsCDL210.Sprache)
            {
                case "de-DE":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_de-DE", this.GetType().Assembly);
                    break;
                case "en-US":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_en-US", this.GetType().Assembly);
                    break;
                case "it-IT":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_it-IT", this.GetType().Assembly);
                    break;
                case "fr-FR":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_fr-FR", this.GetType().Assembly);
                    break;
                case "cs-CZ":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("cs-CZ");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_cs-CZ", this.GetType().Assembly);
                    break;
                case "nl-NL":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_nl-NL", this.GetType().Assembly);
                    break;
            }
        }
        #endregion
    }
}

/*
 * Edits a logger's start mode, logging interval, temperature unit and per-channel alarm limits,
 * reading them from the application settings and writing them back. The constructor picks a
 * resource set from the stored language and sets the captions. Load then reloads the settings,
 * fills both combo boxes, splits the interval into hour, minute and second spinners and copies the
 * six alarm limits into working fields. Spinner handlers carry and borrow between the time parts
 * and call CalculateLograte; channel and unit changes redraw the alarm spinners through
 * CheckAlarmEinheiten, whose edits flow back into the working fields in °C. Many values are set by
 * code while handlers are attached, so the order of assignments in Load and in the handlers
 * matters.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using LanmeVo.Properties;
using System.Threading;
using System.Globalization;
using LanmeVo;

namespace LanmeVo
{
    /// <summary>
    /// Settings dialog for the logger. Values are read from the application settings on Load,
    /// edited in working fields, and written back only by button_Uebernehmen_Click.
    /// </summary>
    public class EinstellungenLOG220 : Form
    {
        // Ressource Manager Sprachumschaltung
        //-----------------------------------------------------------------------------------------------------------
        ResourceManager resMan;

        // Variablen
        //------------------------------------------------------------------
        double Speicher = 5333;
        /// <summary>
        /// Logging interval in seconds, always at least 1 after CalculateLograte. Speicher is the
        /// number of samples that fit in memory, and the product of the two gives the time until
        /// memory is full.
        /// </summary>
        double Lograte = 1;
        /// <summary>
        /// 3 = key start, 21 = scheduled start. CheckLogModus treats any id above 20 as scheduled.
        /// </summary>
        int Starting_Time_Id = 3;

        // EinstellungenLOG220_Alarm_Kanal, [0] = Temperatur (int) , [1] = Temperatur (ext) , [2] = relative Feuchte
        decimal Starting_EinstellungenLOG220_Alarm_Kanal = 0;
        /// <summary>
        /// Working copies of the six alarm limits, one min/max pair per channel. They live here so
        /// that switching channels keeps edits made to the other channels until they are saved.
        /// </summary>
        double Temp_EinstellungenLOG220_Alarm_TL_int_MIN;
        double Temp_EinstellungenLOG220_Alarm_TL_int_MAX;
        /// <summary>
        /// Channel id 0 uses the int pair, 1 the ext pair and 2 the RH pair, both here and in every
        /// branch below. An id outside 0 to 2 matches no branch, so no pair is read or written.
        /// </summary>
        double Temp_EinstellungenLOG220_Alarm_TL_ext_MIN;
        double Temp_EinstellungenLOG220_Alarm_TL_ext_MAX;
        double Temp_EinstellungenLOG220_Alarm_RH_MIN;
        double Temp_EinstellungenLOG220_Alarm_RH_MAX;

        // Settings
        //-----------------------------------------------------------------------
        LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();

        #region "ComboItem"
        /// <summary>
        /// Combo box entry that pairs a localized caption with a numeric id. ComboBox shows
        /// ToString, so the caption is what the user sees while getID carries the value.
        /// </summary>
        public class ComboItem
        {
            protected string m_Start_Bezeichnung;
            protected int m_Start_Id;

            /// <summary>
            /// Nothing is checked here. When several entries share an id, the selection loops in
            /// Load set SelectedItem once per match, so the last matching entry ends up selected.
            /// </summary>
            public ComboItem(string Bezeichnung, int in_value)
            {
                m_Start_Bezeichnung = Bezeichnung;
                m_Start_Id = in_value;
            }

            public override string ToString()
            {
                return m_Start_Bezeichnung;
            }

            /// <summary>
            /// Load's selection loops, the combo handlers and the save button all read the value
            /// through this method rather than through the caption.
            /// </summary>
            public int getID()
            {
                return m_Start_Id;
            }
        }
        #endregion

        #region "init"
        /// <summary>
        /// SelectLanguage must run before any GetString call, because it is what creates resMan.
        /// </summary>
        public EinstellungenLOG220()
        {
            // Must come first, because every caption assignment below needs the controls it
            // creates.
            InitializeComponent();
            SelectLanguage();
            // These strings replace whatever captions InitializeComponent applied from the form's
            // own resources, so the language chosen in SelectLanguage wins.
            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            groupBox_lograte.Text = resMan.GetString("String_Code_EinstellungenLOG220_groupbox");
            label_LogModus.Text = resMan.GetString("String_Code_EinstellungenLOG220_LogModus");
            label_Startdatum.Text = resMan.GetString("String_Code_EinstellungenLOG220_Start");
            label_Lograte.Text = resMan.GetString("String_Code_EinstellungenLOG220_Lograte");
            label_Stopp.Text = resMan.GetString("String_Code_EinstellungenLOG220_Stopp");
            label_Einheit.Text = resMan.GetString("String_Code_EinstellungenLOG220_Einheit");

            groupBox_Alarmschwellen.Text = resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Groupbox"); 
            label_Alarm_Kanal.Text = resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal");
            label_Alarm_Min.Text = resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Min");
            label_Alarm_Max.Text = resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Max");
            
            button_Uebernehmen.Text = resMan.GetString("String_Code_EinstellungenLOG220_Speichern");
            button_Abbruch.Text = resMan.GetString("String_Code_EinstellungenLOG220_Abbruch");
            label_LograteSpeichern.Text = resMan.GetString("String_Code_EinstellungenLOG220_Hinweis");
        }

        /// <summary>
        /// Runs each time the form is shown. It rebuilds the combo items and spinner values from
        /// freshly reloaded settings, and most assignments here raise handlers that refresh other
        /// controls while it is still running.
        /// </summary>
        private void EinstellungenLOG220_Load(object sender, EventArgs e)
        {
            // Log Mode
            //------------------------------------------------------------------
            comboBox_StartTimeID.Items.Clear();
            //Setze ID3
            comboBox_StartTimeID.Items.Add(new ComboItem(resMan.GetString("String_Code_EinstellungenLOG220_03_KeyStart"), 3));
            //Setze ID21
            comboBox_StartTimeID.Items.Add(new ComboItem(resMan.GetString("String_Code_EinstellungenLOG220_21_Schedule"), 21));
            // Reload discards unsaved in-memory changes so the dialog starts from the persisted
            // values.
            SettingsCDL210.Reload();
            // If the stored mode is neither 3 nor 21, nothing is selected, CheckLogModus is not
            // run, and the schedule fields keep the enabled state they had after
            // InitializeComponent.
            Starting_Time_Id = SettingsCDL210.EinstellungenLOG220_LogModus;
            // Setting SelectedItem raises SelectedIndexChanged, which calls CheckLogModus. If the
            // stored id matches no entry, nothing is selected.
            foreach (ComboItem item in comboBox_StartTimeID.Items)
            {
                int id = item.getID();
                if (id == Starting_Time_Id)
                    comboBox_StartTimeID.SelectedItem = item;
            }

            // Starztime
            //------------------------------------------------------------------
            dateTimePicker1.Value = DateTime.Now;

            #region "Lograte" 
            double Stunde;
            // Splits the stored interval in seconds into hours, minutes and seconds. For example,
            // 3725 s gives 1 h, 2 min, 5 s.
            Stunde = Math.Truncate(SettingsCDL210.Lograte / 3600);
            double Minute;
            // Minutes come from the remainder after whole hours. For example, 7260 s gives 2 h
            // with 60 s left, so 1 min and then 0 s.
            Minute = Math.Truncate((SettingsCDL210.Lograte - (Stunde * 3600)) / 60);
            double Sekunde;
            // The seconds take whatever is left, so any fractional part of the stored interval
            // lands here.
            Sekunde = SettingsCDL210.Lograte - (Stunde * 3600) - (Minute * 60);

            // Each assignment fires its spinner handler, which recomputes the interval. The stored
            // interval must fit the spinner ranges (hours up to 5, minutes and seconds up to 60)
            // or the assignment throws.
            numericUpDown_Stunde.Value = (decimal)Stunde;
            numericUpDown_Minute.Value = (decimal)Minute;
            numericUpDown_Sekunde.Value = (decimal)Sekunde;
            #endregion
            // Called explicitly because an assignment that equals the current spinner value raises
            // no event. If all three match, none of the handlers runs.
            CalculateLograte();

            #region "EinstellungenLOG220_TemperaturEinheitCelsius"
            // Clearing both buttons first makes the final assignment a real change, so
            // CheckedChanged fires and the alarm units are refreshed.
            radioButton_Celsius.Checked = false;
            radioButton_Fahrenheit.Checked = false;
            // Only radioButton_Celsius has a CheckedChanged handler. Checking Fahrenheit unchecks
            // Celsius in the same container, so a unit switch in either direction raises that one
            // handler.
            if (SettingsCDL210.EinstellungenLOG220_TemperaturEinheitCelsius == true)
                radioButton_Celsius.Checked = true;
            else
                radioButton_Fahrenheit.Checked = true;
            #endregion


            // Alarmschwellen
            Temp_EinstellungenLOG220_Alarm_TL_int_MIN = SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MIN;
            Temp_EinstellungenLOG220_Alarm_TL_int_MAX = SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MAX;
            Temp_EinstellungenLOG220_Alarm_TL_ext_MIN = SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MIN;
            Temp_EinstellungenLOG220_Alarm_TL_ext_MAX = SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MAX;
            Temp_EinstellungenLOG220_Alarm_RH_MIN = SettingsCDL210.EinstellungenLOG220_Alarm_RH_MIN;
            Temp_EinstellungenLOG220_Alarm_RH_MAX = SettingsCDL210.EinstellungenLOG220_Alarm_RH_MAX;

            // Clearing first keeps a second Load on the same form instance from adding the three
            // channels twice.
            comboBox_Alarm_Kanal.Items.Clear();
            // The ids 0, 1 and 2 must match the channel branches in CheckAlarmEinheiten and in
            // both alarm ValueChanged handlers.
            comboBox_Alarm_Kanal.Items.Add(new ComboItem(resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLint"), 0));
            comboBox_Alarm_Kanal.Items.Add(new ComboItem(resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_TLext"), 1));
            comboBox_Alarm_Kanal.Items.Add(new ComboItem(resMan.GetString("String_Code_EinstellungenLOG220_Alarmschwelle_Kanal01_RHint"), 2));
            // Setting SelectedItem below fires comboBox_Alarm_Kanal_SelectedIndexChanged, which
            // also sets the channel and refreshes the display.
            Starting_EinstellungenLOG220_Alarm_Kanal = SettingsCDL210.EinstellungenLOG220_Alarm_Kanal;
            // The stored channel is a decimal compared with an int id. If it is not 0, 1 or 2, no
            // item is selected, and the final CheckAlarmEinheiten matches no branch, so the
            // spinners keep what the radio-button calls showed.
            foreach (ComboItem item in comboBox_Alarm_Kanal.Items)
            {
                int id = item.getID();
                if (id == Starting_EinstellungenLOG220_Alarm_Kanal)
                    comboBox_Alarm_Kanal.SelectedItem = item;
            }
            // Runs after the working limits are loaded. Any earlier call triggered by the radio
            // buttons saw them still at zero.
            CheckAlarmEinheiten();
        }
        #endregion

        #region "Alarmschwellen"
        /// <summary>
        /// Shows the limits of the selected channel in the chosen unit. The stored limits must lie
        /// inside each spinner's Minimum/Maximum, or the Value assignment throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void CheckAlarmEinheiten()
        {
            // The limit ValueChanged handlers are detached while values are set programmatically.
            // Otherwise setting Min first would fire its handler and copy the new min together
            // with the previous channel's max into the newly selected channel's working fields.
            SettingsCDL210.Reload();

            // Temperatur
            numericUpDown_Alarm_Min.ValueChanged -= numericUpDown_Alarm_Min_ValueChanged;
            numericUpDown_Alarm_Max.ValueChanged -= numericUpDown_Alarm_Max_ValueChanged;

            // When Celsius is checked, temperature limits are shown exactly as stored. In the
            // other branch they are converted to °F. Humidity is shown unchanged in both branches.
            if (radioButton_Celsius.Checked == true)
            {
                if (Starting_EinstellungenLOG220_Alarm_Kanal == 0)
                {
                    label_Alarm_Min_Einheit.Text = "°C";
                    label_Alarm_Max_Einheit.Text = "°C";
                    // Lowering a Maximum below the spinner's current value makes NumericUpDown
                    // clamp that value. This happens with the ValueChanged handlers detached, so
                    // the clamp does not reach the working fields.
                    numericUpDown_Alarm_Min.Minimum = -40;
                    numericUpDown_Alarm_Max.Maximum = 100;
                    numericUpDown_Alarm_Min.Maximum = 100;
                    // For example, a stored 25.0 appears as 25.0 °C. The value must lie between
                    // -40 and 100 after the limits above are applied.
                    numericUpDown_Alarm_Min.Value = (decimal)Temp_EinstellungenLOG220_Alarm_TL_int_MIN; 
                    numericUpDown_Alarm_Max.Value = (decimal)Temp_EinstellungenLOG220_Alarm_TL_int_MAX;
                } else
                    if (Starting_EinstellungenLOG220_Alarm_Kanal == 1)
                {
                    label_Alarm_Min_Einheit.Text = "°C";
                    label_Alarm_Max_Einheit.Text = "°C";
                    numericUpDown_Alarm_Min.Minimum = -40;
                    numericUpDown_Alarm_Max.Maximum = 100;
                    numericUpDown_Alarm_Min.Maximum = 100;
                    numericUpDown_Alarm_Min.Value = (decimal)Temp_EinstellungenLOG220_Alarm_TL_ext_MIN;
                    numericUpDown_Alarm_Max.Value = (decimal)Temp_EinstellungenLOG220_Alarm_TL_ext_MAX;
                } else
                    if (Starting_EinstellungenLOG220_Alarm_Kanal == 2)
                    {
                       // Humidity has its own range of 0 to 100 %. Min.Minimum is raised to 0 here
                       // and set back to -40 when a temperature channel is shown again.
                       label_Alarm_Min_Einheit.Text = "%";
                        label_Alarm_Max_Einheit.Text = "%";
                        numericUpDown_Alarm_Min.Minimum = 0;
                        numericUpDown_Alarm_Max.Maximum = 100;
                        numericUpDown_Alarm_Min.Maximum = 100;
                        numericUpDown_Alarm_Min.Value = (decimal)Temp_EinstellungenLOG220_Alarm_RH_MIN;
                        numericUpDown_Alarm_Max.Value = (decimal)Temp_EinstellungenLOG220_Alarm_RH_MAX;
                    }
                
            } else
            {
                if (Starting_EinstellungenLOG220_Alarm_Kanal == 0)
                {
                    label_Alarm_Min_Einheit.Text = "°F";
                    label_Alarm_Max_Einheit.Text = "°F";
                    numericUpDown_Alarm_Min.Minimum = -40;
                    numericUpDown_Alarm_Max.Maximum = 212;
                    numericUpDown_Alarm_Min.Maximum = 212;
                    // The °F limits -40 and 212 are the °C limits -40 and 100 converted: -40 × 1.8
                    // + 32 = -40, and 100 × 1.8 + 32 = 212. A stored 25 °C shows as 77.0 °F.
                    numericUpDown_Alarm_Min.Value = (decimal)Celsius2Fahrenheit(Temp_EinstellungenLOG220_Alarm_TL_int_MIN);
                    numericUpDown_Alarm_Max.Value = (decimal)Celsius2Fahrenheit(Temp_EinstellungenLOG220_Alarm_TL_int_MAX);
                }
                else
                    if (Starting_EinstellungenLOG220_Alarm_Kanal == 1)
                    {
                        label_Alarm_Min_Einheit.Text = "°F";
                        label_Alarm_Max_Einheit.Text = "°F";
                        numericUpDown_Alarm_Min.Minimum = -40;
                        numericUpDown_Alarm_Max.Maximum = 212;
                        numericUpDown_Alarm_Min.Maximum = 212;
                        numericUpDown_Alarm_Min.Value = (decimal)Celsius2Fahrenheit(Temp_EinstellungenLOG220_Alarm_TL_ext_MIN);
                        numericUpDown_Alarm_Max.Value = (decimal)Celsius2Fahrenheit(Temp_EinstellungenLOG220_Alarm_TL_ext_MAX);
                    }
                    else
                        if (Starting_EinstellungenLOG220_Alarm_Kanal == 2)
                        {
                           label_Alarm_Min_Einheit.Text = "%";
                            label_Alarm_Max_Einheit.Text = "%";
                            numericUpDown_Alarm_Min.Minimum = 0;
                            numericUpDown_Alarm_Max.Maximum = 100;
                            numericUpDown_Alarm_Min.Maximum = 100;
                            numericUpDown_Alarm_Min.Value = (decimal)Temp_EinstellungenLOG220_Alarm_RH_MIN;
                            numericUpDown_Alarm_Max.Value = (decimal)Temp_EinstellungenLOG220_Alarm_RH_MAX;
                        }
            }

            // Reattached only after both values are set, so later handler calls see a consistent
            // pair.
            numericUpDown_Alarm_Max.ValueChanged += numericUpDown_Alarm_Max_ValueChanged;
            numericUpDown_Alarm_Min.ValueChanged += numericUpDown_Alarm_Min_ValueChanged;
        }

      
        /// <summary>
        /// Rounds to one decimal, which matches the one decimal place the alarm spinners show. For
        /// example, 21.3 °C gives 70.34, shown as 70.3 °F.
        /// </summary>
        private Double Celsius2Fahrenheit(Double Temperatur)
        {
            Temperatur = Math.Round((Temperatur * 1.8) + 32,1);
            return Temperatur;
        }

        /// <summary>
        /// Inverse of Celsius2Fahrenheit, also rounded to 0.1. For example, 70.3 °F gives 38.3 /
        /// 1.8 = 21.28, stored as 21.3 °C, so a limit survives the round trip through the °F
        /// display unchanged.
        /// </summary>
        private Double Fahrenheit2Celsius(Double Temperatur)
        {
            Temperatur = Math.Round(((Temperatur - 32) / 1.8),1);
            return Temperatur;
        }

        /// <summary>
        /// A temperature limit in °C, the unit it is stored in, from a spinner that shows °F when
        /// Fahrenheit is chosen.
        /// </summary>
        private Double Celsius(NumericUpDown Spinner)
        {
            // The Fahrenheit path goes through Fahrenheit2Celsius, so a limit entered in °F is
            // saved rounded to 0.1 °C.
            if (radioButton_Celsius.Checked) return (double)Spinner.Value;
            return Fahrenheit2Celsius((double)Spinner.Value);
        }
        #endregion

        #region "LogModus"
        /// <summary>
        /// Start date, start time and end-of-memory fields only apply to scheduled mode (id above
        /// 20), so they are disabled for key start.
        /// </summary>
        private void CheckLogModus()
        {
            // Called from comboBox_StartTimeID_SelectedIndexChanged. The cast assumes every item
            // in the combo box is a ComboItem, which Load guarantees.
            ComboItem item =  (ComboItem) comboBox_StartTimeID.SelectedItem;
            // Of the two ids Load adds, only 21 passes this test.
            if (item.getID() > 20)
            {
                label_Startdatum.Enabled = true;
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
                label_Stopp.Enabled = true;
                // textBox1 and textBox2 show the end date and end time that CalculateLograte
                // writes, so they follow the same enabled state as the start pickers.
                textBox1.Enabled = true;
                textBox2.Enabled = true;
            }
            else
            {
                label_Startdatum.Enabled = false;
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                label_Stopp.Enabled = false;
                textBox1.Enabled = false;
                textBox2.Enabled = false;
            }
        }
        #endregion

        #region "CalculateLograte"
        /// <summary>
        /// Normalizes the interval to at least 1 s, then shows when memory will be full. For
        /// example, 5333 samples at 60 s gives 319,980 s, which is 3 days 16:53:00 after the start.
        /// The longest interval, 4:59:59 (17,999 s), gives 95,988,667 s, about 1111 days.
        /// </summary>
        private void CalculateLograte()
        {
            try
            {
                // An interval of zero is not allowed, so it is forced to 1 second. Setting the
                // seconds spinner fires its handler, which calls this method again.
                if (numericUpDown_Stunde.Value == 0 && numericUpDown_Minute.Value == 0 && numericUpDown_Sekunde.Value == 0)
                    numericUpDown_Sekunde.Value = 1;
                // The spinners are combined into seconds. For example, 1:02:05 gives 5 + 60 × 2 +
                // 3600 × 1 = 3725 s.
                Lograte = (double)(numericUpDown_Sekunde.Value + 60 * numericUpDown_Minute.Value + 3600 * numericUpDown_Stunde.Value);

                double ZeitSek;
                // The time until memory is full is the sample count times the interval. For
                // example, 5333 × 1 s = 5333 s, which is 1:28:53 after the start.
                ZeitSek = Speicher * Lograte;

                // Even the longest case, 95,988,667 s, fits in a TimeSpan. That span is then added
                // to the start value from dateTimePicker2.
                TimeSpan span = TimeSpan.FromSeconds(ZeitSek);
               

                // Any exception, such as a DateTime overflow when adding the span, is swallowed by
                // the empty catch, and the two text boxes keep their previous contents.
                textBox1.Text = (dateTimePicker2.Value + span).ToString("dd.MM.yyyy");
                textBox2.Text = (dateTimePicker2.Value + span).ToString("HH:mm:ss");
            }
            catch
            {
            }
        }
        #endregion

        #region "event"
        /// <summary>
        /// The date picker and the time picker mirror each other. The recursion stops because
        /// DateTimePicker raises ValueChanged only when the value actually differs.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // dateTimePicker1 shows only the date and dateTimePicker2 only the time, but both hold
            // a full DateTime. Copying the whole value keeps the date and the time of both pickers
            // in step.
            dateTimePicker2.Value = dateTimePicker1.Value;
            // When the user changes one picker, the copy raises the other picker's handler, so
            // CalculateLograte runs twice, and both runs see equal pickers.
            CalculateLograte();
        }
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // Same mirroring in the other direction. When the copied value is already equal, no
            // further event is raised.
            dateTimePicker1.Value = dateTimePicker2.Value;
            CalculateLograte();
        }
        /// <summary>
        /// Each spinner detaches its own handler while it corrects its own value, so that
        /// correction does not re-enter. Changing the neighbouring spinner still fires that
        /// spinner's handler, which carries or borrows further.
        /// </summary>
        private void numericUpDown_Sekunde_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Sekunde.ValueChanged -= numericUpDown_Sekunde_ValueChanged;

            // The spinner range is -1 to 60, so stepping past either end is what triggers the
            // carry into minutes or the borrow from minutes.
            if (numericUpDown_Sekunde.Value > 59)
            {
                numericUpDown_Sekunde.Value = 0;
                // The increment raises the minute handler, which can carry on into hours. For
                // example, 0:59:59 plus one second gives seconds 60, which becomes 0, then minutes
                // 60, which becomes 0, then hours 1: 1:00:00.
                numericUpDown_Minute.Value++;
            }
            else
                if (numericUpDown_Sekunde.Value < 0)
                {
                    // Minutes are decremented before the seconds are set. From 1:00:00, this runs
                    // the minute handler, which borrows an hour and sets 0:59:59. The seconds are
                    // then set to 59 again here, which keeps 0:59:59.
                    numericUpDown_Minute.Value--;
                    numericUpDown_Sekunde.Value = 59;
                }

            // Neighbouring handlers have already recalculated. This call runs last in the chain,
            // so Lograte reflects the final spinner values.
            CalculateLograte();

            numericUpDown_Sekunde.ValueChanged += numericUpDown_Sekunde_ValueChanged;
        }
        private void numericUpDown_Minute_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Minute.ValueChanged -= numericUpDown_Minute_ValueChanged;
            if (numericUpDown_Minute.Value > 59)
            {
                numericUpDown_Minute.Value = 0;
                // The hour handler may wrap. For example, 4:59:59 plus one second goes to hours 5,
                // the hour handler resets to 0:00:00, and CalculateLograte then forces 0:00:01.
                numericUpDown_Stunde.Value++;
            }
            else
                if (numericUpDown_Minute.Value < 0)
                {
                    // A borrow from hours sets both minutes and seconds to 59. For example,
                    // stepping below 1:00:00 gives 0:59:59.
                    numericUpDown_Stunde.Value--;
                    numericUpDown_Minute.Value = 59;
                    numericUpDown_Sekunde.Value = 59;
                }

            CalculateLograte();
            numericUpDown_Minute.ValueChanged += numericUpDown_Minute_ValueChanged;
        }
        private void numericUpDown_Stunde_ValueChanged(object sender, EventArgs e)
        {
            // Nothing in these branches changes the hours again, so detaching only this handler is
            // enough to stop re-entry.
            numericUpDown_Stunde.ValueChanged -= numericUpDown_Stunde_ValueChanged;
            // Hours wrap within 0 to 4. Going above 4 resets to 0:00:00, which CalculateLograte
            // then forces to 0:00:01. Going below 0 wraps to 4:59:59.
            if (numericUpDown_Stunde.Value > 4)
            {
                numericUpDown_Stunde.Value = 0;
                numericUpDown_Minute.Value = 0;
                numericUpDown_Sekunde.Value = 0;
            }
            else
                if (numericUpDown_Stunde.Value < 0)
                {
                    numericUpDown_Stunde.Value = 4;
                    numericUpDown_Minute.Value = 59;
                    numericUpDown_Sekunde.Value = 59;
                }

            CalculateLograte();

            numericUpDown_Stunde.ValueChanged += numericUpDown_Stunde_ValueChanged;
        }
        private void button_Uebernehmen_Click(object sender, EventArgs e)
        {
            // Recomputed first so that Lograte matches the spinners even if the last edit raised
            // no event.
            CalculateLograte();
            // Requires a selected log mode. The id, 3 or 21, is what Load uses to reselect the
            // entry the next time the form opens.
            ComboItem item = (ComboItem)comboBox_StartTimeID.SelectedItem;
            Starting_Time_Id = item.getID();
            SettingsCDL210.EinstellungenLOG220_LogModus = Starting_Time_Id;

            // Only dateTimePicker1 is stored. The two pickers are kept equal by their ValueChanged
            // handlers.
            SettingsCDL210.EinstellungenLOG220_StartZeit = dateTimePicker1.Value;
            // Saved in seconds, the form Load splits back into hours, minutes and seconds.
            SettingsCDL210.Lograte = Lograte;

            // True means Celsius. Any other state, including Fahrenheit, is saved as false and
            // restored as Fahrenheit by Load.
            SettingsCDL210.EinstellungenLOG220_TemperaturEinheitCelsius = radioButton_Celsius.Checked;

            // The channel last shown is remembered, so Load reselects it next time.
            SettingsCDL210.EinstellungenLOG220_Alarm_Kanal = Starting_EinstellungenLOG220_Alarm_Kanal;
            // Temperature limits are saved in °C and humidity in %, whichever display unit is
            // chosen, because the working fields only ever hold those units.
            SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MIN = Temp_EinstellungenLOG220_Alarm_TL_int_MIN;
            SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MAX = Temp_EinstellungenLOG220_Alarm_TL_int_MAX;
            SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MIN = Temp_EinstellungenLOG220_Alarm_TL_ext_MIN;
            SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MAX = Temp_EinstellungenLOG220_Alarm_TL_ext_MAX;
            SettingsCDL210.EinstellungenLOG220_Alarm_RH_MIN = Temp_EinstellungenLOG220_Alarm_RH_MIN;
            SettingsCDL210.EinstellungenLOG220_Alarm_RH_MAX = Temp_EinstellungenLOG220_Alarm_RH_MAX;

            // Only this button persists anything. Cancel just closes, and the next Load calls
            // Reload, which discards unsaved edits.
            SettingsCDL210.Save();

            // Setting DialogResult gives a caller of ShowDialog the OK result. Close then ends a
            // form that was opened with Show.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void button_Abbruch_Click(object sender, EventArgs e)
        {
            // Nothing is written back. The working fields are simply dropped with the form.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region "SelectLanguage"
        /// <summary>
        /// Settings.Sprache must be one of these six codes. Otherwise resMan stays null and the
        /// first GetString in the constructor throws.
        /// </summary>
        private void SelectLanguage()
        {
            // Reloads before reading Sprache, so the language comes from the persisted settings
            // even if this settings object held unsaved values.
            SettingsCDL210.Reload();
            switch (SettingsCDL210.Sprache)
            {
                case "de-DE":
                    // Each language has its own resource base name, so lookups go straight to that
                    // set. The UI culture of the current thread is changed as well, which affects
                    // every later resource lookup on this thread, not only this form.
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

        private void comboBox_StartTimeID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a log mode, by the user or by Load's selection loop, updates which
            // schedule fields are enabled.
            CheckLogModus();
        }

        private void radioButton_Celsius_CheckedChanged(object sender, EventArgs e)
        {
            // CheckAlarmEinheiten reads radioButton_Celsius.Checked itself, so it redraws for
            // whichever unit is checked after the change.
            CheckAlarmEinheiten();
        }

        /// <summary>
        /// Both handlers write the whole min/max pair of the current channel, so the working fields
        /// always hold what the two spinners show.
        /// </summary>
        private void numericUpDown_Alarm_Min_ValueChanged(object sender, EventArgs e)
        {
            if (Starting_EinstellungenLOG220_Alarm_Kanal == 0)
            {
                // The temperature spinners are converted back to °C before they are kept.
                Temp_EinstellungenLOG220_Alarm_TL_int_MIN = Celsius(numericUpDown_Alarm_Min);
                Temp_EinstellungenLOG220_Alarm_TL_int_MAX = Celsius(numericUpDown_Alarm_Max);
            } else
                if (Starting_EinstellungenLOG220_Alarm_Kanal == 1)
                {
                    Temp_EinstellungenLOG220_Alarm_TL_ext_MIN = Celsius(numericUpDown_Alarm_Min);
                    Temp_EinstellungenLOG220_Alarm_TL_ext_MAX = Celsius(numericUpDown_Alarm_Max);
                } else
                    if (Starting_EinstellungenLOG220_Alarm_Kanal == 2)
                    {
                        // Humidity needs no conversion, so the spinner values are kept as shown.
                        Temp_EinstellungenLOG220_Alarm_RH_MIN = (double)numericUpDown_Alarm_Min.Value;
                        Temp_EinstellungenLOG220_Alarm_RH_MAX = (double)numericUpDown_Alarm_Max.Value;
                    }

        }

        private void numericUpDown_Alarm_Max_ValueChanged(object sender, EventArgs e)
        {
            // Same writes as the min handler, so changing either spinner refreshes the whole pair
            // of the current channel.
            if (Starting_EinstellungenLOG220_Alarm_Kanal == 0)
            {
                Temp_EinstellungenLOG220_Alarm_TL_int_MIN = Celsius(numericUpDown_Alarm_Min);
                Temp_EinstellungenLOG220_Alarm_TL_int_MAX = Celsius(numericUpDown_Alarm_Max);
            }
            else
                if (Starting_EinstellungenLOG220_Alarm_Kanal == 1)
                {
                    Temp_EinstellungenLOG220_Alarm_TL_ext_MIN = Celsius(numericUpDown_Alarm_Min);
                    Temp_EinstellungenLOG220_Alarm_TL_ext_MAX = Celsius(numericUpDown_Alarm_Max);
                }
                else
                    if (Starting_EinstellungenLOG220_Alarm_Kanal == 2)
                    {
                        Temp_EinstellungenLOG220_Alarm_RH_MIN = (double)numericUpDown_Alarm_Min.Value;
                        Temp_EinstellungenLOG220_Alarm_RH_MAX = (double)numericUpDown_Alarm_Max.Value;
                    }
        }

        /// <summary>
        /// The channel id is stored before CheckAlarmEinheiten runs, because that method decides
        /// the unit and the range from it.
        /// </summary>
        private void comboBox_Alarm_Kanal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem item = (ComboItem)comboBox_Alarm_Kanal.SelectedItem;
            // The int id is widened into the decimal channel field that every branch compares
            // against.
            Starting_EinstellungenLOG220_Alarm_Kanal =item.getID();
            CheckAlarmEinheiten();
        }

        #region "Windows Desgign"
        #region "variablen"
        private System.ComponentModel.IContainer components = null;
        private Label label_Startdatum;
        private GroupBox groupBox_lograte;
        private DateTimePicker dateTimePicker2;
        private Label label_Lograte;
        private Label label_Stopp;
        private NumericUpDown numericUpDown_Sekunde;
        private NumericUpDown numericUpDown_Minute;
        private NumericUpDown numericUpDown_Stunde;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label_sec;
        private Label label_min;
        private Label label_std;
        private Button button_Abbruch;
        private Button button_Uebernehmen;
        private Label label_LograteSpeichern;
        /// <summary>
        /// Unlike the other controls, this field is public, so code outside the form can reach the
        /// start-date picker.
        /// </summary>
        public DateTimePicker dateTimePicker1;
        private ComboBox comboBox_StartTimeID;
        private Label label_LogModus;
        private RadioButton radioButton_Fahrenheit;
        private RadioButton radioButton_Celsius;
        private Label label_Einheit;
        private GroupBox groupBox_Alarmschwellen;
        private Label label_Alarm_Max;
        private Label label_Alarm_Min;
        private NumericUpDown numericUpDown_Alarm_Max;
        private NumericUpDown numericUpDown_Alarm_Min;
        private Label label_Alarm_Kanal;
        private ComboBox comboBox_Alarm_Kanal;
        private Label label_Alarm_Max_Einheit;
        private Label label_Alarm_Min_Einheit;

        /// <summary>
        /// Disposes the component container when there is one, then lets Form dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Komponenten"
        /// <summary>
        /// Builds the controls and attaches every event handler. Celsius is checked before its
        /// CheckedChanged handler is attached, so that initial state raises no event. Captions
        /// applied here from the form's resources are overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenLOG220));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_Startdatum = new System.Windows.Forms.Label();
            this.groupBox_lograte = new System.Windows.Forms.GroupBox();
            this.groupBox_Alarmschwellen = new System.Windows.Forms.GroupBox();
            this.label_Alarm_Max_Einheit = new System.Windows.Forms.Label();
            this.label_Alarm_Min_Einheit = new System.Windows.Forms.Label();
            this.label_Alarm_Max = new System.Windows.Forms.Label();
            this.label_Alarm_Min = new System.Windows.Forms.Label();
            this.numericUpDown_Alarm_Max = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Alarm_Min = new System.Windows.Forms.NumericUpDown();
            this.label_Alarm_Kanal = new System.Windows.Forms.Label();
            this.comboBox_Alarm_Kanal = new System.Windows.Forms.ComboBox();
            this.radioButton_Fahrenheit = new System.Windows.Forms.RadioButton();
            this.radioButton_Celsius = new System.Windows.Forms.RadioButton();
            this.label_Einheit = new System.Windows.Forms.Label();
            this.label_LogModus = new System.Windows.Forms.Label();
            this.comboBox_StartTimeID = new System.Windows.Forms.ComboBox();
            this.label_LograteSpeichern = new System.Windows.Forms.Label();
            this.button_Abbruch = new System.Windows.Forms.Button();
            this.button_Uebernehmen = new System.Windows.Forms.Button();
            this.label_sec = new System.Windows.Forms.Label();
            this.label_min = new System.Windows.Forms.Label();
            this.label_std = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.numericUpDown_Sekunde = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Minute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Stunde = new System.Windows.Forms.NumericUpDown();
            this.label_Lograte = new System.Windows.Forms.Label();
            this.label_Stopp = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBox_lograte.SuspendLayout();
            this.groupBox_Alarmschwellen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sekunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stunde)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.MinDate = new System.DateTime(2009, 9, 30, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label_Startdatum
            // 
            resources.ApplyResources(this.label_Startdatum, "label_Startdatum");
            this.label_Startdatum.Name = "label_Startdatum";
            // 
            // groupBox_lograte
            // 
            this.groupBox_lograte.Controls.Add(this.groupBox_Alarmschwellen);
            this.groupBox_lograte.Controls.Add(this.radioButton_Fahrenheit);
            this.groupBox_lograte.Controls.Add(this.radioButton_Celsius);
            this.groupBox_lograte.Controls.Add(this.label_Einheit);
            this.groupBox_lograte.Controls.Add(this.label_LogModus);
            this.groupBox_lograte.Controls.Add(this.comboBox_StartTimeID);
            this.groupBox_lograte.Controls.Add(this.label_LograteSpeichern);
            this.groupBox_lograte.Controls.Add(this.button_Abbruch);
            this.groupBox_lograte.Controls.Add(this.button_Uebernehmen);
            this.groupBox_lograte.Controls.Add(this.label_sec);
            this.groupBox_lograte.Controls.Add(this.label_min);
            this.groupBox_lograte.Controls.Add(this.label_std);
            this.groupBox_lograte.Controls.Add(this.textBox2);
            this.groupBox_lograte.Controls.Add(this.textBox1);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Sekunde);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Minute);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Stunde);
            this.groupBox_lograte.Controls.Add(this.label_Lograte);
            this.groupBox_lograte.Controls.Add(this.label_Stopp);
            this.groupBox_lograte.Controls.Add(this.dateTimePicker2);
            this.groupBox_lograte.Controls.Add(this.dateTimePicker1);
            this.groupBox_lograte.Controls.Add(this.label_Startdatum);
            resources.ApplyResources(this.groupBox_lograte, "groupBox_lograte");
            this.groupBox_lograte.Name = "groupBox_lograte";
            this.groupBox_lograte.TabStop = false;
            // 
            // groupBox_Alarmschwellen
            // 
            this.groupBox_Alarmschwellen.Controls.Add(this.label_Alarm_Max_Einheit);
            this.groupBox_Alarmschwellen.Controls.Add(this.label_Alarm_Min_Einheit);
            this.groupBox_Alarmschwellen.Controls.Add(this.label_Alarm_Max);
            this.groupBox_Alarmschwellen.Controls.Add(this.label_Alarm_Min);
            this.groupBox_Alarmschwellen.Controls.Add(this.numericUpDown_Alarm_Max);
            this.groupBox_Alarmschwellen.Controls.Add(this.numericUpDown_Alarm_Min);
            this.groupBox_Alarmschwellen.Controls.Add(this.label_Alarm_Kanal);
            this.groupBox_Alarmschwellen.Controls.Add(this.comboBox_Alarm_Kanal);
            resources.ApplyResources(this.groupBox_Alarmschwellen, "groupBox_Alarmschwellen");
            this.groupBox_Alarmschwellen.Name = "groupBox_Alarmschwellen";
            this.groupBox_Alarmschwellen.TabStop = false;
            // 
            // label_Alarm_Max_Einheit
            // 
            resources.ApplyResources(this.label_Alarm_Max_Einheit, "label_Alarm_Max_Einheit");
            this.label_Alarm_Max_Einheit.Name = "label_Alarm_Max_Einheit";
            // 
            // label_Alarm_Min_Einheit
            // 
            resources.ApplyResources(this.label_Alarm_Min_Einheit, "label_Alarm_Min_Einheit");
            this.label_Alarm_Min_Einheit.Name = "label_Alarm_Min_Einheit";
            // 
            // label_Alarm_Max
            // 
            resources.ApplyResources(this.label_Alarm_Max, "label_Alarm_Max");
            this.label_Alarm_Max.Name = "label_Alarm_Max";
            // 
            // label_Alarm_Min
            // 
            resources.ApplyResources(this.label_Alarm_Min, "label_Alarm_Min");
            this.label_Alarm_Min.Name = "label_Alarm_Min";
            // 
            // numericUpDown_Alarm_Max
            // 
            this.numericUpDown_Alarm_Max.DecimalPlaces = 1;
            this.numericUpDown_Alarm_Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Alarm_Max, "numericUpDown_Alarm_Max");
            this.numericUpDown_Alarm_Max.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDown_Alarm_Max.Name = "numericUpDown_Alarm_Max";
            this.numericUpDown_Alarm_Max.ValueChanged += new System.EventHandler(this.numericUpDown_Alarm_Max_ValueChanged);
            // 
            // numericUpDown_Alarm_Min
            // 
            this.numericUpDown_Alarm_Min.DecimalPlaces = 1;
            this.numericUpDown_Alarm_Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Alarm_Min, "numericUpDown_Alarm_Min");
            this.numericUpDown_Alarm_Min.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDown_Alarm_Min.Name = "numericUpDown_Alarm_Min";
            this.numericUpDown_Alarm_Min.ValueChanged += new System.EventHandler(this.numericUpDown_Alarm_Min_ValueChanged);
            // 
            // label_Alarm_Kanal
            // 
            resources.ApplyResources(this.label_Alarm_Kanal, "label_Alarm_Kanal");
            this.label_Alarm_Kanal.Name = "label_Alarm_Kanal";
            // 
            // comboBox_Alarm_Kanal
            // 
            this.comboBox_Alarm_Kanal.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Alarm_Kanal, "comboBox_Alarm_Kanal");
            this.comboBox_Alarm_Kanal.Name = "comboBox_Alarm_Kanal";
            this.comboBox_Alarm_Kanal.SelectedIndexChanged += new System.EventHandler(this.comboBox_Alarm_Kanal_SelectedIndexChanged);
            // 
            // radioButton_Fahrenheit
            // 
            resources.ApplyResources(this.radioButton_Fahrenheit, "radioButton_Fahrenheit");
            this.radioButton_Fahrenheit.Name = "radioButton_Fahrenheit";
            this.radioButton_Fahrenheit.UseVisualStyleBackColor = true;
            // 
            // radioButton_Celsius
            // 
            resources.ApplyResources(this.radioButton_Celsius, "radioButton_Celsius");
            this.radioButton_Celsius.Checked = true;
            this.radioButton_Celsius.Name = "radioButton_Celsius";
            this.radioButton_Celsius.TabStop = true;
            this.radioButton_Celsius.UseVisualStyleBackColor = true;
            this.radioButton_Celsius.CheckedChanged += new System.EventHandler(this.radioButton_Celsius_CheckedChanged);
            // 
            // label_Einheit
            // 
            resources.ApplyResources(this.label_Einheit, "label_Einheit");
            this.label_Einheit.Name = "label_Einheit";
            // 
            // label_LogModus
            // 
            resources.ApplyResources(this.label_LogModus, "label_LogModus");
            this.label_LogModus.Name = "label_LogModus";
            // 
            // comboBox_StartTimeID
            // 
            this.comboBox_StartTimeID.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_StartTimeID, "comboBox_StartTimeID");
            this.comboBox_StartTimeID.Name = "comboBox_StartTimeID";
            this.comboBox_StartTimeID.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartTimeID_SelectedIndexChanged);
            // 
            // label_LograteSpeichern
            // 
            this.label_LograteSpeichern.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label_LograteSpeichern, "label_LograteSpeichern");
            this.label_LograteSpeichern.Name = "label_LograteSpeichern";
            // 
            // button_Abbruch
            // 
            resources.ApplyResources(this.button_Abbruch, "button_Abbruch");
            this.button_Abbruch.Name = "button_Abbruch";
            this.button_Abbruch.UseVisualStyleBackColor = true;
            this.button_Abbruch.Click += new System.EventHandler(this.button_Abbruch_Click);
            // 
            // button_Uebernehmen
            // 
            resources.ApplyResources(this.button_Uebernehmen, "button_Uebernehmen");
            this.button_Uebernehmen.Name = "button_Uebernehmen";
            this.button_Uebernehmen.UseVisualStyleBackColor = true;
            this.button_Uebernehmen.Click += new System.EventHandler(this.button_Uebernehmen_Click);
            // 
            // label_sec
            // 
            resources.ApplyResources(this.label_sec, "label_sec");
            this.label_sec.Name = "label_sec";
            // 
            // label_min
            // 
            resources.ApplyResources(this.label_min, "label_min");
            this.label_min.Name = "label_min";
            // 
            // label_std
            // 
            resources.ApplyResources(this.label_std, "label_std");
            this.label_std.Name = "label_std";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.TabStop = false;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TabStop = false;
            // 
            // numericUpDown_Sekunde
            // 
            resources.ApplyResources(this.numericUpDown_Sekunde, "numericUpDown_Sekunde");
            this.numericUpDown_Sekunde.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_Sekunde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Sekunde.Name = "numericUpDown_Sekunde";
            this.numericUpDown_Sekunde.ValueChanged += new System.EventHandler(this.numericUpDown_Sekunde_ValueChanged);
            // 
            // numericUpDown_Minute
            // 
            resources.ApplyResources(this.numericUpDown_Minute, "numericUpDown_Minute");
            this.numericUpDown_Minute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_Minute.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Minute.Name = "numericUpDown_Minute";
            this.numericUpDown_Minute.ValueChanged += new System.EventHandler(this.numericUpDown_Minute_ValueChanged);
            // 
            // numericUpDown_Stunde
            // 
            resources.ApplyResources(this.numericUpDown_Stunde, "numericUpDown_Stunde");
            this.numericUpDown_Stunde.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Stunde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Stunde.Name = "numericUpDown_Stunde";
            this.numericUpDown_Stunde.ValueChanged += new System.EventHandler(this.numericUpDown_Stunde_ValueChanged);
            // 
            // label_Lograte
            // 
            resources.ApplyResources(this.label_Lograte, "label_Lograte");
            this.label_Lograte.Name = "label_Lograte";
            // 
            // label_Stopp
            // 
            resources.ApplyResources(this.label_Stopp, "label_Stopp");
            this.label_Stopp.Name = "label_Stopp";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.MinDate = new System.DateTime(2009, 9, 30, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // EinstellungenLOG220
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_lograte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "EinstellungenLOG220";
            this.Load += new System.EventHandler(this.EinstellungenLOG220_Load);
            this.groupBox_lograte.ResumeLayout(false);
            this.groupBox_lograte.PerformLayout();
            this.groupBox_Alarmschwellen.ResumeLayout(false);
            this.groupBox_Alarmschwellen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alarm_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sekunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stunde)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}

/*
 * Drives the main window and its logger dialogs through the test harness App, and checks what
 * reaches the logger, the stored settings and the database. Each test resets App and, where
 * needed, attaches a logger type with a recording file. The checks then run inside App.Run against
 * the window. Dialogs are answered by hooking App.OnDialog: Dialog fills the matching dialog and
 * presses one of its buttons, while Tip raises a hover on the settings group and reads the tooltip
 * the window then holds. Lines the logger received are read afterwards from App.LoggerLog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanmeVo;
using LanmeVo.Properties;
using Xunit;

public class DeviceTests
{
    /// <summary>
    /// Each row pairs a logger type with its recording file, the table-name prefix built from its
    /// serial number, and the label that shows its second live value next to air temperature.
    /// </summary>
    [Theory]
    [InlineData("CDL210", "cdl210.txt", "CDL_12345678_", "label_CO2_akt")]
    [InlineData("LOG220", "log220.txt", "LOG220_22012345_", "label_TLext_akt")]
    [InlineData("KM410", "km410.txt", "KM410_0000012345_", "label_CO_akt")]
    public void OnlineMeasurementShowsLiveValuesStoresEachReadingAndEndsAsARecording(string type, string recording, string prefix, string label)
    {
        App.Reset();
        App.Logger(type, recording);
        App.Run(form =>
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); // the times are stored culture-free (B3)
            form.Get<NumericUpDown>("numericUpDown_Sekunde").Value = 1; // online log rate 0:00:01
            CheckBox online = form.Get<CheckBox>("checkBox_Onlinemessung");
            online.Checked = true;
            // A set of label texts, so a reading counts once however long it stays shown; texts
            // still holding the "- - -" placeholder are skipped.
            HashSet<string> shown = new HashSet<string>();
            // Passes once three different readings have been shown; on timeout the failure message
            // lists the readings seen.
            Assert.True(App.Until(() =>
            {
                string values = form.Get<Label>("label_TL_akt").Text + " " + form.Get<Label>(label).Text;
                if (!values.Contains("- - -")) shown.Add(values);
                return shown.Count >= 3;
            }, 20), string.Join(" | ", shown));
            // While the measurement runs there is exactly one recording row (Single throws
            // otherwise), and its table carries the logger's prefix.
            string table = (string)App.Sql("SELECT TableID FROM Messungen").Single();
            Assert.StartsWith(prefix, table);
            // The row holds log rate and point count, read back as "rate points"; with rate 1 and,
            // say, 4 stored rows the expected text is "1 4", so the count must equal the table's
            // rows at that moment.
            Assert.Equal("1 " + App.Sql("SELECT COUNT(*) FROM " + table)[0], App.Sql("SELECT Lograte || ' ' || Messpunkte FROM Messungen")[0]);
            online.Checked = false;
            // The measurement stops within the setter: the live label already shows its
            // placeholder when the assignment returns.
            Assert.Equal("- - -", form.Get<Label>("label_TL_akt").Text);
            // stopped: the recording is named after its last reading and shown in the tree
            string named = (string)App.Sql("SELECT TableID FROM Messungen").Single();
            List<object> times = App.Sql("SELECT Zeit FROM " + named);
            Assert.True(times.Count >= 3);
            // Times are stored as "yyyy-MM-dd HH:mm:ss", so the greatest string is also the latest
            // time.
            string last = times.Cast<string>().Max();
            // For example, a last reading at 2024-10-01 08:00:05 gives the prefix followed by
            // "20241001080005".
            Assert.Equal(prefix + DateTime.ParseExact(last, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyyMMddHHmmss"), named);
            // The first node below the root is the customer that holds the recording.
            Assert.Contains(named, form.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // No message box came up during the whole run.
            Assert.Empty(App.Messages);
        });
    }

    [Fact]
    public void OnlineMeasurementThatCannotTakeItsFinalNameKeepsItsNameAndTheWindowWorking()
    {
        App.Reset();
        App.Logger("LOG220", "log220.txt");
        App.Run(form =>
        {
            CheckBox online = form.Get<CheckBox>("checkBox_Onlinemessung");
            online.Checked = true;
            // Read while the measurement is still running, so this is the running name.
            string table = (string)App.Sql("SELECT TableID FROM Messungen").Single();
            // a recording is already stored under the name that the last reading gives
            DateTime last = DateTime.ParseExact((string)App.Sql("SELECT MAX(Zeit) FROM " + table)[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Occupies the name that the rename on stop would choose, so the rename finds its
            // target taken.
            App.Sql("CREATE TABLE IF NOT EXISTS LOG220_22012345_" + last.ToString("yyyyMMddHHmmss") + " (Zeit varchar(20), TL double, RH double, TLext double)");
            online.Checked = false;
            // The single recording row keeps its running name and the tree still lists it, so the
            // window stays usable.
            Assert.Equal(new object[] { table }, App.Sql("SELECT TableID FROM Messungen").ToArray());
            Assert.Contains(table, form.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        });
    }

    /// <summary>
    /// Each logger first reports its own rate (60 or 120 s in the tooltip); 5 min 0 s is then
    /// expected as 300 s.
    /// </summary>
    [Theory]
    [InlineData("CDL210", "cdl210.txt", "60")]
    [InlineData("KM410", "km410.txt", "120")]
    public void LograteDialogSendsTheLogRateToTheLogger(string type, string recording, string rate)
    {
        App.Reset();
        App.Logger(type, recording);
        App.Run(form =>
        {
            Assert.Contains("Lograte: " + rate + " Sek.", Tip(form));
            Dialog<LogratenRechner>(form, "lograteToolStripMenuItem1", "button_Uebernehmen", d =>
            {
                d.Get<NumericUpDown>("numericUpDown_Minute").Value = 5;
                d.Get<NumericUpDown>("numericUpDown_Sekunde").Value = 0;
            });
            Assert.Contains("Lograte: 300 Sek.", Tip(form));
        });
    }

    [Fact]
    public void LograteIsSavedByOkOnlyAndEachOpeningShowsTheStoredRate()
    {
        // The setup action runs before the app starts, so the stored rate is 300 s at launch.
        App.Reset(() => { Settings settings = new Settings(); settings.Lograte = 300; settings.Save(); });
        App.Run(form =>
        {
            Assert.Equal(300, new Settings().Lograte);
            // Cancel after changing the seconds must leave the stored rate untouched.
            Dialog<LogratenRechner>(form, "lograteToolStripMenuItem1", "button_Abbruch", d => d.Get<NumericUpDown>("numericUpDown_Sekunde").Value = 1);
            Assert.Equal(300, new Settings().Lograte);
            decimal[] shown = null;
            // The fields are read as the dialog opens: 300 s shows as 0 h, 5 min, 0 s. Pressing OK
            // with those values keeps 300.
            Dialog<LogratenRechner>(form, "lograteToolStripMenuItem1", "button_Uebernehmen", d =>
                shown = new[] { "Stunde", "Minute", "Sekunde" }.Select(unit => d.Get<NumericUpDown>("numericUpDown_" + unit).Value).ToArray());
            Assert.Equal(new decimal[] { 0, 5, 0 }, shown);
            Assert.Equal(300, new Settings().Lograte);
        });
    }

    [Fact]
    public void Log220SettingsReachTheLogger()
    {
        App.Reset();
        App.Logger("LOG220", "log220.txt");
        // Start time used for the scheduled start and expected again in the tooltip.
        DateTime start = new DateTime(2030, 5, 6, 7, 8, 9);
        App.Run(form =>
        {
            Dialog<EinstellungenLOG220>(form, "EinstellungenLOG220toolStripMenuItem3", "button_Uebernehmen", d =>
            {
                d.Get<ComboBox>("comboBox_StartTimeID").SelectedIndex = 1; // scheduled start
                d.dateTimePicker1.Value = start;
                d.Get<NumericUpDown>("numericUpDown_Minute").Value = 10;
                d.Get<NumericUpDown>("numericUpDown_Sekunde").Value = 0;
                d.Get<RadioButton>("radioButton_Fahrenheit").Checked = true;
                // limits of internal temperature, external temperature (in degF) and humidity (%)
                decimal[] limits = { 14, 86, -4, 104, 20, 80 };
                // One channel selector shares the min and max fields, so each channel is chosen
                // first and then its two limits are set.
                for (int channel = 0; channel < 3; channel++)
                {
                    d.Get<ComboBox>("comboBox_Alarm_Kanal").SelectedIndex = channel;
                    d.Get<NumericUpDown>("numericUpDown_Alarm_Min").Value = limits[2 * channel];
                    d.Get<NumericUpDown>("numericUpDown_Alarm_Max").Value = limits[2 * channel + 1];
                }
            });
            // The tooltip reflects the values just applied; 10 min 0 s gives 600 s.
            string tip = Tip(form);
            Assert.Contains("Startzeit: " + start, tip);
            Assert.Contains("Lograte: 600 Sek.", tip);
        });
        lock (App.LoggerLog)
        {
            // Limits arrive in tenths of °C, upper before lower, per channel. 14..86 °F is -10..30
            // °C, giving "300 -100"; -4..104 °F is -20..40 °C, giving "400 -200"; 20..80 % gives
            // "800 200".
            Assert.Contains(App.LoggerLog, l => l.StartsWith("LOG220 b'A 300 -100 400 -200 800 200'"));
            // The schedule line carries the 600 s rate and the F unit, and the logged line also
            // records unit=F.
            Assert.Contains(App.LoggerLog, l => l.StartsWith("LOG220 b'S 600 F 957596889 5'") && l.Contains(" unit=F "));
        }
    }

    [Fact]
    public void Log220DialogShowsAlarmLimitsInFahrenheitAndStoresThemInCelsius()
    {
        App.Reset(() =>
        {
            Settings settings = new Settings();
            settings.EinstellungenLOG220_TemperaturEinheitCelsius = false;
            settings.EinstellungenLOG220_Alarm_TL_int_MIN = -10;
            settings.EinstellungenLOG220_Alarm_TL_int_MAX = 40;
            settings.EinstellungenLOG220_Alarm_TL_ext_MAX = 100;
            settings.Save();
        });
        App.Run(form =>
        {
            List<decimal> shown = new List<decimal>();
            Dialog<EinstellungenLOG220>(form, "EinstellungenLOG220toolStripMenuItem3", "button_Uebernehmen", d =>
            {
                NumericUpDown min = d.Get<NumericUpDown>("numericUpDown_Alarm_Min"), max = d.Get<NumericUpDown>("numericUpDown_Alarm_Max");
                // Channel 0 shown in °F: the stored -10 and 40 °C appear as 14 and 104.
                shown.AddRange(new[] { min.Value, max.Value });
                d.Get<ComboBox>("comboBox_Alarm_Kanal").SelectedIndex = 1;
                // Channel 1 shows 32 and 212, that is its lower limit of 0 °C and the stored upper
                // limit of 100 °C.
                shown.AddRange(new[] { min.Value, max.Value });
                max.Value = 50;
                // 50 °F is entered, then switching to °C converts both fields: 32 °F to 0 and 50
                // °F to 10.
                d.Get<RadioButton>("radioButton_Celsius").Checked = true;
                shown.AddRange(new[] { min.Value, max.Value });
            });
            Assert.Equal(new decimal[] { 14, 104, 32, 212, 0, 10 }, shown);
        });
        Settings saved = new Settings();
        // Stored values stay in °C: channel 0 is unchanged, and channel 1 is now 0 and 10.
        Assert.Equal(new double[] { -10, 40, 0, 10 }, new[] { saved.EinstellungenLOG220_Alarm_TL_int_MIN, saved.EinstellungenLOG220_Alarm_TL_int_MAX, saved.EinstellungenLOG220_Alarm_TL_ext_MIN, saved.EinstellungenLOG220_Alarm_TL_ext_MAX });
    }

    [Fact]
    public void Log220LowerLimitAbove100FahrenheitIsShownInFahrenheitAndSentInCelsius()
    {
        // The external channel is stored as 40..60 °C.
        App.Reset(() => { Settings settings = new Settings(); settings.EinstellungenLOG220_Alarm_TL_ext_MIN = 40; settings.EinstellungenLOG220_Alarm_TL_ext_MAX = 60; settings.Save(); });
        App.Logger("LOG220", "log220.txt");
        App.Run(form =>
        {
            decimal[] shown = null;
            Dialog<EinstellungenLOG220>(form, "EinstellungenLOG220toolStripMenuItem3", "button_Uebernehmen", d =>
            {
                d.Get<ComboBox>("comboBox_Alarm_Kanal").SelectedIndex = 1;
                d.Get<RadioButton>("radioButton_Fahrenheit").Checked = true;
                shown = new[] { d.Get<NumericUpDown>("numericUpDown_Alarm_Min").Value, d.Get<NumericUpDown>("numericUpDown_Alarm_Max").Value };
            });
            // 40 °C is 104 °F and 60 °C is 140 °F; a lower limit above 100 is still shown in °F.
            Assert.Equal(new decimal[] { 104, 140 }, shown);
        });
        Settings saved = new Settings();
        // OK without changes keeps the stored Celsius values.
        Assert.Equal(new double[] { 40, 60 }, new[] { saved.EinstellungenLOG220_Alarm_TL_ext_MIN, saved.EinstellungenLOG220_Alarm_TL_ext_MAX });
        // Sent in tenths of °C with the upper limit first: 60 °C and 40 °C give "600 400".
        lock (App.LoggerLog) Assert.Contains(App.LoggerLog, l => l.StartsWith("LOG220 b'A ") && l.Contains(" 600 400 "));
    }

    /// <summary>
    /// The third value is the number the field shows first; the fourth is the one typed and then
    /// expected in the tooltip.
    /// </summary>
    [Theory]
    [InlineData("CDL210", "cdl210.txt", "12345678", "87654321")]
    [InlineData("LOG220", "log220.txt", "22012345", "87654321")]
    [InlineData("KM410", "km410.txt", "0000012345", "0000012345")] // saved unchanged
    public void SavingASerialNumberWritesItIntoTheLogger(string type, string recording, string shown, string reported)
    {
        App.Reset();
        App.Logger(type, recording);
        App.Run(form =>
        {
            // The protected handler is called directly, since no real double-click happens; it
            // reveals the edit box.
            Raise(form.Get<Label>("label_Seriennummer"), "OnDoubleClick");
            MaskedTextBox box = form.Get<MaskedTextBox>("maskedTextBox_SerNum");
            Assert.True(box.Visible);
            Assert.Equal(shown, box.Text);
            box.Text = reported;
            form.Press("button_SerNumSave");
            // The trailing "\n" makes the whole number match, not just a prefix of a longer one.
            Assert.Contains("Seriennummer: " + reported + "\n", Tip(form));
        });
    }

    [Fact]
    public void TooltipOverTheSettingsShowsTheConnectedLogger()
    {
        App.Reset();
        App.Logger("LOG220", "log220.txt");
        App.Run(form =>
        {
            // Tooltip lines are joined by "\n"; the start time is formatted with the current
            // culture, as the concatenated DateTime shows.
            Assert.Equal("Startzeit: " + new DateTime(2024, 10, 1, 8, 0, 0) + "\nLograte: 300 Sek.\nMesswerte: 5\nSeriennummer: 22012345\nFirmware: 2.50", Tip(form));
            Assert.Equal("Temperatur-/Feuchte-Datenlogger LOG 220", form.Get<ToolTip>("toolTip_Einstellungen").ToolTipTitle);
        });
    }

    /// <summary>Rests the mouse on the settings group and returns the tooltip it then has.</summary>
    static string Tip(Form1 form)
    {
        GroupBox group = form.Get<GroupBox>("groupBox_Einstellungen");
        // The tooltip is read only after the hover handler has run.
        Raise(group, "OnMouseHover");
        return form.Get<ToolTip>("toolTip_Einstellungen").GetToolTip(group);
    }

    static void Raise(Control control, string on)
    {
        // Invokes a protected On... handler of Control by name through reflection with
        // EventArgs.Empty; this fits only handlers taking a single EventArgs.
        typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>Opens a dialog through the menu item, fills it and presses its button.</summary>
    static void Dialog<T>(Form1 form, string menu, string button, Action<T> fill) where T : Form
    {
        // Holds an exception thrown by fill until the dialog has closed.
        Exception failed = null;
        App.OnDialog = d =>
        {
            // Windows of any other type are left to the harness.
            if (!(d is T)) return false;
            // Unhooked first, so message boxes or dialogs opened during fill are not matched
            // again.
            App.OnDialog = null;
            // The exception is caught so the button is still pressed, which closes the modal
            // dialog and lets Press return.
            try { fill((T)d); } catch (Exception e) { failed = e; }
            d.Get<Button>(button).PerformClick();
            return true;
        };
        // Returns once the modal dialog opened by the menu item has closed.
        form.Press(menu);
        // Rethrown here so that a failed fill fails the test.
        if (failed != null) throw failed;
    }
}

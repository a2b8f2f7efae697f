/*
 * Reads recordings out of simulated loggers into the database, then opens the main window again to
 * do what a user does with stored recordings: select one in the customer tree, tick curve boxes,
 * switch between Celsius and Fahrenheit, set CO2 limit bands, edit the remark and delete. Each
 * ReadOut call runs in a window of its own, so a later App.Run sees the data only through the
 * database and the saved settings; running two windows in turn is also how the tests check that
 * choices are remembered. Helpers find controls by name, and clicks on tree nodes are made by
 * calling the control's protected mouse handlers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanmeVo;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

public class RecordingTests
{
    /// <summary>Reads the logger's recording out in a window of its own, as a user with that logger plugged in does.</summary>
    static void ReadOut(string type)
    {
        // The lower-case type names the recording file, e.g. "LOG220" gives "log220.txt".
        App.Logger(type, type.ToLower() + ".txt");
        App.Run(form =>
        {
            form.Press("button_Auslesen");
            // Only the first two letters of the type are matched, because CDL210 tables are named
            // "CDL_…"; "CD" matches them and "LO" matches "LOG220_…".
            Assert.True(App.Until(() => Recordings(form).Any(r => r.StartsWith(type.Substring(0, 2)))));
        });
    }

    static string[] Recordings(Form1 form)
    {
        // The root node's children are customers and their children are recordings; this flattens
        // them to recording names.
        return form.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
    }

    /// <summary>Clicks the recording whose name starts with prefix in the tree.</summary>
    static void Click(Form1 form, string prefix, MouseButtons button = MouseButtons.Left)
    {
        TreeView tree = form.Get<TreeView>("treeView_Kunden");
        // The first recording whose name starts with prefix, under any customer.
        TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(prefix));
        // EnsureVisible makes the node's Bounds a place on screen where a click can land.
        node.EnsureVisible();
        // The click lands 5 px inside the node's left edge, halfway down, so it hits the label
        // rather than the space beside it.
        MouseEventArgs e = new MouseEventArgs(button, 1, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0);
        // OnMouseDown and OnMouseUp are protected on Control, so reflection is used to raise a
        // full click with the chosen button; a right click is used to open the tree's context
        // menu.
        foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { e });
        // DoEvents runs what the click queued before the caller asserts.
        Application.DoEvents();
    }

    static void Tick(Form1 form, string box)
    {
        CheckBox c = form.Get<CheckBox>(box);
        // A disabled box, such as CO2 for a LOG220 recording, cannot be ticked by a user and fails
        // the test here.
        Assert.True(c.Enabled);
        c.Checked = !c.Checked;
        Application.DoEvents();
    }

    static GraphPane Pane(Form1 form)
    {
        return form.Get<ZedGraphControl>("zedGraphControl1").GraphPane;
    }

    static string[] Curves(Form1 form)
    {
        // Curve names are sorted, so the order in which curves are added does not matter.
        return Pane(form).CurveList.Select(c => c.Label.Text).OrderBy(c => c).ToArray();
    }

    static double[] Values(Form1 form, string curve)
    {
        // Indexing CurveList by name throws if that curve is not drawn.
        IPointList points = Pane(form).CurveList[curve].Points;
        return Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
    }

    static string Text(Form1 form, string label)
    {
        return form.Get<Label>(label).Text;
    }

    [Fact]
    public void SelectingARecordingLoadsItsHeaderRemarkAndCurves()
    {
        App.Reset();
        ReadOut("LOG220");
        ReadOut("CDL210");
        App.Sql("UPDATE Messungen SET Bemerkung='Keller' WHERE TableID LIKE 'LOG220%'");
        App.Run(form =>
        {
            Click(form, "LOG220");
            // The LOG220 recording runs over 5 points at 300 s: 08:00 plus 4 × 300 s is 08:20.
            Assert.Equal(new DateTime(2024, 10, 1, 8, 0, 0).ToString(), Text(form, "label_Startzeit_Value"));
            Assert.Equal(new DateTime(2024, 10, 1, 8, 20, 0).ToString(), Text(form, "label_Stoppzeit_Value"));
            Assert.Equal(new[] { "5", "300 s", "22012345" }, new[] { Text(form, "label_Messpunkte_Value"), Text(form, "label_Lograte_Value"), Text(form, "label_Seriennummer_Value") });
            // The remark set in the database before the window opened shows for this recording.
            Assert.Equal("Keller", form.Get<TextBox>("textBox_Bemerkung").Text);
            Assert.Equal(new[] { "Lufttemperatur", "Rel. Feuchte" }, Curves(form));
            Assert.Equal(new[] { 21.4, 21.5, 21.7, 21.8, 21.8 }, Values(form, "Lufttemperatur"));
            // A LOG220 recording has no CO2, so its box is disabled.
            Assert.False(form.Get<CheckBox>("checkBox_CO2").Enabled);

            Click(form, "CDL");
            Assert.Equal(new[] { "6", "60 s", "12345678" }, new[] { Text(form, "label_Messpunkte_Value"), Text(form, "label_Lograte_Value"), Text(form, "label_Seriennummer_Value") });
            // Switching to a recording without a remark clears the field.
            Assert.Equal("", form.Get<TextBox>("textBox_Bemerkung").Text);
            Assert.Equal(new[] { 23.9, 24.0, 24.1, 24.1, 24.2, 24.2 }, Values(form, "Lufttemperatur"));
        });
    }

    [Fact]
    public void CurveBoxesShowAndHideCurvesAndAreRemembered()
    {
        App.Reset();
        ReadOut("LOG220");
        ReadOut("CDL210");
        App.Run(form =>
        {
            Click(form, "LOG220");
            Tick(form, "checkBox_TLext");
            // Ticking TLext adds the external temperature curve and puts its title on the left
            // axis.
            Assert.Equal(new[] { "Lufttemperatur", "Rel. Feuchte", "Temperatur extern" }, Curves(form));
            Assert.Equal("Temperatur extern [°C]", Pane(form).YAxis.Title.Text);
            Tick(form, "checkBox_TL");
            // Unticking TL removes the air temperature curve.
            Assert.Equal(new[] { "Rel. Feuchte", "Temperatur extern" }, Curves(form));

            Click(form, "CDL");
            Tick(form, "checkBox_CO2");
            // TL stays unticked for the CDL recording too, since box states are not kept per
            // recording.
            Assert.Equal(new[] { "CO2", "Rel. Feuchte" }, Curves(form));
            Assert.Equal("CO2-Konzentration [ppm]", Pane(form).YAxis.Title.Text);
        });
        App.Run(form =>
        {
            // The second window starts with the boxes as the first one left them, and draws only
            // the ticked curves.
            Assert.Equal(new[] { true, false, true }, new[] { "checkBox_CO2", "checkBox_TL", "checkBox_TLext" }.Select(b => form.Get<CheckBox>(b).Checked));
            Assert.Equal(new[] { "CO2", "Rel. Feuchte" }, Curves(form));
        });
    }

    [Fact]
    public void FahrenheitRedrawsTheTemperaturesAndIsRemembered()
    {
        App.Reset();
        ReadOut("CDL210");
        App.Run(form =>
        {
            form.Press("fahrenheitToolStripMenuItem");
            // One decimal after °C × 9/5 + 32: 23.9 gives 75.02 and so 75.0, 24.1 gives 75.38 and
            // so 75.4, 24.2 gives 75.56 and so 75.6.
            Assert.Equal(new[] { 75.0, 75.2, 75.4, 75.4, 75.6, 75.6 }, Values(form, "Lufttemperatur"));
            // The temperature unit is shown on the right axis.
            Assert.Equal("Temperatur [°F]", Pane(form).Y2Axis.Title.Text);
        });
        App.Run(form =>
        {
            // The unit choice is remembered in the next window.
            Assert.True(form.Get<ToolStripMenuItem>("fahrenheitToolStripMenuItem").Checked);
            Assert.Equal(75.0, Values(form, "Lufttemperatur")[0]);
            form.Press("celsiusToolStripMenuItem");
            Assert.Equal(23.9, Values(form, "Lufttemperatur")[0]);
            Assert.Equal("Temperatur [°C]", Pane(form).Y2Axis.Title.Text);
            Assert.False(form.Get<ToolStripMenuItem>("fahrenheitToolStripMenuItem").Checked);
        });
    }

    [Fact]
    public void DewPointAndExternalTemperatureFollowTheUnit()
    {
        App.Reset();
        ReadOut("LOG220");
        App.Run(form =>
        {
            Tick(form, "checkBox_TP");
            Tick(form, "checkBox_TLext");
            // The dew point is derived from the air temperature and relative humidity.
            Assert.Equal(new[] { 10.9, 10.9, 10.9, 10.9, 10.8 }, Values(form, "Taupunkt"));
            Assert.Equal(12.3, Values(form, "Temperatur extern")[0]);
            form.Press("fahrenheitToolStripMenuItem");
            // The dew point converts as well: 10.9 °C × 1.8 + 32 = 51.62, shown as 51.6.
            Assert.Equal(51.6, Values(form, "Taupunkt")[0]);
            // 12.3 °C × 1.8 + 32 = 54.14, shown as 54.1.
            Assert.Equal(54.1, Values(form, "Temperatur extern")[0]);
            // Relative humidity has no unit to convert and keeps 51.0.
            Assert.Equal(51.0, Values(form, "Rel. Feuchte")[0]);
            Assert.Equal("Temperatur extern [°F]", Pane(form).YAxis.Title.Text);
        });
    }

    /// <summary>Answers the CO2 limit dialog once: checks the given radio button, sets the spinners (when given) and clicks OK.</summary>
    static void Limits(Form1 form, string mode, Action<CO2Grenzwerte> atOpening, params decimal[] levels)
    {
        App.OnDialog = d =>
        {
            CO2Grenzwerte dialog = d as CO2Grenzwerte;
            // Other dialogs, and the CO2 dialog once it has been closed with OK, are not handled;
            // true is returned only after answering the dialog.
            if (dialog == null || dialog.DialogResult == DialogResult.OK) return false;
            atOpening(dialog);
            dialog.Get<RadioButton>(mode).Checked = true;
            // Spinners are numbered from 1 and filled in order; those beyond the given levels keep
            // their values.
            for (int i = 0; i < levels.Length; i++) dialog.Get<NumericUpDown>("numericUpDown_Stufe" + (i + 1)).Value = levels[i];
            dialog.Press("button_Uebernehmen");
            return true;
        };
        form.Press("cO2GrenzwerteToolStripMenuItem");
    }

    /// <summary>The CO2 bands as top and height, and the texts of the band labels.</summary>
    static string Bands(Form1 form)
    {
        // Each band is a BoxObj given by its top and its height, e.g. "1200/400" for the band from
        // 800 to 1200 ppm; the label texts follow after " |".
        return string.Join(" ", Pane(form).GraphObjList.OfType<BoxObj>().Select(b => b.Location.Y + "/" + b.Location.Height))
            + " |" + string.Join("|", new[] { "label_GW_Norm", "label_GW1", "label_GW2", "label_GW3", "label_GW4" }.Select(l => Text(form, l)));
    }

    static decimal[] Spinners(CO2Grenzwerte dialog)
    {
        // A disabled spinner is reported with a negative value, so one array shows both the value
        // and the enabled state: -1000 means disabled at 1000.
        return Enumerable.Range(1, 4).Select(i => dialog.Get<NumericUpDown>("numericUpDown_Stufe" + i)).Select(n => n.Enabled ? n.Value : -n.Value).ToArray();
    }

    [Fact]
    public void CustomCo2LimitsRedrawTheBands()
    {
        App.Reset();
        ReadOut("CDL210");
        App.Run(form =>
        {
            decimal[] opened = null;
            string level1 = null;
            // radioButton2 selects custom values; three levels are set and the fourth spinner is
            // left alone.
            Limits(form, "radioButton2", d => { opened = Spinners(d); level1 = d.Get<Label>("label_RAL1").Text; }, 800, 1200, 1800);
            // On opening in the default mode, all four spinners are disabled.
            Assert.Equal(new decimal[] { -1000, -1500, -2000, -2000 }, opened);
            Assert.Equal("Hohe Raumluftqualität", level1);
            // The bands read 0–800, 800–1200, 1200–1800, and 1800 up to the 20000 top (height
            // 18200); the label shows "Eigene Werte" for the custom mode.
            Assert.Equal("800/800 1200/400 1800/600 20000/18200 |Eigene Werte| <= 800 ppm|801 - 1200 ppm|1201 - 1800 ppm| > 1800 ppm", Bands(form));
        });
        LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings();
        // Mode 2 is saved with the custom limits; the fourth limit is saved as 1800, equal to the
        // third.
        Assert.Equal(new decimal[] { 2, 800, 1200, 1800, 1800 }, new[] { settings.CO2GW_Richtlinie, settings.CO2GW1, settings.CO2GW2, settings.CO2GW3, settings.CO2GW4 });
    }

    [Fact]
    public void BandsFollowTheModeAndTheGuidelineKeepsTheCustomValues()
    {
        App.Reset(() =>
        {
            LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings();
            settings.CO2GW_Richtlinie = 2;
            settings.CO2GW1 = 700;
            settings.CO2GW2 = 1100;
            settings.CO2GW3 = settings.CO2GW4 = 1600;
            settings.Save();
        });
        App.Run(form =>
        {
            // Custom limits saved in an earlier session draw the bands right at start.
            Assert.Equal("700/700 1100/400 1600/500 20000/18400 |Eigene Werte| <= 700 ppm|701 - 1100 ppm|1101 - 1600 ppm| > 1600 ppm", Bands(form));
            decimal[] opened = null;
            Limits(form, "radioButton1", d => opened = Spinners(d));
            // In custom mode the first three spinners are enabled and the fourth, disabled, holds
            // 1600.
            Assert.Equal(new decimal[] { 700, 1100, 1600, -1600 }, opened);
            // Switching to the guideline draws its fixed 1000/1500/2000 bands.
            Assert.Equal("1000/1000 1500/500 2000/500 20000/18000 |VDI 6022-3| <= 1000 ppm|1001 - 1500 ppm|1501 - 2000 ppm| > 2000 ppm", Bands(form));
        });
        // The custom value 700 stays in the settings after the switch.
        Assert.Equal(700, new LanmeVo.Properties.Settings().CO2GW1);
    }

    [Fact]
    public void TheRemarkIsSavedForTheSelectedRecording()
    {
        App.Reset();
        ReadOut("LOG220");
        ReadOut("CDL210");
        App.Run(form =>
        {
            Click(form, "LOG220");
            // Typing one character at a time; there is no save step, and the text must still be in
            // the database after the window closes.
            foreach (char c in "Keller\r\nNord") form.Get<TextBox>("textBox_Bemerkung").AppendText(c.ToString());
        });
        Assert.Equal(new object[] { "Keller\r\nNord" }, App.Sql("SELECT Bemerkung FROM Messungen WHERE TableID LIKE 'LOG220%'").ToArray());
        // ifnull is used because the CDL row's remark may be NULL rather than empty.
        Assert.Equal(new object[] { "" }, App.Sql("SELECT ifnull(Bemerkung, '') FROM Messungen WHERE TableID LIKE 'CDL%'").ToArray());
    }

    [Fact]
    public void FileMenuDeletesTheSelectedRecordingThenAll()
    {
        App.Reset();
        ReadOut("LOG220");
        ReadOut("CDL210");
        App.Run(form =>
        {
            Click(form, "LOG220");
            // The queued answer is taken by the confirmation box that the press opens.
            App.Answers.Enqueue(DialogResult.Yes);
            form.Press("löschenToolStripMenuItem1");
            // The last message must be the delete-one question.
            Assert.Equal("Ausgewählten Datensatz löschen?", App.Messages.Last().Trim());
            Assert.Equal(new[] { "CDL_12345678_20240916163804" }, Recordings(form));
            Assert.Equal(new object[] { "CDL_12345678_20240916163804" }, App.Sql("SELECT TableID FROM Messungen").ToArray());
            // After the deletion the remaining recording is selected and drawn.
            Assert.Contains(Pane(form).CurveList, c => c.Points.Count > 0); // the recording left is shown

            App.Answers.Enqueue(DialogResult.Yes);
            form.Press("alleLöschenToolStripMenuItem1");
            Assert.Equal("Wirklich ALLE Datensätze löschen?", App.Messages.Last().Trim());
            Assert.Empty(Recordings(form));
            // Ticking a box after everything is deleted redraws the pane, and every curve must
            // then be empty.
            Tick(form, "checkBox_TP");
            Assert.All(Pane(form).CurveList, c => Assert.Equal(0, c.Points.Count));
        });
        Assert.Empty(App.Sql("SELECT TableID FROM Messungen"));
        // Deleting also drops the recording tables, not only their Messungen rows.
        Assert.Empty(App.Sql("SELECT name FROM sqlite_master WHERE name LIKE 'CDL%' OR name LIKE 'LOG220%'"));
    }

    [Fact]
    public void TheTreeMenuDeletesOnlyAfterYes()
    {
        App.Reset();
        ReadOut("CDL210");
        App.Run(form =>
        {
            // The right click selects the node and brings up the tree's context menu.
            Click(form, "CDL", MouseButtons.Right);
            App.Answers.Enqueue(DialogResult.No);
            form.Press("löschenToolStripMenuItem");
            // After No the recording is still there.
            Assert.Equal(new[] { "CDL_12345678_20240916163804" }, Recordings(form));
            Click(form, "CDL", MouseButtons.Right);
            App.Answers.Enqueue(DialogResult.Yes);
            form.Press("löschenToolStripMenuItem");
            Assert.Empty(Recordings(form));
            // Exactly two confirmations were shown: one answered No, one Yes.
            Assert.Equal(2, App.Messages.Count);
            Tick(form, "checkBox_TP");
            Assert.All(Pane(form).CurveList, c => Assert.Equal(0, c.Points.Count));
        });
        Assert.Empty(App.Sql("SELECT name FROM sqlite_master WHERE name LIKE 'CDL%'"));
    }
}

/*
 * Runs readouts from simulated loggers through the main window. App.Logger picks the logger type
 * and the recording file that answers on the port, Recording writes such a file as a header line
 * of key=value pairs followed by one point per line, and ReadsRecording presses Auslesen and
 * checks everything the readout produces against that file. The tests cover port detection,
 * headers with unit=F, invalid values written as "E", KM410 block decoding and cancellation.
 * Several readouts can follow one another in one window, with the logger switched in between.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LanmeVo;
using Xunit;
using ZedGraph;

public class ReadoutTests
{
    /// <summary>
    /// Numbers in recordings and in formatting use the invariant culture, so a decimal comma
    /// culture cannot change them.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    [Fact]
    public void PortMenuListsCom3AndChoosingItDetectsAndInitialisesTheLogger()
    {
        App.Reset(() =>
        {
            // A link named COM1 in the working directory, pointing to /dev/null, gives the port
            // list a second entry, and the saved setting makes it the port chosen at start.
            Process.Start("ln", "-s /dev/null " + Path.Combine(App.Work, "COM1")).WaitForExit(10000);
            LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings();
            settings.COMPort = "COM1  (Serial Port)";
            settings.Save();
        });
        App.Logger("KM410", "km410.txt");
        App.Run(form =>
        {
            // Before a port with a logger is chosen, no logger type is known.
            Assert.Equal("", form.Get<string>("Geraetetyp"));
            ToolStripMenuItem menu = form.Get<ToolStripMenuItem>("cOMPortToolStripMenuItem1");
            menu.ShowDropDown();
            // Sorted, so the order in which ports are found does not matter.
            Assert.Equal(new[] { "COM1  (Serial Port)", "COM3  (Serial Port)" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.StartsWith("COM3")).PerformClick();
            menu.HideDropDown();
            // The form's fields are joined with spaces; the start time appears as
            // DateTime.ToString in the current culture.
            Assert.Equal("KM410 0000012345 V1.23 6 " + new DateTime(2024, 11, 5, 14, 20, 0),
                string.Join(" ", new[] { "Geraetetyp", "CDL210_SerNum", "CDL210_Version", "CDL210_Messpunkte", "CDL210_Startzeit" }.Select(f => form.Get<object>(f))));
            // the logger's clock is set to now
            Assert.True(App.Until(() => { lock (App.LoggerLog) return App.LoggerLog.Any(l => Regex.IsMatch(l, @"^KM410 43( \w\w){5} .*clock=[-+][01]$")); }, 5));
        });
        // Choosing COM3 is saved to the settings.
        Assert.Equal("COM3  (Serial Port)", new LanmeVo.Properties.Settings().COMPort);
    }

    [Fact]
    public void LOG220AndCDL210ReadoutsConvertFahrenheitAndStoreInvalidValuesAsZero()
    {
        App.Reset();
        // "E" marks an invalid reading in the file; Column maps it to 0, which is what the table
        // must hold.
        string log220 = Recording("log220.txt", "serial=22012345\nstart=2024-10-01 08:00:00\nrate=300\nunit=F", "21.4 12.3 51.0", "E -3.2 50.8", "21.7 E E", "-0.4 11.6 49.9");
        string cdl210 = Recording("cdl210.txt", "serial=12345678\nstart=2024-09-16 16:33:04\nrate=60\nunit=F", "23.9 1483 45.5", "E 1490 45.1", "24.1 E 44.8", "-3.7 1535 E", "24.2 1551 45.3", "24.2 1560 45.6");
        App.Logger("LOG220", log220);
        App.Run(form =>
        {
            // The table name ends in the time of the last point: 4 points at 300 s run from
            // 08:00:00 to 08:15:00.
            ReadsRecording(form, log220, "LOG220_22012345_20241001081500", "2.50", "TL", "TLext", "RH");
            // Another logger on the port: its curves are drawn without the LOG220's external temperatures (S8).
            App.Logger("CDL210", cdl210);
            // 6 points at 60 s from 16:33:04 end at 16:38:04, the time in the name.
            ReadsRecording(form, cdl210, "CDL_12345678_20240916163804", "V3.5", "TL", "CO2", "RH");
            // A start time whose low word the logger sends with fewer than four hex digits ("123").
            string early = Recording("early.txt", "serial=12345678\nstart=2024-09-16 14:45:55\nrate=60\nunit=C", "23.9 1483 45.5", "24.0 1490 45.1");
            App.Logger("CDL210", early);
            // 2 points at 60 s from 14:45:55 end at 14:46:55.
            ReadsRecording(form, early, "CDL_12345678_20240916144655", "V3.5", "TL", "CO2", "RH");
        });
    }

    [Fact]
    public void KM410ReadoutDecodesBlocksOfTenthsInTheLoggersUnit()
    {
        App.Reset();
        // 30 points: two blocks, the second padded; temperatures below 0 degC
        string km410 = Recording("km410.txt", "serial=0000012345\nstart=2024-11-05 14:20:00\nrate=120\nunit=F",
            Enumerable.Range(0, 30).Select(k => string.Format(Inv, "{0:0.0} {1:0.0} {2} {3}", -5 + 1.3 * k, 30 + 1.7 * k, k % 7, 400 + 37 * k)).ToArray());
        App.Logger("KM410", km410);
        string celsius = Recording("km410c.txt", "serial=0000012345\nstart=2024-11-05 14:20:00\nrate=120\nunit=C", "25.0 45.5 3 800", "25.3 44.9 4 842");
        App.Run(form =>
        {
            // 30 points at 120 s: 14:20:00 plus 29 × 120 s = 15:18:00, the time in the name.
            ReadsRecording(form, km410, "KM410_0000012345_20241105151800", "V1.23", "TL", "RH", "CO", "CO2");
            App.Logger("KM410", celsius);
            ReadsRecording(form, celsius, "KM410_0000012345_20241105142200", "V1.23", "TL", "RH", "CO", "CO2");
        });
    }

    [Fact]
    public void CancelStopsTheReadoutAndStoresNothing()
    {
        App.Reset();
        // 1000 points, so the readout is still running when the cancel comes.
        App.Logger("CDL210", Recording("cdl210.txt", "start=2024-09-16 16:33:04", Enumerable.Repeat("23.9 1483 45.5", 1000).ToArray()));
        App.Run(form =>
        {
            // The timer waits until listBox1 holds at least 20 entries, which shows the readout is
            // under way, then presses the cancel button once.
            Timer cancel = new Timer { Interval = 100 };
            cancel.Tick += delegate
            {
                if (form.Get<ListBox>("listBox1").Items.Count < 20) return;
                cancel.Stop();
                form.Press("button_DatenempfangAbbrechen");
            };
            cancel.Start();
            Stopwatch time = Stopwatch.StartNew();
            form.Press("button_Auslesen");
            // The readout must end within 8 s of pressing Auslesen, and the button must be usable
            // again.
            Assert.InRange(time.Elapsed.TotalSeconds, 0, 8);
            Assert.True(form.Get<Button>("button_Auslesen").Enabled);
        });
        // The transfer-error message is the only message shown.
        Assert.Equal(new[] { "Fehler bei der Datenübertragung. Bitte die Verbindung zum Logger prüfen und erneut versuchen." }, App.Messages);
        // A cancelled readout leaves neither a recording table nor a Messungen row.
        Assert.Empty(App.Sql("SELECT name FROM sqlite_master WHERE name LIKE 'CDL%'"));
        Assert.Empty(App.Sql("SELECT * FROM Messungen"));
        // LoggerLog is locked because it is also read and written outside this thread; a line
        // starting CDL210 b'Q' must be in it.
        lock (App.LoggerLog) Assert.Contains(App.LoggerLog, l => l.StartsWith("CDL210 b'Q'"));
    }

    static string Recording(string name, string header, params string[] points)
    {
        // Recordings are written under App.Root, not the working directory.
        string file = Path.Combine(App.Root, name);
        File.WriteAllLines(file, new[] { header }.Concat(points));
        return file;
    }

    /// <summary>Presses Auslesen and compares table, Messungen row, tree, header labels and temperature curve with the recording.</summary>
    static void ReadsRecording(Form1 form, string file, string table, string firmware, params string[] columns)
    {
        string[] lines = File.ReadAllLines(file);
        // Head gives the text after "key="; Single makes a missing or doubled key fail the test.
        string Head(string key) { return lines.Single(l => l.StartsWith(key + "=")).Substring(key.Length + 1); }
        // Point lines are those without '='; their columns are split on single spaces.
        string[][] points = lines.Where(l => !l.Contains("=")).Select(l => l.Split(' ')).ToArray();
        // Column k as numbers, with "E" values as 0, the same rule the stored table must follow.
        double[] Column(int k) { return points.Select(p => p[k].StartsWith("E") ? 0 : double.Parse(p[k], Inv)).ToArray(); }
        DateTime start = DateTime.Parse(Head("start"), Inv);
        int rate = int.Parse(Head("rate")), n = points.Length;
        TreeView tree = form.Get<TreeView>("treeView_Kunden");
        GraphPane chart = form.Get<ZedGraphControl>("zedGraphControl1").GraphPane;
        double[] drawn = null; // the temperature curve the readout draws, seen before the first tree selection redraws from the database
        // The first BeforeSelect captures the temperature curve; ?? keeps that first capture when
        // later selections fire.
        TreeViewCancelEventHandler select = (s, e) => { IPointList tl = chart.CurveList["Lufttemperatur"]?.Points; drawn = drawn ?? Enumerable.Range(0, tl?.Count ?? 0).Select(i => tl[i].Y).ToArray(); };
        tree.BeforeSelect += select;
        form.Press("button_Auslesen");
        tree.BeforeSelect -= select;
        // Columns are compared in the order given, so the columns argument must list them as they
        // appear in the file.
        for (int k = 0; k < columns.Length; k++)
            Assert.Equal(Column(k), App.Sql("SELECT " + columns[k] + " FROM " + table + " ORDER BY Zeit").Select(Convert.ToDouble));
        // Times are start + k × rate, e.g. 16:33:04, 16:34:04, … for the CDL210 recording at 60 s.
        Assert.Equal(Enumerable.Range(0, n).Select(k => start.AddSeconds(k * rate).ToString("yyyy-MM-dd HH:mm:ss")), App.Sql("SELECT Zeit FROM " + table + " ORDER BY Zeit"));
        // One Messungen row per table: customer 0, serial, point count and rate.
        Assert.Equal(new object[] { "0 " + Head("serial") + " " + n + " " + rate }, App.Sql("SELECT KundenID || ' ' || SerNum || ' ' || Messpunkte || ' ' || Lograte FROM Messungen WHERE TableID='" + table + "'"));
        Assert.Equal(table, tree.SelectedNode.Text);
        // New recordings go to customer 0.
        Assert.Equal("0", tree.SelectedNode.Parent.Text);
        // The stop time is start + (n − 1) × rate; both times are formatted in the current
        // culture.
        Assert.Equal(new[] { start.ToString(), start.AddSeconds((n - 1) * rate).ToString(), rate + " s", n.ToString(), Head("serial"), firmware },
            new[] { "Startzeit", "Stoppzeit", "Lograte", "Messpunkte", "Seriennummer", "Firmware" }.Select(l => form.Get<System.Windows.Forms.Label>("label_" + l + "_Value").Text));
        // The curve drawn straight after the readout must equal the first column, the air
        // temperature.
        Assert.Equal(Column(0), drawn);
    }
}

/*
 * Exercises CSV and database export, import from such files, the customer dialog, printing and
 * exit through the main window. Modal windows are answered by queued steps set with Dialogs. Each
 * step is a match plus an action, built by On for dialogs of a given type, by FileName for file
 * dialogs and by PrintOnPdf for the print dialog; Field reaches the private fields of these
 * dialogs. Most tests first read the logger's recording into the tree with ReadOut, then act on it
 * through menus or the tree's context menu. The written files and databases are then checked
 * through App.Sql. Printing goes to a CUPS PDF queue that PdfPrinter prepares, and the output is
 * read back with pdftotext through Sh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Kundenverwaltung;
using LanmeVo;
using Xunit;

public class ExportImportTests
{
    /// <summary>
    /// One folder per test process under the temp path, so processes running at once do not share
    /// files.
    /// </summary>
    static readonly string Out = Path.Combine(Path.GetTempPath(), "lanmevo-export-" + Process.GetCurrentProcess().Id);
    /// <summary>
    /// The exact text the import shows for any file it refuses; the refusal test expects it as the
    /// only message.
    /// </summary>
    const string Refused = "Die gewählte Datei ist keine gültige oder kompatible Datenbank (Version 1.2.1 oder neuer erforderlich).";

    /// <summary>
    /// xUnit builds a new instance for each test, so the folder is ensured before each one;
    /// CreateDirectory does nothing if it already exists.
    /// </summary>
    public ExportImportTests() { Directory.CreateDirectory(Out); }

    /// <summary>Reads the stand-in's recording out as a user does and returns its node in the tree.</summary>
    static TreeNode ReadOut(Form1 form)
    {
        form.Press("button_Auslesen");
        TreeView tree = form.Get<TreeView>("treeView_Kunden");
        // Waits, up to the given limit, until the root's first customer holds a recording node.
        Assert.True(App.Until(() => tree.Nodes[0].Nodes.Count > 0 && tree.Nodes[0].Nodes[0].Nodes.Count > 0, 60));
        return tree.Nodes[0].Nodes[0].Nodes[0];
    }

    static T Field<T>(object owner, string name)
    {
        // Walks up the base types, because NonPublic with DeclaredOnly finds a private field only
        // on the type that declares it.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(name);
    }

    static void Raise(Control control, string on, EventArgs e)
    {
        // Picks the handler overload whose single parameter is exactly the argument's runtime
        // type, e.g. OnMouseDown(MouseEventArgs).
        typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    /// <summary>Right-clicks a node of the main tree; returns the context menu it opens.</summary>
    static ContextMenuStrip RightClick(Form1 form, TreeNode node)
    {
        // Scrolls the node into view so that its Bounds give a point inside the visible tree.
        node.EnsureVisible();
        Rectangle b = node.Bounds;
        // A point 2 px in from the node's left edge at half its height: bounds (20, 40, 80, 16)
        // give (22, 48).
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, b.X + 2, b.Y + b.Height / 2, 0);
        Raise(node.TreeView, "OnMouseDown", e);
        Raise(node.TreeView, "OnMouseUp", e);
        // Lets pending messages run, so the menu opening is handled before the menu is returned.
        Application.DoEvents();
        // The menu is looked up by name, whether or not it opened.
        return form.Get<ContextMenuStrip>("contextMenuStrip_Logvorgänge");
    }

    /// <summary>Clicks a node of a dialog's tree.</summary>
    static void Click(TreeNode node)
    {
        // The handler is looked up on the tree's own runtime type; the click uses the left button
        // at (0, 0).
        node.TreeView.GetType().GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(node.TreeView, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
    }

    /// <summary>Answers the next modal windows in order: each step acts on the first window it matches
    /// (posted, so that message boxes it opens are answered too).</summary>
    static void Dialogs(params Tuple<Func<Form, bool>, Action<Form>>[] steps)
    {
        // Each step is used at most once and strictly in order: a window that does not match the
        // head step is never matched by a later one.
        Queue<Tuple<Func<Form, bool>, Action<Form>>> queue = new Queue<Tuple<Func<Form, bool>, Action<Form>>>(steps);
        App.OnDialog = d =>
        {
            // Returning false leaves the window to the harness.
            if (queue.Count == 0 || !queue.Peek().Item1(d)) return false;
            Action<Form> act = queue.Dequeue().Item2;
            // Posted to the window's message loop, so the hook returns first and windows opened by
            // the action come back through the hook.
            d.BeginInvoke(new Action(() => act(d)));
            return true;
        };
    }

    static Tuple<Func<Form, bool>, Action<Form>> On<T>(Action<T> act) where T : Form
    {
        return Tuple.Create<Func<Form, bool>, Action<Form>>(d => d is T, d => act((T)d));
    }

    /// <summary>The name a file dialog suggested before FileName typed over it.</summary>
    static string Suggested;

    /// <summary>Types a full path into a file dialog of the window and confirms it.</summary>
    static Tuple<Func<Form, bool>, Action<Form>> FileName(CommonDialog dialog, string path)
    {
        // Matches the window the file dialog shows, which it holds in its private field "form".
        return Tuple.Create<Func<Form, bool>, Action<Form>>(d => d == Field<Form>(dialog, "form"), d =>
        {
            // Read before typing, so tests can check the name the program proposed.
            Suggested = Field<ComboBox>(dialog, "fileNameComboBox").Text;
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        });
    }

    static string Sh(string script)
    {
        // The script is wrapped in double quotes, so it may contain only single quotes itself;
        // bash expands it.
        Process p = Process.Start(new ProcessStartInfo("bash", "-c \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        // Output is read to the end before waiting, so a full pipe cannot stall the child while
        // the test waits on it.
        string output = p.StandardOutput.ReadToEnd();
        // Waits at most 60 s once the output has ended.
        p.WaitForExit(60000);
        return output.Trim();
    }

    static string Row(int nr, DateTime t, params string[] values)
    {
        // Builds one export row: the number padded to five places, the date and time in the
        // current culture's short-date and long-time forms, then the values. Row(1, t, "1483")
        // starts with four spaces and "1;".
        return nr.ToString().PadLeft(5) + ";" + t.ToShortDateString() + ";" + t.ToLongTimeString() + ";" + string.Join(";", values);
    }

    [Fact]
    public void CsvExportWritesTheRecordingWithHeaderAndPoints()
    {
        string csv = Path.Combine(Out, "cdl.csv");
        App.Reset();
        App.Logger("CDL210", "cdl210.txt");
        App.Run(form =>
        {
            ReadOut(form);
            // The save dialog receives the CSV path once the menu item opens it.
            Dialogs(FileName(form.Get<SaveFileDialog>("saveFileDialog1"), csv));
            form.Press("csvToolStripMenuItem");
        });
        DateTime start = new DateTime(2024, 9, 16, 16, 33, 4);
        string[] lines = File.ReadAllLines(csv, Encoding.Default);
        // Eight header lines (the eighth a single space), the column line and the first point; the
        // date follows the current culture, as start is concatenated.
        Assert.Equal(new[] { "Messgerät: ;CO2-Datenlogger CDL 210", "Startzeit: ;" + start, "Lograte: ;60 s", "Messwerte: ;6",
            "Temperatureinheit: ;°C", "Seriennummer: ;12345678", "Bemerkung: ;", " ",
            "Datensatz;Datum;Uhrzeit;CO2 [ppm];Lufttemperatur;Rel. Feuchte [%];Taupunkt",
            Row(1, start, "1483", "23.9", "45.5", "11.4") }, lines.Take(10));
        // Six points at 60 s run from the start to five minutes later.
        Assert.Equal(Row(6, start.AddMinutes(5), "1560", "24.2", "45.6", "11.7"), lines.Last());
        // Nine heading lines plus six points give 15.
        Assert.Equal(15, lines.Length);
        Assert.Equal("LanmeVo_12345678_2024_09_16_1_2_1", Suggested);
        // A time the export cannot read is reported.
        App.Sql("UPDATE CDL_12345678_20240916163804 SET Zeit='16.09.2024 16:33'");
        App.Run(form =>
        {
            // A second run exports the changed table to another file.
            Dialogs(FileName(form.Get<SaveFileDialog>("saveFileDialog1"), csv + ".2"));
            form.Press("csvToolStripMenuItem");
        });
        // Exactly one message, naming the exception the export ran into.
        Assert.Contains("FormatException", App.Messages.Single());
    }

    [Fact]
    public void CsvColumnsFollowTheLoggerTypeAndTemperaturesTheChosenUnit()
    {
        string[] types = { "LOG220", "KM410" };
        string[][] expected =
        {
            new[] { "Datensatz;Datum;Uhrzeit;Lufttemperatur;Rel. Feuchte [%];Taupunkt;Temperatur extern",
                Row(1, new DateTime(2024, 10, 1, 8, 0, 0), "70.5", "51.0", "51.6", "54.1") },
            new[] { "Datensatz;Datum;Uhrzeit;CO2 [ppm];Lufttemperatur;Rel. Feuchte [%];Taupunkt;CO [ppm]",
                Row(1, new DateTime(2024, 11, 5, 14, 20, 0), "800", "77.0", "45.5", "54.3", "3") },
        };
        // Each type gets a fresh app and its own file; only the expected column line and first row
        // differ.
        for (int i = 0; i < types.Length; i++)
        {
            string csv = Path.Combine(Out, types[i] + ".csv");
            App.Reset();
            App.Logger(types[i], types[i].ToLower() + ".txt");
            App.Run(form =>
            {
                TreeNode node = ReadOut(form);
                // The unit is switched to °F before exporting, so the expected temperatures are in
                // °F.
                form.Press("fahrenheitToolStripMenuItem");
                Dialogs(FileName(form.Get<SaveFileDialog>("saveFileDialog1"), csv));
                // The second item of the recording's context menu starts the CSV export here.
                RightClick(form, node).Items[1].PerformClick();
            });
            string[] lines = File.ReadAllLines(csv, Encoding.Default);
            // The fifth line is the unit line.
            Assert.Equal("Temperatureinheit: ;°F", lines[4]);
            // Skipping the eight header lines leaves the column line and the first point.
            Assert.Equal(expected[i], lines.Skip(8).Take(2));
        }
    }

    [Fact]
    public void DbExportCopiesTheDatabase()
    {
        string db = Path.Combine(Out, "copy.db");
        App.Reset();
        App.Logger("CDL210", "cdl210.txt");
        string table = null;
        App.Run(form =>
        {
            // The recording node's text is its table name.
            table = ReadOut(form).Text;
            Dialogs(FileName(form.Get<SaveFileDialog>("saveFileDialog1"), db));
            form.Press("dbToolStripMenuItem");
        });
        Assert.Equal("Elnero_IAQ_12345678_1_2_1", Suggested);
        // The copy holds the recording's row and all six points of its table.
        Assert.Equal(new object[] { table }, App.Sql("SELECT TableID FROM Messungen", db).ToArray());
        Assert.Equal(new object[] { 6L }, App.Sql("SELECT COUNT(*) FROM " + table, db).ToArray());
    }

    [Fact]
    public void ImportCopiesTheCheckedRecordingsWithTheirCustomers()
    {
        string db = Path.Combine(Out, "import.db");
        App.Reset();
        App.Logger("LOG220", "log220.txt");
        string table = null;
        App.Run(form =>
        {
            table = ReadOut(form).Text;
            // Customer 7 is added and given the recording, so the export carries a customer along.
            App.Sql("INSERT INTO Kunden VALUES (7, 'K-7', 'Muster', 'Max', 'Weg 1', '12345', 'Ort', '', '', '', '', '', '')");
            App.Sql("UPDATE Messungen SET KundenID=7");
            Dialogs(FileName(form.Get<SaveFileDialog>("saveFileDialog1"), db));
            form.Press("dbToolStripMenuItem");
        });
        // A fresh app has neither recording nor customer, so the import must bring both.
        App.Reset();
        App.Run(form =>
        {
            string[] listed = null;
            // The open dialog comes first, then the import dialog listing the file's recordings.
            Dialogs(FileName(form.Get<OpenFileDialog>("openFileDialog1"), db), On<DatenImport>(d =>
            {
                DataGridViewRow row = d.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                // The cells after the first hold the listed fields.
                listed = row.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value.ToString()).ToArray();
                d.Get<CheckBox>("checkBox_AlleMarkieren").Checked = true;
                d.Press("button_Übernahme");
            }));
            form.Press("importToolStripMenuItem");
            // Table, serial, first and last time, rate, points and remark, then customer number,
            // name and first name. Five points at 300 s span 08:00 to 08:20.
            Assert.Equal(new[] { table, "22012345", "2024-10-01 08:00:00", "2024-10-01 08:20:00", "300", "5", "", "K-7", "Muster", "Max" }, listed);
            TreeNode customer = form.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Muster, Max");
            Assert.Equal(new[] { table }, customer.Nodes.Cast<TreeNode>().Select(n => n.Text));
        });
        Assert.Equal(new object[] { 5L }, App.Sql("SELECT COUNT(*) FROM " + table).ToArray());
        // The customer's address came along with the recording.
        Assert.Equal(new object[] { "Weg 1" }, App.Sql("SELECT KundenAdresse FROM Kunden JOIN Messungen USING (KundenID) WHERE TableID='" + table + "'").ToArray());

        // Imports the same file again, answering Yes to overwriting and taking every recording.
        Action again = () => App.Run(form =>
        {
            App.Answers.Enqueue(DialogResult.Yes); // overwrite
            Dialogs(FileName(form.Get<OpenFileDialog>("openFileDialog1"), db), Tuple.Create<Func<Form, bool>, Action<Form>>(
                d => d is DatenImport && d.Get<DataGridView>("dataGridView1").DataSource != null, d => // loaded
            {
                d.Get<CheckBox>("checkBox_AlleMarkieren").Checked = true;
                d.Press("button_Übernahme");
            }));
            form.Press("importToolStripMenuItem");
        });
        // the series, already here, is overwritten with a customer new to this database
        App.Sql("UPDATE Kunden SET KundenName='Beispiel' WHERE KundenID=7", db);
        again();
        // The local recording now belongs to the customer as named in the source.
        Assert.Equal(new object[] { "Beispiel" }, App.Sql("SELECT KundenName FROM Kunden JOIN Messungen USING (KundenID) WHERE TableID='" + table + "'").ToArray());
        // the source's series has another column layout
        App.Sql("ALTER TABLE " + table + " ADD Extra double", db);
        again();
        // The local series keeps its five rows, and the failure is reported with a message naming
        // 5 values.
        Assert.Equal(new object[] { 5L }, App.Sql("SELECT COUNT(*) FROM " + table).ToArray());
        Assert.Contains(App.Messages, m => m.Contains("5 values"));
        // the source's customers are in an older layout, without Messung
        App.Sql("UPDATE Kunden SET KundenName='Neu' WHERE KundenID=7", db);
        // Drops the column from the source file's Kunden table.
        App.Sql("ALTER TABLE Kunden DROP COLUMN Messung", db);
        again();
        // Reads the source file: its customer row is as it was changed there.
        Assert.Equal(new object[] { "Neu" }, App.Sql("SELECT KundenName FROM Kunden WHERE KundenID=7", db).ToArray());
        // Both the column name and the SQLite error show up in messages.
        Assert.Contains(App.Messages, m => m.Contains("Kunden.Messung"));
        Assert.Contains(App.Messages, m => m.Contains("no such column: Messung"));
    }

    /// <summary>An exported database of the given stored version, with or without a recording.</summary>
    static string Source(string version, bool recording)
    {
        // The file is named after version and flag, e.g. "1.2.0True.db", and is overwritten with a
        // copy of the app's database on each call.
        string db = Path.Combine(Out, version + recording + ".db");
        File.Copy(App.Db, db, true);
        App.Sql("UPDATE Version SET Version='" + version + "'", db);
        if (recording)
        {
            // One point in a CDL table, plus its row in Messungen, makes the file hold a
            // recording.
            App.Sql("CREATE TABLE CDL_1_2024_01_01_10_00_00 (Zeit varchar(20), CO2 double, TL double, RH double)", db);
            App.Sql("INSERT INTO CDL_1_2024_01_01_10_00_00 VALUES ('2024-01-01 10:00:00', 800, 21.5, 40)", db);
            App.Sql("INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung) VALUES (0, 'CDL_1_2024_01_01_10_00_00', 'CDL_1_2024_01_01_10_00_00', 'V3.50', 60, 1, '1', '')", db);
        }
        return db;
    }

    [Fact]
    public void ImportTakesOnlyDatabasesWithRecordingsFromVersion121On()
    {
        App.Reset();
        App.Run(form =>
        {
            // Earlier messages are dropped so that each refusal is seen on its own.
            App.Messages.Clear();
            string text = Path.Combine(Out, "text.db");
            File.WriteAllText(text, "keine Datenbank");
            OpenFileDialog open = form.Get<OpenFileDialog>("openFileDialog1");
            // A text file, two older versions and a 1.2.1 file without recordings are each refused
            // with that single message.
            foreach (string refused in new[] { text, Source("1.2.0", true), Source("1.1.5", true), Source("1.2.1", false) })
            {
                Dialogs(FileName(open, refused));
                form.Press("importToolStripMenuItem");
                Assert.Equal(new[] { Refused }, App.Messages);
                App.Messages.Clear();
            }
            foreach (string version in new[] { "1.2.1", "2.0.0" }) // a newer version, whatever its lower parts
            {
                bool shown = false;
                // An accepted file opens the import dialog, which is then cancelled.
                Dialogs(FileName(open, Source(version, true)), On<DatenImport>(d => { shown = true; d.Press("button_Abbrechen"); }));
                form.Press("importToolStripMenuItem");
                Assert.True(shown);
                Assert.Empty(App.Messages);
            }
        });
    }

    [Fact]
    public void CustomersAreAddedChangedGivenARecordingAndDeletedWithIt()
    {
        App.Reset();
        App.Logger("CDL210", "cdl210.txt");
        App.Run(form =>
        {
            TreeNode recording = ReadOut(form);
            string table = recording.Text;
            // In the customer dialog a customer numbered K-1 is created, selected and given
            // another first name.
            Dialogs(On<Kunden>(d =>
            {
                d.Press("NewBut");
                d.Get<MaskedTextBox>("CustomerNumMtb").Text = "K-1";
                d.Get<MaskedTextBox>("CustomerNameMtb").Text = "Muster";
                d.Get<MaskedTextBox>("CustomerVornameMtb").Text = "Max";
                d.Press("OkBut");
                Click(d.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Muster, Max"));
                d.Press("ChangeBut");
                d.Get<MaskedTextBox>("CustomerVornameMtb").Text = "Erika";
                d.Press("OkBut");
                d.Close();
            }));
            form.Press("kundenverwaltungToolStripMenuItem");
            TreeView tree = form.Get<TreeView>("treeView_Kunden");
            Assert.Contains("Muster, Erika", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            ToolStripComboBox box = form.Get<ToolStripComboBox>("toolStripComboBox_Kunden");
            // The recording under customer "0" is right-clicked, so the following combo-box choice
            // applies to it.
            RightClick(form, tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "0").Nodes[0]);
            // Choosing the customer by its tree text moves the recording to that customer, in the
            // tree and in the database.
            box.SelectedIndex = box.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("Muster, Erika");
            Assert.Equal(new[] { table }, tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Muster, Erika").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new object[] { "Erika" }, App.Sql("SELECT KundenVorname FROM Kunden JOIN Messungen USING (KundenID) WHERE TableID='" + table + "'").ToArray());

            // One answer for each message box in order: OK for the refused number, then Yes for
            // each of the two deletions.
            foreach (DialogResult answer in new[] { DialogResult.OK, DialogResult.Yes, DialogResult.Yes }) App.Answers.Enqueue(answer);
            string[] customers = null;
            object[] numbers = null;
            Dialogs(On<Kunden>(d =>
            {
                TreeView kunden = d.Get<TreeView>("treeView_Kunden");
                Click(kunden.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Muster, Erika"));
                // a new customer starts empty, and one without first name hides no other of that name
                d.Press("NewBut");
                d.Get<MaskedTextBox>("CustomerNumMtb").Text = "K-2";
                d.Get<MaskedTextBox>("CustomerNameMtb").Text = "Muster";
                d.Press("OkBut");
                // The customer added without a first name is listed between "0" and the renamed
                // customer.
                TreeNode[] shown = kunden.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                customers = shown.Select(n => n.Text).ToArray();
                // a number of another customer is refused on a change too
                Click(shown[1]);
                d.Press("ChangeBut");
                d.Get<MaskedTextBox>("CustomerNumMtb").Text = "K-1";
                d.Press("OkBut");
                // The refused change is cancelled, so the numbers stay 0, K-1, K-2.
                d.Press("CancelBut");
                numbers = App.Sql("SELECT KundenNummer FROM Kunden ORDER BY KundenID").ToArray();
                // Deletes the last customer twice: first the renamed one holding the recording,
                // then the one without a first name.
                for (int i = 0; i < 2; i++)
                {
                    Click(kunden.Nodes[0].LastNode);
                    d.Press("DelBut");
                }
                d.Close();
            }));
            form.Press("kundenverwaltungToolStripMenuItem");
            Assert.Equal(new[] { "0", "Muster", "Muster, Erika" }, customers);
            Assert.Equal(new object[] { "0", "K-1", "K-2" }, numbers);
            string delete = "Soll der ausgewählte Kunde mit allen zugehörigen Messungen gelöscht werden?";
            // Messages in order: the refused number, then one confirmation per deletion.
            Assert.Equal(new[] { "Kundennummer bereits vergeben!", delete, delete }, App.Messages);
            Assert.Equal(new[] { "0" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(tree.Nodes[0].Nodes[0].Nodes);
            // The recording's table is dropped together with its customer.
            Assert.Empty(App.Sql("SELECT name FROM sqlite_master WHERE name='" + table + "'"));
            // The graph shows no curve once its recording is gone.
            Assert.Empty(form.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.CurveList);
        });
        // Only customer 0 remains, and no recording row is left.
        Assert.Equal(new object[] { 0L }, App.Sql("SELECT KundenID FROM Kunden").ToArray());
        Assert.Empty(App.Sql("SELECT * FROM Messungen"));
    }

    /// <summary>Starts CUPS with a printer PDF (cups-pdf) when missing; returns the folder the pages land in.</summary>
    static string PdfPrinter()
    {
        // Starts cupsd if no process of that name runs, then polls lpstat up to 50 times, 0.2 s
        // apart, for the scheduler. It adds the queue "PDF" on the cups-pdf backend if missing and
        // prints the path of the PDF folder in the user's home.
        return Sh("pgrep -x cupsd >/dev/null || cupsd; for i in $(seq 50); do lpstat -r | grep -q 'is running' && break; sleep 0.2; done; " +
            "lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null; " +
            "echo $(getent passwd $(id -un) | cut -d: -f6)/PDF");
    }

    /// <summary>Chooses the printer PDF in the window's print dialog and prints.</summary>
    static Tuple<Func<Form, bool>, Action<Form>> PrintOnPdf(Form1 form)
    {
        PrintDialog print = form.Get<PrintDialog>("printDialog1");
        return Tuple.Create<Func<Form, bool>, Action<Form>>(d => d == Field<Form>(print, "form"), d =>
        {
            // Chooses the queue by the name PdfPrinter gives it.
            Field<ComboBox>(print, "printer_combo").SelectedItem = "PDF";
            Field<Button>(print, "accept_button").PerformClick();
        });
    }

    [Fact]
    public void PrintedReportHoldsLetterheadCustomerTitleAndHeader()
    {
        string folder = PdfPrinter();
        string[] letterhead = { "Messdienst Nord", "Hafenstr. 5", "20095", "Hamburg", "Tel. 040 123", "Fax 040 124", "info@messdienst.example", "www.messdienst.example" };
        App.Reset();
        App.Logger("CDL210", "cdl210.txt");
        DateTime printed = DateTime.Now;
        App.Run(form =>
        {
            TreeNode recording = ReadOut(form);
            Dialogs(On<Firmenlogo_de_DE>(d =>
            {
                TextBox[] boxes = { d.textBox_Firmenlogo_01_Firma, d.textBox_Firmenlogo_02_Adresse, d.textBox_Firmenlogo_03_PLZ, d.textBox_Firmenlogo_04_Ort,
                    d.textBox_Firmenlogo_05_Tel, d.textBox_Firmenlogo_06_Fax, d.textBox_Firmenlogo_07_email, d.textBox_Firmenlogo_08_Web };
                // Fills the eight letterhead fields in order, then saves and closes.
                for (int i = 0; i < 8; i++) boxes[i].Text = letterhead[i];
                d.Press("button_speichern");
                d.Press("button_schliessen");
            }));
            form.Press("firmenlogoToolStripMenuItem");
            System.Data.DataSet saved = new System.Data.DataSet();
            // Stored as an XML DataSet; the first column of each row holds one line.
            saved.ReadXml(Path.Combine(App.DataPath, "CompanyLogo.xml"));
            Assert.Equal(letterhead, saved.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

            // Customer 3 is inserted directly, then assigned through the context menu and the
            // combo box.
            App.Sql("INSERT INTO Kunden VALUES (3, 'K-3', 'Muster', 'Max', 'Weg 1', '12345', 'Ort', '', '', '', '', '', '')");
            ToolStripComboBox box = form.Get<ToolStripComboBox>("toolStripComboBox_Kunden");
            RightClick(form, recording);
            box.SelectedIndex = box.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("Muster, Max");

            Dialogs(PrintOnPdf(form));
            // Taken just before printing; PDFs written from one second before it onward count.
            printed = DateTime.Now;
            form.Press("druckenToolStripMenuItem");
        });
        string text = "";
        FileInfo pdf = null;
        Assert.True(App.Until(() =>
        {
            // Takes the newest PDF written since printing and retries until its text holds the
            // report heading.
            pdf = new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime >= printed.AddSeconds(-1)).OrderBy(f => f.LastWriteTime).LastOrDefault();
            text = pdf == null ? "" : Sh("pdftotext -layout '" + pdf.FullName + "' - 2>/dev/null");
            return text.Contains("Raumluftmessung");
        }, 60));
        // Deleted so that later runs do not pick it up.
        pdf.Delete();
        // The phone, fax, e-mail and web lines appear as typed; the first four letterhead lines
        // are checked by layout below.
        foreach (string s in letterhead.Skip(4).Concat(new[] { "CO2-Datenlogger CDL 210", "Messprotokoll", "Weg 1", "12345 Ort", "Startzeit: " + new DateTime(2024, 9, 16, 16, 33, 4),
            "Lograte: 60 s", "Messwerte: 6", "Seriennummer: 12345678", "<= 1000 ppm", "Messprotokoll CDL 210, erstellt mit LanmeVo" }))
            Assert.Contains(s, text);
        string[] lines = text.Split('\n');
        // With -layout, the customer's name and the letterhead's first line share one text line.
        Assert.Contains(lines, l => l.Contains("Muster, Max") && l.Contains("Messdienst Nord"));
        Assert.Contains(lines, l => l.Contains("20095 Hamburg"));
        // The signature line holds place and date, the inspector and the signature.
        Assert.Contains(lines, l => l.Contains("Ort, Datum") && l.Contains("Prüfer") && l.Contains("Unterschrift"));

        // A letterhead of three lines cannot be printed, and a letterhead that cannot be saved: each is reported.
        string xml = Path.Combine(App.DataPath, "CompanyLogo.xml");
        // Three rows where the printout uses eight.
        File.WriteAllText(xml, "<NewDataSet><Firma><Zeile>A</Zeile></Firma><Firma><Zeile>B</Zeile></Firma><Firma><Zeile>C</Zeile></Firma></NewDataSet>");
        App.Run(form =>
        {
            Dialogs(PrintOnPdf(form));
            form.Press("druckenToolStripMenuItem");
            File.Delete(xml);
            // A directory at the file's path makes the save fail.
            Directory.CreateDirectory(xml);
            Dialogs(On<Firmenlogo_de_DE>(d => { d.Press("button_speichern"); d.Press("button_schliessen"); }));
            form.Press("firmenlogoToolStripMenuItem");
        });
        // One message for each failure, the print failure first.
        Assert.Equal(2, App.Messages.Count);
        Assert.Contains("IndexOutOfRangeException", App.Messages[0]);
    }

    [Fact]
    public void ExitClosesThePortAndTheWindow()
    {
        App.Reset();
        App.Logger("CDL210", "cdl210.txt");
        App.Run(form =>
        {
            // The window's serial port is open once the logger is attached.
            System.IO.Ports.SerialPort port = form.Get<ValneNix.ValneNix>("ElneroCOM").serialPort1;
            Assert.True(port.IsOpen);
            form.Press("beendenToolStripMenuItem");
            Assert.False(port.IsOpen);
            Assert.False(form.Visible);
        });
    }
}

/*
 * Starts the main window on a fresh working directory and checks what start-up leaves in the
 * database: a new schema with a default customer and version row, conversion of older
 * per-recording tables, a customer table with a duplicated ID, and the about box. App.Reset
 * prepares the state, seeding the database through its callback where one is given, App.Run shows
 * the form and runs the assertions on it, and App.Sql afterwards reads what the run left behind.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void StartCreatesTheDatabaseAndShowsTheGermanWindow()
    {
        App.Reset();
        App.Run(form =>
        {
            Assert.Equal("LanmeVo", form.Text);
            Assert.Equal("Datei", form.Get<ToolStripMenuItem>("dateiToolStripMenuItem").Text);
            Assert.Equal("Kunden", form.Get<TreeView>("treeView_Kunden").Nodes[0].Text);
        });
        // A new database holds exactly one customer, with ID 0, and no recordings; the version row
        // must read 1.2.1.
        Assert.Equal(new object[] { 0L }, App.Sql("SELECT KundenID FROM Kunden").ToArray());
        Assert.Empty(App.Sql("SELECT * FROM Messungen"));
        Assert.Equal(new object[] { "1.2.1" }, App.Sql("SELECT Version FROM Version").ToArray());
    }

    [Fact]
    public void StartConvertsOldRecordingsAndRemovesEmptyOnes()
    {
        App.Reset(() =>
        {
            // This legacy table repeats its header values (KundenID, Version, Lograte, Messpunkte,
            // SerNum, Bemerkung) on every data row.
            App.Sql("CREATE TABLE CDL_12345_2020_01_01_10_00_00 (Zeit varchar(50), CO2 double, TL double, RH double, KundenID INTEGER, Version VARCHAR, Lograte VARCHAR, Messpunkte VARCHAR, SerNum VARCHAR, Bemerkung VARCHAR)");
            App.Sql("INSERT INTO CDL_12345_2020_01_01_10_00_00 VALUES ('2020-01-01 09:59:00', 800, 21.5, 40, 0, '1.1.0', '60', '2', '12345', 'Büro'), ('2020-01-01 10:00:00', 820, 21.6, 41, 0, '1.1.0', '60', '2', '12345', 'Büro')");
            // A second legacy table with only the measurement columns and no rows; it is expected
            // to be dropped.
            App.Sql("CREATE TABLE CDL_12345_2020_02_02_10_00_00 (Zeit varchar(50), CO2 double, TL double, RH double)");
            // an older customer table, whose KundenID is no key, holds one ID twice
            App.Sql("CREATE TABLE Kunden (KundenID long, KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung)");
            App.Sql("INSERT INTO Kunden VALUES (0, '0', '0', '', '', '', '', '', '', '', '', '', ''), (7, 'K-7', 'Muster', 'Max', '', '', '', '', '', '', '', '', ''), (7, 'K-8', 'Beispiel', 'Eva', '', '', '', '', '', '', '', '', '')");
        });
        App.Run(form =>
        {
            TreeNode customer0 = form.Get<TreeView>("treeView_Kunden").Nodes[0].Nodes[0];
            // Only the table that had rows appears under customer 0.
            Assert.Equal(new[] { "CDL_12345_2020_01_01_10_00_00" }, customer0.Nodes.Cast<TreeNode>().Select(n => n.Text));
        });
        // The repeated header values collapse into a single Messungen row; Messpunkte=2 matches
        // the two data rows.
        Assert.Equal(new object[] { "CDL_12345_2020_01_01_10_00_00" }, App.Sql("SELECT TableID FROM Messungen WHERE Bemerkung='Büro' AND SerNum='12345' AND Messpunkte=2").ToArray());
        // After conversion the recording table keeps only the four measurement columns.
        Assert.Equal(new object[] { "CO2", "RH", "TL", "Zeit" }, App.Sql("SELECT name FROM pragma_table_info('CDL_12345_2020_01_01_10_00_00') ORDER BY name").ToArray());
        // The empty legacy table is gone from the database.
        Assert.Equal(new object[] { "CDL_12345_2020_01_01_10_00_00" }, App.Sql("SELECT name FROM sqlite_master WHERE name LIKE 'CDL%'").ToArray());
        // Both customers sharing ID 7 survive, and a message naming Kunden.KundenID is shown.
        Assert.Equal(new object[] { "Beispiel", "Muster" }, App.Sql("SELECT KundenName FROM Kunden WHERE KundenID=7 ORDER BY KundenName").ToArray());
        Assert.Contains(App.Messages, m => m.Contains("Kunden.KundenID"));

        // a table renamed by an earlier, broken conversion is in the way
        App.Reset(() =>
        {
            // A recording table whose temp_ twin already exists; start-up must report that name in
            // a message.
            App.Sql("CREATE TABLE CDL_1_2020_01_01_10_00_00 (Zeit varchar(50), CO2 double, TL double, RH double, SerNum VARCHAR)");
            App.Sql("INSERT INTO CDL_1_2020_01_01_10_00_00 VALUES ('2020-01-01 10:00:00', 800, 21.5, 40, '1')");
            App.Sql("CREATE TABLE temp_CDL_1_2020_01_01_10_00_00 (Zeit varchar(50))");
        });
        // An empty body just runs start-up with its conversion.
        App.Run(form => { });
        Assert.Contains(App.Messages, m => m.Contains("temp_CDL_1_2020_01_01_10_00_00"));
    }

    [Fact]
    public void InfoOpensTheAboutBox()
    {
        App.Reset();
        App.Run(form =>
        {
            form.Press("aboutToolStripMenuItem1");
            // The about box must be open and visible while the window is still running.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is LanmeVo.AboutBox1 && f.Visible);
        });
    }
}

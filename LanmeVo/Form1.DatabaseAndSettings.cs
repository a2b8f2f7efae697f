/*
 * Upgrades the SQLite database to the current layout and handles several menu, timer and text
 * events that read settings, talk to the logger over the serial port or edit stored recordings.
 * CheckDBSpalten rebuilds or creates the Kunden table, makes sure Messungen has the Geraetetyp
 * column, rewrites the single Version row and then calls CheckNewDBTables. CheckNewDBTables moves
 * per-recording metadata columns out of each measurement table into a Messungen row. All methods
 * share the form fields sql_connection, sql_command and sql_reader. Each method opens the
 * connection it needs and closes it again before returning, so their calls must not overlap.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;

namespace LanmeVo 
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds every measurement table that still holds metadata columns, keeping only Zeit,
        /// CO2, TL and RH, and files the metadata as one Messungen row. A table converted once no
        /// longer has any of those columns, so later runs skip it. The wait form is shown while
        /// this runs.
        /// </summary>
        private void CheckNewDBTables()
        {
            // The wait form is shown top-most and DoEvents lets it paint before the blocking
            // database work starts.
            Warten frmWarten = new Warten();
            string[] TableNames = GetTableNames();

            try
            {
                frmWarten.TopMost = true;
                frmWarten.Show();
                Application.DoEvents();

                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();
                // The new command copies the CommandText of the current sql_command, so
                // sql_command must already be non-null when this runs; CheckDBSpalten assigns it
                // before calling here.
                sql_command = new SQLiteCommand(sql_command.CommandText, sql_connection);

                foreach(string Table in TableNames)
                {
                    // A fresh Messungen object and flag per table, so values found in one table
                    // never carry over to the next.
                    Messungen messungen = new Messungen();
                    bool markTable = false;

                    // Only row 1 is read, because the metadata columns repeat the same value in
                    // every row. A table with no row 1 never enters the loop, keeps markTable
                    // false and is left unchanged.
                    sql_command.CommandText = "SELECT * FROM " + Table + " WHERE rowid=1";
                    sql_reader = sql_command.ExecuteReader();

                    while (sql_reader.Read())
                    {
                        // Each column is read in its own try block: GetOrdinal throws when the
                        // column does not exist, which selects the default. Any single column that
                        // is found sets markTable. For example, a table with only KundenID and
                        // Version gets Lograte 0, Messpunkte 0, SerNum "" and Bemerkung "" but is
                        // still converted.
                        try
                        {
                            messungen.KundenID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.KundenID = 0;
                        }

                        messungen.TableID = Table;

                        try
                        {
                            messungen.Version = sql_reader.GetString(sql_reader.GetOrdinal("Version"));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.Version = "";
                        }

                        try
                        {
                            // Lograte and Messpunkte are read as text and parsed. Any value that
                            // GetString or Convert.ToInt32 rejects falls back to 0 instead of
                            // stopping the migration.
                            messungen.Lograte = Convert.ToInt32(sql_reader.GetString(sql_reader.GetOrdinal("Lograte")));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.Lograte = 0;
                        }

                        try
                        {
                            messungen.Messpunkte = Convert.ToInt32(sql_reader.GetString(sql_reader.GetOrdinal("Messpunkte")));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.Messpunkte = 0;
                        }

                        try
                        {
                            messungen.SerNum = sql_reader.GetString(sql_reader.GetOrdinal("SerNum"));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.SerNum = "";
                        }

                        try
                        {
                            messungen.Bemerkung = sql_reader.GetString(sql_reader.GetOrdinal("Bemerkung"));
                            markTable = true;
                        }
                        catch
                        {
                            messungen.Bemerkung = "";
                        }
                    }
                    
                    // The reader must be closed before the ALTER, CREATE and DROP statements below
                    // can run on the same connection.
                    sql_reader.Close();
                    if(markTable)
                    {
                        //erstelle temp Tabelle
                        sql_command.CommandText = "ALTER TABLE " + Table + " RENAME TO temp_" + Table;
                        // Renaming first keeps the old rows available under temp_<name> while the
                        // new table takes the original name. This way, existing references to the
                        // TableID still resolve.
                        sql_command.ExecuteNonQuery();

                        //erstelle neu Tabelle
                        sql_command.CommandText = "CREATE TABLE " + Table + "(Zeit varchar(50), CO2 double, TL double, RH double)";
                        sql_command.ExecuteNonQuery();

                        //daten aus temp zu neu
                        sql_command.CommandText = "INSERT INTO " + Table + " SELECT Zeit, CO2, TL, RH FROM temp_" + Table;
                        // The copy names exactly four columns, so every other column of the old
                        // table is dropped. The old table must contain Zeit, CO2, TL and RH;
                        // otherwise this throws and the outer catch ends the whole loop.
                        sql_command.ExecuteNonQuery();

                        //trage Messung in die neue Messung ein
                        sql_command.CommandText = "INSERT INTO Messungen (TableID, TableName, KundenID, Version, Lograte, Messpunkte, SerNum, Bemerkung) VALUES (@TableID, @TableName, @KundenID, @Version, @Lograte, @Messpunkte, @SerNum, @Bemerkung)";
                        sql_command.Parameters.Clear();
                        sql_command.Parameters.AddWithValue("@TableID", messungen.TableID);
                        // TableName is filled with the TableID too, so both columns start out
                        // equal for migrated recordings.
                        sql_command.Parameters.AddWithValue("@TableName", messungen.TableID);
                        sql_command.Parameters.AddWithValue("@KundenID", messungen.KundenID);
                        sql_command.Parameters.AddWithValue("@Version", messungen.Version);
                        sql_command.Parameters.AddWithValue("@Lograte", messungen.Lograte);
                        sql_command.Parameters.AddWithValue("@Messpunkte", messungen.Messpunkte);
                        sql_command.Parameters.AddWithValue("@SerNum", messungen.SerNum);
                        sql_command.Parameters.AddWithValue("@Bemerkung", messungen.Bemerkung);
                        sql_command.ExecuteNonQuery();
                        // Parameters are cleared again because sql_command is reused for the plain
                        // DROP and for the next table.
                        sql_command.Parameters.Clear();
                        
                        //lösche temp Tabelle
                        sql_command.CommandText = "DROP TABLE temp_" + Table;
                        sql_command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // VACUUM runs in finally so the file is compacted even when a migration step
                // throws partway; the error is shown, and the tables after it stay unconverted.
                sql_command.CommandText = "VACUUM";
                sql_command.ExecuteNonQuery();
                sql_connection.Close();
            }           

            // The wait form is disposed only after the finally block has vacuumed and closed the
            // connection.
            frmWarten.Dispose();
        }

        /// <summary>
        /// Runs the schema upgrade in a fixed order: Kunden, Messungen, the Geraetetyp column, the
        /// Version row, and last CheckNewDBTables. The last step needs Messungen to exist, since it
        /// inserts rows into it. Each step uses its own connection and try block, so a failure in
        /// one step does not stop the steps after it.
        /// </summary>
        private void CheckDBSpalten()
        {
            string CreateTable = string.Empty;  //zu erstellende Tabelle
            SQLiteTransaction Transaktion = null;

            //////Kunden Tabelle prüfen (KundenID (long))
            try
            {
                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();

                // Looks the table up in sqlite_master; HasRows is true as soon as a Kunden table
                // exists.
                CreateTable = "SELECT name FROM sqlite_master WHERE name='Kunden'";
                sql_command = new SQLiteCommand(CreateTable, sql_connection);
                sql_reader = sql_command.ExecuteReader();
                if (!sql_reader.HasRows)
                {
                    //Tabelle erstellen
                    CreateTable = "CREATE TABLE Kunden(KundenID INTEGER PRIMARY KEY, KundenNummer VARCHAR NOT NULL, KundenName VARCHAR NOT NULL, KundenVorname VARCHAR NOT NULL, KundenAdresse VARCHAR NOT NULL, KundenPLZ VARCHAR NOT NULL, KundenOrt VARCHAR NOT NULL, KundenLand VARCHAR NOT NULL, KundenTel VARCHAR NOT NULL, KundenFax VARCHAR NOT NULL, KundenEmail VARCHAR NOT NULL, KundenWebsite VARCHAR NOT NULL, Messung VARCHAR NOT NULL)";
                    // On a database without Kunden, the table is created and seeded with one
                    // placeholder customer whose ID, number and name are "0" and all other fields
                    // are empty. The NOT NULL columns forbid nulls, so empty strings are used.
                    sql_command = new SQLiteCommand(CreateTable, sql_connection);
                    sql_command.ExecuteNonQuery();

                    //ersten Kunden einfügen
                    sql_command.CommandText = "INSERT INTO Kunden (KundenID, KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)";
                    sql_command.Parameters.Clear();
                    param1.DbType = DbType.String;
                    // The shared fields param1 to param13 must carry the names @p1 to @p13,
                    // because their values are set further down by looking up those names.
                    sql_command.Parameters.Add(param1);
                    param2.DbType = DbType.String;
                    sql_command.Parameters.Add(param2);
                    param3.DbType = DbType.String;
                    sql_command.Parameters.Add(param3);
                    param4.DbType = DbType.String;
                    sql_command.Parameters.Add(param4);
                    param5.DbType = DbType.String;
                    sql_command.Parameters.Add(param5);
                    param6.DbType = DbType.String;
                    sql_command.Parameters.Add(param6);
                    param7.DbType = DbType.String;
                    sql_command.Parameters.Add(param7);
                    param8.DbType = DbType.String;
                    sql_command.Parameters.Add(param8);
                    param9.DbType = DbType.String;
                    sql_command.Parameters.Add(param9);
                    param10.DbType = DbType.String;
                    sql_command.Parameters.Add(param10);
                    param11.DbType = DbType.String;
                    sql_command.Parameters.Add(param11);
                    param12.DbType = DbType.String;
                    sql_command.Parameters.Add(param12);
                    param13.DbType = DbType.String;
                    sql_command.Parameters.Add(param13);
                    sql_command.Transaction = sql_transaction;
                    sql_command.Prepare();

                    sql_command.Parameters["@p1"].Value = "0"; //KundenID
                    sql_command.Parameters["@p2"].Value = "0"; //KundenNummer
                    sql_command.Parameters["@p3"].Value = "0"; //KundenName
                    sql_command.Parameters["@p4"].Value = String.Empty; //KundenVorname
                    sql_command.Parameters["@p5"].Value = String.Empty; //KundenAdresse
                    sql_command.Parameters["@p6"].Value = String.Empty; //KundenPLZ
                    sql_command.Parameters["@p7"].Value = String.Empty; //KundenOrt
                    sql_command.Parameters["@p8"].Value = String.Empty; //KundenLand
                    sql_command.Parameters["@p9"].Value = String.Empty; //KundenTel
                    sql_command.Parameters["@p10"].Value = String.Empty; //KundenFax
                    sql_command.Parameters["@p11"].Value = String.Empty; //KundenEmail
                    sql_command.Parameters["@p12"].Value = String.Empty; //KundenWebsite
                    sql_command.Parameters["@p13"].Value = String.Empty; //Messung
                    // This insert runs outside any transaction opened here, so it is committed on
                    // its own.
                    sql_command.ExecuteNonQuery();
                }
                else
                {
                    //Datenreader schließen, daher Tabelle nicht gesperrt wird
                    if (!sql_reader.IsClosed) sql_reader.Close();

                    //Kunden lesen
                    sql_command.CommandText = "SELECT *  FROM Kunden";
                    // Every customer row is loaded into memory before DROP TABLE; the drop and the
                    // re-inserts are one transaction, so a failure leaves the old table as it was.
                    sql_adapter = new SQLiteDataAdapter(sql_command.CommandText, sql_connection);
                    DataTable dtKunden = new DataTable();
                    // Fill reads the whole table into dtKunden using its own command on the same
                    // connection. The copy in memory is all that remains once the table is
                    // dropped.
                    sql_adapter.Fill(dtKunden);

                    //Tabelle löschen
                    Transaktion = sql_connection.BeginTransaction();
                    sql_command.CommandText = "DROP TABLE Kunden";
                    // Starting the transaction before DROP TABLE means the rollback in the catch
                    // restores the old table and rows if any re-insert fails.
                    sql_command.ExecuteNonQuery();

                    //Tabelle (optimiert) erstellen
                    sql_command.CommandText = "CREATE TABLE IF NOT EXISTS Kunden (KundenID INTEGER PRIMARY KEY, KundenNummer VARCHAR NOT NULL, KundenName VARCHAR NOT NULL, KundenVorname VARCHAR NOT NULL, KundenAdresse VARCHAR NOT NULL, KundenPLZ VARCHAR NOT NULL, KundenOrt VARCHAR NOT NULL, KundenLand VARCHAR NOT NULL, KundenTel VARCHAR NOT NULL, KundenFax VARCHAR NOT NULL, KundenEmail VARCHAR NOT NULL, KundenWebsite VARCHAR NOT NULL, Messung VARCHAR NOT NULL)";
                    sql_command.ExecuteNonQuery();

                    SQLiteParameter SQLParameter;
                    //Daten wieder einpflegen
                    foreach (DataRow dr in dtKunden.Rows)
                    {
                        sql_command.CommandText = "INSERT INTO Kunden (KundenID, KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)";
                        sql_command.Parameters.Clear();
                        // Column 0, KundenID, is bound through param1 as Int32 so it keeps its
                        // numeric key. Every other column is bound as a string.
                        param1.DbType = DbType.Int32;
                        sql_command.Parameters.Add(param1);
                        // Creates string parameters named from @p2 upward, one per column of the
                        // row. Parameters are rebuilt for every row because Clear removes them
                        // each time.
                        for (int i = 0; i < dr.ItemArray.Length; i++)
                        {
                            SQLParameter = sql_command.CreateParameter();
                            SQLParameter.ParameterName = "@p" + (i + 2).ToString();
                            SQLParameter.Direction = ParameterDirection.Input;
                            SQLParameter.DbType = DbType.String;
                            sql_command.Parameters.Add(SQLParameter);
                        }
                        sql_command.Transaction = sql_transaction;
                        sql_command.Prepare();
                        sql_command.Parameters["@p1"].Value = dr[0];
                        // Column i goes to @p(i+1): with the 13 Kunden columns, KundenNummer in
                        // column 1 goes to @p2 and Messung in column 12 goes to @p13. ToString
                        // turns any stored value, including DBNull, into text, so the NOT NULL
                        // columns always receive a string.
                        for (int i = 1; i < dr.ItemArray.Length; i++)
                        {
                            sql_command.Parameters["@p" + (i + 1).ToString()].Value = dr[i].ToString();
                        }
                        sql_command.ExecuteNonQuery();
                    }
                    // Commit makes the drop, the new table and all re-inserted rows visible
                    // together.
                    Transaktion.Commit();
                }
            }
            catch (Exception ex)
            {
                if (Transaktion != null) Transaktion.Rollback();
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                sql_reader.Close();
                sql_connection.Close();
                sql_connection.Dispose();
            }

            //Messungen
            try
            {
                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();
                // Creates Messungen only when it is missing; Geraetetyp defaults to 'CDL210' for
                // rows that do not set it. Errors are ignored, and the connection is closed in
                // finally.
                CreateTable = "CREATE TABLE IF NOT EXISTS Messungen(KundenID INTEGER DEFAULT 0, TableID VARCHAR, TableName VARCHAR, Version VARCHAR, Lograte INTEGER, Messpunkte INTEGER, SerNum VARCHAR, Bemerkung VARCHAR, Geraetetyp VARCHAR DEFAULT 'CDL210')";
                sql_command = new SQLiteCommand(CreateTable, sql_connection);
                sql_command.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                sql_connection.Close();
                sql_connection.Dispose();
            }

            try
            {
                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();
                // SQLite rejects ADD for a column that already exists. The empty catch turns that
                // into a no-op, so only older Messungen tables without Geraetetyp gain the column.
                CreateTable = "ALTER TABLE Messungen ADD Geraetetyp VARCHAR DEFAULT 'CDL210'";
                sql_command = new SQLiteCommand(CreateTable, sql_connection);
                sql_command.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                sql_connection.Close();
                sql_connection.Dispose();
            }

            //neueste Version in DbBase eintragen
            try
            {
                DateTime Jetzt = DateTime.Now;
                // Rebuilding the DateTime from its parts drops the fraction of a second before it
                // is stored.
                Jetzt = new DateTime(Jetzt.Year, Jetzt.Month, Jetzt.Day, Jetzt.Hour, Jetzt.Minute, Jetzt.Second);

                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();
                //Tabelle Version erstellen, falls nicht vorhanden
                sql_command.CommandText = "CREATE TABLE IF NOT EXISTS Version(Version TEXT, Datum DATETIME)";
                sql_command.ExecuteNonQuery();

                //Einträge aus Tabelle Version löschen
                sql_command.CommandText = "DELETE FROM Version";
                // Deleting every row first keeps exactly one row in Version, the one inserted
                // next.
                sql_command.ExecuteNonQuery();

                //Datensatz in Versionstabelle einfügen
                sql_command.CommandText = "INSERT INTO Version (Version, Datum) VALUES(@p1,@p2)";
                sql_command.Parameters.Clear();
                param1.DbType = DbType.String;
                sql_command.Parameters.Add(param1);
                param2.DbType = DbType.DateTime;
                sql_command.Parameters.Add(param2);
                sql_command.Transaction = sql_transaction;
                sql_command.Prepare();
                sql_command.Parameters["@p1"].Value = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString(); //aktuelle Version
                sql_command.Parameters["@p2"].Value = Jetzt; //Datum
                sql_command.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                sql_connection.Close();
            }

            //neue Tabellen anlegen
            CheckNewDBTables();
        }

        /// <summary>
        /// Saves the remark on every text change into the Messungen row whose TableID equals
        /// SelectedDBEntry. When there are no tables it does nothing. It opens the shared
        /// sql_connection and reuses sql_command, so both must already exist and the connection
        /// must be closed when the event fires.
        /// </summary>
        private void textBox_Bemerkung_TextChanged(object sender, EventArgs e)
        {
            if (CountTables() > 0)
            {
                try
                {
                    sql_connection.Open();
                    sql_command.CommandText = "UPDATE Messungen SET Bemerkung=@Bemerkung WHERE TableID=@TableID";
                    sql_command.Parameters.Clear();
                    sql_command.Parameters.AddWithValue("@Bemerkung", textBox_Bemerkung.Text);
                    sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                    sql_command.ExecuteNonQuery();
                    // Clearing again stops the two parameters from being left on the shared
                    // command for the next caller.
                    sql_command.Parameters.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    sql_connection.Close();
                }
            }
        }

        /// <summary>
        /// Polls the update check. It stops once the search has lasted MaxSuchDauer minutes, or as
        /// soon as updateForm reports it is no longer busy. Only in the second case can it open the
        /// update when one is available.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan Zeitspanne = DateTime.Now - UpdateSucheDauer;

            // Minutes is the minutes part of the TimeSpan (0 to 59), not the total. With
            // MaxSuchDauer 5, a span of 5 min 0 s gives 5 > 4 and disables the timer.
            if (Zeitspanne.Minutes > (MaxSuchDauer - 1))
            {
                timer1.Enabled = false;
            }

            if (!updateForm.UpdateBusy)
            {
                timer1.Enabled = false;
                if (updateForm.UpdateAvailable)
                {
                    // Calls the menu handler directly, so an available update opens the same way
                    // as when the user picks the menu item.
                    updateToolStripMenuItem_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Shows a new log-rate dialog. After OK it reloads the saved rate and sends it in the
        /// command format of the connected device type. The reply is read from the buffer after 300
        /// ms but not evaluated.
        /// </summary>
        private void lograteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The dialog reads the stored rate when it is built, so a cancelled one is not shown again.
            LogratenRechner.Dispose();
            LogratenRechner = new LogratenRechner();
            LogratenRechner.dateTimePicker1.Value = DateTime.Now;
            LogratenRechner.ShowDialog();
            if (LogratenRechner.DialogResult == DialogResult.OK)
            {
                // Reload is needed because the dialog stored the new rate through its own settings
                // access; without it the old value would be sent.
                SettingsCDL210.Reload();
                double Lograte = SettingsCDL210.Lograte;

                CheckGerätetyp();
                if (Geraetetyp == "CDL210")
                {
                    // CDL210 takes a text command ending in a carriage return, encoded in code
                    // page 1252: a rate of 60 is sent as "S 60\r".
                    string cmd = "S " + Lograte.ToString() + "\r";
                    byte[] data = Encoding.GetEncoding(1252).GetBytes(cmd);

                    try
                    {
                        ElneroCOM.WriteByte2ComPort(data, 0, data.Length);             //Lograte

                        Thread.Sleep(300);
                        cmd = ElneroCOM.getBuffer();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (Geraetetyp == "KM410")
                {
                    // KM410 takes a 4-byte binary frame instead. The cast drops any fraction of
                    // the rate, and only the two low bytes of the int are sent, so rates above
                    // 65535 lose their upper bits.
                    int Messintervall = (int)Lograte;
                    byte[] Intervall = BitConverter.GetBytes(Messintervall);
                    byte[] IntervallLog = new byte[4];
                    IntervallLog[0] = S[0];         //0x53 = S
                    // BitConverter gives the low byte first on a little-endian machine, so the
                    // high byte goes to index 1. An interval of 300 (0x012C) becomes S, 0x01,
                    // 0x2C, followed by the check byte.
                    IntervallLog[1] = Intervall[1]; //for small byte first
                    IntervallLog[2] = Intervall[0]; //for small byte first
                    // CalcLRC is called while index 3 still holds 0, so the check byte is computed
                    // over the command byte and the two interval bytes.
                    IntervallLog[3] = (byte)CalcLRC(IntervallLog);
                    try
                    {
                        ElneroCOM.WriteByte2ComPort(IntervallLog, 0, IntervallLog.Length);
                        Thread.Sleep(300);
                        ElneroCOM.getBuffer();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        
        /// <summary>
        /// Shows the reused LOG220 settings dialog. After OK it queries the device status so the
        /// type can be detected, then sends the alarm limits and the logging settings, each as a
        /// separate text command. Nothing is sent to devices of other types.
        /// </summary>
        private void EinstellungenLOG220toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Einstellungen_LOG220.dateTimePicker1.Value = DateTime.Now;
            Einstellungen_LOG220.ShowDialog();
            if (Einstellungen_LOG220.DialogResult == DialogResult.OK)
            {
                SettingsCDL210.Reload();
                double Lograte = SettingsCDL210.Lograte;
                int LogModus = SettingsCDL210.EinstellungenLOG220_LogModus;
                DateTime StartZeit = SettingsCDL210.EinstellungenLOG220_StartZeit;
                bool TemperaturEinheit = SettingsCDL210.EinstellungenLOG220_TemperaturEinheitCelsius;

                //Abfrage, ob LOG210 oder LOG220 (Wechsel wenn Status abgefragt wurde)
                byte[] StatusAbfrage = new byte[2];
                StatusAbfrage[0] = Q[0];
                StatusAbfrage[1] = CR[0];
                // The status query is sent before CheckGerätetyp, and the 50 ms pause gives the
                // device time to answer. As the comment above notes, the type only switches after
                // this query.
                ElneroCOM.WriteByte2ComPort(StatusAbfrage, 0, StatusAbfrage.Length);
                Thread.Sleep(50);

                CheckGerätetyp();
                if (Geraetetyp == "LOG220")
                {
                    //Einstellungen für Alarm schreiben
                    string TL_int_MAX = (SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MAX * 10).ToString();
                    string TL_int_MIN = (SettingsCDL210.EinstellungenLOG220_Alarm_TL_int_MIN * 10).ToString();
                    string TL_ext_MAX = (SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MAX * 10).ToString();
                    string TL_ext_MIN = (SettingsCDL210.EinstellungenLOG220_Alarm_TL_ext_MIN * 10).ToString();
                    string RH_MAX = (SettingsCDL210.EinstellungenLOG220_Alarm_RH_MAX * 10).ToString();
                    string RH_MIN = (SettingsCDL210.EinstellungenLOG220_Alarm_RH_MIN * 10).ToString();
                    string Alarm = "A " + TL_int_MAX + " " + TL_int_MIN + " " + TL_ext_MAX + " " + TL_ext_MIN + " " + RH_MAX + " " + RH_MIN;
                    byte[] dataAlarm = Encoding.GetEncoding(1252).GetBytes(Alarm);

                    try
                    {
                        ElneroCOM.WriteByte2ComPort(dataAlarm, 0, dataAlarm.Length);            
                        Thread.Sleep(300);
                        // The reply overwrites Alarm but is not evaluated; a write error is only
                        // shown and does not stop the settings command below.
                        Alarm = ElneroCOM.getBuffer();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    //////////Einstellungen LOG220
                    string LOG220 = "S " + Lograte.ToString() + " C 3 5\r";
                    // F replaces C when TemperaturEinheit is false, meaning Celsius was not
                    // selected.
                    if (!TemperaturEinheit) LOG220 = "S " + Lograte.ToString() + " F 3 5\r";
                    // Log modes above 20 replace the 3 in the third field with the start time,
                    // given as whole seconds since the reference time built below. A start time
                    // exactly one day after it gives 86400, e.g. "S 60 C 86400 5\r".
                    if (LogModus > 20)
                    {
                        DateTime StartModus = new DateTime(2000, 1, 1, 0, 0, 0);
                        TimeSpan ts = StartZeit - StartModus;
                        // Rounding to 0 decimals and then formatting with "f0" keeps the value
                        // free of a decimal part.
                        double dStartzeit = Math.Round(ts.TotalSeconds, 0);
                        LOG220 = "S " + Lograte.ToString() + " C " + dStartzeit.ToString("f0") + " 5\r";
                        if (!TemperaturEinheit) LOG220 = "S " + Lograte.ToString() + " F " + dStartzeit.ToString("f0") + " 5\r";
                    }
                    byte[] dataLOG220 = Encoding.GetEncoding(1252).GetBytes(LOG220);

                    try
                    {
                        ElneroCOM.WriteByte2ComPort(dataLOG220, 0, dataLOG220.Length);
                        Thread.Sleep(300);
                        LOG220 = ElneroCOM.getBuffer();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the customer dialog modally. When the recording shown in the chart no longer
        /// exists afterwards, the chart is cleared, and the customer tree is always refilled so it
        /// shows the changes.
        /// </summary>
        private void kundenverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Kundenverwaltung.ShowDialog();
            // A recording deleted there with its customer leaves the chart as well.
            if (Array.IndexOf(GetTableNames(), SelectedDBEntry) < 0)
                ClearGraphic();
            FillCustomerTree();
        }

        /// <summary>
        /// Removes every measurement table that has no rows, together with its Messungen row, and
        /// then vacuums the file to reclaim the space. It opens the existing sql_connection field,
        /// so that connection must exist and be closed when this is called.
        /// </summary>
        private void DeleteEmptyTables()
        {
            //alle TableIDs herausfiltern (Messungen aus der Datenbank)
            try
            {
                string[] TableIDs = GetTableNames();

                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();

                foreach (string t_Name in TableIDs)
                {
                    // The inner try makes a table that cannot be counted or dropped be skipped
                    // while the loop goes on with the rest.
                    try
                    {
                        //Messung in Tabelle auf ungleich null prüfen (im Falle von Fehlern wird nichts ausgeführt)
                        sql_command.CommandText = "SELECT COUNT(*) FROM " + t_Name;
                        int Count = Convert.ToInt32(sql_command.ExecuteScalar());
                        //wenn weniger als 1, dann Tabelle und Eintrag in Messungen löschen
                        if (Count < 1)
                        {
                            //Tabelle löschen
                            sql_command.CommandText = "DROP TABLE " + t_Name;
                            // The table is dropped before its Messungen row is deleted. If the
                            // DELETE fails, the catch leaves a Messungen row whose table is
                            // already gone.
                            sql_command.ExecuteNonQuery();
                            //Eintrag in Messungen löschen
                            sql_command.CommandText = "DELETE FROM Messungen WHERE TableID=@TableID";
                            sql_command.Parameters.Clear();
                            sql_command.Parameters.AddWithValue("@TableID", t_Name);
                            sql_command.ExecuteNonQuery();
                            sql_command.Parameters.Clear();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // VACUUM runs in finally, so the file is compacted however many tables were
                // dropped, including none.
                sql_command.CommandText = "VACUUM";
                sql_command.ExecuteNonQuery();
                sql_connection.Close();
            }
        }
    }
}

/*
 * Writes the measurement table named by SelectedDBEntry out of the SQLite database, either as a
 * text file or as a copy of the whole database file. Export2CSV and Export2DB first build a
 * suggested file name from the logger's serial number, and for text also the newest timestamp and
 * the assembly version. Export2CSV writes a header block from the Messungen row, then one line per
 * record in a layout picked by the table's name prefix. Import_CSV scans a chosen file for a
 * header, then writes the selected table in the seven-column layout. All methods share the form's
 * sql_connection, sql_command, sql_reader and fs fields, each opening and closing the connection
 * itself.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using System.Data.SQLite;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Globalization;
using System.IO.Ports;
using ValneNix;


namespace LanmeVo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Table names can't be passed as SQLite parameters, so the name is written as a quoted
        /// identifier: it is wrapped in double quotes and each embedded quote is doubled, so ab"c
        /// becomes "ab""c". A null name gives "".
        /// </summary>
        private static string QuotedTableName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }


        /// <summary>
        /// Needs SelectedDBEntry to name an existing table whose row in Messungen has the same
        /// TableID. Cancelling the save dialog ends the method without touching any file.
        /// </summary>
        private void Export2CSV()
        {
            // At most one of these flags is set, and they pick the data-row layout in the loop
            // below. If the name matches none of the prefixes, all three stay false: the header
            // and an eight-column title are still written, but no data rows.
            bool tabelleCDL210 = false;
            bool tabelleKM410 = false;
            bool tabelleLOG220 = false;

            SettingsCDL210.Reload();
            saveFileDialog1.InitialDirectory = SettingsCDL210.Datenpfad;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Filter = "csv Files (*.csv)|*.csv";
            saveFileDialog1.FileName = "LanmeVo";

            // The prefixes are tested in this order, so a name starting with "CDL" never reaches
            // the "KM" or "LOG220" tests.
            if (SelectedDBEntry.StartsWith("CDL"))
            {
                tabelleCDL210 = true;
                saveFileDialog1.FileName = "LanmeVo";
            }
            else if (SelectedDBEntry.StartsWith("KM"))
            {
                tabelleKM410 = true;
                saveFileDialog1.FileName = "Elnero_KM410";
            }
            else if (SelectedDBEntry.StartsWith("LOG220"))
            {
                tabelleLOG220 = true;
                saveFileDialog1.FileName = "Elnero_LOG220";
            }


            // Any failure while building the suggested name (closed or missing table, empty
            // result) is swallowed and the connection closed. The dialog still opens with whatever
            // name was built up to that point.
            try
            {
                string seriennummer = "";
                DateTime zeitstempelLogger;

                // Builds the name as prefix_serial_yyyy_MM_dd, for example LanmeVo_A1_yyyy_MM_dd,
                // before the version suffix is added below.
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();

                // Seriennummer des Loggers
                sql_command.CommandText = "SELECT SerNum FROM Messungen WHERE TableID=@TableID";
                sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                sql_reader = sql_command.ExecuteReader();
                // If no Messungen row matches, reading SerNum throws and the catch below leaves
                // the name as the bare prefix.
                sql_reader.Read();
                seriennummer = sql_reader["SerNum"].ToString();
                // An empty serial adds nothing, so the name gets no empty "_" segment.
                if (seriennummer != "")
                    saveFileDialog1.FileName = saveFileDialog1.FileName + "_" + seriennummer;
                sql_reader.Close();
                // The same command object is reused for the next query, so the @TableID parameter
                // must be removed first.
                sql_command.Parameters.Clear();

                sql_command.CommandText = "SELECT MAX(Zeit) FROM " + QuotedTableName(SelectedDBEntry);
                // MAX(Zeit) gives the newest timestamp in the table. On an empty table
                // ExecuteScalar returns DBNull, Convert.ToDateTime throws, and the name keeps only
                // prefix and serial.
                zeitstempelLogger = Convert.ToDateTime(sql_command.ExecuteScalar());
                saveFileDialog1.FileName = saveFileDialog1.FileName + "_" + zeitstempelLogger.ToString("yyyy") + "_" + zeitstempelLogger.ToString("MM") + "_" + zeitstempelLogger.ToString("dd");
                sql_reader.Close();

                sql_connection.Close();
            }
            catch
            {
                sql_connection.Close();
            }

            // Versionsnummer an Dateiname anhaengen:
            try
            {
                // Adds Major_Minor_Build from the executing assembly, so version 2.1.7 adds
                // "_2_1_7".
                saveFileDialog1.FileName = saveFileDialog1.FileName + "_" + Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            }
            catch { }

            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create truncates an existing file, and FileShare.Read lets other
                    // programs read it while it is being written. fs is a form field so the
                    // finally block can close it.
                    fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                    // The text is written in the platform's default encoding, not in an explicit
                    // UTF-8.
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    // When CountTables returns zero, the file is still created but stays empty.
                    if(CountTables() > 0)
                    {
                        string tempEinheit;
						sql_connection.Open();

						// Startzeit
						sql_command = sql_connection.CreateCommand();
                        // Query 1 only takes the Zeit of the first row the query returns, as the
                        // start time. ParseExact accepts only "yyyy-MM-dd HH:mm:ss"; any other
                        // stored format throws before the header is written.
                        sql_command.CommandText = "SELECT * FROM " + QuotedTableName(SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader(); // query 1
                        sql_reader.Read();
                        DateTime zeitstempel_ST = DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        sql_reader.Close();

                        // Zusatzinfos
                        sql_command.CommandText = "SELECT * FROM Messungen WHERE TableID=@TableID";
                        sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader(); // query 2
                        sql_reader.Read();
                        // Lograte and Messpunkte are read as text and converted. An empty or
                        // non-numeric value throws and goes to the outer catch.
                        int log_rate = Convert.ToInt32(sql_reader["Lograte"].ToString());
                        int anz_messwerte = Convert.ToInt32(sql_reader["Messpunkte"].ToString());
                        string logger_sn = sql_reader["SerNum"].ToString();
                        string bemerkung = sql_reader["Bemerkung"].ToString();

                        // Kopfzeile
                        if (SelectedDBEntry.StartsWith("CDL"))
                            sw.WriteLine(resMan.GetString("String_Code_Export_Dateiname01") + " ;" + resMan.GetString("String_Code_Export_Dateiname02"));
                        else if (SelectedDBEntry.StartsWith("LOG220"))
                            sw.WriteLine(resMan.GetString("String_Code_Export_Dateiname01") + " ;" + resMan.GetString("String_Code_Export_Dateiname02b"));
                        else
                            sw.WriteLine(resMan.GetString("String_Code_Export_Dateiname01") + " ;" + resMan.GetString("String_Code_Export_Dateiname02a"));
                        // Header lines are "label ;value" pairs with a fixed " ;" separator, while
                        // the title and data rows use the CSV field separator.
                        sw.WriteLine(resMan.GetString("String_Code_Label_Startzeit") + " ;" + zeitstempel_ST.ToString());
                        sw.WriteLine(resMan.GetString("String_Code_Label_Lograte") + " ;" + log_rate.ToString() + " s");
                        sw.WriteLine(resMan.GetString("String_Code_Label_Messwerte") + " ;" + anz_messwerte.ToString());
                        // The same TempInFahrenheit flag also converts every temperature in the
                        // loop, so the unit label matches the values.
                        if (TempInFahrenheit)
                             tempEinheit = resMan.GetString("String_Code_Export_TemperaturEinheitF");
                        else
                             tempEinheit = resMan.GetString("String_Code_Export_TemperaturEinheitC");
                        sw.WriteLine(resMan.GetString("String_Code_Export_TemperaturEinheit") + " ;" + tempEinheit);
                        sw.WriteLine(resMan.GetString("String_Code_Label_SerNum") + " ;" + logger_sn);
                        sw.WriteLine(resMan.GetString("String_Code_Label_Bemerkung") + " ;" + bemerkung);
                        // A line holding one space separates the header block from the column
                        // titles.
                        sw.WriteLine(" ");

                        // Messreihentitel
                        if (tabelleCDL210)
                            sw.WriteLine(resMan.GetString("String_Code_Export") + CSV + resMan.GetString("String_Code_Export_00") + CSV + resMan.GetString("String_Code_Export_01") + CSV + resMan.GetString("String_Code_Export_02") + CSV + resMan.GetString("String_Code_Export_03") + CSV + resMan.GetString("String_Code_Export_04") + CSV + resMan.GetString("String_Code_Export_05"));
                        else if (tabelleLOG220)
                            sw.WriteLine(resMan.GetString("String_Code_Export") + CSV + resMan.GetString("String_Code_Export_00") + CSV + resMan.GetString("String_Code_Export_01") + CSV + resMan.GetString("String_Code_Export_03") + CSV + resMan.GetString("String_Code_Export_04") + CSV + resMan.GetString("String_Code_Export_05") + CSV + resMan.GetString("String_Code_Export_07"));
                        else
                            sw.WriteLine(resMan.GetString("String_Code_Export") + CSV + resMan.GetString("String_Code_Export_00") + CSV + resMan.GetString("String_Code_Export_01") + CSV + resMan.GetString("String_Code_Export_02") + CSV + resMan.GetString("String_Code_Export_03") + CSV + resMan.GetString("String_Code_Export_04") + CSV + resMan.GetString("String_Code_Export_05") + CSV + resMan.GetString("String_Code_Export_06"));

                        // Query 2's reader stays open while the header is written and must be
                        // closed before the command runs again.
                        sql_reader.Close();
                        sql_command.Parameters.Clear();

                        // Running row number starting at 1 and padded to width 5, so 7 is written
                        // as "    7".
                        int messwert_nr = 1;

                        // Query 3 reads every row of the table again, including the first row used
                        // for the start time.
                        sql_command.CommandText = "SELECT * FROM " + QuotedTableName(SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader(); // query 3

                        // Any exception inside this loop is shown by the outer catch. The file
                        // then keeps the rows written so far.
                        while (sql_reader.Read())
                        {
                            DateTime zeitstempel = DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            double temp = sql_reader.GetDouble(sql_reader.GetOrdinal("TL"));

                            double relhum = sql_reader.GetDouble(sql_reader.GetOrdinal("RH"));
                            // The dew point is computed from the stored values before any
                            // conversion, so CalculateDewPoint always gets the unconverted
                            // temperature. The formula below shows the stored value is treated as
                            // Celsius.
                            double dewpoint = CalculateDewPoint(temp, relhum);

                            // Fahrenheit is C*1.8+32, rounded to one decimal: 21.5 becomes 38.7+32
                            // = 70.7. Relative humidity is never converted.
                            if (TempInFahrenheit)
                                temp = Math.Round(((temp * 1.8) + 32.0), 1);
                            if (TempInFahrenheit)
                                dewpoint = Math.Round(((dewpoint * 1.8) + 32.0), 1);

                            // CO2 is written with the default double formatting of the current
                            // culture, while the temperature, humidity and dew point use "F1".
                            if (tabelleCDL210)
                            {
                                double co2 = sql_reader.GetDouble(sql_reader.GetOrdinal("CO2"));
                                sw.WriteLine(messwert_nr.ToString().PadLeft(5, ' ') + CSV + zeitstempel.ToShortDateString() + CSV + zeitstempel.ToLongTimeString() + CSV + co2 + CSV + temp.ToString("F1") + CSV + relhum.ToString("F1") + CSV + dewpoint.ToString("F1"));
                            }
                            // KM rows add CO as a whole number ("F0") as an eighth column, which
                            // matches the eight-column title.
                            if (tabelleKM410)
                            {
                                double co2 = sql_reader.GetDouble(sql_reader.GetOrdinal("CO2"));
                                double co = sql_reader.GetDouble(sql_reader.GetOrdinal("CO"));
                                sw.WriteLine(messwert_nr.ToString().PadLeft(5, ' ') + CSV + zeitstempel.ToShortDateString() + CSV + zeitstempel.ToLongTimeString() + CSV + co2 + CSV + temp.ToString("F1") + CSV + relhum.ToString("F1") + CSV + dewpoint.ToString("F1") + CSV + co.ToString("F0"));
                            }
                            // LOG220 rows have no CO2 column. The external temperature TLext takes
                            // the same Fahrenheit conversion as TL.
                            if (tabelleLOG220)
                            {
                                double TLext = sql_reader.GetDouble(sql_reader.GetOrdinal("TLext"));
                                if (TempInFahrenheit)
                                    TLext = Math.Round(((TLext * 1.8) + 32.0), 1);
                                sw.WriteLine(messwert_nr.ToString().PadLeft(5, ' ') + CSV + zeitstempel.ToShortDateString() + CSV + zeitstempel.ToLongTimeString() + CSV + temp.ToString("F1") + CSV + relhum.ToString("F1") + CSV + dewpoint.ToString("F1") + CSV + TLext.ToString("F1"));
                            }

                            messwert_nr++;
                        }
                        sql_reader.Close();
                    }
                    // Closing the writer also closes fs, and the later fs.Close in finally has no
                    // further effect.
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
                catch (Exception ex)
                {
                    // The full exception text, with its stack trace, is shown.
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    // The finally block runs whether or not the export succeeded, so the file
                    // handle and the connection are released even after an error.
                    fs.Close();
                    // Runs even if the connection was never opened, for example when CountTables
                    // returned zero.
                    sql_connection.Close();
                }
            }
        }






        /// <summary>
        /// Asks for a text file, reads its lines up to one starting with "Datensatz" and notes the
        /// number after the first ';' on a "Messreihen" line. It then writes the selected table in
        /// the CDL header and seven-column layout, whatever the table's prefix.
        /// </summary>
        private void Import_CSV()
        {
            SettingsCDL210.Reload();
            openFileDialog1.InitialDirectory = SettingsCDL210.Datenpfad;
            openFileDialog1.Filter = "CSV Files (*.csv)|*.csv";
            // Default name for the open dialog is "Elnero_" plus Major_Minor_Build of the
            // assembly.
            openFileDialog1.FileName = "Elnero_" + Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    StreamReader sr = new StreamReader(fs, Encoding.Default);
                    // The first line is only tested for "Datensatz"; the "Messreihen" test applies
                    // to lines read inside the loop. If the file ends first, ReadLine returns
                    // null, StartsWith throws and the empty catch ends the scan.
                    string line = sr.ReadLine();
                    int anzMessreihen = 0;
                    while (!line.StartsWith("Datensatz"))
                    {
                        line = sr.ReadLine();
                        if (line.StartsWith("Messreihen"))
                        {
                            string[] tmp = line.Split(';');
                            // For a line "Messreihen;3", tmp[1] is "3" and the count becomes 3.
                            anzMessreihen = Convert.ToInt32(tmp[1]);
                        }
                    }
                    sr.Close();
                }
                catch { }
            }

            // The save dialog opens even if the open dialog was cancelled. Its InitialDirectory,
            // Filter and FileName are not set here, so it shows whatever was set on it last.
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    // Same sequence as Export2CSV: start time from the first row, header from
                    // Messungen, then every row.
                    if (CountTables() > 0)
                    {
                        sql_connection.Open();

                        // Startzeit
                        sql_command = sql_connection.CreateCommand();
                        sql_command.CommandText = "SELECT * FROM " + QuotedTableName(SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader();
                        sql_reader.Read();
                        DateTime zeitstempel_ST = DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        sql_reader.Close();

                        // Zusatzinfos
                        sql_command.CommandText = "SELECT * FROM Messungen WHERE TableID=@TableID";
                        sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader();
                        sql_reader.Read();
                        int log_rate = Convert.ToInt32(sql_reader["Lograte"].ToString());
                        int anz_messwerte = Convert.ToInt32(sql_reader["Messpunkte"].ToString());
                        string logger_sn = sql_reader["SerNum"].ToString();
                        string bemerkung = sql_reader["Bemerkung"].ToString();

                        // Kopfzeile
                        sw.WriteLine(resMan.GetString("String_Code_Export_Dateiname01") + " ;" + resMan.GetString("String_Code_Export_Dateiname02"));
                        sw.WriteLine(resMan.GetString("String_Code_Label_Startzeit") + " ;" + zeitstempel_ST.ToString());
                        sw.WriteLine(resMan.GetString("String_Code_Label_Lograte") + " ;" + log_rate.ToString() + " s");
                        sw.WriteLine(resMan.GetString("String_Code_Label_Messwerte") + " ;" + anz_messwerte.ToString());
                        if (TempInFahrenheit)
                            sw.WriteLine(resMan.GetString("String_Code_Export_TemperaturEinheit") + " ;" + resMan.GetString("String_Code_Export_TemperaturEinheitF"));
                        else
                            sw.WriteLine(resMan.GetString("String_Code_Export_TemperaturEinheit") + " ;" + resMan.GetString("String_Code_Export_TemperaturEinheitC"));
                        sw.WriteLine(resMan.GetString("String_Code_Label_SerNum") + " ;" + logger_sn);
                        sw.WriteLine(resMan.GetString("String_Code_Label_Bemerkung") + " ;" + bemerkung);
                        sw.WriteLine(" ");

                        // Messreihentitel
                        sw.WriteLine(resMan.GetString("String_Code_Export") + CSV + resMan.GetString("String_Code_Export_00") + CSV + resMan.GetString("String_Code_Export_01") + CSV + resMan.GetString("String_Code_Export_02") + CSV + resMan.GetString("String_Code_Export_03") + CSV + resMan.GetString("String_Code_Export_04") + CSV + resMan.GetString("String_Code_Export_05"));
                        sql_reader.Close();
                        sql_command.Parameters.Clear();

                        int messwert_nr = 1;

                        sql_command.CommandText = "SELECT * FROM " + QuotedTableName(SelectedDBEntry);
                        sql_reader = sql_command.ExecuteReader();

                        while (sql_reader.Read())
                        {
                            // Every table is read as if it had a CO2 column. A table without one
                            // makes GetOrdinal throw, and the error is shown by the catch below.
                            double temp = sql_reader.GetDouble(sql_reader.GetOrdinal("TL"));

                            double co2 = sql_reader.GetDouble(sql_reader.GetOrdinal("CO2"));
                            double relhum = sql_reader.GetDouble(sql_reader.GetOrdinal("RH"));
                            double dewpoint = CalculateDewPoint(temp, relhum);

                            if (TempInFahrenheit)
                                temp = Math.Round(((temp * 1.8) + 32.0), 1);
                            if (TempInFahrenheit)
                                dewpoint = Math.Round(((dewpoint * 1.8) + 32.0), 1);


                            // The timestamp is parsed after the measured values, but the row is
                            // written with the date and time first.
                            DateTime zeitstempel = DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            sw.WriteLine(messwert_nr.ToString().PadLeft(5, ' ') + CSV + zeitstempel.ToShortDateString() + CSV + zeitstempel.ToLongTimeString() + CSV + co2 + CSV + temp.ToString("F1") + CSV + relhum.ToString("F1") + CSV + dewpoint.ToString("F1"));

                            messwert_nr++;
                        }
                        sql_reader.Close();
                    }
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    fs.Close();
                    sql_connection.Close();
                }
            }
        }


        /// <summary>
        /// Copies the whole database file, not just the selected table, to a location the user
        /// chooses. The suggested name is Elnero_IAQ_serial_Major_Minor_Build.
        /// </summary>
        private void Export2DB()
        {
            SettingsCDL210.Reload();
            saveFileDialog1.InitialDirectory = SettingsCDL210.Datenpfad;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Filter = "Database Files (*.db)|*.db";
            saveFileDialog1.FileName = "Elnero_IAQ";

            try
            {
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();
                // Unlike Export2CSV, an empty serial is not skipped, so the name can contain a
                // double underscore, as in Elnero_IAQ__2_1_7.
                sql_command.CommandText = "SELECT SerNum FROM Messungen WHERE TableID=@TableID";
                sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                sql_reader = sql_command.ExecuteReader();
                sql_reader.Read();
                // If the lookup fails, the name stays "Elnero_IAQ" and only the version suffix
                // is added after it.
                saveFileDialog1.FileName = saveFileDialog1.FileName + "_" + sql_reader["SerNum"].ToString();
                sql_reader.Close();
                sql_connection.Close();
            }
            catch
            {
                sql_connection.Close();
            }


            try
            {
                saveFileDialog1.FileName = saveFileDialog1.FileName + "_" + Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "_" + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            }
            catch { }


            // OverwritePrompt makes the dialog ask before an existing file is chosen, which is why
            // the copy below overwrites without asking again.
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // The source is LanmeVo.db in the folder returned by GetUserDataPath, joined
                    // with a backslash.
                    string SourceFile = GetUserDataPath() + "\\LanmeVo.db";
                    File.Copy(SourceFile, saveFileDialog1.FileName, true);
                }
                catch (Exception err)
                {
                    // Shows the inner exception when there is one, otherwise the exception itself.
                    MessageBox.Show((err.InnerException ?? err).ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }




         /// <summary>
         /// Both print menu items run the same Drucken routine.
         /// </summary>
         private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
             
            Drucken();
        }

        private void druckenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Drucken();
        }
    }
}

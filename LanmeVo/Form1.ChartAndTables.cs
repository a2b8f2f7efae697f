/*
 * Chart drawing, SQLite table upkeep, the report header, deletion, printing and menu handlers for
 * the main form, all sharing the fields sql_connection, sql_command and sql_reader. Each database
 * method opens that one connection and closes it before returning, so a helper that opens it
 * itself (CountTables, GetTableNames) is always called before the caller opens it. InitDiagramm
 * builds the pane and its two extra axes once, and DrawGraphic then fills curves from the Buffer_*
 * lists, using the axis indices InitDiagramm set up. Menu handlers confirm with the user, call the
 * delete, print, update or export routines, and refresh the customer tree afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Resources;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Drawing.Printing;
using ZedGraph;
using ValneNix;
namespace LanmeVo
{
    public partial class Form1 : Form
    {
        // Setzt einen Tabellennamen in Anführungszeichen, damit er sicher im SQL-Text steht
        private static string QuoteIdentifier(string name)
        {
            // Doubles every embedded quote and wraps the result in quotes, so KM410_1 becomes
            // "KM410_1" and a"b becomes "a""b"; the name is then read as one identifier instead of
            // as SQL.
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        // Funktion erzeugt eine Tabelle mit dem Tabellennamen (In Kundenverwaltung übergeben)
        // und entfernt direkt einen evtl. schon vorhandene Datensätzt die zulöschende Tabelle
        private void CreateNewTable(string TableName)
        {
            string sql;
            // One outer try covers Open and the create step; the inner tries only let the two
            // clean-up steps fail quietly.
            try
            {
                sql_connection.Open();
                // Tabelle löschen
                try
                {
                    // DROP TABLE throws when the table does not exist yet; the empty catch
                    // swallows that, so a first-time name and a reused name both end up with a
                    // fresh, empty table.
                    sql = "DROP TABLE " + QuoteIdentifier(TableName);
                    sql_command = new SQLiteCommand(sql, sql_connection);
                    sql_command.ExecuteNonQuery();
                }
                catch
                { }
                // Massendatensätze Löschen
                try
                {
                    // Removes the Messungen rows that describe an earlier table of the same name,
                    // so ReadHeaderFromDB cannot pick up stale log rate or point counts for the
                    // new data.
                    sql = "DELETE FROM Messungen WHERE TableID=@TableID";
                    sql_command = new SQLiteCommand(sql, sql_connection);
                    sql_command.Parameters.AddWithValue("@TableID", TableName);
                    sql_command.ExecuteNonQuery();
                }
                catch
                { }
                // Table Erstellen und benötigte Felder definieren
                if (TableName.StartsWith("KM410"))
                {
                    // The column layout follows the name prefix: KM410 tables get CO2, TL, RH and
                    // CO; LOG220 tables get TL, RH and TLext with no CO2; any other name gets CO2,
                    // TL and RH.
                    sql = "CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(TableName) + "(Zeit varchar(20), CO2 double, TL double, RH double, CO double)";
                }
                else
                {
                    if (TableName.StartsWith("LOG220"))
                    {
                        sql = "CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(TableName) + "(Zeit varchar(20), TL double, RH double, TLext double)";
                    }
                    else
                    {
                        sql = "CREATE TABLE IF NOT EXISTS " + QuoteIdentifier(TableName) + "(Zeit varchar(20), CO2 double, TL double, RH double)";
                    }
                }
                // Runs whichever CREATE statement was chosen; since the table was just dropped, IF
                // NOT EXISTS normally creates it anew.
                sql_command = new SQLiteCommand(sql, sql_connection);
                sql_command.ExecuteNonQuery();
                sql_connection.Close();
            }
            catch (Exception ex)
            {
                // A failure in Open or in the create step ends up here; the connection is closed
                // for the next Open.
                sql_connection.Close();
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Sets up the pane's titles and axes; it must run before DrawGraphic, which relies on
        /// yAxis2 and yAxis_CO existing and sitting at index 1 of their axis lists.
        /// </summary>
        private void InitDiagramm()
        {
            // get a reference to the GraphPane
            myPane = zedGraphControl1.GraphPane;
            // set titles
            if (Geraetetyp == "CDL210")
                myPane.Title.Text = "Wöhler CDL 210";
            else
            {
                // Geraetetyp must equal CDL210 exactly for the CDL title; LOG220 gets its own
                // title and every other value falls through to the KM 410 title.
                if (Geraetetyp == "LOG220")
                    myPane.Title.Text = "Wöhler LOG 220";
                else
                    myPane.Title.Text = "Wöhler KM 410";
            }
            myPane.Title.FontSpec.Family = "Arial";
            // Axis titles come from the resource manager, so they follow the current UI language.
            myPane.XAxis.Title.Text = resMan.GetString("String_Grafik_Beschriftung01");
            myPane.YAxis.Title.Text = resMan.GetString("String_Grafik_Beschriftung02");
            // create a color gradient fill for the pane background
            myPane.Fill = new Fill(Color.White, Color.WhiteSmoke, 45.0f);
            // small font size for the axes
            myPane.XAxis.Scale.FontSpec.Size = 10;
            myPane.YAxis.Scale.FontSpec.Size = 10;
            // show major grids for the X and Y axes
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            // specify a special type for the X axis scale, make them dates
            myPane.XAxis.Type = AxisType.Date;
            // Set the custom format for the thread's culture
            myPane.XAxis.Scale.Format = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.LongTimePattern + "\n" + Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
            myPane.XAxis.Scale.FormatAuto = true;
            // Y-Achse ##################################################################################
            myPane.YAxis.Type = AxisType.Linear;
            // The primary Y axis is coloured blue to match the blue CO2 curve DrawGraphic puts on
            // it.
            myPane.YAxis.MajorTic.Color = Color.Blue;
            myPane.YAxis.MinorTic.IsInside = false;
            myPane.YAxis.MajorTic.IsInside = false;
            myPane.YAxis.MinorTic.Color = Color.Blue;
            myPane.YAxis.Scale.FontSpec.FontColor = Color.Blue;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Blue;
            // Y-Achse2 ##################################################################################(immer für TL verwendet)
            myPane.Y2Axis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03");
            myPane.Y2Axis.Scale.FontSpec.Size = 10;
            myPane.Y2Axis.Type = AxisType.Linear;
            myPane.Y2Axis.MajorGrid.IsVisible = false;
            myPane.Y2Axis.IsVisible = true;
            myPane.Y2Axis.Scale.FontSpec.FontColor = Color.Red;
            myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
            myPane.Y2Axis.Color = Color.Red;
            myPane.Y2Axis.MajorTic.Color = Color.Red;
            myPane.Y2Axis.MinorTic.Color = Color.Red;
            myPane.Y2Axis.MajorTic.IsOpposite = false;
            myPane.Y2Axis.MinorTic.IsOpposite = false;
            myPane.Y2Axis.MajorTic.IsInside = false;
            myPane.Y2Axis.MinorTic.IsInside = false;
            myPane.Y2Axis.MajorGrid.IsVisible = true;
            // Y-Achse2 ##################################################################################(immer für RH verwendet)
            myPane.Y2Axis.Scale.Align = AlignP.Outside;
            // Added after the default Y2 axis, so it becomes index 1 of Y2AxisList; DrawGraphic
            // reaches it with IsY2Axis plus YAxisIndex = 1 for the RH curve.
            yAxis2 = new Y2Axis(resMan.GetString("String_Grafik_Beschriftung04"));
            myPane.Y2AxisList.Add(yAxis2);
            yAxis2.Scale.FontSpec.Size = 10;
            yAxis2.Scale.FontSpec.FontColor = Color.Lime;
            yAxis2.Title.FontSpec.FontColor = Color.Lime;
            yAxis2.Color = Color.Lime;
            yAxis2.MajorTic.Color = Color.Lime;
            yAxis2.MinorTic.Color = Color.Lime;
            yAxis2.MajorTic.IsInside = false;
            yAxis2.MinorTic.IsInside = false;
            yAxis2.MajorTic.IsOpposite = false;
            yAxis2.MinorTic.IsOpposite = false;
            yAxis2.Scale.Align = AlignP.Inside;
            // Y-Achse3 ##################################################################################(immer für CO verwendet)
            yAxis_CO = new YAxis(resMan.GetString("String_Grafik_Beschriftung05"));
            myPane.YAxisList.Add(yAxis_CO);
            yAxis_CO.Scale.FontSpec.Size = 10;
            yAxis_CO.Scale.FontSpec.FontColor = Color.Orange;
            yAxis_CO.Title.FontSpec.FontColor = Color.Orange;
            yAxis_CO.Color = Color.Orange;
            yAxis_CO.MajorTic.Color = Color.Orange;
            yAxis_CO.MinorTic.Color = Color.Orange;
            yAxis_CO.MajorTic.IsInside = false;
            yAxis_CO.MinorTic.IsInside = false;
            yAxis_CO.MajorTic.IsOpposite = false;
            yAxis_CO.MinorTic.IsOpposite = false;
            yAxis_CO.Scale.Align = AlignP.Inside;

            // Called once the axes exist; the format is then set again and the scales
            // recalculated.
            DrawGraphicBoxes();
            // Set the custom format for the thread's culture
            myPane.XAxis.Scale.Format = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.LongTimePattern + "\n" + Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
            // Lets the control show a point's values when the mouse hovers over it.
            zedGraphControl1.IsShowPointValues = true;
            // Tell ZedGraph to refigure the axes since the data have changed
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Rebuilds every curve from the in-memory buffers and shows or hides each axis to match
        /// the Show_* flags.
        /// </summary>
        private void DrawGraphic()
        {
            // Here the title follows the SelectedDBEntry prefix, while InitDiagramm used
            // Geraetetyp; any entry not starting with CDL or LOG220 gets the KM 410 title.
            if (SelectedDBEntry.StartsWith("CDL"))
                myPane.Title.Text = "Wöhler CDL 210";
            else
            {
                if (SelectedDBEntry.StartsWith("LOG220"))
                    myPane.Title.Text = "Wöhler LOG 220";
                else
                    myPane.Title.Text = "Wöhler KM 410";
            }
            // Old curves are removed first so repeated calls do not stack duplicate lines.
            myPane.CurveList.Clear();
            // Erzeuge array aus Messwerten aus ram
            TL_Werte.Clear();
            TLext_Werte.Clear();
            RH_Werte.Clear();
            CO2_Werte.Clear();
            TP_Werte.Clear();
            CO_Werte.Clear();
            // Walks the first CDL210_Messpunkte_DB entries; Buffer_Zeit, Buffer_TL and Buffer_RH
            // are read at every index, so each must hold at least that many values.
            for (int x = 0; x < CDL210_Messpunkte_DB; x++)
            {
                // Zeit
                double Zeit = (double)new XDate(Buffer_Zeit[x]);
                // CO2
                double CO2 = 0;
                // CO2, CO and TLext are optional: an empty buffer leaves the value at 0 and no
                // point is added to that series.
                if (Buffer_CO2.Count > 0)
                    CO2 = Buffer_CO2[x];
                // TL
                double TL = Buffer_TL[x];
                // RH
                double RH = Buffer_RH[x];
                // TP
                double TP = CalculateDewPoint(TL, RH);
                // CO
                double CO = 0;
                if (Buffer_CO.Count > 0)
                    CO = Buffer_CO[x];
                // TLext
                double TLext = 0;
                if (Buffer_TLext.Count > 0)
                    TLext = Buffer_TLext[x];
                // Wenn Fahrenheit ausgewählt, Temperaturen umrechnen
                if (TempInFahrenheit)
                    TL = Math.Round((TL * 1.8) + 32,1);
                // Each temperature becomes F = C * 1.8 + 32, rounded to one decimal; for example
                // 21.3 °C gives 70.34, shown as 70.3. RH is a percentage and is left as it is.
                if (TempInFahrenheit)
                    TP = Math.Round((TP * 1.8) + 32,1);
                if (TempInFahrenheit)
                    TLext = Math.Round((TLext * 1.8) + 32,1);
                // Werte der Liste hinzufügen
                if (Buffer_CO2.Count > 0)
                    CO2_Werte.Add(Zeit, CO2);
                // TL, RH and TP get a point on every pass, so those three series are always as
                // long as the loop count.
                TL_Werte.Add(Zeit, TL);
                RH_Werte.Add(Zeit, RH);
                TP_Werte.Add(Zeit, TP);
                if (Buffer_CO.Count > 0)
                    CO_Werte.Add(Zeit, CO);
                if (Buffer_TLext.Count > 0)
                    TLext_Werte.Add(Zeit, TLext);

            }

            // Werte anzeigen (wenn Box geklickt)
            if (Show_CO2)
            {
                // CO2 is drawn in blue on the primary Y axis, which then gets the CO2 axis title
                // back in case TLext had replaced it.
                LineItem CO2Curve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_CO2"), CO2_Werte, Color.Blue, SymbolType.None);
                myPane.YAxis.IsVisible = true;
                myPane.YAxis.Title.Text = resMan.GetString("String_Grafik_Beschriftung02");
                DrawGraphicBoxes();
            }
            else
            {
                // With CO2 hidden, the primary axis is hidden and GraphObjList is emptied, which
                // removes whatever DrawGraphicBoxes placed there.
                myPane.YAxis.IsVisible = false;
                myPane.GraphObjList.Clear();
            }
            // The CO2 threshold labels beside the chart are shown only together with the CO2
            // curve.
            label_GW_Co2Level.Visible = Show_CO2;
            label_GW_Norm.Visible = Show_CO2;
            label_GW1.Visible = Show_CO2;
            label_GW2.Visible = Show_CO2;
            label_GW3.Visible = Show_CO2;
            label_GW4.Visible = Show_CO2;


            // CO needs both the flag and data; YAxisIndex 1 points the curve at yAxis_CO.
            if (Show_CO && Buffer_CO.Count > 0)
            {
                LineItem COCurve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_CO"), CO_Werte, Color.Orange, SymbolType.None);
                yAxis_CO.IsVisible = true;
                COCurve.YAxisIndex = 1;
            }
            else
            {
                yAxis_CO.IsVisible = false;
            }

            // TLext also uses the primary Y axis; since this block runs after the CO2 block, its
            // temperature title replaces the CO2 title when both are shown.
            if (Show_TLext && Buffer_TLext.Count > 0)
            {
                LineItem TLextCurve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_TLext"), TLext_Werte, Color.Blue, SymbolType.None);
                myPane.YAxis.IsVisible = true;
                if (TempInFahrenheit)
                    myPane.YAxis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03ext_F");
                else
                    myPane.YAxis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03ext_C");
            }

            // TL goes on the default Y2 axis (index 0), whose title is set to Celsius or
            // Fahrenheit to match the conversion above.
            if (Show_TL)
            {
                LineItem TLCurve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_TL"), TL_Werte, Color.Red, SymbolType.None);
                TLCurve.IsY2Axis = true;
                if (TempInFahrenheit)
                    myPane.Y2Axis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03_F");
                else
                    myPane.Y2Axis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03_C");
            }

            // TP shares the red Y2 axis with TL and sets the same unit title.
            if (Show_TP)
            {
                LineItem TPCurve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_TP"), TP_Werte, Color.DarkViolet, SymbolType.None);
                TPCurve.IsY2Axis = true;
                if (TempInFahrenheit)
                    myPane.Y2Axis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03_F");
                else
                    myPane.Y2Axis.Title.Text = resMan.GetString("String_Grafik_Beschriftung03_C");
            }
            // The red Y2 axis stays visible when any of the three temperature flags is set.
            if (Show_TL || Show_TP || Show_TLext)
                myPane.Y2Axis.IsVisible = true;
            else
                myPane.Y2Axis.IsVisible = false;
            // RH uses IsY2Axis with YAxisIndex 1, which selects yAxis2, the lime axis added second
            // in InitDiagramm.
            if (Show_RH)
            {
                LineItem RHCurve = myPane.AddCurve(resMan.GetString("String_Code_Grafik_RH"), RH_Werte, Color.Lime, SymbolType.None);
                RHCurve.IsY2Axis = true;
                RHCurve.YAxisIndex = 1;
                yAxis2.IsVisible = true;
            }
            else
            {
                yAxis2.IsVisible = false;
            }


            // Set the custom format for the thread's culture
            myPane.XAxis.Scale.Format = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.LongTimePattern + "\n" + Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
            // CO2 and CO are shown as whole numbers and the primary axis minimum is fixed at -2;
            // otherwise, with TLext shown, one decimal is used.
            if (Show_CO2 || Show_CO)
            {
                myPane.YAxis.Scale.Format = "F0";
                myPane.YAxis.Scale.Min = -2; // Anzeige hier immer auf min -2 (CO Bereich)
            }
            else
            {
                // TLext in Format 1 Nachkommastelle
                if (Show_TLext)
                {
                    myPane.YAxis.Scale.Format = "F1";
                }
            }

            // Both right-hand axes show one decimal place.
            myPane.Y2Axis.Scale.Format = "F1";
            yAxis2.Scale.Format = "F1";


            // Tell ZedGraph to refigure the axes since the data have changed
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        #region Datenbankfunktionen
        // Funktion liefert den Speicherort für den Datenbankpfad
        private string GetUserDataPath()
        {
            // Builds a path of two subfolders below the user's roaming application data folder.
            string Pfad = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Pfad = Path.Combine(Pfad, "Elnero");
            Pfad = Path.Combine(Pfad, "CDL210");
            // Wenn Path nicht Exitiert Erstellen
            if (!Directory.Exists(Pfad))
                Directory.CreateDirectory(Pfad);
            // The folder exists when this returns, since CreateDirectory also creates any missing
            // parent folders.
            return Pfad;
        }

        /// <summary>
        /// Seeds the user's database from the copy beside the program.
        /// </summary>
        private void checkDatenbank()
        {
            try
            {
                bool Source = File.Exists(Application.StartupPath + "\\LanmeVoe.db");
                bool Destination = File.Exists(GetUserDataPath() + "\\LanmeVo.db");
                // The copy runs only when the user file is missing and the shipped file exists, so
                // an existing user database is never replaced. The shipped LanmeVoe.db is stored
                // under the name LanmeVo.db.
                if (!Destination && Source)
                {
                    FileInfo Datenbank = new FileInfo(Application.StartupPath + "\\LanmeVoe.db");
                    string ZielPfad = GetUserDataPath() + "\\LanmeVo.db";
                    Datenbank.CopyTo(ZielPfad, true);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        //Funktion liefert die Anzahl der Tabellen
        private int CountTables()
        {
            int count = 0;
            try
            {
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();
                // LIKE with % matches the fragment anywhere in the name and, in SQLite, ignores
                // ASCII case, so CDL, KM or LOG220 anywhere in the name qualifies.
                sql_command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND (name LIKE '%CDL%' OR name LIKE '%KM%' OR name LIKE '%LOG220%')";
                // Any error leaves count at 0; the finally block closes the connection on both
                // paths.
                count = Convert.ToInt32(sql_command.ExecuteScalar());
            }
            catch
            {}
            finally
            {
                sql_connection.Close();
            }
            return count;
        }

        // Funktion liefert die Tabellennamen
        private string[] GetTableNames()
        {
            // CountTables opens and closes the shared connection itself, so it runs before this
            // method's Open; its WHERE clause matches the query below, so the array size equals
            // the number of rows read.
            string[] cnames = new string[CountTables()];
            sql_connection.Open();
            sql_command = sql_connection.CreateCommand();
            sql_command.CommandText = "SELECT * FROM sqlite_master WHERE type='table' AND (name LIKE '%CDL%' OR name LIKE '%KM%' OR name LIKE '%LOG220%')";
            sql_reader = sql_command.ExecuteReader();
            int x = 0;
            while (sql_reader.Read())
            {
                // tbl_name holds the table's name as stored in sqlite_master.
                cnames[x] = sql_reader["tbl_name"].ToString();
                x++;
            }
            sql_reader.Close();
            sql_connection.Close();
            return cnames;
        }

        // Funktion liefert Header aus Datenbank (6 Zeilen)
        private string[] ReadHeaderFromDB()
        {
            // Returns six text lines; they stay null when there are no matching tables or when a
            // step fails.
            string[] header = new String[6];
            try
            {
                if (CountTables() > 0)
                {
                    sql_connection.Open();
                    sql_command = sql_connection.CreateCommand();
                    sql_command.CommandText = "SELECT * FROM " + QuoteIdentifier(SelectedDBEntry);
                    sql_reader = sql_command.ExecuteReader();
                    sql_reader.Read();
                    // Only the first row is read; its Zeit text must match yyyy-MM-dd HH:mm:ss
                    // exactly or ParseExact throws and the catch returns the empty header.
                    var dateZeit = DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

                    sql_reader.Close();
                    // The same command is reused; the reader from the first query is closed first.
                    sql_command.CommandText = "SELECT * FROM Messungen WHERE TableID=@TableID";
                    sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                    sql_reader = sql_command.ExecuteReader();
                    sql_reader.Read();
                    // Lograte is the interval in seconds and Messpunkte the number of stored
                    // points.
                    int LogRate = Convert.ToInt32(sql_reader["Lograte"].ToString());
                    int MessWerte = Convert.ToInt32(sql_reader["Messpunkte"].ToString());

                    // If reading the SerNum column throws, the placeholder of underscores is kept.
                    string SerNum = "________";
                    try
                    {
                        SerNum = sql_reader["SerNum"].ToString();
                    }
                    catch (Exception)
                    { }

                    string Bemerkung = "";
                    try
                    {
                        Bemerkung = sql_reader["Bemerkung"].ToString();
                        // Line breaks in the remark become "; " so the remark fits on one header
                        // line.
                        Bemerkung = Bemerkung.Replace("\r\n", "; ");
                    }
                    catch (Exception)
                    { }

                    TimeSpan TotalTime;
                    // Points are LogRate seconds apart, so n points span n - 1 intervals: 10
                    // points at 60 s give 540 s, and a start of 08:00:00 ends at 08:09:00.
                    TotalTime = TimeSpan.FromSeconds(LogRate * (MessWerte - 1));

                    DateTime endTime = dateZeit + TotalTime;

                    // Start and end use DateTime.ToString, so they follow the current culture's
                    // format.
                    header[0] = resMan.GetString("String_Protokoll_Zeile10") + " " + dateZeit.ToString();
                    header[1] = resMan.GetString("String_Protokoll_Zeile11") + " " + endTime.ToString();
                    header[2] = resMan.GetString("String_Protokoll_Zeile12") + " " + LogRate.ToString() + " s";
                    header[3] = resMan.GetString("String_Protokoll_Zeile13") + " " + MessWerte.ToString();
                    header[4] = resMan.GetString("String_Protokoll_Zeile14") + " " + SerNum.ToString();
                    header[5] = resMan.GetString("String_Protokoll_Zeile15") + " " + Bemerkung.ToString();

                    sql_reader.Close();
                    sql_connection.Close();
                }
                return header;
            }
            catch
            {
                // A failure anywhere after Open ends here; whatever header lines were already
                // filled are returned.
                sql_connection.Close();
            }
            return header;
        }

        /// <summary>
        /// After a delete, the chart is emptied and its scale reset, so no curve from a deleted
        /// table stays on screen.
        /// </summary>
        private void ClearGraphic()
        {
            myPane.CurveList.Clear();
            // With the point count at zero, a later DrawGraphic loop adds no points until new data
            // are loaded.
            CDL210_Messpunkte_DB = 0;
            // RestoreScale undoes any zoom or pan on the pane.
            zedGraphControl1.RestoreScale(myPane);
            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Deletes one table or, when all is true, every table GetTableNames lists, together with
        /// their Messungen rows; with all set, Table is not used.
        /// </summary>
        private void DeleteDBEntries(string Table, bool all)
        {
            // Read before this method opens the connection, because GetTableNames opens and closes
            // the same connection itself.
            string[] TableList = GetTableNames();
            // Datensätze aus der Tabelle Werte sowie Tabelle Daten löschen
            if (!all)
            {
                try
                {
                    sql_connection.Open();
                    sql_command = sql_connection.CreateCommand();
                    sql_command.CommandText = "DROP TABLE " + QuoteIdentifier(Table);
                    sql_command.ExecuteNonQuery();
                    sql_command.CommandText = "DELETE FROM Messungen WHERE TableID=@TableID";
                    sql_command.Parameters.AddWithValue("@TableID", Table);
                    sql_command.ExecuteNonQuery();
                    // The command object is reused, so the parameter is removed before the next
                    // statement; otherwise a second AddWithValue would add another @TableID.
                    sql_command.Parameters.Clear();
                    // VACUUM rebuilds the file to give the space of the dropped tables back.
                    sql_command.CommandText = "VACUUM"; // Löschte Leerstellen in der DB frem
                    sql_command.ExecuteNonQuery();
                    sql_connection.Close();
                    // The chart is cleared only after the delete succeeded; on error the message
                    // box is shown and the curves stay.
                    ClearGraphic();
                }
                catch (Exception ex)
                {
                    sql_connection.Close();
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                try
                {
                    sql_connection.Open();
                    sql_command = sql_connection.CreateCommand();
                    // An error in one table stops the loop; tables dropped before it stay dropped
                    // and VACUUM is skipped.
                    foreach (string tablename in TableList)
                    {
                        sql_command.CommandText = "DROP TABLE " + QuoteIdentifier(tablename);
                        sql_command.ExecuteNonQuery();
                        sql_command.CommandText = "DELETE FROM Messungen WHERE TableID=@TableID";
                        sql_command.Parameters.AddWithValue("@TableID", tablename);
                        sql_command.ExecuteNonQuery();
                        sql_command.Parameters.Clear();
                    }
                    sql_command.CommandText = "VACUUM"; // Löschte Leerstellen in der DB frem
                    sql_command.ExecuteNonQuery();
                    sql_connection.Close();
                    ClearGraphic();
                }
                catch (Exception ex)
                {
                    sql_connection.Close();
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion
        #region Drucken
        private void Drucken()
        {
            // The document name shown in the print queue follows the same prefix rule as the chart
            // title.
            if (SelectedDBEntry.StartsWith("CDL"))
                printDocument1.DocumentName = "Wöhler CDL 210";
            else
            {
                if (SelectedDBEntry.StartsWith("LOG220"))
                    printDocument1.DocumentName = "Wöhler LOG 220";
                else
                    printDocument1.DocumentName = "Wöhler KM 410";
            }
            // Prints only when the user confirms the dialog; the chosen printer settings are
            // copied to the document.
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.printDocument1.PrinterSettings = printDialog1.PrinterSettings;
                    // Print starts the job; the page content comes from printDocument1's PrintPage
                    // handler.
                    this.printDocument1.Print();
                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                }
            }
        }
        #endregion
        #region MenuStrip

        private void Löschen_Datensatz()
        {
            // Eintrag löschen
            if (MessageBox.Show(resMan.GetString("String_Code_Meldung_01") + "   ", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Only a Yes answer deletes the selected table.
                DeleteDBEntries(SelectedDBEntry, false);
            }
        }
        private void Löschen_AlleDatensätze()
        {
            // Alle Einträge löschen
            if (MessageBox.Show(resMan.GetString("String_Code_Meldung_02") + "   ", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Alles only fills the Table argument; with all set to true the name is ignored.
                DeleteDBEntries("Alles", true);
            }
        }
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tree is refilled whether or not the user confirmed.
            Löschen_Datensatz();
            FillCustomerTree();
        }
        private void alleLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Löschen_AlleDatensätze();
            FillCustomerTree();
        }
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A closed about box is disposed and cannot be shown again, so a new one is made; an
            // open one is brought to the front.
            if (AboutBox.IsDisposed)
            {
                AboutBox = new AboutBox1();
            }
            else
            {
                AboutBox.Activate();
            }
            AboutBox.Show();
        }
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // passwd stays empty unless a proxy is configured.
                string passwd = "";
                // Reload reads the saved values so changes written elsewhere are seen.
                SettingsCDL210.Reload();
                // The proxy setting is kept as text, so only the exact string True switches the
                // proxy path on.
                if (SettingsCDL210.Proxyserver == "True")
                {
                    if (SettingsCDL210.ProxyName == "" || SettingsCDL210.ProxyPswd == "")
                    {
                        // The proxy dialog is shown when the user name or the stored password is
                        // empty.
                        ProxyServer.ShowDialog();
                    }
                    // What the proxy dialog saved is read before the password is decoded; a
                    // stored value of 27 characters or fewer leaves it empty, as in CheckForUpdate.
                    SettingsCDL210.Reload();
                    char[] stringToCrypt = SettingsCDL210.ProxyPswd.ToCharArray();
                    // Every character except the last 27 is moved down by two code points; the
                    // last 27 are then dropped when the string is built below.
                    for (int i = 0; i < stringToCrypt.Length - 27; i++)
                    {
                        stringToCrypt[i]--;
                        stringToCrypt[i]--;
                    }
                    if (stringToCrypt.Length > 27)
                        passwd = new string(stringToCrypt, 0, stringToCrypt.Length - 27);
                }
                // The current version goes in as Major.Minor.Build, for example 1.4.2, together
                // with the proxy settings and the decoded password.
                updateForm.getVersionInfoAsync("CDL 210", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString(), SettingsCDL210.Proxyserver, SettingsCDL210.ProxyIP, SettingsCDL210.ProxyPort, SettingsCDL210.ProxyName, passwd);
                DialogResult upresult = updateForm.ShowDialog();
                // An OK result from the update dialog closes the main form.
                if (upresult == DialogResult.OK)
                    this.Close();
            }
            catch
            {
                // Any exception on this path is reported as a missing internet connection.
                MessageBox.Show(resMan.GetString("String_Code_NoInternet"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The serial connection and its port are closed before the application exits.
            ElneroCOM.Close();
            ElneroCOM.closePort(ElneroCOM.actualComPort);
            Application.Exit();
        }
        #endregion
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Several menu items lead to the same CSV export.
            Export2CSV();
        }

        private void exportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export2CSV();
        }

        private void dbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item exports to a database instead of CSV.
            Export2DB();
        }

        private void csvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export2CSV();
        }
    }
}

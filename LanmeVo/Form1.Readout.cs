/*
 * Reads the stored measurements out of a connected logger, saves them as a new SQLite table and
 * then shows them. After CheckGerätetyp, the value of Geraetetyp picks one of three branches.
 * KM410 goes through KM410_ helper calls, while CDL210 and LOG220 send single command bytes over
 * ElneroCOM and parse the text replies themselves. Each branch fills the shared CDL210_*_DB header
 * fields and the Buffer_* lists, writes one row per point inside a transaction, then adds a
 * Messungen row describing the new table. TableName and the DatatransferActive and
 * DatatransferCancel flags are shared form state, and the loops call Application.DoEvents so the
 * form keeps handling events during the transfer.
 */
using System;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UpdateInfo;
using ValneNix;
using ZedGraph;
using Kundenverwaltung;


namespace LanmeVo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs the whole readout on the UI thread in one call. A Geraetetyp other than the three
        /// handled here leaves the method with no further action after CheckGerätetyp. Each branch
        /// ends silently on any exception that escapes its inner handlers.
        /// </summary>
        private void button_Auslesen_Click(object sender, EventArgs e)
        {

            // Ist überhaupt ein kompatibles Gerät verbunden?
            CheckGerätetyp();
            
            #region Neue Gerätetypen
            // In the KM410 branch, header data comes as a LoggerArguments object and the points
            // arrive through KM410_GetData, so this branch does no line parsing of its own.
            if (Geraetetyp == "KM410")
            {
                try
                {
                    int count;                    
                    // Version and serial number are optional here. If either query throws, it stays
                    // empty, as for the other types, and the readout still goes on.
                    CDL210_Version_DB = "";
                    CDL210_SerNum_DB = "";
                    try
                    {
                        CDL210_Version_DB = KM410_GetCodeVersion();
                        // If the version query throws, the serial query is skipped too, so both
                        // labels show empty text.
                        CDL210_SerNum_DB = KM410_GetIdentifier();
                    }
                    catch (Exception)
                    {
                    }
                    LoggerArguments logArgs;
                    // Unlike the two queries above, this call has no try of its own. If it throws,
                    // the outer catch ends the click before any control is disabled, and no
                    // message appears.
                    logArgs = KM410_GetLoggerArguments();
                    // The readout button is disabled first, so the DoEvents calls during the
                    // transfer cannot start a second readout through it. timer2 and the online
                    // measurement checkbox are switched off here. At the end only the checkbox's
                    // Enabled state comes back; neither timer2 nor the check mark is restored.
                    button_Auslesen.Enabled = false;
                    timer2.Enabled = false;
                    checkBox_Onlinemessung.Enabled = false;
                    checkBox_Onlinemessung.Checked = false;
                    textBox_Bemerkung.Enabled = false;
                    bool befehlakzeptiert = false;
                    bool isFahrenheit = false;
                    try
                    {
                        // The logger arguments are copied into the shared CDL210_*_DB fields.
                        // These later give the table name, the bound of the insert loop and the
                        // Messungen row. In this branch the start and stop times come straight
                        // from the device, while the CDL210 and LOG220 branches compute the stop
                        // time.
                        CDL210_Messpunkte_DB = logArgs.Messpunkte;
                        label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
                        label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
                        CDL210_Lograte_DB = logArgs.Rate;
                        label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
                        label_Lograte_Value.Text = logArgs.Rate.ToString() + " s";
                        // Only the exact string "F" selects Fahrenheit; any other unit value, null
                        // included, counts as Celsius.
                        if (logArgs.Einheit == "F")
                            isFahrenheit = true;
                        else
                            isFahrenheit = false;
                        CDL210_Startzeit_DB = logArgs.Start;
                        label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
                        label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
                        CDL210_Stoppzeit_DB = logArgs.Stopp;
                        label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
                        label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
                        label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
                        label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
                        label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
                        label_Firmware_Value.Text = CDL210_Version_DB.ToString();
                        // Reached only if every assignment above succeeded. An exception in any
                        // field or label step leaves befehlakzeptiert false, which leads to the
                        // transfer error message instead of a readout.
                        befehlakzeptiert = true;
                    }
                    catch (Exception)
                    {
                    }


                    if (befehlakzeptiert)
                    {
                        // DatatransferActive stays true through the database work and the UI
                        // restore. It is cleared afterwards whether or not data was stored.
                        DatatransferActive = true;
                        listBox1.Items.Clear();
                        listBox1.Visible = true;
                        // checkBox_CO is not among the boxes disabled here. Each branch sets its
                        // Enabled state only when it restores the view afterwards.
                        checkBox_CO2.Enabled = false;
                        checkBox_RH.Enabled = false;
                        checkBox_TL.Enabled = false;
                        checkBox_TLext.Enabled = false;
                        checkBox_TP.Enabled = false;
                        zedGraphControl1.Visible = false;
                        label_GW_Co2Level.Visible = false;
                        label_GW_Norm.Visible = false;
                        label_GW1.Visible = false;
                        label_GW2.Visible = false;
                        label_GW3.Visible = false;
                        label_GW4.Visible = false;
                        button_DatenempfangAbbrechen.Visible = true;
                        // Reset before the transfer, so a cancel left over from an earlier readout
                        // cannot end this one at once.
                        DatatransferCancel = false;
                        count = 0;
                        // Clearing all six lists makes index i refer only to the i-th point of
                        // this readout, which the insert loop relies on.
                        Buffer_CO2.Clear();
                        Buffer_CO.Clear();
                        Buffer_RH.Clear();
                        Buffer_TL.Clear();
                        Buffer_Zeit.Clear();
                        Buffer_TLext.Clear();
                        #region Messwerte empfangen
                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Status");
                            toolStripProgressBar1.Value = 0;
                            // The bar is sized from the point count before the transfer. With 1000
                            // points, 1000 * 8 / 200 = 40, so Maximum is 40 and ProgressMax is 40
                            // * 202 = 8080. With 1001 points the quotient is 40.04, which rounds
                            // up to 41, giving 8282.
                            int Maximum = (int)(Math.Ceiling(logArgs.Messpunkte * 8d / 200d));
                            int ProgressMax = Maximum * 202;
                            toolStripProgressBar1.Maximum = ProgressMax;
                            toolStripProgressBar1.Visible = true;
                            toolStripStatusLabel2.Visible = true;

                            // Returns the number of points read. The Fahrenheit flag taken from
                            // the logger arguments is passed through to it.
                            count = KM410_GetData(isFahrenheit);

                            toolStripProgressBar1.Value = 0;
                            // After the transfer the bar is resized to the point count.
                            toolStripProgressBar1.Maximum = CDL210_Messpunkte_DB;
                            toolStripStatusLabel2.Text = "";
                            toolStripStatusLabel2.Visible = false;
                            Application.DoEvents();
                            // Data is stored only if at least the announced number of points
                            // arrived and no cancel was requested. Otherwise nothing is written
                            // and only the error box appears.
                            if (!(count >= logArgs.Messpunkte && DatatransferCancel == false))
                            {
                                MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            else
                            {
                                try
                                {
                                    // The name joins the device prefix, the serial number and the
                                    // stop time formatted as yyyyMMddHHmmss, so reading the same
                                    // recording twice gives the same name. Any exception from
                                    // CreateNewTable is ignored, and the inserts below still
                                    // target a table of that name.
                                    TableName = "KM410_" + CDL210_SerNum_DB.ToString() + "_" + CDL210_Stoppzeit_DB.ToString("yyyyMMddHHmmss");
                                    CreateNewTable(TableName);
                                }

                                catch
                                {
                                }

                                // The connection opened here is closed in the finally block below,
                                // including when an insert or the commit throws.
                                sql_connection.Open();
                                // All point rows go through one transaction, so they become
                                // visible together at Commit rather than one by one.
                                SQLiteTransaction mytransaction = sql_connection.BeginTransaction();
                                // A new command bound to the just-opened connection replaces
                                // whatever sql_command held before.
                                sql_command = new SQLiteCommand(sql_connection);

                                // A table name cannot be a parameter, so it is quoted as an SQLite
                                // identifier with any embedded double quotes doubled. The values
                                // themselves go through parameters.
                                sql_command.CommandText = "INSERT INTO \"" + TableName.Replace("\"", "\"\"") + "\" (Zeit, CO2, TL, RH, CO) VALUES (@p1,@p2,@p3,@p4,@p5)";
                                // Each parameter is added to the collection only after the next
                                // one is created. The loop sets values by name, so only the names
                                // and types here matter, not the order of these statements.
                                SQLiteParameter p0 = sql_command.CreateParameter();
                                p0.ParameterName = "@p1";
                                p0.DbType = System.Data.DbType.DateTime;
                                p0.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p1 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p0);
                                p1.ParameterName = "@p2";
                                p1.DbType = System.Data.DbType.Double;
                                p1.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p2 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p1);
                                p2.ParameterName = "@p3";
                                p2.DbType = System.Data.DbType.Double;
                                p2.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p3 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p2);
                                p3.ParameterName = "@p4";
                                p3.DbType = System.Data.DbType.Double;
                                p3.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p4 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p3);
                                p4.ParameterName = "@p5";
                                p4.DbType = System.Data.DbType.Double;
                                p4.Direction = System.Data.ParameterDirection.Input;
                                sql_command.Parameters.Add(p4);
                                sql_command.Transaction = mytransaction;
                                // The statement is prepared once and then run for every point,
                                // with only the parameter values changed.
                                sql_command.Prepare();

                                // The bound is CDL210_Messpunkte_DB, so every Buffer_* list read
                                // here must hold at least that many entries. For this device type
                                // the columns are Zeit, CO2, TL, RH and CO.
                                for (int i = 0; i < CDL210_Messpunkte_DB; i++)
                                {
                                    (sql_command.Parameters["@p1"]).Value = Buffer_Zeit[i];
                                    (sql_command.Parameters["@p2"]).Value = Buffer_CO2[i];
                                    (sql_command.Parameters["@p3"]).Value = Buffer_TL[i];
                                    (sql_command.Parameters["@p4"]).Value = Buffer_RH[i];
                                    (sql_command.Parameters["@p5"]).Value = Buffer_CO[i];
                                    sql_command.ExecuteNonQuery();
                                }

                                mytransaction.Commit();

                                // The same command object is reused for the Messungen row, so its
                                // old parameters are removed first; the new statement uses other
                                // names.
                                sql_command.Parameters.Clear();
                                // KundenID is written as '0' and Bemerkung as empty text, and
                                // Lograte and Messpunkte are passed as strings. This row is
                                // inserted after the commit, so if it fails the data table keeps
                                // its rows without a Messungen entry.
                                sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung, Geraetetyp) VALUES ('0', @TableID, @TableName, @Version, @Lograte, @Messpunkte, @SerNum, '', 'KM410' )";
                                sql_command.Parameters.AddWithValue("@TableID", TableName);
                                sql_command.Parameters.AddWithValue("@TableName", TableName);
                                sql_command.Parameters.AddWithValue("@Version", CDL210_Version_DB);
                                sql_command.Parameters.AddWithValue("@Lograte", CDL210_Lograte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@Messpunkte", CDL210_Messpunkte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum_DB);
                                sql_command.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the transfer or the database work is shown with
                            // its full text as a warning. The view is still restored afterwards.
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        finally
                        {
                            sql_connection.Close();
                        }

                        // Restores the view for KM410: TLext stays disabled and CO is enabled.
                        // DrawGraphic runs here even when the transfer failed or nothing was
                        // stored. Exceptions in this block are ignored.
                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Ready");
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Visible = false;
                            listBox1.Visible = false;
                            checkBox_CO2.Enabled = true;
                            checkBox_RH.Enabled = true;
                            checkBox_TL.Enabled = true;
                            checkBox_TLext.Enabled = false;
                            checkBox_TP.Enabled = true;
                            checkBox_CO.Enabled = true;
                            zedGraphControl1.Visible = true;
                            DrawGraphic();
                            label_GW_Co2Level.Visible = true;
                            label_GW_Norm.Visible = true;
                            label_GW1.Visible = true;
                            label_GW2.Visible = true;
                            label_GW3.Visible = true;
                            label_GW4.Visible = true;

                        }
                        catch (Exception)
                        {
                        }
                    }

                    else
                    {
                        MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The steps from here on run after success, failure and cancel alike.
                    DatatransferActive = false;

                    FillCustomerTree();
                    // TableName is set only when data is stored. After a failed or cancelled
                    // readout it still holds the value from before, such as an earlier readout's
                    // table.
                    TreeviewSelectDatensatz(TableName);

                    // Re-enabled regardless of the outcome, so a new readout can start. The cancel
                    // button is hidden and its flag cleared again.
                    button_Auslesen.Enabled = true;
                    button_DatenempfangAbbrechen.Visible = false;
                    DatatransferCancel = false;
                    checkBox_Onlinemessung.Enabled = true;
                    textBox_Bemerkung.Enabled = true;
                    #endregion
                }
                catch (Exception)
                {
                }
            }

            #endregion
            #region Bestandsgerätetypen
            else if (Geraetetyp == "CDL210")
            {
                try
                {
                    int count;

                    string[] zeilen;
                    string[] buffer;
                    char[] delimiter;
                    byte[] bytes = new byte[1];
                    string anfrage;
                    string st;
                    int logpointer;
                    // Cleared first, so a failed identity query leaves version and serial empty
                    // rather than holding a previous device's values.
                    CDL210_Version_DB = "";
                    CDL210_SerNum_DB = "";
                    button_Auslesen.Enabled = false;
                    timer2.Enabled = false;
                    checkBox_Onlinemessung.Enabled = false;
                    checkBox_Onlinemessung.Checked = false;
                    textBox_Bemerkung.Enabled = false;
                    bool befehlakzeptiert = false;
                    bool isFahrenheit = false;
                    try
                    {

                        // Sends the single command byte I[0]. The 200 ms pause gives the device
                        // time to answer before getBuffer returns what has arrived.
                        bytes[0] = I[0];
                        ElneroCOM.WriteByte2ComPort(bytes, 0, bytes.Length);
                        Thread.Sleep(200);
                        anfrage = ElneroCOM.getBuffer();
                        st = anfrage;
                        st = st.Trim();
                        // Trim removes leading and trailing whitespace, and carriage returns then
                        // become spaces so that Split(' ') also separates reply lines. Field 1 is
                        // used as the serial number, and field 2 carries the firmware version.
                        st = st.Replace('\r', ' ');
                        CDL210_I = st.Split(' ');
                        // Takes the four characters that end one before the last character of
                        // field 2; for a ten-character field that is positions 5 to 8. A field
                        // shorter than five characters throws, and then the serial number is not
                        // read either.
                        CDL210_Version_DB = CDL210_I[2].Substring(CDL210_I[2].Length - 5, 4);
                        CDL210_SerNum_DB = CDL210_I[1];
                    }

                    catch (Exception)
                    {
                    }

                    // Header query. befehlakzeptiert becomes true only if every field below
                    // parses, so a short or malformed reply leads to the error message instead of
                    // a transfer.
                    try
                    {
                        bytes[0] = M[0];
                        ElneroCOM.WriteByte2ComPort(bytes, 0, bytes.Length);
                        Thread.Sleep(200);
                        anfrage = ElneroCOM.getBuffer();
                        st = anfrage;
                        st = st.Trim();
                        st = st.Replace('\r', ' ');
                        CDL210_M = st.Split(' ');
                        // The point count is field 1 divided by three with integer division, so
                        // "3000" gives 1000 and "3002" also gives 1000. A non-numeric field throws
                        // and ends the header parsing.
                        CDL210_Messpunkte_DB = Convert.ToInt32(CDL210_M[1]) / 3;
                        label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
                        label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
                        // Field 2 is the log interval in seconds. It spaces the computed time
                        // stamps and sets the stop time.
                        CDL210_Lograte_DB = Convert.ToInt32(CDL210_M[2]);
                        label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
                        label_Lograte_Value.Text = CDL210_M[2] + " s";
                        // A value of "F" in field 3 marks stored temperatures as Fahrenheit, and
                        // they are converted to Celsius while the lines are parsed.
                        if (CDL210_M[3] == "F")
                            isFahrenheit = true;
                        else
                            isFahrenheit = false;
                        // Fields 4 and 5 are joined into one hex number, which counts seconds
                        // since 2000-01-01 00:00. For example, "0001" + "5180" = 0x15180 = 86400
                        // s, which is 2000-01-02 00:00. The low word is padded to four digits.
                        string hex = CDL210_M[4] + CDL210_M[5].PadLeft(4, '0');
                        // With HexNumber, int.Parse accepts no "0x" prefix. A non-hex character or
                        // a value above int.MaxValue throws and aborts the header parsing.
                        int Sekunden = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                        DateTime start = new DateTime(2000, 1, 1);
                        TimeSpan span = TimeSpan.FromSeconds(Sekunden);
                        CDL210_Startzeit_DB = start + span;
                        label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
                        label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
                        // The stop time is the time stamp of the last point. With 1000 points at
                        // 60 s, (1000 - 1) * 60 = 59940 s, which is 16 h 39 min after the start.
                        // With zero points the stop time lies one interval before the start.
                        span = TimeSpan.FromSeconds((CDL210_Messpunkte_DB - 1) * CDL210_Lograte_DB);
                        CDL210_Stoppzeit_DB = CDL210_Startzeit_DB + span;
                        label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
                        label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
                        label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
                        label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
                        label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
                        label_Firmware_Value.Text = CDL210_Version_DB.ToString();
                        befehlakzeptiert = true;
                    }
                    catch (Exception)
                    {
                    }


                    if (befehlakzeptiert)
                    {
                        DatatransferActive = true;
                        listBox1.Items.Clear();
                        listBox1.Visible = true;
                        checkBox_CO2.Enabled = false;
                        checkBox_RH.Enabled = false;
                        checkBox_TL.Enabled = false;
                        checkBox_TLext.Enabled = false;
                        checkBox_TP.Enabled = false;
                        zedGraphControl1.Visible = false;
                        label_GW_Co2Level.Visible = false;
                        label_GW_Norm.Visible = false;
                        label_GW1.Visible = false;
                        label_GW2.Visible = false;
                        label_GW3.Visible = false;
                        label_GW4.Visible = false;
                        button_DatenempfangAbbrechen.Visible = true;
                        DatatransferCancel = false;


                        // D[0] followed by CR[0] is sent, and the 200 ms pause comes before the
                        // first line is read.
                        byte[] bytes2 = new byte[2];
                        bytes2[0] = D[0];
                        bytes2[1] = CR[0];
                        ElneroCOM.WriteByte2ComPort(bytes2, 0, bytes2.Length);
                        Thread.Sleep(200);

                        // Each raw line is kept at index logpointer, up to 10000 lines. Splitting
                        // uses a single space, so two adjacent spaces give an empty field.
                        zeilen = new string[10000];
                        delimiter = new char[] { ' ' };
                        logpointer = 0;
                        count = 0;
                        Buffer_CO.Clear();
                        Buffer_CO2.Clear();
                        Buffer_RH.Clear();
                        Buffer_TL.Clear();
                        Buffer_Zeit.Clear();
                        Buffer_TLext.Clear();
                        #region Messwerte empfangen
                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Status");
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Maximum = CDL210_Messpunkte_DB;
                            toolStripProgressBar1.Visible = true;
                            toolStripStatusLabel2.Visible = true;
                            // The loop ends when count, the number of data lines parsed, reaches
                            // the announced point count, or on cancel. With zero points the loop
                            // does not run, and the empty readout counts as complete.
                            while (count < CDL210_Messpunkte_DB)
                            {

                                // On cancel, the stop command is resent every 50 ms as long as
                                // bytes are still arriving, at most 10 rounds as for the LOG220.
                                // This drains the device so the port is quiet for the next command.
                                // The loop then ends with count below the target, and the data is
                                // discarded.
                                if (DatatransferCancel == true)
                                {
                                    Thread.Sleep(200);
                                    bytes2[0] = Q[0];
                                    bytes2[1] = CR[0];
                                    int deadlock = 10;
                                    while (ElneroCOM.serialPort1.BytesToRead != 0 && deadlock > 0)
                                    {
                                        ElneroCOM.WriteByte2ComPort(bytes2, 0, bytes2.Length);
                                        Thread.Sleep(50);
                                        deadlock--;
                                    }

                                    break;

                                }

                                // Each pass reads one line from the port. logpointer counts every
                                // line, while count counts only data lines.
                                anfrage = ElneroCOM.getLine();

                                zeilen[logpointer] = anfrage;
                                buffer = (zeilen[logpointer]).Split(delimiter);
                                // Only lines whose first field is "d" are data. Any other line is
                                // listed but adds no point.
                                if (buffer[0] == "d")
                                {
                                    // A field starting with "E" is stored as 0. This keeps all
                                    // lists the same length, so index i stays aligned across them.
                                    if (!(buffer[1]).StartsWith("E"))
                                    {
                                        // Temperatures arrive in tenths, so "725" gives 72.5. In
                                        // Fahrenheit mode this becomes (72.5 - 32) / 1.8 = 22.5
                                        // °C, rounded to one decimal.
                                        double tmpWert = (Convert.ToDouble(buffer[1]) / 10);
                                        if (isFahrenheit)
                                        {
                                            tmpWert = Math.Round(((tmpWert - 32) / 1.8), 1);
                                        }
                                        Buffer_TL.Add(tmpWert);
                                    }
                                    else Buffer_TL.Add(0);

                                    // CO2 is taken as sent, with no scaling.
                                    if (!(buffer[2]).StartsWith("E")) Buffer_CO2.Add(Convert.ToDouble(buffer[2]));
                                    else Buffer_CO2.Add(0);

                                    // Humidity also arrives in tenths, so "455" gives 45.5.
                                    if (!(buffer[3]).StartsWith("E")) Buffer_RH.Add((Convert.ToDouble(buffer[3])) / 10);
                                    else Buffer_RH.Add(0);

                                    // Time stamps are computed, not read from the device. Point n
                                    // lies n * interval seconds after the start, so with 60 s the
                                    // point at count 3 is 180 s after it.
                                    TimeSpan Abstand = new TimeSpan(0, 0, (count * CDL210_Lograte_DB));
                                    Buffer_Zeit.Add(CDL210_Startzeit_DB + Abstand);
                                    count++;
                                }
                                // Each raw line is listed with its index, and selecting the last
                                // item keeps the newest line in view.
                                listBox1.Items.Add(logpointer + " : " + zeilen[logpointer]);
                                listBox1.SelectedIndex = listBox1.Items.Count - 1;
                                // The bar's maximum is the point count, but it advances once per
                                // line, non-data lines included.
                                toolStripProgressBar1.Increment(1);
                                // The percentage uses logpointer rather than count, with integer
                                // math: logpointer 250 with 1000 points shows 25 %. The divisor
                                // cannot be zero here, because the loop does not run with zero
                                // points.
                                toolStripStatusLabel2.Text = (logpointer * 100 / CDL210_Messpunkte_DB).ToString() + " %";
                                // DoEvents lets queued UI events run between lines. This is how
                                // DatatransferCancel can change while the loop is running.
                                Application.DoEvents();
                                logpointer++;
                            }
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Maximum = 5333;
                            toolStripStatusLabel2.Text = "";
                            toolStripStatusLabel2.Visible = false;
                            Application.DoEvents();
                            // After a cancel, count is also below the target, so both cases lead
                            // to the same error message and nothing is stored.
                            if (!(count >= CDL210_Messpunkte_DB && DatatransferCancel == false))
                            {
                                MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            else
                            {
                                try
                                {
                                    // The table prefix here is "CDL_", while Messungen receives
                                    // 'CDL210' as the device type.
                                    TableName = "CDL_" + CDL210_SerNum_DB.ToString() + "_" + CDL210_Stoppzeit_DB.ToString("yyyyMMddHHmmss");
                                    CreateNewTable(TableName);
                                }

                                catch
                                {
                                }

                                sql_connection.Open();
                                SQLiteTransaction mytransaction = sql_connection.BeginTransaction();
                                sql_command = new SQLiteCommand(sql_connection);

                                // CDL210 tables receive Zeit, CO2, TL and RH; the CO column is
                                // left unset.
                                sql_command.CommandText = "INSERT INTO \"" + TableName.Replace("\"", "\"\"") + "\" (Zeit, CO2, TL, RH) VALUES (@p1,@p2,@p3,@p4)";
                                SQLiteParameter p0 = sql_command.CreateParameter();
                                p0.ParameterName = "@p1";
                                p0.DbType = System.Data.DbType.DateTime;
                                p0.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p1 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p0);
                                p1.ParameterName = "@p2";
                                p1.DbType = System.Data.DbType.Double;
                                p1.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p2 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p1);
                                p2.ParameterName = "@p3";
                                p2.DbType = System.Data.DbType.Double;
                                p2.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p3 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p2);
                                p3.ParameterName = "@p4";
                                p3.DbType = System.Data.DbType.Double;
                                p3.Direction = System.Data.ParameterDirection.Input;
                                sql_command.Parameters.Add(p3);
                                sql_command.Transaction = mytransaction;
                                sql_command.Prepare();

                                // Runs over CDL210_Messpunkte_DB entries, which the check above
                                // guarantees each list holds.
                                for (int i = 0; i < CDL210_Messpunkte_DB; i++)
                                {
                                    (sql_command.Parameters["@p1"]).Value = Buffer_Zeit[i];
                                    (sql_command.Parameters["@p2"]).Value = Buffer_CO2[i];
                                    (sql_command.Parameters["@p3"]).Value = Buffer_TL[i];
                                    (sql_command.Parameters["@p4"]).Value = Buffer_RH[i];
                                    sql_command.ExecuteNonQuery();
                                }

                                mytransaction.Commit();

                                sql_command.Parameters.Clear();
                                // The same header row as for KM410, with 'CDL210' as Geraetetyp.
                                sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung, Geraetetyp) VALUES ('0', @TableID, @TableName, @Version, @Lograte, @Messpunkte, @SerNum, '', 'CDL210')";
                                sql_command.Parameters.AddWithValue("@TableID", TableName);
                                sql_command.Parameters.AddWithValue("@TableName", TableName);
                                sql_command.Parameters.AddWithValue("@Version", CDL210_Version_DB);
                                sql_command.Parameters.AddWithValue("@Lograte", CDL210_Lograte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@Messpunkte", CDL210_Messpunkte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum_DB);
                                sql_command.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        finally
                        {
                            sql_connection.Close();
                        }

                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Ready");
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Visible = false;
                            listBox1.Visible = false;
                            checkBox_CO2.Enabled = true;
                            checkBox_RH.Enabled = true;
                            checkBox_TL.Enabled = true;
                            checkBox_TLext.Enabled = false;
                            checkBox_TP.Enabled = true;
                            // This readout stored no CO or TLext values, so both boxes stay
                            // disabled.
                            checkBox_CO.Enabled = false;
                            zedGraphControl1.Visible = true;
                            DrawGraphic();
                            label_GW_Co2Level.Visible = true;
                            label_GW_Norm.Visible = true;
                            label_GW1.Visible = true;
                            label_GW2.Visible = true;
                            label_GW3.Visible = true;
                            label_GW4.Visible = true;

                        }
                        catch (Exception)
                        {
                        }
                    }

                    else
                    {
                        MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    DatatransferActive = false;

                    FillCustomerTree();
                    TreeviewSelectDatensatz(TableName);

                    button_Auslesen.Enabled = true;
                    button_DatenempfangAbbrechen.Visible = false;
                    DatatransferCancel = false;
                    checkBox_Onlinemessung.Enabled = true;
                    textBox_Bemerkung.Enabled = true;
                    #endregion
                }
                catch (Exception)
                {
                }
            }
            #endregion
            #region LOG220
            else if (Geraetetyp == "LOG220")
            {
                // LOG220 uses the CDL210 command sequence. It differs in how the version is cut
                // from the identity reply, in reading field 2 of each data line as a second
                // temperature instead of CO2, in the columns written and in the table prefix.
                try
                {
                    int count;

                    string[] zeilen;
                    string[] buffer;
                    char[] delimiter;
                    byte[] bytes = new byte[1];
                    string anfrage;
                    string st;
                    int logpointer;
                    CDL210_Version_DB = "";
                    CDL210_SerNum_DB = "";
                    button_Auslesen.Enabled = false;
                    timer2.Enabled = false;
                    checkBox_Onlinemessung.Enabled = false;
                    checkBox_Onlinemessung.Checked = false;
                    textBox_Bemerkung.Enabled = false;
                    bool befehlakzeptiert = false;
                    bool isFahrenheit = false;
                    try
                    {

                        bytes[0] = I[0];
                        ElneroCOM.WriteByte2ComPort(bytes, 0, bytes.Length);
                        Thread.Sleep(200);
                        anfrage = ElneroCOM.getBuffer();
                        st = anfrage;
                        st = st.Trim();
                        st = st.Replace('\r', ' ');
                        CDL210_I = st.Split(' ');
                        // Here the version is the last four characters of field 2. A field shorter
                        // than four characters throws, leaving version and serial empty.
                        CDL210_Version_DB = CDL210_I[2].Substring(CDL210_I[2].Length - 4, 4);
                        CDL210_SerNum_DB = CDL210_I[1];
                    }

                    catch (Exception)
                    {
                    }

                    try
                    {
                        bytes[0] = M[0];
                        ElneroCOM.WriteByte2ComPort(bytes, 0, bytes.Length);
                        Thread.Sleep(200);
                        anfrage = ElneroCOM.getBuffer();
                        st = anfrage;
                        st = st.Trim();
                        st = st.Replace('\r', ' ');
                        CDL210_M = st.Split(' ');
                        // Point count, log interval, unit and start time are read exactly as in
                        // the CDL210 branch, including the integer division by three and the hex
                        // start time.
                        CDL210_Messpunkte_DB = Convert.ToInt32(CDL210_M[1]) / 3;
                        label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
                        label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
                        CDL210_Lograte_DB = Convert.ToInt32(CDL210_M[2]);
                        label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
                        label_Lograte_Value.Text = CDL210_M[2] + " s";
                        if (CDL210_M[3] == "F")
                            isFahrenheit = true;
                        else
                            isFahrenheit = false;
                        string hex = CDL210_M[4] + CDL210_M[5].PadLeft(4, '0');
                        int Sekunden = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                        DateTime start = new DateTime(2000, 1, 1);
                        TimeSpan span = TimeSpan.FromSeconds(Sekunden);
                        CDL210_Startzeit_DB = start + span;
                        label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
                        label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
                        // As in the CDL210 example, the stop time lies (points - 1) * interval
                        // seconds after the start.
                        span = TimeSpan.FromSeconds((CDL210_Messpunkte_DB - 1) * CDL210_Lograte_DB);
                        CDL210_Stoppzeit_DB = CDL210_Startzeit_DB + span;
                        label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
                        label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
                        label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
                        label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
                        label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
                        label_Firmware_Value.Text = CDL210_Version_DB.ToString();
                        befehlakzeptiert = true;
                    }
                    catch (Exception)
                    {
                    }


                    if (befehlakzeptiert)
                    {
                        DatatransferActive = true;
                        listBox1.Items.Clear();
                        listBox1.Visible = true;
                        checkBox_CO2.Enabled = false;
                        checkBox_RH.Enabled = false;
                        checkBox_TL.Enabled = false;
                        checkBox_TLext.Enabled = false;
                        checkBox_TP.Enabled = false;
                        zedGraphControl1.Visible = false;
                        label_GW_Co2Level.Visible = false;
                        label_GW_Norm.Visible = false;
                        label_GW1.Visible = false;
                        label_GW2.Visible = false;
                        label_GW3.Visible = false;
                        label_GW4.Visible = false;
                        button_DatenempfangAbbrechen.Visible = true;
                        DatatransferCancel = false;


                        // D followed by CR starts the line stream, as for CDL210.
                        byte[] bytes2 = new byte[2];
                        bytes2[0] = D[0];
                        bytes2[1] = CR[0];
                        ElneroCOM.WriteByte2ComPort(bytes2, 0, bytes2.Length);
                        Thread.Sleep(200);

                        zeilen = new string[10000];
                        delimiter = new char[] { ' ' };
                        logpointer = 0;
                        count = 0;
                        Buffer_CO.Clear();
                        Buffer_CO2.Clear();
                        Buffer_RH.Clear();
                        Buffer_TL.Clear();
                        Buffer_Zeit.Clear();
                        // Buffer_TLext is filled only by this device type; the other readouts clear it
                        // too.
                        Buffer_TLext.Clear();
                        #region Messwerte empfangen
                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Status");
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Maximum = CDL210_Messpunkte_DB;
                            toolStripProgressBar1.Visible = true;
                            toolStripStatusLabel2.Visible = true;
                            // Same loop structure as the CDL210 branch: count advances on data
                            // lines and logpointer on every line.
                            while (count < CDL210_Messpunkte_DB)
                            {

                                // Cancel handling matches the CDL210 branch above.
                                if (DatatransferCancel == true)
                                {
                                    Thread.Sleep(200);
                                    bytes2[0] = Q[0];
                                    bytes2[1] = CR[0];
                                    int deadlock = 10;
                                    while (ElneroCOM.serialPort1.BytesToRead != 0 && deadlock > 0)
                                    {
                                        ElneroCOM.WriteByte2ComPort(bytes2, 0, bytes2.Length);
                                        Thread.Sleep(50);
                                        deadlock--;
                                    }

                                    break;

                                }

                                anfrage = ElneroCOM.getLine();

                                zeilen[logpointer] = anfrage;
                                buffer = (zeilen[logpointer]).Split(delimiter);
                                // In LOG220 lines, field 1 is the temperature, field 2 the
                                // external temperature and field 3 the humidity. No CO2 or CO
                                // value is stored.
                                if (buffer[0] == "d")
                                {
                                    if (!(buffer[1]).StartsWith("E"))
                                    {
                                        double tmpWert = (Convert.ToDouble(buffer[1]) / 10);
                                        if (isFahrenheit)
                                        {
                                            tmpWert = Math.Round(((tmpWert - 32) / 1.8), 1);
                                        }
                                        Buffer_TL.Add(tmpWert);
                                    }
                                    else Buffer_TL.Add(0);

                                    if (!(buffer[3]).StartsWith("E")) Buffer_RH.Add((Convert.ToDouble(buffer[3])) / 10);
                                    else Buffer_RH.Add(0);


                                    // The external temperature uses the same scaling and
                                    // conversion as TL: "-50" gives -5.0, or in Fahrenheit mode
                                    // (-5.0 - 32) / 1.8, which rounds to -20.6.
                                    if (!(buffer[2]).StartsWith("E"))
                                    {
                                        double tmpWert = (Convert.ToDouble(buffer[2]) / 10);
                                        if (isFahrenheit)
                                        {
                                            tmpWert = Math.Round(((tmpWert - 32) / 1.8), 1);
                                        }
                                        Buffer_TLext.Add(tmpWert);
                                    }
                                    else Buffer_TLext.Add(0);
                                    // The time stamp is again start plus count * interval seconds,
                                    // independent of the line's content.
                                    TimeSpan Abstand = new TimeSpan(0, 0, (count * CDL210_Lograte_DB));
                                    Buffer_Zeit.Add(CDL210_Startzeit_DB + Abstand);
                                    count++;
                                }
                                listBox1.Items.Add(logpointer + " : " + zeilen[logpointer]);
                                listBox1.SelectedIndex = listBox1.Items.Count - 1;
                                toolStripProgressBar1.Increment(1);
                                toolStripStatusLabel2.Text = (logpointer * 100 / CDL210_Messpunkte_DB).ToString() + " %";
                                Application.DoEvents();
                                logpointer++;
                            }
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Maximum = 5333;
                            toolStripStatusLabel2.Text = "";
                            toolStripStatusLabel2.Visible = false;
                            Application.DoEvents();
                            // As for CDL210, storing needs the full point count and no cancel.
                            if (!(count >= CDL210_Messpunkte_DB && DatatransferCancel == false))
                            {
                                MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            else
                            {
                                try
                                {
                                    // LOG220 tables take the "LOG220_" prefix with the same serial
                                    // and stop-time suffix.
                                    TableName = "LOG220_" + CDL210_SerNum_DB.ToString() + "_" + CDL210_Stoppzeit_DB.ToString("yyyyMMddHHmmss");
                                    CreateNewTable(TableName);
                                }

                                catch
                                {
                                }

                                sql_connection.Open();
                                SQLiteTransaction mytransaction = sql_connection.BeginTransaction();
                                sql_command = new SQLiteCommand(sql_connection);

                                // Here @p2 carries TL and @p4 carries TLext. The parameter names
                                // are reused with other meanings than in the other branches.
                                sql_command.CommandText = "INSERT INTO \"" + TableName.Replace("\"", "\"\"") + "\" (Zeit, TL, RH, TLext) VALUES (@p1,@p2,@p3,@p4)";
                                SQLiteParameter p0 = sql_command.CreateParameter();
                                p0.ParameterName = "@p1";
                                p0.DbType = System.Data.DbType.DateTime;
                                p0.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p1 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p0);
                                p1.ParameterName = "@p2";
                                p1.DbType = System.Data.DbType.Double;
                                p1.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p2 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p1);
                                p2.ParameterName = "@p3";
                                p2.DbType = System.Data.DbType.Double;
                                p2.Direction = System.Data.ParameterDirection.Input;
                                SQLiteParameter p3 = sql_command.CreateParameter();
                                sql_command.Parameters.Add(p2);
                                p3.ParameterName = "@p4";
                                p3.DbType = System.Data.DbType.Double;
                                p3.Direction = System.Data.ParameterDirection.Input;
                                sql_command.Parameters.Add(p3);
                                sql_command.Transaction = mytransaction;
                                sql_command.Prepare();

                                for (int i = 0; i < CDL210_Messpunkte_DB; i++)
                                {
                                    (sql_command.Parameters["@p1"]).Value = Buffer_Zeit[i];
                                    (sql_command.Parameters["@p2"]).Value = Buffer_TL[i];
                                    (sql_command.Parameters["@p3"]).Value = Buffer_RH[i];
                                    (sql_command.Parameters["@p4"]).Value = Buffer_TLext[i];
                                    sql_command.ExecuteNonQuery();
                                }

                                mytransaction.Commit();

                                sql_command.Parameters.Clear();
                                // The same header row, with 'LOG220' as Geraetetyp.
                                sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung, Geraetetyp) VALUES ('0', @TableID, @TableName, @Version, @Lograte, @Messpunkte, @SerNum, '', 'LOG220')";
                                sql_command.Parameters.AddWithValue("@TableID", TableName);
                                sql_command.Parameters.AddWithValue("@TableName", TableName);
                                sql_command.Parameters.AddWithValue("@Version", CDL210_Version_DB);
                                sql_command.Parameters.AddWithValue("@Lograte", CDL210_Lograte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@Messpunkte", CDL210_Messpunkte_DB.ToString());
                                sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum_DB);
                                sql_command.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        finally
                        {
                            sql_connection.Close();
                        }

                        try
                        {
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Ready");
                            toolStripProgressBar1.Value = 0;
                            toolStripProgressBar1.Visible = false;
                            listBox1.Visible = false;
                            // The CO2 and CO boxes stay disabled because nothing was stored for
                            // them. TLext is enabled because this readout filled Buffer_TLext.
                            checkBox_CO2.Enabled = false;
                            checkBox_RH.Enabled = true;
                            checkBox_TL.Enabled = true;
                            checkBox_TLext.Enabled = true;
                            checkBox_TP.Enabled = true;
                            checkBox_CO.Enabled = false;
                            zedGraphControl1.Visible = true;
                            DrawGraphic();
                            label_GW_Co2Level.Visible = true;
                            label_GW_Norm.Visible = true;
                            label_GW1.Visible = true;
                            label_GW2.Visible = true;
                            label_GW3.Visible = true;
                            label_GW4.Visible = true;

                        }
                        catch (Exception)
                        {
                        }
                    }

                    else
                    {
                        MessageBox.Show(resMan.GetString("String_Code_Fehler_Datenuebertragung"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    DatatransferActive = false;

                    FillCustomerTree();
                    // As in the other branches, this selects TableName, which changes only when
                    // data was stored.
                    TreeviewSelectDatensatz(TableName);

                    button_Auslesen.Enabled = true;
                    button_DatenempfangAbbrechen.Visible = false;
                    DatatransferCancel = false;
                    checkBox_Onlinemessung.Enabled = true;
                    textBox_Bemerkung.Enabled = true;
                    #endregion
                }
                catch (Exception)
                {
                }
            }
            #endregion
        }




    }
}

/*
 * Records live readings from one of three device types over a serial port into SQLite and shows
 * them on the form. Ticking the online check box detects the device, checks its firmware version
 * where needed, and prepares the device over the port. It then creates a fresh measurement table,
 * adds a matching row in Messungen and starts timer2. Each tick polls or reads the port through
 * ElneroCOM, parses the reply, updates the labels and appends one row through ActualReadings2DB,
 * which also updates the row count in Messungen. Unticking stops the timer and renames the table
 * after its latest stored time. TabelleOnlineMessung, Geraetetyp, sql_connection and sql_command
 * are shared by all of these steps, so the table has to exist and TabelleOnlineMessung has to be
 * set before the first tick runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.IO.Ports;
using System.Resources;
using System.Threading;

using ZedGraph;

using Microsoft.Win32;

using System.Data.SQLite;

using ValneNix;

namespace LanmeVo
{
    public partial class Form1 : Form
    {


        #region InEchtzeitMessen
        /// <summary>
        /// Lesen der Messwerte im Online-Betrieb
        /// </summary>
        /// 
        private void timer2_Tick(object sender, EventArgs e)
        {
            // One tick handles one reading for the device named by Geraetetyp. CDL210 and KM410
            // send a request and wait 250 ms for the reply, while LOG220 only reads what is
            // already in the port buffer. Any other value only reaches the final step that hides
            // the LED.
            string s = "";

            // CDL210 has no CO or external temperature reading, so those labels are hidden on
            // every tick.
            if (Geraetetyp == "CDL210")
            {
                this.label_CO.Visible = false;
                this.label_CO_akt.Visible = false;
                this.label_TLext.Visible = false;
                this.label_TLext_akt.Visible = false;

                // The request is built from the first byte of DP, CR and LF, in that order.
                byte[] befehl = new byte[3];
                befehl[0] = DP[0];
                befehl[1] = CR[0];
                befehl[2] = LF[0];
                string werteString = "";
                string[] werte = new string[4];

                /* CDL210: wird bei jedem Start neu mit der Option 3 (Real Time) gesetzt !!!
                 */

                try // Senden Befehl
                {
                    ElneroCOM.WriteByte2ComPort(befehl, 0, befehl.Length);
                    // The 250 ms pause gives the device time to answer before the buffer is read.
                    // If the reply arrives too late, it fails the ':' check below and the labels
                    // fall back to dashes.
                    System.Threading.Thread.Sleep(250);
                    s = ElneroCOM.getBuffer();
                    // A reply is only accepted when it starts with ':'. Any other text, including
                    // an empty buffer, leaves the readings unparsed for this tick.
                    if (s.StartsWith(":") && s != "")
                    {
                        this.pictureBox_greenLED.Visible = true;
                        // DoEvents lets the LED repaint now, because it is hidden again at the end
                        // of this same handler on the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                        DateTime Zeit = DateTime.Now;
                        double TL = 0;      // Temperatur Luft
                        double RH = 0;      // Luftfeuchte
                        double CO2 = 0;     // CO2
                        double TP = 0;      // Taupunkt

                        //: 063F/1483/ 239\r\n

                        /* Std.ID 0063F Echo ist für den CDL210
                         * 
                         * Bsp.: :  0063F/1483/ 239\r\n
                         * 
                         * 00063F/1704/19121
                         * 
                         */

                        // evtl. CR, LF entfernen
                        werteString = s;
                        // Trim strips the trailing CR LF, and any CR left inside becomes a space.
                        // Since s starts with ':', werte[0] is the empty text before it, so the
                        // values start at index 1. If the reply has too few ':' parts, indexing
                        // throws, and the outer catch handles it.
                        werteString = werteString.Trim();
                        werteString = werteString.Replace('\r', ' ');
                        werte = werteString.Split(':');

                        // EraseText removes units, spaces and separators before parsing, and the
                        // device sends tenths. For example, " 239" parses to 239 and becomes 23.9.
                        // A field that fails to parse is shown as 0.
                        if (!Double.TryParse(EraseText(werte[1]), out TL))
                        {
                            TL = 0;
                        }
                        else
                            TL = TL / 10; // Temp. /10
                        // The unit check runs on the raw field, because EraseText has already
                        // removed the F from the parsed copy. For example, "770F" gives 77.0, then
                        // (77.0 - 32) / 1.8 = 25.0 °C.
                        if (werte[1].EndsWith("F"))
                            TL = Math.Round(((TL - 32) / 1.8), 1);

                        // TL is held in °C from here on. The Fahrenheit setting only changes the
                        // label text, so 25.0 °C is shown as 25.0 * 1.8 + 32 = 77.0 °F.
                        if (!TempInFahrenheit)
                            this.label_TL_akt.Text = TL.ToString("f1") + " °C";
                        else
                        {
                            double TLFahrenheit = System.Math.Round(((TL * 1.8) + 32), 1);
                            this.label_TL_akt.Text = TLFahrenheit.ToString("f1") + " °F";
                        }

                        // RH is read from the third value field and is also sent in tenths, so
                        // "456" becomes 45.6 %.
                        if (!Double.TryParse(EraseText(werte[3]), out RH))
                        {
                            RH = 0;
                        }
                        else
                            RH = RH / 10; // RH. /10
                        // CO2 is taken from the second value field as whole ppm with no scaling,
                        // so "1483" is shown as 1483 ppm.
                        if (!Double.TryParse(EraseText(werte[2]), out CO2))
                        {
                            CO2 = 0;
                        }
                        this.label_CO2_akt.Text = (CO2).ToString() + " ppm";

                        this.label_RH_akt.Text = RH.ToString("f1") + " %";

                        // The dew point is computed from TL in °C and RH. It is labelled °C even
                        // when temperatures are shown in Fahrenheit.
                        TP = CalculateDewPoint(TL, RH);
                        this.label_TP_akt.Text = TP.ToString("f1") + " °C";

                        // CDL210 reports no CO. The database call that follows passes 0 in the CO
                        // slot, with the arguments in the order CO2, TL, RH.
                        this.label_CO_akt.Text = "- - -";

                        // Online Daten und Zeit in DB schreiben
                        ActualReadings2DB("CDL210", Zeit, CO2, TL, RH, 0);

                        // Messung in treeView anzeigen, wenn noch keine geöffnet ist.
                        try
                        {
                            // The selection is cleared first. Then the last child of each
                            // first-level node whose text is "0" is selected, so the last match
                            // wins; new recordings are stored with KundenID '0'. If there are no
                            // nodes, the exception is swallowed and the selection stays cleared.
                            treeView_Kunden.SelectedNode = null;    // das erste was geladen wird ist der Kunde
                            foreach (TreeNode node in treeView_Kunden.Nodes[0].Nodes)
                            {
                                if (node.Text == "0")
                                {
                                    treeView_Kunden.SelectedNode = node.LastNode;
                                }
                            }
                        }
                        catch { }

                    }
                    else
                    {
                        // With no valid reply, every shown value is reset to dashes, so stale
                        // numbers are not left on screen.
                        this.label_CO2_akt.Text = "- - -";
                        this.label_TL_akt.Text = "- - -";
                        this.label_RH_akt.Text = "- - -";
                        this.label_TP_akt.Text = "- - -";
                        this.label_CO_akt.Text = "- - -";
                    }

                }
                catch (Exception ex)
                {
                    // Serial, parsing and database errors all end here. Closing the shared
                    // connection means the next tick's Open in ActualReadings2DB starts from a
                    // closed connection, and the timer keeps running.
                    sql_connection.Close();
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (Geraetetyp == "LOG220")
            {
                // LOG220 reports an external temperature instead of CO2 or CO, so the label sets
                // are swapped.
                this.label_CO2.Visible = false;
                this.label_CO2_akt.Visible = false;
                this.label_CO.Visible = false;
                this.label_CO_akt.Visible = false;

                this.label_TLext.Visible = true;
                this.label_TLext_akt.Visible = true;

                try
                {
                    string werteString = "";
                    string[] werte = new string[4];
                    // No request is written for LOG220. The tick parses whatever the port buffer
                    // holds, and it needs more than 22 characters before trying.
                    s = ElneroCOM.getBuffer();
                    if (s.StartsWith(":") && s != "" && s.Length > 22)
                    {
                        this.pictureBox_greenLED.Visible = true;
                        DateTime Zeit = DateTime.Now;
                        double TL = 0;      // Temperatur Luft
                        double RH = 0;      // Luftfeuchte
                        double TLext = 0;   // Temperatur extern
                        double TP = 0;      // Taupunkt

                        //:0002554/1660/23712/21337/ 520\r
                        string[] messwertstr = s.Split('\r');
                        // The buffer may hold several CR-separated lines, so the scan runs from
                        // the last line backwards and takes the newest one longer than 22
                        // characters. If none qualifies, werteString stays empty, werte[1] throws,
                        // and the outer catch handles it.
                        if (messwertstr.Length > 0)
                        {
                            int count = messwertstr.Length;
                            for (int i = count - 1; i >= 0; i--)
                            {
                                if (messwertstr[i].Length > 22)
                                {
                                    werteString = messwertstr[i];
                                    break;
                                }
                            }
                        }
                        // evtl. CR, LF entfernen
                        werteString = werteString.Trim();
                        werteString = werteString.Replace('\r', ' ');
                        werteString = werteString.Replace('\n', ' ');
                        // All spaces are removed, so padded fields line up before splitting on
                        // ':'.
                        werteString = werteString.Replace(" ", "");
                        werte = werteString.Split(':');

                        // The internal temperature uses the same tenths scaling and Fahrenheit
                        // check as CDL210, from the first value field.
                        if (!Double.TryParse(EraseText(werte[1]), out TL))
                        {
                            TL = 0;
                        }
                        else
                            TL = TL / 10; // Temp. /10
                        if (werte[1].EndsWith("F"))
                            TL = Math.Round(((TL - 32) / 1.8), 1);
                        
                        if (!TempInFahrenheit)
                            this.label_TL_akt.Text = TL.ToString("f1") + " °C";
                        else
                        {
                            double TLFahrenheit = System.Math.Round(((TL * 1.8) + 32), 1);
                            this.label_TL_akt.Text = TLFahrenheit.ToString("f1") + " °F";
                        }

                        // Humidity is in the third value field, in tenths.
                        if (!Double.TryParse(EraseText(werte[3]), out RH))
                        {
                            RH = 0;
                        }
                        else
                            RH = RH / 10; // RH. /10
                        
                        // The external temperature is in the second value field. It gets the same
                        // tenths scaling and °F-to-°C conversion as TL, so "250" becomes 25.0.
                        if (!Double.TryParse(EraseText(werte[2]), out TLext))
                        {
                            TLext = 0;
                        }
                        else
                            TLext = TLext / 10; // Temp. /10
                        if (werte[2].EndsWith("F"))
                            TLext = Math.Round(((TLext - 32) / 1.8), 1);

                        /* Display */

                        if (!TempInFahrenheit)
                            this.label_TLext_akt.Text = TLext.ToString("f1") + " °C";
                        else
                        {
                            double TLextFahrenheit = System.Math.Round(((TLext * 1.8) + 32), 1);
                            this.label_TLext_akt.Text = TLextFahrenheit.ToString("f1") + " °F";
                        }

                        this.label_RH_akt.Text = RH.ToString("f1") + " %";
                        // The dew point uses the internal temperature TL, not TLext. The database
                        // call that follows passes TL, RH and TLext in the CO2, TL and RH argument
                        // slots.
                        TP = CalculateDewPoint(TL, RH);
                        this.label_TP_akt.Text = TP.ToString("f1") + " °C";

                        // Online Daten und Zeit in DB schreiben
                        ActualReadings2DB("LOG220", Zeit, TL, RH, TLext, 0);

                        // Messung in treeView anzeigen, wenn noch keine geöffnet ist.
                        try
                        {
                            // This uses the same selection of the newest recording under the node
                            // "0" as in the CDL210 branch.
                            treeView_Kunden.SelectedNode = null;    // das erste was geladen wird ist der Kunde
                            foreach (TreeNode node in treeView_Kunden.Nodes[0].Nodes)
                            {
                                if (node.Text == "0")
                                {
                                    treeView_Kunden.SelectedNode = node.LastNode;
                                }
                            }
                        }
                        catch { }

                    }
                    else
                    {
                        // The reset here also covers the external temperature label, which only
                        // LOG220 shows.
                        this.label_CO2_akt.Text = "- - -";
                        this.label_TL_akt.Text = "- - -";
                        this.label_TLext_akt.Text = "- - -";
                        this.label_RH_akt.Text = "- - -";
                        this.label_TP_akt.Text = "- - -";
                        this.label_CO_akt.Text = "- - -";
                    }

                }
                catch (Exception ex)
                {
                    // Closing here lets the next tick reopen the shared connection.
                    sql_connection.Close();
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }




            }
            else if (Geraetetyp == "KM410")
            {
                // KM410 shows CO but has no external temperature.
                this.label_TLext.Visible = false;
                this.label_TLext_akt.Visible = false;
                
                this.label_CO.Visible = true;
                this.label_CO_akt.Visible = true;

                // The request is DP[0] followed by a checksum byte from CalcLRC. The checksum is
                // computed over the whole two-byte array while its second byte is still 0.
                byte[] befehl = new byte[2];
                befehl[0] = DP[0];
                befehl[1] = (byte)CalcLRC(befehl);
                string werteString = "";
                string[] werte = new string[4];

                try // Senden Befehl
                {
                    ElneroCOM.WriteByte2ComPort(befehl, 0, befehl.Length);
                    // The device gets 250 ms to answer before the buffer is read.
                    System.Threading.Thread.Sleep(250);
                    s = ElneroCOM.getBuffer();
                    // Only replies that start with ':' are parsed. Otherwise all values fall back
                    // to dashes.
                    if (s.StartsWith(":") && s != "")
                    {
                        //: 00084AB9\r\n
                        // Antwort   :B8411/0000/00000/00000/01230/\r\n

                        this.pictureBox_greenLED.Visible = true;
                        DateTime Zeit = DateTime.Now;
                        double TL = 0;      // Temperatur Luft
                        double RH = 0;      // Luftfeuchte
                        double CO2 = 0;     // CO2
                        double CO = 0;      // CO
                        double TP = 0;      // Taupunkt

                        // evtl. CR, LF entfernen
                        werteString = s;
                        // Substring drops the leading ':' and the final character, and the
                        // remaining CR is turned into a space and trimmed. The fields then start
                        // at index 0: TL, RH, CO, CO2 and dew point. A one-character reply makes
                        // Substring throw, which the outer catch handles.
                        werteString = s.Substring(1, s.Length - 2);
                        werteString = werteString.Replace('\r', ' ');
                        werteString = werteString.Trim();
                        werte = werteString.Split(':');

                        // TL is in tenths and is converted from °F when the raw field ends in F.
                        if (!Double.TryParse(EraseText(werte[0]), out TL))
                        {
                            TL = 0;
                        }
                        else
                            TL = TL / 10; // Temp. /10
                        if (werte[0].EndsWith("F"))
                            TL = Math.Round(((TL - 32) / 1.8), 1);

                        if (!TempInFahrenheit)
                            this.label_TL_akt.Text = TL.ToString("f1") + " °C";
                        else
                        {
                            double TLFahrenheit = System.Math.Round(((TL * 1.8) + 32), 1);
                            this.label_TL_akt.Text = TLFahrenheit.ToString("f1") + " °F";
                        }

                        if (!Double.TryParse(EraseText(werte[1]), out RH))
                        {
                            RH = 0;
                        }
                        else
                            RH = RH / 10; // RH. /10
                        // CO and CO2 are whole ppm values with no scaling.
                        if (!Double.TryParse(EraseText(werte[2]), out CO))
                        {
                            CO = 0;
                        }
                        if (!Double.TryParse(EraseText(werte[3]), out CO2))
                        {
                            CO2 = 0;
                        }
                        // KM410 sends its own dew point in tenths, so it is read here rather than
                        // computed. The same °F-to-°C rule applies to it.
                        if (!Double.TryParse(EraseText(werte[4]), out TP))
                        {
                            TP = 0;
                        }
                        else
                            TP = TP / 10; // Temp. /10
                        if (werte[4].EndsWith("F"))
                            TP = Math.Round(((TP - 32) / 1.8), 1);

                        // CO2 is shown without decimals, and the dew point is always labelled °C.
                        this.label_CO2_akt.Text = (CO2).ToString() + " ppm";

                        this.label_RH_akt.Text = RH.ToString("f1") + " %";

                        this.label_TP_akt.Text = TP.ToString("f1") + " °C";

                        // The CO label is only filled in the KM410 branch.
                        this.label_CO_akt.Text = CO.ToString() + " ppm";

                        // Online Daten und Zeit in DB schreiben
                        ActualReadings2DB("KM410", Zeit, CO2, TL, RH, CO);

                        // Messung in treeView anzeigen, wenn noch keine geöffnet ist.
                        try
                        {
                            // This uses the same selection of the newest recording under the node
                            // "0".
                            treeView_Kunden.SelectedNode = null;    // das erste was geladen wird ist der Kunde
                            foreach (TreeNode node in treeView_Kunden.Nodes[0].Nodes)
                            {
                                if (node.Text == "0")
                                {
                                    treeView_Kunden.SelectedNode = node.LastNode;
                                }
                            }
                        }
                        catch { }

                    }

                    else
                    {
                        // When the reply is invalid, all shown values are replaced by dashes.
                        this.label_CO2_akt.Text = "- - -";
                        this.label_TL_akt.Text = "- - -";
                        this.label_RH_akt.Text = "- - -";
                        this.label_TP_akt.Text = "- - -";
                        this.label_CO_akt.Text = "- - -";
                    }

                }
                catch (Exception ex)
                {
                    // Closing here lets the next tick reopen the shared connection.
                    sql_connection.Close();
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The LED is switched off at the end of every tick, so it is only lit while a valid
            // reply is being handled.
            this.pictureBox_greenLED.Visible = false;
        }

        /// <summary>
        /// EraseText turns a raw field into digits for parsing. It removes spaces, the letters T,
        /// C, F, H, R and V, "ppm", "%", and both decimal separators. A minus sign is kept, so
        /// "-5.2 C" becomes "-52", which the callers scale to -5.2.
        /// </summary>
        private string EraseText(string Text)
        {
            StringBuilder sb = new StringBuilder(Text);
            sb.Replace(" ", string.Empty);
            sb.Replace("T", string.Empty);
            sb.Replace("C", string.Empty);
            sb.Replace("F", string.Empty);
            sb.Replace("ppm", string.Empty);
            sb.Replace("H", string.Empty);
            sb.Replace("R", string.Empty);
            sb.Replace("%", string.Empty);
            sb.Replace("V", string.Empty);
            // Removing '.' and ',' makes the result independent of culture. It also means a
            // decimal value such as "23.9" is read as 239, which is why the callers divide by 10.
            sb.Replace(".", string.Empty);
            sb.Replace(",", string.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Start und Stop im Onlinebetrieb
        /// </summary>
        private void checkBox_Onlinemessung_CheckedChanged(object sender, EventArgs e)
        {
            // The KM410 identifier and code version are fetched on both tick and untick, because
            // the stop branch's rename also needs ident.
            string ident = "";
            string CodeVersion = "";

            // Geraetetyp is read only after CheckGerätetyp has run.
            CheckGerätetyp();
            if (Geraetetyp == "KM410")
            {
                ident = KM410_GetIdentifier();
                CodeVersion = KM410_GetCodeVersion();
            }

            // A ticked box with an empty Geraetetyp falls through to the stop branch, which
            // re-enables the controls.
            if (checkBox_Onlinemessung.Checked && Geraetetyp != "")
            {
                // This flag becomes true only after the table and the Messungen row exist, and it
                // gates the timer start further down.
                bool neueAufzeichnung = false;

                // Schaltflächen deaktivieren
                this.button_Auslesen.Enabled = false;
                this.textBox_Bemerkung.Enabled = false;
                this.numericUpDown_Sekunde.Enabled = false;
                this.numericUpDown_Minute.Enabled = false;
                this.numericUpDown_Stunde.Enabled = false;
                this.importToolStripMenuItem.Enabled = false;
                this.exportToolStripMenuItem.Enabled = false;
                this.druckenToolStripMenuItem.Enabled = false;
                this.löschenToolStripMenuItem1.Enabled = false;
                this.alleLöschenToolStripMenuItem1.Enabled = false;
                this.cOMPortToolStripMenuItem1.Enabled = false;
                this.lograteToolStripMenuItem1.Enabled = false;
                this.SprachetoolStripMenuItem.Enabled = false;
                // Controls that could change the database or the port are locked while recording.
                treeView_Kunden.Enabled = false;

                // neue Tabelle erstellen

                if (Geraetetyp == "CDL210")
                {
                    // The firmware version is checked after InitCDL210.
                    InitCDL210();

                    double controlVersion = 0;
                    string code_Version = CDL210_Version;
                    // Letters, units and separators are removed the same way as in EraseText. For
                    // example, "V 3.4" becomes "34", which passes the check; "V3.3" becomes 33,
                    // and text that cannot be parsed counts as 0.
                    StringBuilder sb_Version = new StringBuilder(code_Version);
                    sb_Version.Replace(" ", string.Empty);
                    sb_Version.Replace("T", string.Empty);
                    sb_Version.Replace("C", string.Empty);
                    sb_Version.Replace("F", string.Empty);
                    sb_Version.Replace("ppm", string.Empty);
                    sb_Version.Replace("H", string.Empty);
                    sb_Version.Replace("R", string.Empty);
                    sb_Version.Replace("%", string.Empty);
                    sb_Version.Replace("V", string.Empty);
                    sb_Version.Replace(".", string.Empty);
                    sb_Version.Replace(",", string.Empty);
                    code_Version = sb_Version.ToString();
                    if (!double.TryParse(code_Version, out controlVersion))
                        controlVersion = 0;
                    // A rejected version unticks the box. In WinForms this raises CheckedChanged
                    // again, so the stop branch re-enables the controls locked above.
                    if (controlVersion < 34)
                    {
                        MessageBox.Show(resMan.GetString("String_Code_Fehler_OnlinemessungVersion"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.checkBox_Onlinemessung.Checked = false;
                    }
                    else
                    {

                        // Settings are reloaded so that LograteOnline, used for the database row
                        // and the timer interval, has its current value.
                        SettingsCDL210.Reload();

                        try
                        {
                            // The table name is "CDL_", the serial number, and the start time as
                            // yyyyMMddHHmmss. Stopping renames it using the last stored reading
                            // time.
                            TabelleOnlineMessung = "CDL_" + CDL210_SerNum + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            CreateNewTable(TabelleOnlineMessung);

                            sql_connection.Open();
                            // The new recording is registered under KundenID '0'. The tree code in
                            // the tick looks up the node labelled "0" to select it.
                            sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, Version, Lograte, Messpunkte, SerNum) VALUES ('0', @TableID, @Version, @Lograte, @Messpunkte, @SerNum)";
                            sql_command.Parameters.Clear();
                            sql_command.Parameters.AddWithValue("@TableID", TabelleOnlineMessung);
                            sql_command.Parameters.AddWithValue("@Version", CDL210_Version);
                            sql_command.Parameters.AddWithValue("@Lograte", SettingsCDL210.LograteOnline.ToString());
                            sql_command.Parameters.AddWithValue("@Messpunkte", CDL210_Messpunkte_DB);
                            sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum);
                            sql_command.ExecuteNonQuery();
                            sql_connection.Close();
                            // The tree is refilled so the new recording appears, and then disabled
                            // again so it stays locked for the rest of the recording.
                            FillCustomerTree();
                            treeView_Kunden.Enabled = false;
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_01") + " " + TabelleOnlineMessung;
                            neueAufzeichnung = true;
                        }
                        catch (Exception ex)
                        {
                            // If the table or row cannot be created, the box is unticked, which
                            // reruns this handler through its stop branch.
                            sql_connection.Close();
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.checkBox_Onlinemessung.Checked = false;
                        }
                    }
                }
                else if (Geraetetyp == "LOG220")
                {
                    // LOG220 is accepted from version value 25 upward, after the same text
                    // stripping.
                    InitLOG220();

                    double controlVersion = 0;
                    string code_Version = CDL210_Version;
                    StringBuilder sb_Version = new StringBuilder(code_Version);
                    sb_Version.Replace(" ", string.Empty);
                    sb_Version.Replace("T", string.Empty);
                    sb_Version.Replace("C", string.Empty);
                    sb_Version.Replace("F", string.Empty);
                    sb_Version.Replace("ppm", string.Empty);
                    sb_Version.Replace("H", string.Empty);
                    sb_Version.Replace("%", string.Empty);
                    sb_Version.Replace("V", string.Empty);
                    sb_Version.Replace(".", string.Empty);
                    sb_Version.Replace(",", string.Empty);
                    code_Version = sb_Version.ToString();
                    if (!double.TryParse(code_Version, out controlVersion))
                        controlVersion = 0;
                    if (controlVersion < 25)
                    {
                        MessageBox.Show(resMan.GetString("String_Code_Fehler_OnlinemessungVersion"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.checkBox_Onlinemessung.Checked = false;
                    }
                    else
                    {
                        SettingsCDL210.Reload();

                        // Gerät in die Einstellung "S 1 LOGGER" bringen
                        byte[] bef = new byte[3];
                        bef[0] = Q[0];
                        bef[1] = CR[0];        // CR
                        bef[2] = LF[0];        // LF
                        try
                        {
                            ElneroCOM.WriteByte2ComPort(bef, 0, bef.Length);
                            System.Threading.Thread.Sleep(300);
                            ElneroCOM.getBuffer();
                        }
                        catch
                        {

                        }

                        // Common Parameter 4 und 5 auf "" setzen
                        string cmd = "S 1 C 4 5\r";
                        // The command text is converted with code page 1252 before being written
                        // to the port.
                        byte[] befehl = System.Text.Encoding.GetEncoding(1252).GetBytes(cmd);
                        try
                        {
                            ElneroCOM.WriteByte2ComPort(befehl, 0, befehl.Length);
                            System.Threading.Thread.Sleep(300);
                            cmd = ElneroCOM.getBuffer();
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        try
                        {
                            // The table name follows the CDL210 pattern with the prefix "LOG220_".
                            TabelleOnlineMessung = "LOG220_" + CDL210_SerNum + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            CreateNewTable(TabelleOnlineMessung);

                            sql_connection.Open();
                            // Messpunkte starts as '1', and every tick overwrites it with the
                            // table's real row count.
                            sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung, Geraetetyp) VALUES ('0', @TableID, @TableName, @Version, @Lograte, '1', @SerNum, '', 'LOG220')";
                            sql_command.Parameters.Clear();
                            sql_command.Parameters.AddWithValue("@TableID", TabelleOnlineMessung);
                            sql_command.Parameters.AddWithValue("@TableName", TabelleOnlineMessung);
                            sql_command.Parameters.AddWithValue("@Version", CDL210_Version);
                            sql_command.Parameters.AddWithValue("@Lograte", SettingsCDL210.LograteOnline.ToString());
                            sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum);
                            sql_command.ExecuteNonQuery();
                            sql_connection.Close();
                            FillCustomerTree();
                            treeView_Kunden.Enabled = false;
                            toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_01") + " " + TabelleOnlineMessung;
                            neueAufzeichnung = true;
                        }
                        catch (Exception ex)
                        {
                            sql_connection.Close();
                            MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.checkBox_Onlinemessung.Checked = false;
                        }
                    }
                }
                else if (Geraetetyp == "KM410")
                {
                    // KM410 has no version check. The serial slot holds the identifier read from
                    // the device.
                    SettingsCDL210.Reload();

                    try
                    {
                        // The KM410 table name uses ident in place of a serial number.
                        TabelleOnlineMessung = "KM410_" + ident + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        CreateNewTable(TabelleOnlineMessung);

                        sql_connection.Open();
                        sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung, Geraetetyp) VALUES ('0', @TableID, @TableName, @Version, @Lograte, '1', @SerNum, '', 'KM410')";
                        sql_command.Parameters.Clear();
                        sql_command.Parameters.AddWithValue("@TableID", TabelleOnlineMessung);
                        sql_command.Parameters.AddWithValue("@TableName", TabelleOnlineMessung);
                        // The stored version comes from KM410_GetCodeVersion, not from
                        // CDL210_Version.
                        sql_command.Parameters.AddWithValue("@Version", CodeVersion);
                        sql_command.Parameters.AddWithValue("@Lograte", SettingsCDL210.LograteOnline.ToString());
                        sql_command.Parameters.AddWithValue("@SerNum", ident);
                        sql_command.ExecuteNonQuery();
                        sql_connection.Close();
                        FillCustomerTree();
                        treeView_Kunden.Enabled = false;
                        toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_01") + " " + TabelleOnlineMessung;
                        neueAufzeichnung = true;
                    }
                    catch (Exception ex)
                    {
                        sql_connection.Close();
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.checkBox_Onlinemessung.Checked = false;
                    }
                }

                // The timer starts only when a recording row was created.
                if (neueAufzeichnung)
                {
                    // LograteOnline is in seconds, so 10 gives a 10000 ms interval.
                    timer2.Interval = SettingsCDL210.LograteOnline * 1000;
                    timer2.Enabled = true;
                    timer2.Start();

                    // The first reading is taken right away instead of one full interval later.
                    // The tick does not use its EventArgs, so passing null is fine.
                    timer2_Tick(this, null);   // erster sofort
                }
            }
            else
            {
                // Stopping the timer first means no tick writes to the table while it is being
                // renamed.
                timer2.Stop();
                timer2.Enabled = false;

                // This restores the LOG220 common parameters changed at start.
                if (Geraetetyp == "LOG220")
                {
                    // Common Parameter 4 und 5 auf "d, v" setzen
                    string cmd = "S 1 C 3 5\r";
                    byte[] befehl = System.Text.Encoding.GetEncoding(1252).GetBytes(cmd);
                    try
                    {
                        ElneroCOM.WriteByte2ComPort(befehl, 0, befehl.Length);
                        System.Threading.Thread.Sleep(300);
                        cmd = ElneroCOM.getBuffer();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Tabellennamen an Startzeit anpassen
                try
                {
                    // The table is renamed after its last stored reading time. Any failure, such
                    // as an empty table, leaves the old name in place.
                    sql_connection.Open();
                    // The new name uses the latest stored date and time.
                    // An empty table makes this throw; the catch then keeps the old name and closes
                    // the connection.
                    sql_command.CommandText = "SELECT MAX(Zeit) FROM " + TabelleOnlineMessung;
                    DateTime zeit = Convert.ToDateTime(sql_command.ExecuteScalar());
                    // "CDL_" is the default prefix, and KM410 and LOG220 replace it with their own
                    // prefix and identifier.
                    string neueTabelle = "CDL_" + CDL210_SerNum + "_" + zeit.ToString("yyyyMMddHHmmss");
                    if (Geraetetyp == "KM410")
                        neueTabelle = "KM410_" + ident + "_" + zeit.ToString("yyyyMMddHHmmss");
                    else if (Geraetetyp == "LOG220")
                        neueTabelle = "LOG220_" + CDL210_SerNum + "_" + zeit.ToString("yyyyMMddHHmmss");
                    // Table names cannot be bound as parameters, so the old and new names are
                    // concatenated into the statement.
                    sql_command.CommandText = "ALTER TABLE " + TabelleOnlineMessung + " RENAME TO " + neueTabelle;
                    sql_command.ExecuteScalar();
                    // Messungen is pointed at the new name so that the recording row still finds
                    // its table.
                    sql_command.CommandText = "UPDATE Messungen SET TableID=@NeueTableID WHERE TableID=@AlteTableID";
                    sql_command.Parameters.Clear();
                    sql_command.Parameters.AddWithValue("@NeueTableID", neueTabelle);
                    sql_command.Parameters.AddWithValue("@AlteTableID", TabelleOnlineMessung);
                    sql_command.ExecuteScalar();
                    sql_connection.Close();
                }
                catch
                {
                    // The catch only closes the connection, and the stop sequence continues.
                    sql_connection.Close();
                }

                // Schaltflächen aktivieren
                this.button_Auslesen.Enabled = true;
                // This unlocks every control that was disabled when the recording started.
                treeView_Kunden.Enabled = true;
                this.textBox_Bemerkung.Enabled = true;
                this.numericUpDown_Sekunde.Enabled = true;
                this.numericUpDown_Minute.Enabled = true;
                this.numericUpDown_Stunde.Enabled = true;
                this.importToolStripMenuItem.Enabled = true;
                this.exportToolStripMenuItem.Enabled = true;
                this.druckenToolStripMenuItem.Enabled = true;
                this.löschenToolStripMenuItem1.Enabled = true;
                this.alleLöschenToolStripMenuItem1.Enabled = true;
                this.cOMPortToolStripMenuItem1.Enabled = true;
                this.lograteToolStripMenuItem1.Enabled = true;
                this.SprachetoolStripMenuItem.Enabled = true;
                treeView_Kunden.Enabled = true;

                //Online-Anzeige

                label_CO2_akt.Text = "- - -";
                // The live labels, including the external temperature, are reset to dashes.
                label_TL_akt.Text = "- - -";
                label_RH_akt.Text = "- - -";
                label_TP_akt.Text = "- - -";
                label_CO_akt.Text = "- - -";
                label_TLext_akt.Text = "- - -";

                // The status bar shows the ready text again.
                toolStripStatusLabel1.Text = resMan.GetString("String_Code_Status_Ready");

                // The tree is refilled so it lists the table under its new name.
                FillCustomerTree();
            }
        }
        #endregion InEchtzeitMessen

        /// <summary>
        /// Toggles timer2 without the device checks. When starting, it creates a table named "CDL"
        /// plus the time and registers it from the stored _DB values. Any failure returns before
        /// the timer is enabled.
        /// </summary>
        private void button_Online_Click(object sender, EventArgs e)
        {
            if (timer2.Enabled == false)
            {
                try
                {
                    // This table name has no underscore or serial part, unlike the names used by
                    // the check box handler.
                    TabelleOnlineMessung = "CDL" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    CreateNewTable(TabelleOnlineMessung);

                    sql_connection.Open();
                    sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, Version, Lograte, Messpunkte, SerNum) VALUES ('0', @TableID, @Version, @Lograte, @Messpunkte, @SerNum)";
                    sql_command.Parameters.Clear();
                    sql_command.Parameters.AddWithValue("@TableID", TabelleOnlineMessung);
                    sql_command.Parameters.AddWithValue("@Version", CDL210_Version_DB);
                    // The log rate comes from the current timer interval in whole seconds, so 2500
                    // ms is stored as "2".
                    sql_command.Parameters.AddWithValue("@Lograte", (timer2.Interval / 1000).ToString());
                    sql_command.Parameters.AddWithValue("@Messpunkte", CDL210_Messpunkte_DB);
                    sql_command.Parameters.AddWithValue("@SerNum", CDL210_SerNum_DB);
                    sql_command.ExecuteNonQuery();
                    sql_connection.Close();
                    FillCustomerTree();
                    // The last child of the first customer node is selected, so the new table is
                    // shown.
                    treeView_Kunden.SelectedNode = treeView_Kunden.Nodes[0].Nodes[0].LastNode;
                }
                catch { return; }
                // This is reached only after the table and row were created. Clicking again simply
                // disables the timer.
                timer2.Enabled = true;
            }
            else
                timer2.Enabled = false;
        }

        /// <summary>
        /// Per serieller Kommunikation gelesene Messdaten in SQL-DB schreiben
        /// </summary>
        /// <param name="Geraetetyp">Gerätetyp</param>
        /// <param name="Zeit">Zeit in hh:mm:ss</param>
        /// <param name="CO2">Kohlendioxid</param>
        /// <param name="TL">Temperatur Luft</param>
        /// <param name="RH">Relative Luftfeuchte</param>
        /// <param name="CO">Kohlenmonoxid</param>
        private void ActualReadings2DB(string Geraetetyp, DateTime Zeit, double CO2, double TL, double RH, double CO)
        {
            // The shared connection must be closed on entry. If a step here throws, the connection
            // stays open, and timer2_Tick's catch closes it.
            sql_connection.Open();
            // A new command replaces the shared sql_command, and later code in the form works with
            // this one.
            sql_command = sql_connection.CreateCommand();

            SQLiteTransaction transaction;

            // The insert runs inside a transaction that is committed right after it.
            transaction = sql_connection.BeginTransaction();
            
            // The columns depend on the device, but @p2 to @p4 are always filled from the CO2, TL
            // and RH arguments. LOG220 passes TL, RH and TLext in those slots, so they land in its
            // TL, RH and TLext columns.
            sql_command.CommandText = "INSERT INTO " + TabelleOnlineMessung + " (Zeit, CO2, TL, RH) VALUES (@p1,@p2,@p3,@p4)" ;
            if (Geraetetyp == "KM410")
                sql_command.CommandText = "INSERT INTO " + TabelleOnlineMessung + " (Zeit, CO2, TL, RH, CO) VALUES (@p1,@p2,@p3,@p4,@p5)";
            else if (Geraetetyp == "LOG220")
                sql_command.CommandText = "INSERT INTO " + TabelleOnlineMessung + " (Zeit, TL, RH, TLext) VALUES (@p1,@p2,@p3,@p4)";
            sql_command.Parameters.Clear();
            // The parameters are created empty with fixed types and get their values only after
            // Prepare.
            SQLiteParameter param = sql_command.CreateParameter();
            param.ParameterName = "@p1";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            sql_command.Parameters.Add(param);
            param = sql_command.CreateParameter();
            param.ParameterName = "@p2";
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            sql_command.Parameters.Add(param);
            param = sql_command.CreateParameter();
            param.ParameterName = "@p3";
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            sql_command.Parameters.Add(param);
            param = sql_command.CreateParameter();
            param.ParameterName = "@p4";
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            sql_command.Parameters.Add(param);

            // @p5 is always added and set, but only the KM410 statement refers to it.
            param = sql_command.CreateParameter();
            param.ParameterName = "@p5";
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            sql_command.Parameters.Add(param);

            // The command is bound to the open transaction before it is prepared.
            sql_command.Transaction = transaction;
            sql_command.Prepare();
            // Stored as yyyy-MM-dd HH:mm:ss in the invariant culture, the layout the header reader
            // and the stop branch parse.
            sql_command.Parameters["@p1"].Value = Zeit.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // Each value goes into the parameter slot that the chosen statement maps to its
            // column.
            sql_command.Parameters["@p2"].Value = CO2;
            sql_command.Parameters["@p3"].Value = TL;
            sql_command.Parameters["@p4"].Value = RH;
            sql_command.Parameters["@p5"].Value = CO;
            sql_command.ExecuteNonQuery();
            // The commit comes before the count, so the row count includes the row just added.
            transaction.Commit();

            // Messpunkte is overwritten with the table's current row count after every reading, so
            // one reading stored in total gives "1".
            sql_command.CommandText = "SELECT COUNT(*) FROM " + TabelleOnlineMessung;
            int ZeileNo = Convert.ToInt32(sql_command.ExecuteScalar());
            sql_command.CommandText = "UPDATE Messungen SET Messpunkte=@Messpunkte WHERE TableID=@TableID";
            sql_command.Parameters.Clear();
            sql_command.Parameters.AddWithValue("@Messpunkte", ZeileNo.ToString());
            sql_command.Parameters.AddWithValue("@TableID", TabelleOnlineMessung);
            sql_command.ExecuteNonQuery();

            // The connection is closed again, which the next call's Open relies on.
            sql_connection.Close();
        }

        /// <summary>
        /// Stores where the last mouse press landed in the customer tree.
        /// </summary>
        private void treeView_Kunden_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseEventArgs coordinates are relative to the tree control's client area.
            MousePos = new Point(e.X, e.Y);
        }
    }
}

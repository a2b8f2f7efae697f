/*
 * Handles the customer tree's context menu, the logging-interval spinners, the temperature unit,
 * database import, the CO2 limit settings and the chart's CO2 background bands. The hour, minute
 * and second spinners carry into one another, and every change turns them into a total number of
 * seconds that is saved in SettingsCDL210. An import starts in the file dialog handler, which
 * calls ImportDB. ImportDB attaches the chosen file to the local database and checks its row count
 * and schema version. It opens the DBimport dialog only when that check passes, and then rebuilds
 * the customer tree. Accepting the CO2 limit dialog saves the limits and has DrawGraphicBoxes
 * redraw the coloured bands behind the curves.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using ZedGraph;
using System.Data.SQLite;
using ValneNix;



namespace LanmeVo
{
    public partial class Form1 : Form
    {
        #region Kontextmenü Baumansicht


        /// <summary>
        /// The node is found from MousePos, not from e.Location, and is selected on any button. A
        /// right click empties the shared contextMenuStrip_Logvorgänge and shows it. Levels 0 and 1
        /// get an empty menu, and only level-2 nodes get entries. The items are recreated on every
        /// click, so Click handlers attached here never pile up on one item.
        /// </summary>
        private void treeView_Kunden_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView_Kunden.GetNodeAt(MousePos);
            if (node != null)
            {
                treeView_Kunden.SelectedNode = node;
                if (e.Button == MouseButtons.Right)
                {
                    if (node.Level == 0)
                    {
                        contextMenuStrip_Logvorgänge.Items.Clear();
                        contextMenuStrip_Logvorgänge.Show(treeView_Kunden, MousePos);
                    }
                    if (node.Level == 1)
                    {
                        //Logger-Loeschen
                        contextMenuStrip_Logvorgänge.Items.Clear();
                        contextMenuStrip_Logvorgänge.Show(treeView_Kunden, MousePos);
                    }
                    if (node.Level == 2)
                    {
                        //Logger-Logvorgänge
                        contextMenuStrip_Logvorgänge.Items.Clear();

                        contextMenuStrip_Logvorgänge.Items.Add(resMan.GetString("String_Code_TreeView_CMS_Drucken"));
                        // The indexes follow the order in which items are added: the separator
                        // sits at index 2, so the delete entries are at 3 and 4.
                        contextMenuStrip_Logvorgänge.Items[0].Click += new System.EventHandler(this.druckenToolStripMenuItem1_Click);
                        contextMenuStrip_Logvorgänge.Items.Add(resMan.GetString("String_Code_TreeView_CMS_Export"));
                        contextMenuStrip_Logvorgänge.Items[1].Click += new System.EventHandler(this.exportierenToolStripMenuItem_Click);
                        contextMenuStrip_Logvorgänge.Items.Add(new ToolStripSeparator());
                        contextMenuStrip_Logvorgänge.Items.Add(resMan.GetString("String_Code_TreeView_CMS_Loeschen"));
                        contextMenuStrip_Logvorgänge.Items[3].Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
                        contextMenuStrip_Logvorgänge.Items.Add(resMan.GetString("String_Code_TreeView_CMS_LoeschenAlle"));
                        contextMenuStrip_Logvorgänge.Items[4].Click += new System.EventHandler(this.alleLöschenToolStripMenuItem_Click);

                        contextMenuStrip_Logvorgänge.Items.Add(new ToolStripSeparator());
                        // toolStripComboBox_Kunden is an existing item. It is added again at the
                        // end after each Clear.
                        contextMenuStrip_Logvorgänge.Items.Add(toolStripComboBox_Kunden);
                        contextMenuStrip_Logvorgänge.Show(treeView_Kunden, MousePos);
                    }
                }
            }
        }
        #endregion

        #region Logger
        /// <summary>
        /// Turns the three spinners into one interval in seconds. For example, 1 h 2 min 3 s gives
        /// 3 + 120 + 3600 = 3723. Any exception, including a failed Save, is swallowed and leaves
        /// the earlier stored value.
        /// </summary>
        void CalculateLograte()
        {
            try
            {
                // An all-zero interval is not allowed: seconds is forced to 1, so the smallest
                // stored rate is 1.
                if ((numericUpDown_Stunde.Value == 0 && numericUpDown_Minute.Value == 0) && numericUpDown_Sekunde.Value == 0)
                    numericUpDown_Sekunde.Value = 1;
                SettingsCDL210.LograteOnline = (int)(numericUpDown_Sekunde.Value + 60 * numericUpDown_Minute.Value + 3600 * numericUpDown_Stunde.Value);
                SettingsCDL210.Save();
            }
            catch
            {

            }
        }
        #endregion

        #region Umrechnungen
        //*************************************************
        //* Taupunkt berechnen
        //*************************************************
        private double CalculateDewPoint(double TL, double RH)
        {
            // Magnus dew point formula. It computes the saturation vapour pressure ps at TL,
            // scales it by RH percent to get e, then inverts the formula. Example: TL = 20, RH =
            // 50 gives ps ≈ 23.38, e ≈ 11.69, log10(e/6.1078) ≈ 0.282 and Td ≈ 9.3. With RH = 0,
            // Log10(0) is negative infinity and the result is NaN. Double arithmetic does not
            // throw, so the catch does not handle that case.
            double Td = 0;
            double A = 7.5;
            double B = 237.3;
            // Below 0 °C the constants for vapour over ice replace the ones over water.
            if (TL < 0) { A = 7.6; B = 240.7; }
            try
            {
                //Sättigungsdampfdruck ps berechnen;
                double ps = 6.1078 * Math.Pow(10, ((A * TL) / (B + TL)));
                //Dampfdruck e berechnen;
                double e = RH / 100 * ps;
                double LtbT = Math.Log10(e / 6.1078);
                Td = (B * LtbT) / (A - LtbT);
            }
            catch
            {

            }
            return Math.Round(Td, 1);
        }
        #endregion
        #region "Event Handlers"

        /// <summary>
        /// The handler unsubscribes itself so its own writes to numericUpDown_Sekunde do not
        /// re-enter it. A value above 59 wraps to 0 and carries one minute, which runs the minute
        /// handler. A value below 0 borrows one minute and becomes 59.
        /// </summary>
        private void numericUpDown_Sekunde_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Sekunde.ValueChanged -= this.numericUpDown_Sekunde_ValueChanged;
            if (numericUpDown_Sekunde.Value > 59)
            {
                numericUpDown_Sekunde.Value = 0;
                numericUpDown_Minute.Value++;
            }
            else if (numericUpDown_Sekunde.Value < 0)
            {
                numericUpDown_Minute.Value--;
                numericUpDown_Sekunde.Value = 59;
            }
            CalculateLograte();
            // The handler is reattached only after the rate has been recalculated, so the next
            // user change is handled again.
            numericUpDown_Sekunde.ValueChanged += new System.EventHandler(this.numericUpDown_Sekunde_ValueChanged);
        }
        private void numericUpDown_Minute_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Minute.ValueChanged -= this.numericUpDown_Minute_ValueChanged;
            if (numericUpDown_Minute.Value > 59)
            {
                numericUpDown_Minute.Value = 0;
                numericUpDown_Stunde.Value++;
            }
            else if (numericUpDown_Minute.Value < 0)
            {
                numericUpDown_Stunde.Value--;
                numericUpDown_Minute.Value = 59;
                // A minute borrow also sets seconds to 59, so 1:00:xx minus one minute becomes
                // 0:59:59. This seconds write fires the seconds handler, which is still
                // subscribed.
                numericUpDown_Sekunde.Value = 59;
            }
            CalculateLograte();
            numericUpDown_Minute.ValueChanged += new System.EventHandler(this.numericUpDown_Minute_ValueChanged);
        }
        private void numericUpDown_Stunde_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_Stunde.ValueChanged -= this.numericUpDown_Stunde_ValueChanged;
            // Hours are held to 0–4. Going above 4 resets all three spinners to zero; the seconds
            // handler then finds everything at zero and forces seconds to 1, so the stored rate is
            // 1 s. Going below 0 wraps to 4:59:59, which is 17999 s.
            if (numericUpDown_Stunde.Value > 4)
            {
                numericUpDown_Stunde.Value = 0;
                numericUpDown_Minute.Value = 0;
                numericUpDown_Sekunde.Value = 0;
            }
            else if (numericUpDown_Stunde.Value < 0)
            {
                numericUpDown_Stunde.Value = 4;
                numericUpDown_Minute.Value = 59;
                numericUpDown_Sekunde.Value = 59;
            }
            CalculateLograte();
            numericUpDown_Stunde.ValueChanged += new System.EventHandler(this.numericUpDown_Stunde_ValueChanged);
        }
        private void celsiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TempInFahrenheit = false;
            SettingsCDL210.TemperaturEinheitCelsius = TempInFahrenheit;
            SettingsCDL210.Save();

            // The two check marks are set as a pair so only the chosen unit shows as ticked.
            // DrawGraphic then repaints with the new value of TempInFahrenheit.
            celsiusToolStripMenuItem.Checked = true;
            fahrenheitToolStripMenuItem.Checked = false;
            DrawGraphic();
        }
        private void fahrenheitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TempInFahrenheit = true;
            SettingsCDL210.TemperaturEinheitCelsius = TempInFahrenheit;
            SettingsCDL210.Save();

            celsiusToolStripMenuItem.Checked = false;
            fahrenheitToolStripMenuItem.Checked = true;
            DrawGraphic();
        }
        /// <summary>
        /// Settings are reloaded first so the dialog opens in the last saved data folder.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Reload();
            openFileDialog1.InitialDirectory = SettingsCDL210.Datenpfad;
            openFileDialog1.Filter = "Database Files (*.db)|*.db";
            // The suggested file name is built from the running assembly's major, minor and build
            // numbers, for example Elnero_IAQ_1_2_3.
            openFileDialog1.FileName = "Elnero_IAQ_" + Assembly.GetExecutingAssembly().GetName().Version.Major.ToString()
                + "_" + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString()
                + "_" + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string Quelle = openFileDialog1.FileName;

                    // The folder is remembered and saved before the import runs, so it stays
                    // stored even if the import fails.
                    SettingsCDL210.Datenpfad = Path.GetDirectoryName(Quelle);
                    SettingsCDL210.Save();
                    //DatenbankÜberprüfung
                    ImportDB(Quelle);
                }
                catch (Exception ex)
                {
                    // Only exceptions from the import call or saving settings reach here. ImportDB
                    // swallows its own SQL errors.
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Gate for an import. It attaches Quelle to the local database as DBImport, counts
        /// DBImport.Messungen and reads both Version tables. The flag is set only when there is at
        /// least one row and the first three dotted parts of the imported version parse as integers
        /// forming at least 1.2.1. For example, "1.2.0" is rejected and "1.2.1" is accepted. A
        /// version such as "1.3" has no third part, so indexing it throws; the empty catch swallows
        /// that, and the flag stays false. Either way the customer tree is refreshed at the end.
        /// </summary>
        public void ImportDB(string Quelle)
        {
            bool bVersionCheckOK = false;
            // The DBimport dialog receives the source and target paths before the check, even if
            // it is never shown.
            DBimport.DBQuelle = Quelle;
            DBimport.DBZiel = dbLocation;
            try
            {
                sql_connection = new SQLiteConnection("data source=" + dbLocation);
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();
                //Importdatei temporär laden
                sql_command.CommandText = "ATTACH DATABASE @Quelle AS " + "DBImport";
                // The file path is bound as a parameter. The schema alias is a fixed literal
                // because SQL identifiers cannot be parameters.
                sql_command.Parameters.AddWithValue("@Quelle", Quelle);
                sql_command.ExecuteNonQuery();
                // Parameters are cleared so the later queries that reuse this command do not carry
                // @Quelle.
                sql_command.Parameters.Clear();

                sql_command.CommandText = "SELECT COUNT(*) FROM DBImport.Messungen";
                int result = Convert.ToInt32(sql_command.ExecuteScalar());

                //Versionscheck
                sql_command.CommandText = "SELECT Version FROM DBImport.Version";
                sql_reader = sql_command.ExecuteReader();
                sql_reader.Read();
                string DBVersionImport = sql_reader["Version"].ToString();
                sql_reader.Close();

                //Versionscheck
                sql_command.CommandText = "SELECT Version FROM Version";
                sql_reader = sql_command.ExecuteReader();
                sql_reader.Read();
                string DBVersion = sql_reader["Version"].ToString();
                sql_reader.Close();

                string[] DBVersionSplitImport = DBVersionImport.Split('.');
                string[] DBVersionSplit = DBVersion.Split('.');

                // Prüfung auf gültiges Datenbankschema

                //Neues Format
                if (result > 0)
                {
                    int DBVersionMajorImport = 0, DBVersionMinorImport = 0, DBVersionPatchImport = 0;

                    if (int.TryParse(DBVersionSplitImport[0], out DBVersionMajorImport))
                    {
                        if (int.TryParse(DBVersionSplitImport[1], out DBVersionMinorImport))
                        {
                            if (int.TryParse(DBVersionSplitImport[2], out DBVersionPatchImport))
                            {
                                // Version compares part by part, so 1.10.0 counts as newer than
                                // 1.2.1.
                                if (new Version(DBVersionMajorImport, DBVersionMinorImport, DBVersionPatchImport) >= new Version(1, 2, 1))

                                {
                                    bVersionCheckOK = true;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Closing the connection also ends the ATTACH. sql_connection is then replaced
                // with a new, unopened connection to the local database for later use.
                sql_reader.Close();
                sql_connection.Close();
                sql_connection = new SQLiteConnection("data source=" + dbLocation);
            }


            if (bVersionCheckOK == true)
            {
                DBimport.ShowDialog();
            }
            else
            {
                MessageBox.Show(resMan.GetString("String_Kundendaten_DBimport"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            FillCustomerTree();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking raises the checkbox's CheckedChanged event before the form closes.
            if (checkBox_Onlinemessung.Checked == true) checkBox_Onlinemessung.Checked = false;
        }

        private void button_DetenempfangAbbrechen_Click(object sender, EventArgs e)
        {
            // This only sets the DatatransferCancel flag; nothing is stopped directly here.
            DatatransferCancel = true;
        }

        private void cO2GrenzwerteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reload drops unsaved in-memory setting changes before the dialog is shown.
            SettingsCDL210.Reload();
            CO2Grenzwerte.ShowDialog();
            // On OK the four limits and the guideline choice are copied and saved. The bands are
            // then rebuilt, and AxisChange plus Invalidate make the chart repaint.
            if (CO2Grenzwerte.DialogResult == DialogResult.OK)
            {
                SettingsCDL210.CO2GW1 = CO2Grenzwerte.CO2GW1_temp;
                SettingsCDL210.CO2GW2 = CO2Grenzwerte.CO2GW2_temp;
                SettingsCDL210.CO2GW3 = CO2Grenzwerte.CO2GW3_temp;
                SettingsCDL210.CO2GW4 = CO2Grenzwerte.CO2GW4_temp;
                SettingsCDL210.CO2GW_Richtlinie = CO2Grenzwerte.CO2GW_Richtlinie;
                SettingsCDL210.Save();
                DrawGraphicBoxes();
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            }
        }
        /// <summary>
        /// Clears every graph object on myPane, not only earlier bands. It then stacks four
        /// full-width bands from 0 up to CO2Limit4. The VDI limits from the dialog are the default,
        /// and guideline 2 uses the stored limits 1–3 instead. Example: limits 800, 1000 and 1400
        /// give bands 0–800, 800–1000, 1000–1400 and 1400–20000. The labels read " &lt;= 800 ppm",
        /// "801 - 1000 ppm", "1001 - 1400 ppm" and " &gt; 1400 ppm".
        /// </summary>
        private void DrawGraphicBoxes()
        {
            myPane.GraphObjList.Clear();

            double CO2Limit1 = (double)CO2Grenzwerte.CO2GW1_VDI6022;
            double CO2Limit2 = (double)CO2Grenzwerte.CO2GW2_VDI6022;
            double CO2Limit3 = (double)CO2Grenzwerte.CO2GW3_VDI6022;
            // The fourth band has a fixed top of 20000 ppm under both guidelines; readings above
            // it have no band.
            double CO2Limit4 = 20000;

            label_GW_Norm.Text = "VDI 6022-3";

            if (SettingsCDL210.CO2GW_Richtlinie == 2)
            {
                CO2Limit1 = (double)SettingsCDL210.CO2GW1;
                CO2Limit2 = (double)SettingsCDL210.CO2GW2;
                CO2Limit3 = (double)SettingsCDL210.CO2GW3;
                label_GW_Norm.Text = resMan.GetString("String_Code_CO2Grenzwerte_radiobutton2");  ;

            }


            // 1. CO2

            //Box 1. Grenzwert
            double CO2Value1 = CO2Limit1 - 0;
            // BoxObj takes a top edge and a height. Each band therefore tops at its own limit and
            // reaches down by the gap to the limit below it.
            BoxObj box_CO2_1 = new BoxObj(0, CO2Limit1, 1, CO2Value1, Color.Empty, Color.FromArgb(150, Color.LightGreen));
            box_CO2_1.Fill = new Fill(Color.White, Color.FromArgb(200, Color.LightGreen), 45f);
            box_CO2_1.ZOrder = ZOrder.E_BehindCurves;
            box_CO2_1.IsClippedToChartRect = true;
            // X is a fraction of the chart width (0 to 1, the full width) and Y is in axis units,
            // so the band follows Y zoom but always spans the chart. This setting applies equally
            // to the other three bands.
            box_CO2_1.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            myPane.GraphObjList.Add(box_CO2_1);

            //Box 2. Grenzwert
            double CO2Value2 = (double)CO2Limit2 - (double)CO2Limit1;
            BoxObj box_CO2_2 = new BoxObj(0, CO2Limit2, 1, CO2Value2, Color.Empty, Color.FromArgb(150, Color.Gold));
            box_CO2_2.Fill = new Fill(Color.White, Color.FromArgb(200, Color.Yellow), 45f);
            box_CO2_2.ZOrder = ZOrder.E_BehindCurves;
            box_CO2_2.IsClippedToChartRect = true;
            box_CO2_2.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            myPane.GraphObjList.Add(box_CO2_2);

            //Box 3. Grenzwert
            double CO2Value3 = (double)CO2Limit3 - (double)CO2Limit2;
            BoxObj box_CO2_3 = new BoxObj(0, CO2Limit3, 1, CO2Value3, Color.Empty, Color.FromArgb(150, Color.Orange));
            box_CO2_3.Fill = new Fill(Color.White, Color.FromArgb(200, Color.Orange), 45f);
            box_CO2_3.ZOrder = ZOrder.E_BehindCurves;
            box_CO2_3.IsClippedToChartRect = true;
            box_CO2_3.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            myPane.GraphObjList.Add(box_CO2_3);

            //Box ohne Grenzwert
            double CO2Value4 = CO2Limit4 - CO2Limit3;
            BoxObj box_CO2_4 = new BoxObj(0, CO2Limit4, 1, CO2Value4, Color.Empty, Color.FromArgb(150, Color.LightCoral));
            box_CO2_4.Fill = new Fill(Color.White, Color.FromArgb(200, Color.LightCoral), 45f);
            box_CO2_4.ZOrder = ZOrder.E_BehindCurves;
            box_CO2_4.IsClippedToChartRect = true;
            box_CO2_4.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            myPane.GraphObjList.Add(box_CO2_4);


            label_GW1.Text = " <= " + CO2Limit1.ToString() + " ppm";
            label_GW2.Text = (CO2Limit1 + 1).ToString() + " - " + CO2Limit2.ToString() + " ppm";
            label_GW3.Text = (CO2Limit2 + 1).ToString() + " - " + CO2Limit3.ToString() + " ppm";
            label_GW4.Text = " > " + CO2Limit3.ToString() + " ppm";

        }


        private void cOMPortToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Detects which data logger answers on the chosen serial port and reads its serial number,
 * firmware version and logging setup into shared form fields and labels.
 * ComPortMenueAktualisierung and setPort run the same sequence. A port is chosen, CheckGerätetyp
 * probes it, and the port is reopened at the baud rate that type needs (19200 for KM410, else
 * 9600). The matching Init method runs only when openPort returns 1. The CDL210 and LOG220 take a
 * command letter plus carriage return and answer in text, while the KM410 takes a command byte
 * followed by a CalcLRC checksum and answers in binary, which KM410_GetData also uses to download
 * stored records into the Buffer_ lists.
 */
using System;
using System.Windows.Forms;
using ValneNix;
using System.IO.Ports;
using System.Collections.Generic;
using System.Resources;
using LanmeVo.Properties;
using System.Data.SQLite;
using System.Threading;
using System.Text;
//***************************************************************************
namespace LanmeVo
{
    public partial class Form1 : Form
    {
        //***********************************************************************
        private void ComPortMenueAktualisierung()
        {
            // Prüfen welcher COM-Port aktuell mit dem Steuergerät verbunden ist
            bool ComPortChecked = false;
			// The saved port name is the starting choice; the loop below keeps it only if it is
			// still among the available ports.
			ElneroCOM.actualComPort = SettingsCDL210.COMPort;

            // The array is sized from the getAvailablePorts result but the item names are read
            // from AvailableCOMPorts by the same index, so both must list the same ports in the
            // same order.
            comPort = new System.Windows.Forms.ToolStripMenuItem[ElneroCOM.getAvailablePorts().GetLength(0)];
            for (int i = 0; i <= comPort.Length - 1; i++)
            {
                // Namen der einzelnen Untermenüpunkte im Menüpunkt Serielle Schnittstelle an-
                // hängen.
                comPort[i] = new ToolStripMenuItem(ElneroCOM.AvailableCOMPorts[i], null, setPort);
                comPort[i].Checked = false;
                // The matching item is remembered in the comPortChecked field so setPort can
                // uncheck it when another port is picked.
                if (ElneroCOM.actualComPort == ElneroCOM.AvailableCOMPorts[i])
                {
                    comPortChecked = comPort[i];
                    comPort[i].Checked = true;
                    ComPortChecked = true;
                }
            }
            #region ComPort
            // When the saved port is gone, the first available port is chosen and written back to
            // the settings so it becomes the saved choice; with no ports at all only a warning is
            // shown and the drop-down ends up empty.
            if (!ComPortChecked)
            {
                try
                {
                    if (comPort.Length > 0)
                    {
                        comPortChecked = comPort[0];
                        comPort[0].Checked = true;
                        ElneroCOM.actualComPort = ElneroCOM.AvailableCOMPorts[0];

						SettingsCDL210.COMPort = ElneroCOM.actualComPort;
						SettingsCDL210.Save();
                    }
                    else
                        MessageBox.Show(resMan.GetString("String_Code_noComPort"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
			#endregion
			// Clearing first keeps items from an earlier refresh from piling up in the drop-down.
			cOMPortToolStripMenuItem1.DropDownItems.Clear();
            cOMPortToolStripMenuItem1.DropDownItems.AddRange(comPort);
            // CheckGerätetyp leaves the port open at whichever baud rate it tried last, so the
            // port is opened again here at the rate the detected type needs.
            CheckGerätetyp();
            int baud = 9600;
            if (Geraetetyp == "KM410")
                baud = 19200;
            ElneroCOM.portState = ElneroCOM.openPort(ElneroCOM.actualComPort, baud);
            // If no type was detected, Geraetetyp is empty and no Init method runs even though the
            // port may be open.
            if (ElneroCOM.portState == 1)
            {
                if (Geraetetyp == "CDL210")
                    InitCDL210();
                else if (Geraetetyp == "LOG220")
                    InitLOG220();
                else if (Geraetetyp == "KM410")
                    InitKM410();
            }
        }
        //***********************************************************************
        private void setPort(object sender, System.EventArgs e)
        {
            // Runs when a port item is clicked: the item checked before is cleared and the sender
            // becomes the new checked item.
            comPortChecked.Checked = false;
            comPortChecked = (ToolStripMenuItem)sender;
            comPortChecked.Checked = true;
            // ToolStripItem.ToString returns the item's Text, which is the port name the item was
            // created with.
            ElneroCOM.actualComPort = Convert.ToString(comPortChecked);
            try
            {
                SettingsCDL210.COMPort = ElneroCOM.actualComPort;
                SettingsCDL210.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            CheckGerätetyp();
            int baud = 9600;
            if (Geraetetyp == "KM410")
                baud = 19200;
            ElneroCOM.portState = ElneroCOM.openPort(ElneroCOM.actualComPort, baud);
            if (ElneroCOM.portState == 1)
            {
                if (Geraetetyp == "CDL210")
                {
                    // Online measuring is enabled for the CDL210 and KM410 and disabled for the
                    // LOG220; ComPortMenueAktualisierung does not touch this checkbox.
                    checkBox_Onlinemessung.Enabled = true;
                    InitCDL210();
                }
                else if (Geraetetyp == "LOG220")
                {
                    checkBox_Onlinemessung.Enabled = false;
                    InitLOG220();
                }
                else if (Geraetetyp == "KM410")
                {
                    checkBox_Onlinemessung.Enabled = true;
                    InitKM410();
                }
            }
        }
        //********************************************************************
        private void CheckGerätetyp()
        {
            try
            {
                // Geraetetyp stays empty if neither probe gets a recognised answer; exceptions in
                // the probes are swallowed, so a failure shows up only as the empty type.
                Geraetetyp = "";
                // Prüfe CDL210
                int baud = 9600;
                byte[] buffer;
                ElneroCOM.portState = ElneroCOM.openPort(ElneroCOM.actualComPort, baud);
                if (ElneroCOM.portState == 1)
			    {
                    try
                    {
                        buffer = new byte[2];
                        buffer[0] = I[0];
                        buffer[1] = CR[0];
                        ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                        Thread.Sleep(300);
                        string Buffer;
                        Buffer = ElneroCOM.getBuffer();
                        if (Buffer != "")
                        {
                            // A reply starting with lower-case i marks a CDL210; otherwise the
                            // reply from its eleventh character on is searched for the LOG220
                            // marker. A reply shorter than ten characters makes Substring throw,
                            // and the empty catch turns that into no match.
                            if (Buffer.StartsWith("i"))
                                Geraetetyp = "CDL210";
                            else if (Buffer.Substring(10, Buffer.Length - 10).Contains("88395V"))
                                Geraetetyp = "LOG220";
                        }
                    }
                    catch { }
                }
                // Only when the text probe failed is the port reopened at 19200 baud for the
                // binary KM410 probe.
                if (Geraetetyp != "CDL210" && Geraetetyp != "LOG220") // Prüfe KM 410
                {
                    // Schnittstelle schließen und mit 19200 Baud öffnen
                    baud = 19200;
                    ElneroCOM.portState = ElneroCOM.openPort(ElneroCOM.actualComPort, baud);
                    if (ElneroCOM.portState == 1)
			            {
                        buffer = new byte[2];
                        buffer[0] = s[0];
                        // The checksum is computed while buffer[1] is still zero, so it covers
                        // only the command byte.
                        buffer[1] = (byte)CalcLRC(buffer);
                        ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                        Thread.Sleep(300);

                        // Every waiting byte is read and compared as a hex string; a byte equal to
                        // 0x73 anywhere in the reply marks a KM410, and reading to the end also
                        // empties the input before the next command.
                        while (ElneroCOM.serialPort1.BytesToRead != 0)
                        {
                            string B = ElneroCOM.serialPort1.ReadByte().ToString("X");
                            if (B == "73")
                                Geraetetyp = "KM410";
                        }
                    }
                }
            }
            catch { }
        }
        //*******************************************************************        
        private void InitCDL210()
        {
            string Buffer = "I";
            byte[] buffer = new byte[2];
            buffer[0] = I[0];
            buffer[1] = CR[0];
            string DataString = "";
            try
            {
                // The identify reply is trimmed, carriage returns become spaces and it is split on
                // single spaces, so two adjacent separators would create an empty field and shift
                // the indexes used below.
                ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                Thread.Sleep(200);
                Buffer = ElneroCOM.getBuffer();
                // A bare echo of the command letter or an empty reply counts as no answer and
                // leaves the previous serial number and version in place.
                if ((Buffer != "I") && (Buffer != ""))
                {
                    DataString = Buffer;
                    DataString = DataString.Trim();
                    DataString = DataString.Replace('\r', ' ');
                    CDL210_I = DataString.Split(' ');
                    CDL210_SerNum = CDL210_I[1];
                    // The version is the four characters ending one before the end of field 2; for
                    // a field "AB1234X", length 7 minus 5 gives start 2 and yields "1234". A field
                    // shorter than five characters throws and ends in the message box.
                    CDL210_Version = CDL210_I[2].Substring(CDL210_I[2].Length - 5, 4);
                    maskedTextBox_SerNum.Mask = "00000000";
                    maskedTextBox_SerNum.Text = CDL210_SerNum;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //******
            try
            {
                // Only the command letter changes; buffer[1] still holds the carriage return from
                // the identify command.
                buffer[0] = M[0];
                ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                Thread.Sleep(200);
                Buffer = ElneroCOM.getBuffer();
                if ((Buffer != "M") && (Buffer != ""))
                {
                    DataString = Buffer;
                    DataString = DataString.Trim();
                    DataString = DataString.Replace('\r', ' ');
                    CDL210_M = DataString.Split(' ');
                    // Field 1 is divided by three to get the point count, e.g. 300 gives 100
                    // points; integer division drops any remainder.
                    CDL210_Messpunkte = Convert.ToInt32(CDL210_M[1]) / 3;
                    CDL210_Lograte = Convert.ToInt32(CDL210_M[2]);
                    string zeit = CDL210_M[4] + CDL210_M[5].PadLeft(4, '0');
                    // Fields 4 and 5 joined as hex give seconds since 2000-01-01; the low word is
                    // padded to four digits, as for the LOG220.
                    int dec_arg = Int32.Parse(zeit, System.Globalization.NumberStyles.HexNumber);
                    DateTime dt = new DateTime(2000, 1, 1);
                    TimeSpan span = TimeSpan.FromSeconds(dec_arg);
                    CDL210_Startzeit = dt + span;
                    // The stop time is start plus rate times points, e.g. a 60 s rate and 100
                    // points put it 6000 s after the start.
                    span = TimeSpan.FromSeconds(CDL210_Lograte * CDL210_Messpunkte);
                    CDL210_Stoppzeit = CDL210_Startzeit + span;
                    label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
                    // The value labels are filled from the _DB fields, not from the values parsed
                    // just above.
                    label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
                    label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
                    label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
                    label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
                    label_Lograte_Value.Text = CDL210_Lograte_DB + " s";
                    label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
                    label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
                    label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
                    label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
                    label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
                    label_Firmware_Value.Text = CDL210_Version_DB.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //******
            SetClock();
        }
        //*******************************************************************        
        private void InitLOG220()
        {
            string Buffer = "I";
            byte[] buffer = new byte[2];
            buffer[0] = I[0];
            buffer[1] = CR[0];
            string DataString = "";
            try
            {
                // Same exchange as InitCDL210, but the LOG220 reply has one more leading field, so
                // the serial number, the version and every M field sit one index later.
                ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                Thread.Sleep(200);
                Buffer = ElneroCOM.getBuffer();
                if ((Buffer != "I") && (Buffer != ""))
                {
                    DataString = Buffer;
                    DataString = DataString.Replace('\r', ' ');
                    DataString = DataString.Trim();
                    CDL210_I = DataString.Split(' ');
                    CDL210_SerNum = CDL210_I[2];
                    // Here the version is the last four characters of field 3, e.g. "XY0210" gives
                    // "0210".
                    CDL210_Version = CDL210_I[3].Substring(CDL210_I[3].Length - 4, 4);
                    maskedTextBox_SerNum.Mask = "00000000";
                    maskedTextBox_SerNum.Text = CDL210_SerNum;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //******
            try
            {
                buffer[0] = M[0];
                ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                Thread.Sleep(200);
                Buffer = ElneroCOM.getBuffer();
                if ((Buffer != "M") && (Buffer != ""))
                {
                    DataString = Buffer;
                    DataString = DataString.Trim();
                    DataString = DataString.Replace('\r', ' ');
                    CDL210_M = DataString.Split(' ');
                    CDL210_Messpunkte = Convert.ToInt32(CDL210_M[2]) / 3;
                    CDL210_Lograte = Convert.ToInt32(CDL210_M[3]);
                    // E.g. fields "1A2B" and "3C" form "1A2B003C", which parses to 439025724
                    // seconds after 2000-01-01.
                    string zeit = (CDL210_M[5] + CDL210_M[6].PadLeft(4, '0'));
                    int dec_arg = Int32.Parse(zeit, System.Globalization.NumberStyles.HexNumber);
                    DateTime dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    TimeSpan span = TimeSpan.FromSeconds(dec_arg);
                    CDL210_Startzeit = dt + span;
                    span = TimeSpan.FromSeconds(CDL210_Lograte * CDL210_Messpunkte);
                    CDL210_Stoppzeit = CDL210_Startzeit + span;
                    label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
                    label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
                    label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
                    label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
                    label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
                    label_Lograte_Value.Text = CDL210_Lograte_DB + " s";
                    label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
                    label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
                    label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
                    label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
                    label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
                    label_Firmware_Value.Text = CDL210_Version_DB.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            SetClock();
        }
        //*******************************************************************        
        private void InitKM410()
        {
            try
            {
                // The KM410 values come from the binary helpers below but are stored in the same
                // CDL210_ fields the text-protocol loggers fill.
                CDL210_SerNum = KM410_GetIdentifier();
				// A KM410 identifier has ten digits, a CDL210 or LOG220 serial number eight.
				maskedTextBox_SerNum.Mask = "0000000000";
				maskedTextBox_SerNum.Text = CDL210_SerNum;
                CDL210_Version = KM410_GetCodeVersion();
            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			try
			{
				LoggerArguments ARGS = KM410_GetLoggerArguments(); 			
				CDL210_Messpunkte = ARGS.Messpunkte; 
				CDL210_Lograte = ARGS.Rate;
				CDL210_Startzeit = ARGS.Start;
				// The stop time here is start plus points times rate, one interval later than the
				// Stopp value KM410_GetLoggerArguments computes with points minus one.
				TimeSpan span = TimeSpan.FromSeconds(CDL210_Lograte * CDL210_Messpunkte);
				CDL210_Stoppzeit = CDL210_Startzeit + span;
				label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
				label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
				label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
				label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
				label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
				label_Lograte_Value.Text = CDL210_Lograte_DB + " s";
				label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
				label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
				label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
				label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
				label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
				label_Firmware_Value.Text = CDL210_Version_DB.ToString();
			}
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            SetClock();
        }

        //******************************** KM410 *******************************
        private int CalcLRC(byte[] PByte)
        {
            // Sums all bytes modulo 256 and returns the two's complement, so the bytes plus the
            // result add up to 0 modulo 256; for the single byte 0x10, XOR 0xFF gives 0xEF and
            // adding 1 gives 0xF0. An empty array yields 0.
            int ILrc = 0;
            foreach(byte B in PByte)
			{
		        // Masking after each addition keeps the running sum in 0..255.
		        ILrc += B; ILrc &= 255;
			}
            ILrc = ILrc ^ 255;	// 2 Komplement
            ILrc += 1; ILrc &= 255;
            return ILrc;
        }

        private string KM410_GetIdentifier()
        {
            // Sends the identify command byte with its checksum and collects every byte that has
            // arrived after 200 ms.
            List<int> L = new List<int>();
            byte[] B = new byte[2];
            B[0] = this.i[0];
            B[1] = (byte)CalcLRC(B);
            ElneroCOM.WriteByte2ComPort(B, 0, B.Length);
            Thread.Sleep(200);

            while (ElneroCOM.serialPort1.BytesToRead != 0)
            {
                // Formatting as hex and parsing it back yields the same byte value as an int.
                string S = ElneroCOM.serialPort1.ReadByte().ToString("X");
                int I = Int32.Parse(S, System.Globalization.NumberStyles.HexNumber);
                L.Add(I);
            }
            StringBuilder sb = new StringBuilder();
            // The text starts at the fourth byte and the last byte is left out; zero bytes are
            // dropped, so they never reach the identifier.
            for (int i = 3; i < L.Count - 1; i++)
            {
                if (L[i] != 0 )
                    sb.Append((char)L[i]);
            }
            return sb.ToString();
        }


        private string KM410_GetCodeVersion()
        {
            // Same exchange with the version command, but only the first and the last byte are
            // skipped before the non-zero bytes form the text.
            List<int> L = new List<int>();
            byte[] B = new byte[2];
            B[0] = v[0];
            B[1] = (byte)CalcLRC(B);
            ElneroCOM.WriteByte2ComPort(B, 0, B.Length);
            Thread.Sleep(200);

            while (ElneroCOM.serialPort1.BytesToRead != 0)
            {
                string S = ElneroCOM.serialPort1.ReadByte().ToString("X");
                int I = Int32.Parse(S, System.Globalization.NumberStyles.HexNumber);
                L.Add(I);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < L.Count - 1; i++)
            {
                if (L[i] != 0)
                    sb.Append((char)L[i]);
            }
            return sb.ToString();
        }

        private LoggerArguments KM410_GetLoggerArguments()
        {
			// Fields of ret are filled only when the last reply byte equals CalcLRC of all bytes
			// before it; otherwise ret is returned with its default values.
			LoggerArguments ret = new LoggerArguments();
            List<int> L = new List<int>();
            byte[] B = new byte[2];
            B[0] = s[0];
            B[1] = (byte)CalcLRC(B);
            ElneroCOM.WriteByte2ComPort(B, 0, B.Length);
            Thread.Sleep(300);
            while (ElneroCOM.serialPort1.BytesToRead != 0)
            {
                string S = ElneroCOM.serialPort1.ReadByte().ToString("X");
                int I = Int32.Parse(S, System.Globalization.NumberStyles.HexNumber);
                L.Add(I);
            }
            // Prüfsumme bilden
            byte[] pc = new byte[L.Count - 1];
            for (int i = 0; i < L.Count - 1; i++)
                pc[i] = (byte)L[i];
            byte PCalcLRC = (byte)CalcLRC(pc);

            // An empty reply already throws when pc is sized to -1; a one-byte reply gives an
            // empty pc, whose checksum is 0.
            if (PCalcLRC == L[L.Count - 1])
            {
                if (L.Count > 4)
                {
                    // Bytes 1 to 4 form a big-endian count of seconds since 2000-01-01, e.g. 00 00
                    // 0E 10 gives 3600 s, 01:00 on that day; byte 0 is not used. Each field is
                    // read only when the reply is long enough to hold it.
                    string zeit = L[1].ToString("X2") + L[2].ToString("X2") + L[3].ToString("X2") + L[4].ToString("X2");
                    int dec_arg = Int32.Parse(zeit, System.Globalization.NumberStyles.HexNumber);
                    DateTime dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    ret.Start=dt.AddSeconds(dec_arg);
                }
                if (L.Count > 6)
                {
                    // Bytes 5-6 give the rate in seconds and bytes 7-8 the point count, each a
                    // big-endian 16-bit value.
                    string rate = L[5].ToString("X2") + L[6].ToString("X2");
                    ret.Rate = Int32.Parse(rate, System.Globalization.NumberStyles.HexNumber);
                }
                if (L.Count > 8)
                {
                    string messpunkte = L[7].ToString("X2") + L[8].ToString("X2");
                    ret.Messpunkte = Int32.Parse(messpunkte, System.Globalization.NumberStyles.HexNumber);
                    // Stopp is the time of the last point, e.g. 10 points at 60 s end 540 s after
                    // the start.
                    ret.Stopp = ret.Start + TimeSpan.FromSeconds((ret.Messpunkte - 1) * ret.Rate);
                }
                if (L.Count > 9)
                {
                    // Byte 9 is taken as a single character for the unit.
                    ret.Einheit = ((char)L[9]).ToString();
                }
            }
            return ret;
        }
        
        private int KM410_GetData(bool TempInF)
        {
            // Returns the number of records stored. The download runs in two passes: first every
            // byte is collected into Rxdata while the form keeps handling events, then the bytes
            // are cut into checksummed blocks and decoded into the Buffer_ lists.
            int Messpunkt = 0;
            int DatensatzProBlock = 25;
            // A block holds 25 records of 8 bytes plus one leading byte, 201 bytes, and is
            // followed by its checksum byte, 202 in all.
            int maxLenOfRXDataArray = DatensatzProBlock * 8 + 1;
            List<byte> Rxdata = new List<byte>();
            // The setup is read first because its point count sizes the expected transfer and caps
            // the records kept, and its start and rate give each record's time; this call sits
            // outside the try, so its exceptions reach the caller.
            LoggerArguments arg = KM410_GetLoggerArguments();
            byte[] B = new byte[2];
            B[0] = d[0];
            B[1] = (byte)CalcLRC(B);
			ElneroCOM.WriteByte2ComPort(B, 0, B.Length);
			Thread.Sleep(200);
            DateTime x = DateTime.Now;
            TimeSpan t = DateTime.Now - x;
            try
            {
                Buffer_TL.Clear();
                Buffer_RH.Clear();
                Buffer_CO2.Clear();
                Buffer_CO.Clear();
                listBox1.Items.Clear();
                int Zeitout=0;
                int DatensatzCounter = 0;
                int DatenInBlock = 0;
                // E.g. 60 points need 480 data bytes, 2.4 blocks, rounded up to 3, so 606 bytes
                // are expected. With zero points DatenInSoll is 0 and the percentage below divides
                // by zero, which the outer catch turns into a return of 0.
                int BloeckeSoll = (int)Math.Ceiling((double)arg.Messpunkte * 8 / 200);
                int DatenInSoll = BloeckeSoll * 202;
                // Zeitout counts consecutive polls without data and is reset on every received
                // byte, so the loop ends after 100000 empty polls in a row.
                while ((ElneroCOM.serialPort1.BytesToRead > 0) || (Zeitout < (100000)))
                {
                    Zeitout++;
                    byte Input = 1;
                    if (ElneroCOM.serialPort1.BytesToRead > 0)
                    {
                        Input = (byte)ElneroCOM.serialPort1.ReadByte();
                        Rxdata.Add(Input);
                        // DatenInBlock is checked before it is incremented, so the message for a
                        // finished block of 25 records appears when the first byte of the next
                        // block arrives.
                        if (DatenInBlock >= 202)
                        {
                            DatensatzCounter += DatensatzProBlock;
                            listBox1.Items.Add(DatensatzCounter.ToString() + " Datasets");
                            listBox1.SelectedIndex = listBox1.Items.Count - 1;
                            if (Rxdata.Count <= toolStripProgressBar1.Maximum)
                                toolStripProgressBar1.Value = Rxdata.Count;
                            DatenInBlock = 0;
                        }
                        Zeitout = 0;
                        DatenInBlock++;
                        if (Rxdata.Count <= toolStripProgressBar1.Maximum)
                            toolStripProgressBar1.Value = Rxdata.Count;
                        toolStripStatusLabel2.Text = ((Rxdata.Count * 100) / DatenInSoll).ToString() + " %";
                        Application.DoEvents();
                        // On cancel, the quit command with its checksum, CR and LF is resent every
                        // 200 ms while data keeps arriving, and the input is discarded each time.
                        // The receive loop then ends, and the bytes gathered so far are still
                        // decoded.
                        if (DatatransferCancel == true)
                        {
                            Thread.Sleep(200);
                            var buffer = new byte[4];
                            buffer[0] = Q[0];
                            // The checksum is taken while bytes 1 to 3 are still zero, so it
                            // covers only the command byte.
                            buffer[1] = (byte)CalcLRC(buffer);
                            buffer[2] = CR[0];
                            buffer[3] = LF[0];
                            while(ElneroCOM.serialPort1.BytesToRead!=0)
                            {
                                ElneroCOM.WriteByte2ComPort(buffer, 0, buffer.Length);
                                Thread.Sleep(200);
                                ElneroCOM.serialPort1.DiscardInBuffer();
                                Thread.Sleep(50);
                            }
                            break;
                        }
                    }
					else
						Application.DoEvents();
                }
                int DatenToProceed = 0;
                B = new byte[maxLenOfRXDataArray];
                toolStripProgressBar1.Value = 0;
				Application.DoEvents();
				// Bytes are copied into B until it holds a full 201-byte block; the byte after it
				// in Rxdata is that block's checksum.
				for (int i = 0; i < Rxdata.Count; i++)
                {
                    B[DatenToProceed] = Rxdata[i];
                    DatenToProceed++;
                    if (DatenToProceed >= maxLenOfRXDataArray)
                    {
                        byte PC = (byte)CalcLRC(B);
                        // On a match the checksum byte is skipped with i++. On a mismatch neither
                        // B nor the counter is reset, so the next copy runs past B's end and the
                        // outer catch ends decoding with the records already stored. A block
                        // ending at the last received byte makes Rxdata[i + 1] throw the same way.
                        if (PC == Rxdata[i + 1])
                        {
                            i++;
                            try
                            {
                                // Byte 0 of each block is skipped; DatenIndex takes 1, 9, ...,
                                // 193, giving 25 records of four big-endian words, read in order
                                // as the TL, RH, CO and CO2 values.
                                for (int DatenIndex = 1; DatenIndex <= maxLenOfRXDataArray - 7; DatenIndex +=8)
                                {
                                    string Wort = B[DatenIndex].ToString("X2") + B[DatenIndex + 1].ToString("X2");
                                    int TLInt = Int32.Parse(Wort, System.Globalization.NumberStyles.HexNumber);
                                    Wort = B[DatenIndex + 2].ToString("X2") + B[DatenIndex + 3].ToString("X2");
                                    int RHInt = Int32.Parse(Wort, System.Globalization.NumberStyles.HexNumber);
                                    Wort = B[DatenIndex + 4].ToString("X2") + B[DatenIndex + 5].ToString("X2");
                                    int COInt = Int32.Parse(Wort, System.Globalization.NumberStyles.HexNumber);
                                    double TL = TLInt;
                                    // The raw first word is tenths of a degree in the logger's
                                    // unit; Fahrenheit is converted to Celsius, e.g. 770 gives
                                    // (77-32)/1.8 = 25.0.
                                    if (TempInF)
                                        TL = Math.Round(((TL / 10) - 32) / 1.8, 1);
                                    else
                                        TL = TL / 10;
                                    Wort = B[DatenIndex + 6].ToString("X2") + B[DatenIndex + 7].ToString("X2");
                                    int CO2Int = Int32.Parse(Wort, System.Globalization.NumberStyles.HexNumber);
                                    // Records past arg.Messpunkte, which the last block can hold,
                                    // are dropped, so the four cleared lists never exceed that
                                    // count.
                                    if (Buffer_CO2.Count < arg.Messpunkte)
                                    {
										Buffer_TL.Add(TL);
                                        // The RH word is divided by ten, e.g. 455 gives 45.5.
                                        Buffer_RH.Add(RHInt / 10d);
										Buffer_CO2.Add(Convert.ToDouble(CO2Int));
										Buffer_CO.Add(Convert.ToDouble(COInt));
                                        // A record's time is start plus its index times the rate,
                                        // e.g. record 3 at a 60 s rate lies 180 s after the start.
                                        TimeSpan Abstand = new TimeSpan(0, 0, Messpunkt * arg.Rate);
                                        Buffer_Zeit.Add(arg.Start + Abstand);
                                        toolStripProgressBar1.Increment(1);
                                        listBox1.Items.Add(DatenInBlock.ToString() + " " + Zeitout + " " + CO2Int.ToString("F1"));
                                        listBox1.SelectedIndex = listBox1.Items.Count - 1;
                                        Application.DoEvents();
                                        Messpunkt++;
                                    }
                                }
                            }
                            catch { }
                            B = new byte[maxLenOfRXDataArray];
                            DatenToProceed = 0;
                        }
                    }
                }
            }
            catch { }
            // Messpunkt counts the stored records, so a failure part way returns how many were
            // decoded before it.
            return Messpunkt;
        }
    }
}

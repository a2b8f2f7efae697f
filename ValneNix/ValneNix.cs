/*
 * Wraps two separate ways of talking to a serial device: a System.IO.Ports.SerialPort
 * (serialPort1), used by the string and byte helpers, and a raw FTD2XX USB handle (m_hPort), used
 * by Open, Read, Write, the modem-line methods and the EEPROM readers. On the SerialPort side, a
 * label from getAvailablePorts goes to openPort before any get* or WriteByte2ComPort call, and
 * received text passes through TestString. On the FTD2XX side, the constructor lists devices into
 * DeviceList, and Description_Changed must run before Open so that FT_OpenEx is called by
 * description. The SerialPort helpers catch exceptions and report failure as a 0 state or an empty
 * value. The public FTD2XX bool methods return false on success and true otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.IO.Ports; 

namespace ValneNix
{

    public partial class ValneNix
    {
        #region Ctor
        /// <summary>
        /// Starts with no FTD2XX handle and no read loop, then lists devices. ListUnopenDevices
        /// catches its own exceptions, including a missing driver DLL. So construction still
        /// succeeds, with DeviceList left null when even the device count cannot be read.
        /// </summary>
        public ValneNix()
        {
            try
            {
                m_hPort = 0;
                fContinue = false;
                // With FT_LIST_ALL as the flags, Open masks the listing bits away and is left with
                // 0, so it never calls FT_OpenEx until Description_Changed replaces this value.
                dwListDescFlags = FT_LIST_ALL;
                ListUnopenDevices();
            }
            catch
            {
            }
        }
        #endregion

        #region Moddefinition
        /// <summary>
        /// The names take the integers 0, 1, 2 … in declaration order, and native return codes are
        /// read by that position, so the order must not change.
        /// </summary>
        private enum FT_STATUS
        {
            FT_OK,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        };

        public const UInt32 FT_BAUD_300 = 300;
        public const UInt32 FT_BAUD_600 = 600;
        public const UInt32 FT_BAUD_1200 = 1200;
        public const UInt32 FT_BAUD_2400 = 2400;
        public const UInt32 FT_BAUD_4800 = 4800;
        public const UInt32 FT_BAUD_9600 = 9600;
        public const UInt32 FT_BAUD_14400 = 14400;
        public const UInt32 FT_BAUD_19200 = 19200;
        public const UInt32 FT_BAUD_38400 = 38400;
        public const UInt32 FT_BAUD_57600 = 57600;
        public const UInt32 FT_BAUD_115200 = 115200;
        public const UInt32 FT_BAUD_230400 = 230400;
        public const UInt32 FT_BAUD_460800 = 460800;
        public const UInt32 FT_BAUD_921600 = 921600;
        /// <summary>
        /// Listing flags for FT_ListDevices. They sit in the high bits, so they can be ORed with
        /// the open-by values below, as Description_Changed does.
        /// </summary>
        public const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
        public const UInt32 FT_LIST_BY_INDEX = 0x40000000;
        public const UInt32 FT_LIST_ALL = 0x20000000;
        /// <summary>
        /// Open-by modes for FT_OpenEx. Open recovers one of them from dwListDescFlags by clearing
        /// the two listing bits.
        /// </summary>
        public const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const UInt32 FT_OPEN_BY_DESCRIPTION = 2;
        public const byte FT_BITS_8 = 8;
        public const byte FT_BITS_7 = 7;
        public const byte FT_BITS_6 = 6;
        public const byte FT_BITS_5 = 5;
        /// <summary>
        /// These are codes, not counts: one stop bit is 0 and one and a half is 1.
        /// </summary>
        public const byte FT_STOP_BITS_1 = 0;
        public const byte FT_STOP_BITS_1_5 = 1;
        public const byte FT_STOP_BITS_2 = 2;
        public const byte FT_PARITY_NONE = 0;
        public const byte FT_PARITY_ODD = 1;
        public const byte FT_PARITY_EVEN = 2;
        public const byte FT_PARITY_MARK = 3;
        public const byte FT_PARITY_SPACE = 4;
        public const UInt16 FT_FLOW_NONE = (0x0000);
        public const UInt16 FT_FLOW_RTS_CTS = (0x0100);
        public const UInt16 FT_FLOW_DTR_DSR = (0x0200);
        public const UInt16 FT_FLOW_XON_XOFF = (0x0400);
        /// <summary>
        /// The purge masks combine bitwise; RX | TX gives 3, which Open and PurgeBuffer pass to
        /// clear both queues.
        /// </summary>
        public const byte FT_PURGE_RX = (1);
        public const byte FT_PURGE_TX = (2);
        public const UInt32 FT_EVENT_RXCHAR = 1;
        public const UInt32 FT_EVENT_MODEM_STATUS = 2;
        #endregion

        #region Interface 
       
        #region Neu definierten Schnittstellen
        public string actualComPort = "COM1";
        /// <summary>
        /// Filled by getAvailablePorts with the same labels it returns.
        /// </summary>
        public string[] AvailableCOMPorts;
        /// <summary>
        /// One instance for the object's lifetime: openPort closes and reconfigures it, and
        /// closePort disposes it.
        /// </summary>
        public System.IO.Ports.SerialPort serialPort1 = new System.IO.Ports.SerialPort();

        #endregion

        #endregion

        #region Variablen
        public byte portState;
        /// <summary>
        /// Holds the listing flags plus the open-by mode that Open passes to FT_OpenEx. The
        /// constructor sets FT_LIST_ALL, and Description_Changed sets FT_LIST_BY_INDEX |
        /// FT_OPEN_BY_DESCRIPTION.
        /// </summary>
        protected UInt32 dwListDescFlags;
        /// <summary>
        /// FTD2XX handle; 0 means no device is open. The DTR/RTS/CTS methods, ReadThread, Read,
        /// Open, setBaudrate and Close check it before acting.
        /// </summary>
        protected UInt32 m_hPort; 
        protected UInt32 elneroIrPort; // USB-Device-Handle für IR-Device
        protected Thread pThreadRead;
        protected Thread pThreadWrite;
        /// <summary>
        /// Keeps ReadThread looping; Open sets it, and Close clears it before waiting 100 ms.
        /// </summary>
        protected bool fContinue;
        protected int glState;
        /// <summary>
        /// One description per FTD2XX device, in the same order as the indexes passed to
        /// FT_LIST_BY_INDEX.
        /// </summary>
        public string[] DeviceList;
        #endregion


        #region DLL Imports
        /// <summary>
        /// Two FT_ListDevices overloads exist. This pointer form receives the device count into a
        /// UInt32, and the next one passes a device index by value when listing by index.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(
            void* pvArg1,
            void* pvArg2,
            UInt32 dwFlags
            );

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(
            uint pvArg1,
            void* pvArg2,
            UInt32 dwFlags
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(
            UInt32 uiPort,
            ref UInt32 ftHandle
            );

        /// <summary>
        /// pvArg1 must point to a NUL-terminated byte string, and the new handle comes back through
        /// ftHandle.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_OpenEx(
            void* pvArg1,
            UInt32 dwFlags,
            ref UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(
            UInt32 ftHandle
            );

        /// <summary>
        /// Waits at most the read timeout set by FT_SetTimeouts. lpdwBytesReturned tells how many
        /// of the requested bytes actually arrived, possibly 0.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_Read(
            UInt32 ftHandle,
            void* lpBuffer,
            UInt32 dwBytesToRead,
            ref UInt32 lpdwBytesReturned
            );

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_Write(
            UInt32 ftHandle,
            void* lpBuffer,
            UInt32 dwBytesToWrite,
            ref UInt32 lpdwBytesWritten
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBaudRate(
            UInt32 ftHandle,
            UInt32 dwBaudRate
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDataCharacteristics(
            UInt32 ftHandle,
            Byte uWordLength,
            Byte uStopBits,
            Byte uParity
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetFlowControl(
            UInt32 ftHandle,
            Char usFlowControl,
            Byte uXon,
            Byte uXoff
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDtr(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrDtr(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetRts(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ClrRts(
            UInt32 ftHandle
            );

        /// <summary>
        /// The whole modem status word is returned through lpdwModemStatus; getCTS hands it on
        /// unmasked.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetModemStatus(
            UInt32 ftHandle,
            ref UInt32 lpdwModemStatus
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetChars(
            UInt32 ftHandle,
            Byte uEventCh,
            Byte uEventChEn,
            Byte uErrorCh,
            Byte uErrorChEn
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Purge(
            UInt32 ftHandle,
            UInt32 dwMask
            );

        /// <summary>
        /// Timeouts are in milliseconds and stay in effect until set again.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetTimeouts(
            UInt32 ftHandle,
            UInt32 dwReadTimeout,
            UInt32 dwWriteTimeout
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetQueueStatus(
            UInt32 ftHandle,
            ref UInt32 lpdwAmountInRxQueue
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOn(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOff(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetStatus(
            UInt32 ftHandle,
            ref UInt32 lpdwAmountInRxQueue,
            ref UInt32 lpdwAmountInTxQueue,
            ref UInt32 lpdwEventStatus
            );

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_SetEventNotification(
            UInt32 ftHandle,
            UInt32 dwEventMask,
            void* pvArg
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ResetDevice(
            UInt32 ftHandle
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDivisor(
            UInt32 ftHandle,
            Char usDivisor
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetLatencyTimer(
            UInt32 ftHandle,
            ref byte pucTimer
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetLatencyTimer(
            UInt32 ftHandle,
            byte ucTimer
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetBitMode(
            UInt32 ftHandle,
            ref byte pucMode
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBitMode(
            UInt32 ftHandle,
            byte ucMask, 
            byte ucEnable
            );

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetUSBParameters(
            UInt32 ftHandle,
            UInt32 dwInTransferSize, 
            UInt32 dwOutTransferSize
            );

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_EE_UAWrite(
            UInt32 ftHandle,
            void* lpBuffer,
            UInt32 dwBytesToWrite
            );

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_EE_UARead(
            UInt32 ftHandle,
            void* lpBuffer,
            UInt32 dwBytesToRead,
            ref UInt32 lpdwBytesReturned
            );

        /// <summary>
        /// Reads one 16-bit EEPROM word at a word offset into the location the pointer names;
        /// ReadEEPROM passes a UInt32 slot.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ReadEE(
            UInt32 ftHandle,
            UInt32 offset,
            void* lpdwByteReturned
            );

		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_WriteEE(
            UInt32 ftHandle,
            UInt32 offset,
            ushort lpdwByteWrite
            );

		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_EraseEE(
            UInt32 ftHandle
			);

		[DllImport("FTD2XX.dll")]
		private static extern unsafe FT_STATUS FT_EE_Read(
            UInt32 ftHandle,
			void* lpdwByteReturned
			);
		//FT_EE_Program
		[DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_EE_Program(
            UInt32 ftHandle,
            void* lpdwBytesToWrite
            );
        #endregion

        #region Funktions - Methoden

        /// <summary>
        /// Erzeugt einen Pfad im Profil des Werkzeugdisplay-Users
        /// </summary>
        public string GetUserDataPath()
        {
            string zwPath = "";

            // On failure the exception is shown in a message box, and whatever path was built so
            // far is returned. A caller can therefore get an empty or partial path, or a path
            // whose folder was not created.
            try
            {
                // Pfad im zurzeit angemeldeten User-Profil anfordern
                zwPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                // Unterverzeichnis ermitteln
                zwPath = System.IO.Path.Combine(zwPath, "Elnero");

                zwPath = System.IO.Path.Combine(zwPath, "CDL210");

                // Angelegten Pfad prüfen und ggf. anlegen
                if (!System.IO.Directory.Exists(zwPath))
                {
                    System.IO.Directory.CreateDirectory(zwPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString()
                    , Application.ProductName
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation);
            }
            return zwPath;
        }

        public string[] getAvailablePorts()
        {
            string strDescription = string.Empty;
            string strManufacturer = string.Empty;
            // Holds at most 100 matches; a 101st matching device would throw
            // IndexOutOfRangeException out of this method, since nothing here catches it.
            string[] zwport = new string[100];

            // Searches all PnP-Devices for the desired ports
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnpEntity");
            // Queries WMI for every Plug and Play entity; only entries whose Caption carries a
            // "(COMn)" suffix become labels.
            int count = 0;
            foreach (ManagementObject port in searcher.Get())
            {
                string Caption = string.Empty;

                string dStatus = string.Empty; 
 
 
      
                if (port["Caption"] != null)
                    Caption = port["Caption"].ToString();

                if (port["Status"] != null)
                    dStatus = port["Status"].ToString();
      

                // Keeps ports whose Status starts with OK (case-insensitive) and whose caption
                // does not mention Bluetooth.
                if (Caption.Contains("(COM") && dStatus.ToUpper().StartsWith("OK") && !Caption.Contains("Bluetooth"))
                {
                    // Example: the Caption "USB Serial Port (COM3)" becomes "COM3)" after the "(",
                    // then "COM3" once the last ")" is removed, then "COM3  " after padding to six
                    // characters. The manufacturer part is "USB Serial Port", so the label is
                    // "COM3  (USB Serial Port)". The padding puts a space after names such as COM3
                    // or COM10, and openPort cuts the label at that space.
                    strDescription = Caption.Substring(Caption.LastIndexOf("(COM") + 1);
                    strDescription = strDescription.Remove(strDescription.LastIndexOf(")"));
                    strDescription = strDescription.PadRight(6);

                    strManufacturer = Caption.Substring(0, Caption.LastIndexOf("(COM")).Trim();

                    // Captions starting with this vendor prefix are shown under a fixed name
                    // instead of the WMI text.
                    if (strManufacturer.StartsWith("Silicon Labs"))
                        strManufacturer = "Elnero USB-Port";

                    zwport[count] = strDescription + "(" + strManufacturer + ")";
                    count++;
                }
            }
            // Copies the first count entries into an exact-size array; if nothing matches, the
            // result is an empty array, not null.
            string[] zwportA = new string[count];
            for (int i = 0; i < zwportA.Length; i++)
            {
                zwportA[i] = zwport[i];
            }

            AvailableCOMPorts = zwportA;

            return zwportA;
        }

        /// <summary>
        /// Opens the skt. com port
        /// </summary>
        /// <param name="PortName">the port to open, for exsample: "COM1"</param>
        /// <returns></returns>
        public byte openPort(string PortName, int Baudrate)
        {
            byte state = 0;

            try
            {
                // PortName is expected to be a getAvailablePorts label; everything from the first
                // space on is dropped, so "COM3  (USB Serial Port)" becomes "COM3". A name without
                // a space makes IndexOf return -1, Substring throws, and the method returns 0.
                PortName = PortName.Substring(0, PortName.IndexOf(" "));

                // Closing first lets the same SerialPort be reconfigured for another port or baud
                // rate; SerialPort.Close on a port that is not open does nothing.
                serialPort1.Close();
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.BaudRate = Baudrate;
                // getLine stops at a carriage return. Reads and writes throw TimeoutException
                // after 1000 ms, which the get* helpers turn into an empty string or 0.
                serialPort1.NewLine = "\r";
                serialPort1.ReadTimeout = 1000;
                serialPort1.WriteTimeout = 1000;
                serialPort1.Encoding = Encoding.ASCII;
                
                serialPort1.PortName = PortName;
                serialPort1.Open();
                // 1 means the port opened; 0 covers every failure, such as a port already in use
                // or an unknown name.
                state = 1;
            }
            catch (Exception)
            {
                state = 0;
            }



            return state;
        }

        /// <summary>
        /// Closes the skt. com port
        /// </summary>
        /// <param name="PortName">the port to close, for exsample: "COM1"</param>
        /// <returns></returns>
        public byte closePort(string PortName)
        {
            byte state = 0;

            try
            {
                serialPort1.Close();
                serialPort1.Dispose();
                // Returns 1 once the port is closed and disposed, and 0 if either call throws.
                state = 1;
            }
            catch (Exception)
            {
                state = 0;
            }



            return state;
        }

        /// <summary>
        /// Reads the computer interface received buffer
        /// </summary>
        /// <returns>a readed string</returns>
        public string getBuffer()
        {
            string zWert = "";
            try
            {
                // ReadExisting returns at once with whatever is already buffered, possibly an
                // empty string; it does not wait for data or a terminator.
                zWert = serialPort1.ReadExisting();
               
                zWert = TestString(zWert);

            }
            catch (Exception)
            {
            }


            return zWert;
        }

        /// <summary>
        /// Reads the computer interface received buffer
        /// </summary>
        /// <returns>a readed string</returns>
        public string getLine()
        {
            string zWert = "";
            try
            {
                // Blocks until a carriage return arrives or 1 s passes. The terminator is not
                // included in the result, and a timeout yields an empty string.
                zWert = serialPort1.ReadLine();
               
                zWert = TestString(zWert);

            }
            catch (Exception)
            {
            }

            return zWert;
        }

        /// <summary>
        /// Reads the computer interface received buffer
        /// </summary>
        /// <returns>a readed Byte</returns>
        public int getByte()
        {
            int zWert = 0;
            try
            {
                // ReadByte gives the byte as 0–255. A timeout or closed port leaves the result at
                // 0, the same value a received zero byte produces.
                zWert = serialPort1.ReadByte();
            }
            catch (Exception)
            {

            }

            return zWert;
        }

        /// <summary>
        /// Reads the computer interface received buffer 
        /// </summary>
        /// <returns>a readed byte array string</returns>
        public string getByteArray(int start, int length)
        {
            // buffer2 is sized start + length so Read can store at offset start. The bytes are
            // then widened one by one into chars of the same code, bypassing the port's Encoding.
            char[] buffer = new char[length];
            byte[] buffer2 = new byte[start + length];
            string zWert = string.Empty;

            try
            {
                // Read returns as soon as any bytes are available, so n can be less than length.
                // The unused chars stay '\0' and remain in the string, which always has length
                // characters. Example: start 0, length 4, and two received bytes 'O','K' give
                // "OK\0\0".
                int n = serialPort1.Read(buffer2, start, length);

                for (int i = 0; i < n; i++)
                {
                    buffer[i] = (char)buffer2[start + i];
                }
                zWert = new string(buffer);

                zWert = TestString(zWert);
            }
            catch (Exception)
            {

            }


            return zWert;
        }


        /// <summary>
        /// Removes one noise pair ahead of a reply. It finds the first 'G' or 'N'; if that lies
        /// beyond index 2, it searches the text before it for a non-word character followed by a
        /// non-whitespace character, and deletes the first such pair. Example: "12?aGOOD" has 'G'
        /// at 4, the prefix "12?a" contains "?a", and the result is "12GOOD". If neither letter
        /// occurs (index -1) or it sits at index 0–2, the string is returned unchanged; a null
        /// input is returned as null.
        /// </summary>
        private string TestString(string FehlerString)
        {
            int IndexStringParser = 0;
            try
            {
                IndexStringParser = FehlerString.IndexOfAny(new char[] { 'G', 'N' });
                if (IndexStringParser > 2 /* 2 ASCII Zeichen im Fehlerstring */)
                {
                    string stringuebereinstimmung = @"(\W)([^\s])";
                    System.Text.RegularExpressions.Regex stringparser = new System.Text.RegularExpressions.Regex(stringuebereinstimmung);
                    System.Text.RegularExpressions.Match stringvorhanden = stringparser.Match(FehlerString.Substring(0, IndexStringParser));
                    if (stringvorhanden.Success)
                    {
                        FehlerString = stringparser.Replace(FehlerString, "", 1);
                    }
                }
            }
            
            catch (Exception)
            {
            }


            return FehlerString;
        }

        /// <summary>
        /// Switch the COMPort to ASCII Encoding
        /// </summary>
        public void SwitchCOMPortEncoding2ASCII()
        {
            try
            {
                // Affects only the string reads and writes on serialPort1; getByteArray and
                // WriteByte2ComPort work on raw bytes.
                serialPort1.Encoding = System.Text.Encoding.ASCII;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switch the COMPort to UNICODE Encoding
        /// </summary>
        public void SwitchCOMPortEncoding2UNICODE()
        {
            try
            {
                // Encoding.Unicode is UTF-16 little-endian, so each character is sent as two bytes
                // and incoming bytes are decoded in pairs.
                serialPort1.Encoding = System.Text.Encoding.Unicode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a byte[] to the serial COM Port
        /// </summary>
        /// <param name="TextByte">The data to write</param>
        /// <param name="Offset">Position in the writed byte[]</param>
        /// <param name="Count">Length in the writed byte[]</param>
        /// <returns></returns>
        public byte WriteByte2ComPort(byte[] TextByte, int Offset, int Count)
        {
            byte state = 0;

            try
            {
                // Drops anything already received before sending, so a following getLine or
                // getBuffer sees only data that arrived after this write.
                serialPort1.DiscardInBuffer();
                // Writes Count bytes of TextByte starting at Offset. A closed port, a timeout or
                // an out-of-range Offset/Count returns 0.
                serialPort1.Write(TextByte, Offset, Count);
                state = 1;
            }
            catch 
            {
                state = 0;
            }


            return state;
        }

        /// <summary>
        /// setDTR
        /// </summary>
        public void setDTR()
        {
            // The DTR/RTS methods act on the FTD2XX handle, not on serialPort1. When no FTD2XX
            // device is open they return silently, and the driver status of the call is not
            // returned.
            if (m_hPort == 0)
            {
                return;
            }
            FT_SetDtr(m_hPort);
        }

        /// <summary>
        /// clrDTR
        /// </summary>
        public void clrDTR()
        {
            if (m_hPort == 0)
            {
                return;
            }
            FT_ClrDtr(m_hPort);
        }

        /// <summary>
        /// setRTS
        /// </summary>
        public void setRTS()
        {
            if (m_hPort == 0)
            {
                return;
            }
            FT_SetRts(m_hPort);
        }

        /// <summary>
        /// clrRTS
        /// </summary>
        public void clrRTS()
        {
            if (m_hPort == 0)
            {
                return;
            }
            FT_ClrRts(m_hPort);
        }

        /// <summary>
        /// getCTS
        /// </summary>
        /// <returns></returns>
        public int getCTS()
        {
            UInt32 modemStatus = 0;
            if (m_hPort == 0)
            {
                return -1;
            }
            // Returns the whole modem status word, not a single CTS bit, so callers must mask the
            // line they need. -1 means no device is open or the driver call failed.
            FT_STATUS ftStatus = FT_GetModemStatus(m_hPort, ref modemStatus);
            if (ftStatus != FT_STATUS.FT_OK)
            {
                return -1;
            }
            return (int)modemStatus;
        }

        /// <summary>
        /// Loops while fContinue is set, reading one byte per call with the 100 ms timeout set by
        /// Open and keeping only the latest byte in a local buffer. It ends when Close clears
        /// fContinue or when m_hPort becomes 0.
        /// </summary>
        private unsafe void ReadThread()
        {
            byte[] cBuf = new byte[1];
            UInt32 dwBytesRead = 0;

            while (fContinue)
            {
                if (m_hPort == 0)
                {
                    return;
                }

                // fixed pins cBuf so the native call gets a stable address for the duration of the
                // read.
                fixed (byte* pcBuf = cBuf)
                {
                    FT_Read(m_hPort, pcBuf, 1, ref dwBytesRead);
                }
            }
        }

        /// <summary>
        /// Collects bytes until one FT_Read returns nothing within Timeout ms; each call reads up
        /// to 512 bytes, and each chunk is appended to cBuf2. Example: with 600 bytes waiting, the
        /// calls return 512, then 88, then 0, and a 600-byte array comes back. Returns null if no
        /// device is open, and an empty array if nothing arrives.
        /// </summary>
        public unsafe byte[] Read(string EndTrigger, UInt32 Timeout)
        {
            byte[] cBuf = new byte[512];
            byte[] cBuf2 = new byte[0];
            bool zWertok = true;
            UInt32 dwBytesRead = 0;

            // The read timeout set here stays in force after Read returns, replacing the 100 ms
            // set by Open for later reads.
            FT_SetTimeouts(m_hPort, Timeout, 0);
            while (zWertok)
            {
                if (m_hPort == 0)
                {
                    return null;
                }
                fixed (byte* pcBuf = cBuf)
                {
                    FT_Read(m_hPort, pcBuf, 512, ref dwBytesRead);
                }
                if (dwBytesRead > 0)
                {
                    // Grows the result by exactly the bytes just read, then copies them to the new
                    // tail.
                    Array.Resize(ref cBuf2, cBuf2.Length + (int)dwBytesRead);
                    for (int i = 0; i < (int)dwBytesRead; i++)
                    {
                        cBuf2[cBuf2.Length - (int)dwBytesRead + i] = cBuf[i];
                    }
                }
                else
                {
                    zWertok = false;
                }
            }

 
            return cBuf2;
        }

        public string[] Description_Changed()
        {
            // Switches to by-index, by-description mode and rebuilds DeviceList, which lets Open
            // pass FT_OPEN_BY_DESCRIPTION to FT_OpenEx. On null, DeviceList may already hold a
            // new, partly filled array.
            dwListDescFlags = (FT_LIST_BY_INDEX | FT_OPEN_BY_DESCRIPTION);
            if (!ListUnopenDevices())
            {
                return null;
            }
            return DeviceList;
        }

        /// <summary>
        /// Asks first for the device count only, then fetches each description by index. It returns
        /// false at the first failing call. The listing flags are fixed here and do not come from
        /// dwListDescFlags.
        /// </summary>
        private unsafe bool ListUnopenDevices()
        {
            try
            {
                UInt32 numDevs = 0;
                if (FT_ListDevices(&numDevs, null, FT_LIST_NUMBER_ONLY) != FT_STATUS.FT_OK)
                {
                    return false;
                }
                DeviceList = new string[numDevs];
                // The 64-byte buffer is reused for every device. Cutting the text at the first NUL
                // keeps the tail of a longer earlier name out of a shorter later one.
                byte[] sDevName = new byte[64];
                for (UInt32 i = 0; i < numDevs; i++)
                {
                    fixed (byte* pBuf = sDevName)
                    {
                        if (FT_ListDevices(i, pBuf, FT_LIST_BY_INDEX | FT_OPEN_BY_DESCRIPTION) != FT_STATUS.FT_OK)
                        {
                            return false;
                        }
                    }
                    DeviceList[i] = Encoding.ASCII.GetString(sDevName).Split('\0')[0];
                }
                return true;
            }
            catch (Exception)
            {
                // Driver absent
                return false;
            }
        }

        public void PurgeBuffer()
        {
            // Clears the driver's receive and transmit queues on the FTD2XX handle only;
            // serialPort1 is untouched.
            FT_Purge(m_hPort, FT_PURGE_RX | FT_PURGE_TX);
        }

        /// <summary>
        /// Opens only when no handle is held. It clears both listing bits from dwListDescFlags so
        /// that only the open-by mode remains. With the constructor's FT_LIST_ALL that leaves 0,
        /// FT_OpenEx is skipped, and true is returned. After Description_Changed the mode is
        /// FT_OPEN_BY_DESCRIPTION (2), so Device should match a DeviceList entry. Calling Open
        /// while a handle is held also returns true, because ftStatus stays FT_OTHER_ERROR.
        /// </summary>
        public unsafe bool Open(string Device)
        {
            uint uiFlags;
            FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
            
            if (m_hPort == 0)
            {
                uiFlags = dwListDescFlags & ~FT_LIST_BY_INDEX;
                uiFlags = uiFlags & ~FT_LIST_ALL;
                if (uiFlags != 0)
                {
                    // The description is sent as NUL-terminated ASCII bytes, so any non-ASCII character becomes
                    // '?'.
                    byte[] buffer = Encoding.ASCII.GetBytes(Device + "\0");
                    fixed (byte* pArg1 = buffer)
                    {
                        ftStatus = FT_OpenEx(pArg1, uiFlags, ref m_hPort);
                    }
                }
             }

            if (ftStatus == FT_STATUS.FT_OK)
            {
                // A fresh handle is set to 9600 baud, 8 data bits, 1 stop bit and no parity, with
                // both queues purged and a 100 ms read timeout; setBaudrate can change the rate
                // afterwards.
                FT_SetBaudRate(m_hPort, FT_BAUD_9600);
                FT_Purge(m_hPort, FT_PURGE_RX | FT_PURGE_TX);
                FT_SetTimeouts(m_hPort, 100, 0);
                fContinue = true;
                pThreadRead = new System.Threading.Thread(new ThreadStart(ReadThread));
                FT_SetDataCharacteristics(m_hPort, FT_BITS_8, FT_STOP_BITS_1, FT_PARITY_NONE);
            }
            else
            {
                return true;
            }
            return false;
        }

        public bool setBaudrate(UInt32 Baudrate)
        {
            // Returns false only when a device is open and the driver accepted the rate; both no
            // handle and a driver error give true.
            if (m_hPort != 0)
            {
                FT_STATUS ftStatus = FT_SetBaudRate(m_hPort, Baudrate);
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        public unsafe bool Write(byte[] cBuf)
        {
            UInt32 dwBytesSent = 0;
            FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
            // Sends the whole array in one call. The result depends only on the driver status;
            // dwBytesSent is not compared with the array length.
            fixed (byte* pcBuf = cBuf)
            {
                ftStatus = FT_Write(m_hPort, pcBuf, (uint)cBuf.Length, ref dwBytesSent);
            }

            if (ftStatus != FT_STATUS.FT_OK)
            {
                return true;
            }
            return false;
        }

        public bool Close()
        {
            if (m_hPort != 0)
            {
                // Clearing fContinue and then sleeping 100 ms, the same as the read timeout Open
                // sets, gives a running ReadThread time to finish its current FT_Read and leave
                // its loop before the handle is closed.
                fContinue = false;
                System.Threading.Thread.Sleep(100);
         

                FT_Close(m_hPort);

                // Resetting the handle to 0 makes the m_hPort checks treat the device as closed,
                // and it lets Open open a device again.
                m_hPort = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads counter bytes from the EEPROM user area and returns null on a driver error. If
        /// fewer bytes come back, the rest of the array stays zero, since dwBytesRead is not used
        /// to trim it.
        /// </summary>
        public unsafe byte[] ReadEEPROM_data(int counter)
        {
            FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
            UInt32 dwBytesRead = 0;
            byte[] EEPROM = new byte[counter];

            fixed (byte* pEEPROM = EEPROM)
            {
                ftStatus = FT_EE_UARead(m_hPort, pEEPROM, (UInt32)counter, ref dwBytesRead);
            }

            if (ftStatus != FT_STATUS.FT_OK)
                return null;

            return EEPROM;
        }
        
        /// <summary>
        /// counter is a byte count: it reads counter/2 words, one FT_ReadEE call per word offset 0,
        /// 1, 2 …, so 128 gives 64 words and an odd count drops the last byte. Each word arrives in
        /// the low 16 bits of a UInt32 slot. Whether null is returned depends on the status of the
        /// final call; for counter 0 or 1 no call runs, the status stays FT_OTHER_ERROR, and the
        /// result is null.
        /// </summary>
        public unsafe UInt16[] ReadEEPROM(UInt32 counter)
        {
            FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
            UInt16[] EEPROM = new UInt16[counter / 2];
            UInt32[] word = new UInt32[1];
            
            fixed (UInt32* pWord = word)
            {
                for (int i = 0; i < counter / 2; i++)
                {
                    ftStatus = FT_ReadEE(m_hPort, (UInt32)i, pWord);
                    EEPROM[i] = (UInt16)word[0];
                }
            }

            if (ftStatus != FT_STATUS.FT_OK)
                return null;

            return EEPROM;
        }

        #endregion

    }
}

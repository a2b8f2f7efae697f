using System;
using System.Windows.Forms;
using System.Drawing.Printing;            //  Zum bedrucken des Ausdruck
using System.Resources;                 //  für Ressourcendateien
using System.Reflection;                //  " "  "   "   "   "   "
using System.Threading;                 //  " "  "   "   "   "   "
using System.Globalization;             //  für austauschbare Strings
using System.Data.SQLite;               //  Datenbankmanagement
using System.Drawing.Drawing2D;         //  Line Cap
using Kundenverwaltung;
using ValneNix;

namespace LanmeVo
{
    public partial class Form1 : Form
    {
        #region "Type Definitions"
        
        /// <summary>
        /// Entry for a customer combo box: the list shows the name through ToString, and getID
        /// gives back the database row id of the selected entry.
        /// </summary>
        public class ComboItem
        {
            protected string m_Kundenname;          //   strings for Display value
            protected int m_KundenID;               //   DB row integer
            public ComboItem(string name, int in_value)   //   constructor
            {
                m_Kundenname = name;
                m_KundenID = in_value;
            }
            public override string ToString()
            {
                return m_Kundenname;
            }
            public int getID()
            {
                return m_KundenID;
            }
        }

        /// <summary>
        /// Holds one customer row; Id is the database key, the rest are the text fields shown and
        /// edited in the customer form.
        /// </summary>
        private struct CustomerID
        {
            public int Id;                          //   DB row integer
            public string CustomerName;             //   Name des Kunden
            public string CustomerNumber;           // Kundennummer
            public string Kundenvorname;            //   Vorname des Kunden
            public string KundenAdresse;            // Adresse des Kunden
            public string KundenPLZ;                //   Postleitzahl des Kunden
            public string KundenOrt;                // Ort des Kunden
            public string KundenLand;               //   Land des Kunden
            public string KundenTel;                //   Telefon des Kunden
            public string KundenFax;                //   Fax des Kunden
            public string KundenEmail;              //   E-Mail des Kunden
            public string KundenWebsite;            // Website des Kunden

            public string KundenMessung;
        }

        /// <summary>
        /// Logger settings: Rate is the interval between readings and Messpunkte the number of
        /// readings, from which Stopp follows after Start.
        /// </summary>
        private struct LoggerArguments
        {
            public DateTime Start;
            public int Rate;
            public int Messpunkte;
            public string Einheit;
            public DateTime Stopp;
        }

        /// <summary>
        /// One stored measurement; TableID keys the row for deleting it and KundenID ties it to its
        /// customer.
        /// </summary>
        private struct Messungen
        {
            public string TableID;                  // Primärer Schlüssel um den Datensatz löschen zu können
            public int KundenID;                    // Relevant für Programm und für den Datensatz
            public string Version;
            public int Lograte;
            public int Messpunkte;
            public string SerNum;
            public string Bemerkung;
        }
        #endregion
    }
}

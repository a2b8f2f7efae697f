/*
 * Prints a one-page measurement report and handles the form's menu, checkbox and hover events,
 * plus serial-port commands that set a device's clock or send its serial number. Four pieces of
 * shared state steer most branches. The prefix of SelectedDBEntry picks the report's texts and
 * sections. The ResourceManager that SelectLanguage assigns to resMan supplies every localized
 * string. Geraetetyp, set by CheckGerätetyp, chooses between the text protocol (CDL210, LOG220)
 * and the binary frame protocol (KM410). SettingsCDL210 keeps the language and the graph-series
 * switches, and every change is saved at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Resources;
using System.Data.SQLite;
using System.Data;
using System.Globalization;
using System.IO;
using LanmeVo.Properties;
using System.Collections.Generic;
using System.Text;
using ValneNix;
using System.Drawing.Printing;
using System.Xml;
using ZedGraph;
using UpdateInfo;
using Kundenverwaltung;

namespace LanmeVo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the whole report onto one page, using the margin rectangle as its frame. The
        /// header holds a title, a subtitle, the logo and the company block on the right. The
        /// customer block sits on the left. The middle holds the big title, the threshold legend
        /// and the graph. Below them come the database header fields and the comment, then the
        /// footer grid and the date line. The handler never sets HasMorePages, so each print job
        /// produces exactly one page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //Margins
            int x = e.MarginBounds.X;
            int y = e.MarginBounds.Y;
            int Right = e.MarginBounds.Right;
            int Bottom = e.MarginBounds.Bottom;
            // Mono's PostScript page places text in points whatever the page unit: drawing in points
            // scaled to 1/100 inch keeps text, lines and images in place.
            if (Type.GetType("Mono.Runtime") != null)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }

            // Any exception after the Mono setup ends drawing at that point. The catch reports it
            // and the page still prints with whatever was drawn up to then.
            try
            {
                //Grafische Elemente
                Pen pen = new Pen(Color.Black, 1);
                Brush Fill_Header_Footer = new SolidBrush(Color.LightGray);

                //Fonts
                Font Font_16_normal = new Font("Arial", 16, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                Font Font_12_normal = new Font("Arial", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                Font Font_10_normal = new Font("Arial", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                Font Font_36_bold = new Font("Arial", 36, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                Font Font_12_bold = new Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);

                // Dokumenten-Header
                //------------------
                e.Graphics.DrawLine(pen, x, y + 10, Right, y + 10);

                //Header Inhalt
                e.Graphics.DrawString(resMan.GetString("String_Protokoll_Header01"), Font_16_normal, Brushes.Black, x, y + 14);
                // The header subtitle picks among CDL, KM and everything else. The footer date
                // line further down picks among CDL, LOG and everything else, so a LOG entry gets
                // the generic header subtitle.
                if (SelectedDBEntry.StartsWith("CDL"))
                    e.Graphics.DrawString(resMan.GetString("String_Protokoll_Header02"), Font_10_normal, Brushes.Black, x, y + 34);
                else if (SelectedDBEntry.StartsWith("KM"))
                    e.Graphics.DrawString(resMan.GetString("String_Protokoll_Header02a"), Font_10_normal, Brushes.Black, x, y + 34);
                else
                    e.Graphics.DrawString(resMan.GetString("String_Protokoll_Header02b"), Font_10_normal, Brushes.Black, x, y + 34);

                // Logo Selber 
                Bitmap LogoSelber = new Bitmap((Bitmap)resManPicture.GetObject("ElneroLogo"));
                int LogoWidth = LogoSelber.Width;
                int LogoHeight = LogoSelber.Height;
                int TargetWidthLogoSelber = 140;
                // Keeps the logo's aspect ratio at a fixed width of 140: a 560 x 200 bitmap is
                // drawn at 140 x 50. A bitmap of width 0 throws a DivideByZeroException here,
                // which the outer catch shows.
                int TargetHeightLogoSelber = LogoHeight * TargetWidthLogoSelber / LogoWidth;
                SizeF LogoDestSizeSelber = new SizeF(TargetWidthLogoSelber, TargetHeightLogoSelber);
                int Xpos = x + (Right - x -TargetWidthLogoSelber) / 2;
                // The logo's right edge sits on the right margin at y + 14. With the example
                // height of 50 it ends at y + 64, past the rule at y + 50, so taller logos overlap
                // that rule.
                RectangleF LogoRectangleSelber = new RectangleF(Right-TargetWidthLogoSelber, y + 14, TargetWidthLogoSelber, TargetHeightLogoSelber);
                e.Graphics.DrawImage(LogoSelber, LogoRectangleSelber);
                e.Graphics.DrawLine(pen, x, y + 50, Right, y + 50);

                //Infos auf die rechte Seite, Firma/Email/Web/Hotline
               
                // Einlesen der Firmendaten
                DataSet Ds = new DataSet();
                XmlReaderSettings XmlSettings = new XmlReaderSettings();
                // With DTD processing prohibited and no resolver, a file containing a DTD makes
                // ReadXml throw. The page then stops after the header.
                XmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                XmlSettings.XmlResolver = null;
                // The user data path is joined with a literal backslash, so the file name is fixed
                // relative to whatever GetUserDataPath returns.
                using (XmlReader XmlRead = XmlReader.Create(GetUserDataPath() + "\\CompanyLogo.xml", XmlSettings))
                {
                    Ds.ReadXml(XmlRead);
                }
                // The file must produce at least one table with at least eight rows. Each row's
                // first column holds one line of the company block. Fewer rows throw, and the
                // outer catch then shows the error and ends the page with only the header drawn.
                DataTable Tbl = Ds.Tables[0];
                
                //Zeichnen der Firmenadresse und Kontaktdaten
                SizeF SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[0].ItemArray[0], Font_10_normal);
                // Each company line is right-aligned by subtracting its measured width from Right.
                // The lines step down 15 units from y + 60 to y + 150, so all eight rows take
                // seven line positions.
                e.Graphics.DrawString((string)Tbl.Rows[0].ItemArray[0], Font_10_normal, Brushes.Black, Right-SizeInfoText.Width, y+60);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[1].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[1].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 75);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[2].ItemArray[0], Font_10_normal);
                // Rows 2 and 3 share the line at y + 90. Row 3 is right-aligned, and row 2 ends 2
                // units left of it. Example: Right = 750, row 3 is 40 wide and row 2 is 30 wide,
                // so row 3 starts at 710 and row 2 starts at 678.
                e.Graphics.DrawString((string)Tbl.Rows[2].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width-(e.Graphics.MeasureString((string)Tbl.Rows[3].ItemArray[0], Font_10_normal).Width)-2, y + 90);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[3].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[3].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 90);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[4].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[4].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 105);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[5].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[5].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 120);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[6].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[6].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 135);
                SizeInfoText = e.Graphics.MeasureString((string)Tbl.Rows[7].ItemArray[0], Font_10_normal);
                e.Graphics.DrawString((string)Tbl.Rows[7].ItemArray[0], Font_10_normal, Brushes.Black, Right - SizeInfoText.Width, y + 150);

                // This inner catch swallows every error from the customer block, such as a missing
                // customer object. The big title, graph and footer still print, without the
                // customer address.
                try
                {
                    // An Id of 0 skips the customer block. Otherwise name, street and
                    // postcode/town use the same left-side rows as the company block's first three
                    // lines, at y + 60, 75 and 90.
                    if (SelectedCustomer.Id != 0) 
                    {
                        string CustomerNamePrintInfo = SelectedCustomer.CustomerName;
                        // Builds "Name, Vorname". With CustomerName "Muster" and first name "Anna"
                        // it gives "Muster, Anna". With an empty CustomerName only "Anna" is
                        // printed, with no leading comma.
                        if (SelectedCustomer.CustomerName != "")
                            CustomerNamePrintInfo = CustomerNamePrintInfo + ", ";
                        CustomerNamePrintInfo =CustomerNamePrintInfo + SelectedCustomer.Kundenvorname;

                        e.Graphics.DrawString(CustomerNamePrintInfo, Font_10_normal, Brushes.Black, x, y + 60);
                        e.Graphics.DrawString(SelectedCustomer.KundenAdresse, Font_10_normal, Brushes.Black, x, y + 75);
                        string PlzOrt = SelectedCustomer.KundenPLZ + " " + SelectedCustomer.KundenOrt;
                        e.Graphics.DrawString(PlzOrt, Font_10_normal, Brushes.Black, x, y + 90);
                    }
                }
                  catch { }

                
                // Allgemeine Infos auf der linken Seite 
                //-----------------------------------------------
                SizeInfoText = e.Graphics.MeasureString(resMan.GetString("String_Protokoll_Zeile01"), Font_36_bold);
                // Centres the text on the margin midpoint; the integer division in (Right - x) / 2
                // drops half a unit on odd widths. Example: x = 100, Right = 800 puts the centre
                // at 450, so a 200-wide title starts at 350.
                e.Graphics.DrawString(resMan.GetString("String_Protokoll_Zeile01"), Font_36_bold, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, y + 170);
                // LOG entries get their own second title line; all other prefixes share the other
                // string.
                if (SelectedDBEntry.StartsWith("LOG"))
                {
                    SizeInfoText = e.Graphics.MeasureString(resMan.GetString("String_Protokoll_Zeile02a"), Font_16_normal);
                    e.Graphics.DrawString(resMan.GetString("String_Protokoll_Zeile02a"), Font_16_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, y + 220);
                }
                else
                {
                    SizeInfoText = e.Graphics.MeasureString(resMan.GetString("String_Protokoll_Zeile02"), Font_16_normal);
                    e.Graphics.DrawString(resMan.GetString("String_Protokoll_Zeile02"), Font_16_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, y + 220);
                }


                //Zeichnen der Gruppenschieber-Ampel
                //----------------------------------
                if (!SelectedDBEntry.StartsWith("LOG"))
                {
                    // The threshold legend row sits at y + 700 and only prints for entries that do
                    // not start with LOG. The CO2-level caption is at the left margin, and the
                    // norm caption plus four coloured boxes are anchored to the right margin.
                    Rectangle rectGW_Co2Level = new Rectangle(x, y + 710-10, 90, 16);
                    e.Graphics.DrawString(label_GW_Co2Level.Text, Font_12_normal, Brushes.Black, rectGW_Co2Level);
                    // The norm caption starts 530 left of Right. The four 100-wide boxes start
                    // 415, 310, 205 and 100 left of Right, leaving 5-unit gaps. The last box ends
                    // exactly on the right margin, and DrawString wraps or clips each label inside
                    // its rectangle.
                    Rectangle rectGW_Norm = new Rectangle(Right - 530, y + 710-10, 100, 16);
                    e.Graphics.DrawString(label_GW_Norm.Text, Font_12_normal, Brushes.Black, rectGW_Norm);
                    Rectangle rectGW1 = new Rectangle(Right - 415, y + 710 - 10, 100, 16);
                    e.Graphics.FillRectangle(Brushes.LightGreen, rectGW1);
                    e.Graphics.DrawString(label_GW1.Text, Font_12_normal, Brushes.Black, rectGW1);
                    Rectangle rectGW2 = new Rectangle(Right - 310, y + 710 - 10, 100, 16);
                    e.Graphics.FillRectangle(Brushes.Gold, rectGW2);
                    e.Graphics.DrawString(label_GW2.Text, Font_12_normal, Brushes.Black, rectGW2);
                    Rectangle rectGW3 = new Rectangle(Right - 205, y + 710 - 10, 100, 16);
                    e.Graphics.FillRectangle(Brushes.Orange, rectGW3);
                    e.Graphics.DrawString(label_GW3.Text, Font_12_normal, Brushes.Black, rectGW3);
                    Rectangle rectGW4 = new Rectangle(Right - 100, y + 710 - 10, 100, 16);
                    e.Graphics.FillRectangle(Brushes.LightCoral, rectGW4);
                    e.Graphics.DrawString(label_GW4.Text, Font_12_normal, Brushes.Black, rectGW4);
                }


                //Graph zeichnen
                //--------------
                GraphPane dummyPane = myPane;

                // The graph is sized to the printable width with a height of 0.64 times that
                // width. Example: x = 100, Right = 750 gives 650 by 416.
                double cx = Right - x;
                double cy = cx *0.64;

                // The bitmap only supplies a Graphics object for ReSize and AxisChange to measure
                // against; the printed image comes from GetImage below.
                Bitmap GraphPicture = new Bitmap((int)cx, (int)cy);
                Graphics drawGraphs = Graphics.FromImage(GraphPicture);
                RectangleF rect = new RectangleF(0, 0, (int)cx, (int)cy);
                // dummyPane holds the same GraphPane reference as myPane. ReSize and AxisChange
                // therefore also change the pane behind the form's graph control.
                dummyPane.ReSize(drawGraphs, rect);
                dummyPane.AxisChange(drawGraphs);

                // GetImage renders the pane at the size just set, and a copy of that image is
                // drawn below.
                Bitmap GraphBitmap = new Bitmap(dummyPane.GetImage());


                // Falls IMAGE quadratisch / horizontal / vertikal    
                int TargetWidthGraph;
                int TargetHeightGraph;
                int XTargetWidth;
                int YTargetHeight;
                
                XTargetWidth = GraphBitmap.Width;
                YTargetHeight = GraphBitmap.Height;
                TargetWidthGraph = XTargetWidth;
                TargetHeightGraph = YTargetHeight;


                // A wide image is scaled to the full printable width with its ratio kept. With the
                // 650 by 416 example, the height stays 416 * 650 / 650 = 416. The else branch
                // covers square or tall images.
                if (XTargetWidth > YTargetHeight)   // Horizontal
                {
                    TargetHeightGraph = YTargetHeight * (Right - x) / XTargetWidth;
                    TargetWidthGraph = (Right - x);
                }

                else  // Falls Vertikale oder quadratische Werte                                    
                {
                    // Square or tall images get a fixed height of 400 and a proportional width.
                    // Example: 300 by 500 gives 400 * 300 / 500 = 240 wide, centred by Xpos1.
                    TargetHeightGraph = 400;
                    TargetWidthGraph = TargetHeightGraph * XTargetWidth / YTargetHeight;
                }

                SizeF LogoDestSizeGraph = new SizeF(TargetWidthGraph, TargetHeightGraph);
                int Xpos1 = x + (Right - x - TargetWidthGraph) / 2;
                // The graph is anchored from the bottom: its lower edge sits 300 above Bottom, so
                // a taller image grows upward toward the title lines.
                RectangleF destRectGraph = new RectangleF(Xpos1, Bottom - TargetHeightGraph-300, TargetWidthGraph, TargetHeightGraph);
                e.Graphics.DrawImage(GraphBitmap, destRectGraph);


                //Infos aus der Datenbank schreiben
                //---------------------------------
                String[] DBData = ReadHeaderFromDB();
                
                // Datum
                e.Graphics.DrawString(DBData[0], Font_16_normal, Brushes.Black, (float)x, (float)y + 740);
                
                // Ort
                e.Graphics.DrawString(DBData[1], Font_16_normal, Brushes.Black, (float)x, (float)y + 760);
                
                // Ausführender
                e.Graphics.DrawString(DBData[2], Font_16_normal, Brushes.Black, (float)x, (float)y + 780);

                e.Graphics.DrawString(DBData[3], Font_16_normal, Brushes.Black, (float)x, (float)y + 800);

                e.Graphics.DrawString(DBData[4], Font_16_normal, Brushes.Black, (float)x, (float)y + 820);

                // Kommentar
                Rectangle rectKommentar = new Rectangle((x + 315), (y + 740), Right - x - 315, 100);
                // Only the first 85 characters of the comment print. Inside its 100-high
                // rectangle, starting 315 right of the margin, DrawString wraps the text and clips
                // anything beyond the box.
                if (DBData[5].Length > 85)
                    e.Graphics.DrawString(DBData[5].Substring(0, 85) , Font_16_normal, Brushes.Black, rectKommentar);
                else
                    e.Graphics.DrawString(DBData[5], Font_16_normal, Brushes.Black, rectKommentar);


                // Document-Footer
                //----------------
                e.Graphics.FillRectangle(Fill_Header_Footer, x, (Bottom - 102), (Right - x), 14);
                // The footer is a 14-high grey caption band at Bottom - 102 over a 70-high box
                // that ends at Bottom - 18. The two vertical lines span both parts and split them
                // into thirds.
                e.Graphics.DrawRectangle(pen, x, (Bottom - 102), (Right - x), 14);
                e.Graphics.DrawRectangle(pen, x, (Bottom - 88), (Right - x), 70);
                // The lines sit at one and two thirds of the printable width. Example: x = 100,
                // Right = 700 places them at 300 and 500.
                e.Graphics.DrawLine(pen, (x + (Right - x) / 3), (Bottom - 102), (x + (Right - x) / 3), (Bottom - 18));
                e.Graphics.DrawLine(pen, (x + ((Right - x) * 2) / 3), (Bottom - 102), (x + ((Right - x) * 2) / 3), (Bottom - 18));

                //Footer Inhalt
                e.Graphics.DrawString(resMan.GetString("String_Protokoll_Footer01"), Font_10_normal, Brushes.Black, x, (Bottom - 100));
                SizeInfoText = e.Graphics.MeasureString(resMan.GetString("String_Protokoll_Footer02"), Font_10_normal);
                e.Graphics.DrawString(resMan.GetString("String_Protokoll_Footer02"), Font_10_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, (Bottom - 100));
                SizeInfoText = e.Graphics.MeasureString(resMan.GetString("String_Protokoll_Footer03"), Font_10_normal);
                e.Graphics.DrawString(resMan.GetString("String_Protokoll_Footer03"), Font_10_normal, Brushes.Black, (Right - SizeInfoText.Width), (Bottom - 100));

                // The date line is drawn at Bottom, inside the bottom margin and below the margin
                // rectangle. Its text is today's short date in the current culture followed by a
                // prefix-specific resource string.
                if (SelectedDBEntry.StartsWith("CDL"))
                {
                    SizeInfoText = e.Graphics.MeasureString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04"), Font_10_normal);
                    e.Graphics.DrawString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04"), Font_10_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, (Bottom));
                }
                else if (SelectedDBEntry.StartsWith("LOG"))
                {
                    SizeInfoText = e.Graphics.MeasureString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04b"), Font_10_normal);
                    e.Graphics.DrawString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04b"), Font_10_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, (Bottom));
                }
                else
                {
                    SizeInfoText = e.Graphics.MeasureString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04a"), Font_10_normal);
                    e.Graphics.DrawString(DateTime.Now.ToShortDateString() + resMan.GetString("String_Protokoll_Footer04a"), Font_10_normal, Brushes.Black, (x + (Right - x) / 2) - SizeInfoText.Width / 2, (Bottom));
                }
                pen.Dispose();
                Fill_Header_Footer.Dispose();
            }
            catch (Exception ex)
            {
                // Shows the exception's full text, including its stack trace, in a warning box
                // with the product name as caption.
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Reloads the saved settings, then sets the UI culture and resMan for one of six
        /// languages. Any other Sprache value leaves both unchanged. Each ResourceManager reads
        /// resources named LanmeVo.Properties.Texte_&lt;culture&gt; from this assembly.
        /// </summary>
        private void SelectLanguage()
        {
            SettingsCDL210.Reload();
            switch (SettingsCDL210.Sprache)
            {
                case "de-DE":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_de-DE", GetType().Assembly);
                    break;
                case "en-US":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_en-US", GetType().Assembly);
                    break;
                case "it-IT":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_it-IT", GetType().Assembly);
                    break;
                case "fr-FR":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_fr-FR", GetType().Assembly);
                    break;
                case "cs-CZ":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("cs-CZ");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_cs-CZ", GetType().Assembly);
                    break;
                case "nl-NL":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_nl-NL", GetType().Assembly);
                    break;
            }
        }

        /// <summary>
        /// Opens the FirmenLogo dialog modally; the handler waits until it closes.
        /// </summary>
        private void firmenlogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FirmenLogo.ShowDialog();
        }

        // Schalter für den Graphen
        //-------------------------
        private void checkBox_CO2_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler flips its field instead of reading the checkbox's Checked state, so
            // field and checkbox only agree if they started equal. The new value is saved to the
            // settings right away, and the graph is redrawn.
            Show_CO2 = !Show_CO2;
            SettingsCDL210.Show_CO2 = Show_CO2;
            SettingsCDL210.Save();
            DrawGraphic();
        }
        private void checkBox_TL_CheckedChanged(object sender, EventArgs e)
        {
            Show_TL = !Show_TL;
            SettingsCDL210.Show_TL = Show_TL;
            SettingsCDL210.Save();
            DrawGraphic();
        }
        private void checkBox_TLext_CheckedChanged(object sender, EventArgs e)
        {
            Show_TLext = !Show_TLext;
            SettingsCDL210.Show_TLext = Show_TLext;
            SettingsCDL210.Save();
            DrawGraphic();
        }
        private void checkBox_RH_CheckedChanged(object sender, EventArgs e)
        {
            Show_RH = !Show_RH;
            SettingsCDL210.Show_rH = Show_RH; // achten auf klein rH !!!!!!
            SettingsCDL210.Save();
            DrawGraphic();
        }
        private void checkBox_TP_CheckedChanged(object sender, EventArgs e)
        {
            Show_TP = !Show_TP;
            SettingsCDL210.Show_TP = Show_TP;
            SettingsCDL210.Save();
            DrawGraphic();
        }
        private void checkBox_CO_CheckedChanged(object sender, EventArgs e)
        {
            Show_CO = !Show_CO;
            SettingsCDL210.Show_CO = Show_CO;
            SettingsCDL210.Save();
            DrawGraphic();
        }

        /// <summary>
        /// After deleting, the customer tree is rebuilt so it no longer lists the removed entry.
        /// </summary>
        private void löschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Löschen_Datensatz();
            FillCustomerTree();
        }

        private void alleLöschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same pattern as the single delete: remove every record, then rebuild the tree from
            // what is left.
            Löschen_AlleDatensätze();
            FillCustomerTree();
        }

        // Mouse over die Gruppe Einstellungen
        //------------------------------------
        private void groupBoxEinstellungen_MouseHover(object sender, EventArgs e)
        {
            // Does nothing while a data transfer runs, so hovering cannot start device
            // initialization during a transfer. CheckGerätetyp must run first because it sets
            // Geraetetyp.
            if (!DatatransferActive)
            {
                CheckGerätetyp();
                if (Geraetetyp == "KM410")
                {
                    toolTip_Einstellungen.ToolTipTitle = resMan.GetString("String_Code_ToolTip_Header_KM410");
                    InitKM410();
                }
                else if (Geraetetyp == "CDL210")
                {
                    toolTip_Einstellungen.ToolTipTitle = resMan.GetString("String_Code_ToolTip_Header");
                    InitCDL210();
                }
                else if (Geraetetyp == "LOG220")
                {
                    toolTip_Einstellungen.ToolTipTitle = resMan.GetString("String_Code_ToolTip_Header_TL300");
                    InitLOG220();
                }
                try
                {
                    // The tooltip text is built from the CDL210_ fields for every device type, and
                    // also when Geraetetyp matched none of the three names. Any exception here is
                    // swallowed, so the previous tooltip stays.
                    string Hilf = resMan.GetString("String_Code_Label_Startzeit") + " " + CDL210_Startzeit + "\n" + resMan.GetString("String_Code_Label_Lograte") + " " +
                        CDL210_Lograte + " Sek." + "\n" + resMan.GetString("String_Code_Label_Messwerte") + " " + CDL210_Messpunkte + "\n" + resMan.GetString("String_Code_Label_SerNum") +
                        " " + CDL210_SerNum + "\n" + resMan.GetString("String_Code_Label_Firmware") + " " + CDL210_Version;
                    this.toolTip_Einstellungen.SetToolTip(this.groupBox_Einstellungen, Hilf);
                }
                catch { }
            }

        }

        /// <summary>
        /// Sends the current local time to the device as whole seconds since 2000-01-01 00:00.
        /// Returns false only when writing to the port throws. An unknown device type sends nothing
        /// and still returns true.
        /// </summary>
        private bool SetClock()
        {
            System.DateTime Datum2000 = new System.DateTime(2000, 1, 1, 00, 00, 00);
            System.TimeSpan DatumUnterschied = System.DateTime.Now - Datum2000;
            // Rounds to whole seconds. Example: 700000000.6 seconds since the epoch becomes
            // 700000001, sent as "C 700000001" plus a carriage return.
            double Sekunden = System.Math.Round(DatumUnterschied.TotalSeconds, 0);
            string Datensatz = "C " + Sekunden.ToString("f0") + "\r";
            byte[] DatensatzByte = Encoding.GetEncoding(1252).GetBytes(Datensatz);

            // For KM410 the seconds are packed into 6 bytes: C[0], the 4 bytes of the int in
            // reverse BitConverter order, then the CalcLRC result. On a little-endian machine,
            // 700000000 (0x29B92700) yields 29 B9 27 00, most significant byte first.
            int uiSeconds = (int)Sekunden;
            byte[] DatumByte = BitConverter.GetBytes(uiSeconds);
            byte[] befehlKM410 = new byte[DatumByte.Length + 2];
            befehlKM410[0] = C[0];
            for (int i = 1; i < DatumByte.Length + 1; i++)
            {
                befehlKM410[i] = DatumByte[DatumByte.Length - i];
            }
            // CalcLRC runs over the whole array while its last byte is still 0, and the result
            // then fills that last byte.
            befehlKM410[befehlKM410.Length - 1] = (byte)CalcLRC(befehlKM410);

            try
            {
                if (Geraetetyp == "KM410")
                {
                    ElneroCOM.WriteByte2ComPort(befehlKM410, 0, befehlKM410.Length);
                }
                else if (Geraetetyp == "CDL210")
                {
                    ElneroCOM.WriteByte2ComPort(DatensatzByte, 0, DatensatzByte.Length);
                }
                else if (Geraetetyp == "LOG220")
                {
                    ElneroCOM.WriteByte2ComPort(DatensatzByte, 0, DatensatzByte.Length);
                    // Only LOG220 waits 200 ms for a reply and reads the port buffer; the other
                    // types return right after writing.
                    System.Threading.Thread.Sleep(200);
                    Datensatz = ElneroCOM.getBuffer();
                }
                return true;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the COM port submenu each time it opens, so it reflects the ports present at
        /// that moment.
        /// </summary>
        private void cOMPortToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            ComPortMenueAktualisierung();
        }

        /// <summary>
        /// Each language item saves its culture before restarting. The new process then reads the
        /// saved Sprache value; SelectLanguage only changes this process until the restart.
        /// </summary>
        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "de-DE";
            SettingsCDL210.Save();
            SelectLanguage();
            // Restarting ends this instance, so all forms and controls are rebuilt in a fresh
            // process.
            Application.Restart();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "en-US";
            SettingsCDL210.Save();
            SelectLanguage();
            Application.Restart();
        }

        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "it-IT";
            SettingsCDL210.Save();
            SelectLanguage();
            Application.Restart();
        }

        private void francaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "fr-FR";
            SettingsCDL210.Save();
            SelectLanguage();
            Application.Restart();
        }

        private void tschechischToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "cs-CZ";
            SettingsCDL210.Save();
            SelectLanguage();
            Application.Restart();
        }

        private void nederlandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsCDL210.Sprache = "nl-NL";
            SettingsCDL210.Save();
            SelectLanguage();
            Application.Restart();
        }

        /// <summary>
        /// Opens the device settings dialog modally.
        /// </summary>
        private void geräteeinstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Geräteeinstellungen.ShowDialog();
        }

        /// <summary>
        /// Sends the serial number typed in the masked box to the connected device, using a frame
        /// that depends on Geraetetyp. Every space in the box's text becomes '0' first. Errors show
        /// in a warning box, and the view always switches back to the graph at the end.
        /// </summary>
        private void maskedTextBox_SerNum_DoubleClick(object sender, EventArgs e)
        {

            CheckGerätetyp();
            if (Geraetetyp == "CDL210")
            {
                // CDL210 command "J <serial> 1", encoded in code page 1252 and sent without a
                // trailing carriage return. After 200 ms, a reply that is empty or exactly "I"
                // leaves CDL210_I and CDL210_Version unchanged.
                string Seriennummer = "J " + maskedTextBox_SerNum.Text.Replace(' ', '0') + " 1";
                byte[] BA_Seriennummer = Encoding.GetEncoding(1252).GetBytes(Seriennummer);
                string Buf = "";

                try
                {
                    ElneroCOM.WriteByte2ComPort(BA_Seriennummer, 0, BA_Seriennummer.Length);
                    System.Threading.Thread.Sleep(200);
                    Seriennummer = ElneroCOM.getBuffer();

                    if ((Seriennummer != "I") && (Seriennummer != ""))
                    {
                        Buf = Seriennummer;
                        Buf = Buf.Trim();
                        Buf = Buf.Replace('\r', ' ');

                        CDL210_I = Buf.Split(' ');
                        // The reply is split on spaces, and the version is the four characters
                        // that end one before the end of the third token. Example: a
                        // nine-character token gives characters 5 to 8. A reply with fewer than
                        // three tokens, or a token under five characters, throws into the catch.
                        CDL210_Version = CDL210_I[2].Substring(CDL210_I[2].Length - 5, 4);

                    }
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.ToString(),
                   Application.ProductName, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                }
            }
            else if (Geraetetyp == "LOG220")
            {
                string Seriennummer = "J " + maskedTextBox_SerNum.Text.Replace(' ', '0') + " 0";
                byte[] BA_Seriennummer = Encoding.GetEncoding(1252).GetBytes(Seriennummer);
                string Buf = "";


                try
                {
                    string OldSer = Seriennummer;
                    ElneroCOM.WriteByte2ComPort(BA_Seriennummer, 0, BA_Seriennummer.Length);
                    System.Threading.Thread.Sleep(200);
                    Seriennummer = ElneroCOM.getBuffer();
                    // If the reply is longer than the command, its first characters are cut off
                    // for the command's length, removing an echoed copy of the command that comes
                    // back ahead of the answer.
                    if (Seriennummer.Length > OldSer.Length) //wird das vom Pocket mitgesendet, löschen wir es.
                        Seriennummer = Seriennummer.Remove(0, OldSer.Length);
                    if ((Seriennummer != "I") && (Seriennummer != ""))
                    {
                        Buf = Seriennummer;
                        Buf = Buf.Trim();
                        Buf = Buf.Replace('\r', ' ');

                        CDL210_I = Buf.Split(' ');
                        // LOG220 takes the last four characters of the third token, unlike CDL210,
                        // which skips the final character.
                        CDL210_Version = CDL210_I[2].Substring(CDL210_I[2].Length - 4, 4);

                    }
                }

                catch (Exception E)
                {
                    MessageBox.Show(E.ToString(),
                   Application.ProductName, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                }
            }
            else if (Geraetetyp == "KM410")
            {
                // KM410 gets a binary frame of 12 bytes: I[0], the serial left-padded with '0' to
                // 10 ASCII characters, and a CalcLRC byte. A serial longer than 10 characters is
                // not cut, so the frame grows with it.
                string hilf = maskedTextBox_SerNum.Text.Replace(' ', '0');
                hilf = hilf.PadLeft(10, '0');
                byte[] BA_Seriennummer = Encoding.GetEncoding(1252).GetBytes(hilf);
                byte[] befehlKM410 = new byte[BA_Seriennummer.Length + 2];
                BA_Seriennummer.CopyTo(befehlKM410, 1);
                befehlKM410[0] = I[0];
                befehlKM410[befehlKM410.Length - 1] = (byte)CalcLRC(befehlKM410);
                try
                {
                    ElneroCOM.WriteByte2ComPort(befehlKM410, 0, befehlKM410.Length);
                    System.Threading.Thread.Sleep(200);
                    hilf = ElneroCOM.getBuffer();
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.ToString(),
                   Application.ProductName, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                }
            }
            // Shows the graph again and hides the list. The serial box and save button that
            // label_Seriennummer_DoubleClick made visible stay visible.
            zedGraphControl1.Visible = true;
            listBox1.Visible = false;
        }

        private void label_Seriennummer_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the serial label hides the graph and list and shows the serial box
            // with its save button. Double-clicking that box sends the number and brings the graph
            // back.
            zedGraphControl1.Visible = false;
            listBox1.Visible = false;
            button_SerNumSave.Visible = true;
            maskedTextBox_SerNum.Visible = true;
        }
        private void proxyserverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the proxy server dialog modally.
            ProxyServer.ShowDialog();
        }
    }

}

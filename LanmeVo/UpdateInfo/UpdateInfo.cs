/*
 * Shows the installed version, checks a server for a newer one and lets the user download it.
 * getVersionInfoAsync starts a timer and hands the web request to a thread-pool worker. The worker
 * only writes the fields Download, Verfuegbar, UpdateAvailable and UpdateBusy. Every 100 ms the
 * timer, on the UI thread, waits for UpdateBusy to turn false and then copies the result into the
 * label and the install button. The install button needs a finished check, because it reuses that
 * check's WebClient and download address.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Resources;
using System.Windows.Forms;

namespace UpdateInfo
{
    /// <summary>
    /// Update dialog. getVersionInfoAsync fetches "&lt;product without spaces&gt;.txt" from the
    /// setting UpdateServer: past any "#" lines, line 1 is the offered version and line 2 its
    /// download address. Install fetches that file into the data folder (setting Datenpfad) and
    /// ends the dialog with OK.
    /// </summary>
    public class UpdateInfo : Form
    {
        public CheckBox checkBox_UpdatesAutomatisch = new CheckBox();

        /// <summary>
        /// True while a check runs; UpdateAvailable holds its result once it is false.
        /// </summary>
        public bool UpdateBusy;
        public bool UpdateAvailable;

        /// <summary>
        /// This is a separate instance from Settings.Default, so its values are only as fresh as
        /// its last load or Reload.
        /// </summary>
        readonly LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();
        ResourceManager resMan;
        Label label_Installiert = new Label();
        Label label_Verfuegbar = new Label();
        Button button_Install = new Button();
        Timer timer_Antwort = new Timer();
        WebClient client;
        /// <summary>
        /// Both are written by the worker thread and read on the UI thread only after UpdateBusy is
        /// false.
        /// </summary>
        string Download, Verfuegbar;

        public UpdateInfo()
        {
            // The language setting selects the resource set; with the default "de-DE" the base
            // name is LanmeVo.Properties.Texte_de-DE.
            resMan = new ResourceManager("LanmeVo.Properties.Texte_" + SettingsCDL210.Sprache, this.GetType().Assembly);
            this.Text = resMan.GetString("String_Code_Name_Raumklima");
            AddGroup("String_Code_Update_groupbox_installiert", label_Installiert, 12);
            AddGroup("String_Code_Update_groupbox_verfügbar", label_Verfuegbar, 72);

            Label label_Warnung = new Label();
            label_Warnung.Location = new Point(12, 132);
            label_Warnung.Size = new Size(360, 30);
            label_Warnung.Text = resMan.GetString("String_Code_Update_warning");
            this.Controls.Add(label_Warnung);

            checkBox_UpdatesAutomatisch.AutoSize = true;
            checkBox_UpdatesAutomatisch.Location = new Point(12, 172);
            checkBox_UpdatesAutomatisch.Text = resMan.GetString("String_Code_Update_automUpdates");
            checkBox_UpdatesAutomatisch.Checked = SettingsCDL210.UpdatesAutomatisch;
            checkBox_UpdatesAutomatisch.CheckedChanged += delegate
            {
                // Save writes every property, so reloading first keeps this instance from
                // overwriting values that other code saved after it was created.
                SettingsCDL210.Reload();
                SettingsCDL210.UpdatesAutomatisch = checkBox_UpdatesAutomatisch.Checked;
                SettingsCDL210.Save();
            };
            this.Controls.Add(checkBox_UpdatesAutomatisch);

            button_Install.Location = new Point(272, 196);
            button_Install.Size = new Size(100, 23);
            button_Install.Text = resMan.GetString("String_Code_Update_install");
            button_Install.Enabled = false;
            button_Install.Click += delegate
            {
                try
                {
                    // Reloads so that a data folder changed since this dialog opened is used.
                    SettingsCDL210.Reload();
                    // The saved file keeps the last path segment of the address, so a download
                    // path ending in /Setup.exe is saved as Setup.exe in the data folder.
                    client.DownloadFile(Download, Path.Combine(SettingsCDL210.Datenpfad, Path.GetFileName(new Uri(Download).LocalPath)));
                    this.DialogResult = DialogResult.OK;
                }
                catch
                {
                    MessageBox.Show(resMan.GetString("String_Code_NoInternet"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            this.Controls.Add(button_Install);

            timer_Antwort.Interval = 100;
            timer_Antwort.Tick += delegate
            {
                if (!UpdateBusy)
                {
                    timer_Antwort.Stop();
                    label_Verfuegbar.Text = Verfuegbar;
                    button_Install.Enabled = UpdateAvailable;
                }
            };

            this.ClientSize = new Size(384, 231);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Places a titled box at height y with the label inside it; at y 12 and 72, the 54-pixel
        /// boxes leave a 6-pixel gap.
        /// </summary>
        void AddGroup(string key, Label label, int y)
        {
            GroupBox group = new GroupBox();
            group.Location = new Point(12, y);
            group.Size = new Size(360, 54);
            group.Text = resMan.GetString(key);
            label.Location = new Point(10, 20);
            label.Size = new Size(340, 28);
            group.Controls.Add(label);
            this.Controls.Add(group);
        }

        /// <summary>
        /// Starts the check on a worker thread and returns at once; UpdateBusy is false once the
        /// reply is in. An unreachable server or an unreadable reply ends it with nothing found.
        /// </summary>
        public void getVersionInfoAsync(string Geraet, string Version, string Proxyserver, string ProxyIP, string ProxyPort, string ProxyName, string ProxyPswd)
        {
            UpdateBusy = true;
            UpdateAvailable = false;
            button_Install.Enabled = false;
            label_Installiert.Text = Version;
            label_Verfuegbar.Text = "";
            // This is preset to the no-connection text, so it is what the label shows if the
            // worker fails before it replaces it.
            Verfuegbar = resMan.GetString("String_Code_NoInternet");
            string Server = SettingsCDL210.UpdateServer;
            // A new client is created for each check, and the install button later uses this same
            // one, proxy included.
            client = new WebClient();
            timer_Antwort.Start();
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    // The proxy is used only when the string is exactly "True". A ProxyPort that
                    // is not a number throws here and ends the check.
                    if (Proxyserver == "True")
                    {
                        client.Proxy = new WebProxy(ProxyIP, int.Parse(ProxyPort));
                        client.Proxy.Credentials = new NetworkCredential(ProxyName, ProxyPswd);
                    }
                    // Each line is trimmed before use, which also strips the carriage return left
                    // over from CRLF replies. A device name "CDL 210" asks for CDL210.txt.
                    string[] Zeilen = Array.FindAll(client.DownloadString(new Uri(new Uri(Server), Geraet.Replace(" ", "") + ".txt")).Split('\n'), z => !z.StartsWith("#"));
                    Download = Zeilen[1].Trim();
                    // Version compares each part as a number, so 1.2.10 counts as newer than
                    // 1.2.9, though it would sort earlier as text.
                    UpdateAvailable = new Version(Zeilen[0].Trim()) > new Version(Version);
                    Verfuegbar = Zeilen[0].Trim();
                }
                catch
                {
                }
                UpdateBusy = false;
            });
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace UpdateInfo
{
    /// <summary>
    /// Update dialog. For now only the members Form1 uses; the version check itself is not
    /// written yet and reports "no update" at once.
    /// </summary>
    public class UpdateInfo : Form
    {
        public CheckBox checkBox_UpdatesAutomatisch = new CheckBox();

        /// <summary>
        /// True while a check runs; UpdateAvailable holds its result once it is false.
        /// </summary>
        public bool UpdateBusy;
        public bool UpdateAvailable;

        public UpdateInfo()
        {
            checkBox_UpdatesAutomatisch.AutoSize = true;
            checkBox_UpdatesAutomatisch.Location = new Point(12, 12);
            checkBox_UpdatesAutomatisch.Text = "Automatisch nach Updates suchen";
            this.Controls.Add(checkBox_UpdatesAutomatisch);
        }

        public void getVersionInfoAsync(string Geraet, string Version, string Proxyserver, string ProxyIP, string ProxyPort, string ProxyName, string ProxyPswd)
        {
            UpdateBusy = false;
            UpdateAvailable = false;
        }
    }
}

/*
 * Shows and edits the proxy settings (on/off flag, address, port, user name, password), all kept
 * as strings in the application's settings object. The constructor picks a resource set from the
 * stored language and labels the controls. Proxyserver_Load fills the fields from settings, and
 * CheckBoxes enables them to match the check box. Each field writes its value back and saves when
 * it loses focus, and the check box saves on every change. The address is tested against a dotted
 * IPv4 pattern on each key press and again on OK, which will not close while the proxy is on and
 * the address fails.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;

namespace LanmeVo
{
    public partial class Proxyserver : Form
    {
        /// <summary>
        /// Set only in the constructor's switch and used for every caption and for the OK error
        /// message.
        /// </summary>
        ResourceManager resMan;
        private bool IPformatOK = false;                         // check is IP adress is in correct format (xxx.xxx.xxx.xxx)
        readonly Properties.Settings SettingsCDL210 = new Properties.Settings();

        #region "Proxy server"
        public Proxyserver()
        {
            InitializeComponent();

            // Each case loads the "Texte_" resource set named after the language code, e.g.
            // "fr-FR" loads LanmeVo.Properties.Texte_fr-FR.
            switch (SettingsCDL210.Sprache)
            {
                case "de-DE":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_de-DE", this.GetType().Assembly);
                    break;
                case "en-US":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_en-US", this.GetType().Assembly);
                    break;
                case "it-IT":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_it-IT", this.GetType().Assembly);
                    break;
                case "fr-FR":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_fr-FR", this.GetType().Assembly);
                    break;
                case "cs-CZ":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_cs-CZ", this.GetType().Assembly);
                    break;
                case "nl-NL":
                    resMan = new ResourceManager("LanmeVo.Properties.Texte_nl-NL", this.GetType().Assembly);
                    break;
            }

            this.Text = resMan.GetString("String_Code_Name_Raumklima");

            groupBox_Proxy.Text = resMan.GetString("String_Code_Proxy_GroupBox");
            checkBox_Proxy.Text = resMan.GetString("String_Code_Proxy_CheckBox");
            label_Adresse.Text = resMan.GetString("String_Code_Proxy_Adresse");
            label_Port.Text = resMan.GetString("String_Code_Proxy_Port");
            label_Benutzer.Text = resMan.GetString("String_Code_Proxy_Benutzer");
            label_Passwort.Text = resMan.GetString("String_Code_Proxy_Passwort");
        }

        private void Proxyserver_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is stored as the string "True" or "False", as
                // checkBox_Proxy_CheckedChanged writes it. Changing Checked here raises
                // CheckedChanged, which writes the same value back and saves.
                if (SettingsCDL210.Proxyserver == "True")
                {
                    checkBox_Proxy.Checked = true;
                }
                else 
                {
                    checkBox_Proxy.Checked = false;
                }
                maskedTextBox_IPadresse.Text = SettingsCDL210.ProxyIP;
                maskedTextBox_IPport.Text = SettingsCDL210.ProxyPort;
                maskedTextBox_Name.Text = SettingsCDL210.ProxyName;
                
                // Reverses maskedTextBox_passwort_Leave: the last 27 characters are the appended
                // suffix, and each character before them is lowered by two. Example: "cd" plus the
                // suffix has length 29, so i runs 0..1 and gives "ab".
                char[] chars = SettingsCDL210.ProxyPswd.ToCharArray();
                for (int i = 0; i < chars.Length - 27; i++)
                {
                    chars[i]--;
                    chars[i]--;
                }
                // A stored value of 27 characters or fewer (e.g. the empty default) holds no password.
                if (chars.Length > 27)
                    maskedTextBox_passwort.Text = new string(chars, 0, chars.Length - 27);
            }            
            catch
            {
                // Any failure while reading the settings leaves the proxy off and every field
                // empty.
                checkBox_Proxy.Checked = false;
                maskedTextBox_IPadresse.Text = "";
                maskedTextBox_IPport.Text = "";
                maskedTextBox_Name.Text = "";
                maskedTextBox_passwort.Text = "";
            }
            finally
            {
                // Runs after success and failure alike, so the fields' enabled state always
                // follows the check box.
                CheckBoxes();
            }

        }

        private void CheckBoxes()
        {
            if (checkBox_Proxy.Checked)
            {
                maskedTextBox_IPadresse.Enabled = true;
                maskedTextBox_IPport.Enabled = true;
                maskedTextBox_Name.Enabled = true;
                maskedTextBox_passwort.Enabled = true;
            }
            else
            {
                maskedTextBox_IPadresse.Enabled = false;
                maskedTextBox_IPport.Enabled = false;
                maskedTextBox_Name.Enabled = false;
                maskedTextBox_passwort.Enabled = false;
            }
        }

        private void checkBox_Proxy_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Proxy.Checked)
            { 
                SettingsCDL210.Proxyserver = "True";            
            }
            else 
            { 
                SettingsCDL210.Proxyserver = "False";
            }

            // Save stores the change at once, and Reload reads the stored values back into this
            // settings instance.
            SettingsCDL210.Save();
            SettingsCDL210.Reload();

            CheckBoxes();
        }

        private void maskedTextBox_IPadresse_Leave(object sender, EventArgs e)
        {
            // The text is saved as typed; the address format is only tested on key presses and on
            // OK.
            SettingsCDL210.ProxyIP = maskedTextBox_IPadresse.Text;
            SettingsCDL210.Save();
            SettingsCDL210.Reload();
        }

        private void maskedTextBox_IPport_Leave(object sender, EventArgs e)
        {
            SettingsCDL210.ProxyPort = maskedTextBox_IPport.Text;
            SettingsCDL210.Save();
            SettingsCDL210.Reload();
        }

        private void maskedTextBox_Name_Leave(object sender, EventArgs e)
        {
            SettingsCDL210.ProxyName = maskedTextBox_Name.Text;
            SettingsCDL210.Save();
            SettingsCDL210.Reload();
        }

        private void maskedTextBox_passwort_Leave(object sender, EventArgs e)
        {
            // Raises each character code by two, so "ab" becomes "cd", then appends a fixed
            // 27-character suffix. Proxyserver_Load relies on that length to strip it. An empty
            // box stores only the suffix.
            char[] chars = maskedTextBox_passwort.Text.ToCharArray();
            for (int i = 0; i < chars.Length; i ++ )
            {
                chars[i]++;
                chars[i]++;
            }
            string passwort = new string(chars);
            passwort = passwort + "g3n1x8p4r3qeR0ov9Fd0qjw4B1j";
            SettingsCDL210.ProxyPswd = passwort;
            SettingsCDL210.Save();
            SettingsCDL210.Reload();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Tests again here because the address may have been loaded from settings with no key
            // pressed.
            CheckIPFormat();
            if (checkBox_Proxy.Checked && !IPformatOK)
            {
                MessageBox.Show(resMan.GetString("String_Code_Proxy"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else 
            {
                Close();
                SettingsCDL210.Save();
                SettingsCDL210.Reload(); 
            }
        }
        #endregion
        
        /// <summary>
        /// KeyDown sees the text before the key takes effect, so the KeyUp handler gives the
        /// current result.
        /// </summary>
        private void maskedTextBox_IPadresse_KeyDown(object sender, KeyEventArgs e)
        {
            CheckIPFormat();
        }

        private void CheckIPFormat()
        {
            IPformatOK = Regex.IsMatch(maskedTextBox_IPadresse.Text, @"\b((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$\b");
            if (IPformatOK) { maskedTextBox_IPadresse.ForeColor = Color.Black; }
            else { maskedTextBox_IPadresse.ForeColor = Color.Red; }
        }

        private void maskedTextBox_IPadresse_KeyUp(object sender, KeyEventArgs e)
        {
            CheckIPFormat();
        }
    }
}

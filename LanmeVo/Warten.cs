/*
 * Shows a borderless, topmost wait form, centered on screen, whose single label shows a localized
 * message. The constructor builds the controls, then picks a resource set from the saved language
 * setting, then reads the label text from it. These steps must stay in this order, because the
 * label and resMan only exist after the earlier steps.
 */
using System.Windows.Forms;

namespace LanmeVo {
    public partial class Warten : Form    {

        /// <summary>
        /// Set only by SelectLanguage; holds the resource set that matches the saved language code.
        /// </summary>
        private System.Resources.ResourceManager resMan;
        private LanmeVo.Properties.Settings SettingsCDL210 = new LanmeVo.Properties.Settings();

        public Warten()
        {
            InitializeComponent();

            SelectLanguage();

            // Replaces the German default text set in the designer.
            label_warten.Text = resMan.GetString("String_Code_Warten_warten");
        }

        private void SelectLanguage()
        {
            // Reload rereads the stored settings, so a language changed and saved elsewhere is
            // picked up here.
            SettingsCDL210.Reload();

            // Each known code sets the thread's UI culture and loads the resource set whose base
            // name ends with that same code, e.g. "fr-FR" loads LanmeVo.Properties.Texte_fr-FR.
            switch (SettingsCDL210.Sprache)
            {                
                case "de-DE":                    
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_de-DE", this.GetType().Assembly);
                    }
                    break;
                case "en-US":
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_en-US", this.GetType().Assembly);
                    }
                    break;
                case "it-IT":
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-IT");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_it-IT", this.GetType().Assembly);
                    }
                    break;
                case "fr-FR":
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_fr-FR", this.GetType().Assembly);
                    }
                    break;
                case "cs-CZ":
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("cs-CZ");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_cs-CZ", this.GetType().Assembly);
                    }
                    break;
                case "nl-NL":
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
                        resMan = new System.Resources.ResourceManager("LanmeVo.Properties.Texte_nl-NL", this.GetType().Assembly);
                    }
                    break;
                // Any other value leaves resMan and the UI culture as they were.
                default:
                    break;
            }
        }
       
    }

}

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LanmeVo
{
    /// <summary>
    /// Modeless info window: product, version and company from the assembly attributes. OK
    /// closes (and so disposes) it.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string Produkt = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;

            Label label_Info = new Label();
            label_Info.AutoSize = true;
            label_Info.Location = new Point(12, 12);
            label_Info.Text = Produkt + "\n\nVersion " + assembly.GetName().Version.ToString() + "\n\n" +
                ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company;

            Button button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(177, 100);
            button_OK.Click += delegate { this.Close(); };

            this.Text = "Info " + Produkt;
            this.ClientSize = new Size(264, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = button_OK;
            this.Controls.Add(label_Info);
            this.Controls.Add(button_OK);
        }
    }
}

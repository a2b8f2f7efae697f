namespace LanmeVo
{
    partial class Proxyserver
    {
        private System.Windows.Forms.GroupBox groupBox_Proxy;
        private System.Windows.Forms.CheckBox checkBox_Proxy;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_IPport;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_IPadresse;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_Adresse;
        private System.Windows.Forms.Label label_Benutzer;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_passwort;
        private System.Windows.Forms.Label label_Passwort;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_Name;
        private System.Windows.Forms.Button button_OK;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Proxyserver));
            this.groupBox_Proxy = new System.Windows.Forms.GroupBox();
            this.maskedTextBox_passwort = new System.Windows.Forms.MaskedTextBox();
            this.label_Passwort = new System.Windows.Forms.Label();
            this.maskedTextBox_Name = new System.Windows.Forms.MaskedTextBox();
            this.label_Benutzer = new System.Windows.Forms.Label();
            this.checkBox_Proxy = new System.Windows.Forms.CheckBox();
            this.maskedTextBox_IPport = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox_IPadresse = new System.Windows.Forms.MaskedTextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.label_Adresse = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Proxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Proxy
            // 
            this.groupBox_Proxy.Controls.Add(this.maskedTextBox_passwort);
            this.groupBox_Proxy.Controls.Add(this.label_Passwort);
            this.groupBox_Proxy.Controls.Add(this.maskedTextBox_Name);
            this.groupBox_Proxy.Controls.Add(this.label_Benutzer);
            this.groupBox_Proxy.Controls.Add(this.checkBox_Proxy);
            this.groupBox_Proxy.Controls.Add(this.maskedTextBox_IPport);
            this.groupBox_Proxy.Controls.Add(this.maskedTextBox_IPadresse);
            this.groupBox_Proxy.Controls.Add(this.label_Port);
            this.groupBox_Proxy.Controls.Add(this.label_Adresse);
            resources.ApplyResources(this.groupBox_Proxy, "groupBox_Proxy");
            this.groupBox_Proxy.Name = "groupBox_Proxy";
            this.groupBox_Proxy.TabStop = false;
            // 
            // maskedTextBox_passwort
            // 
            resources.ApplyResources(this.maskedTextBox_passwort, "maskedTextBox_passwort");
            this.maskedTextBox_passwort.Name = "maskedTextBox_passwort";
            this.maskedTextBox_passwort.PasswordChar = '*';
            this.maskedTextBox_passwort.UseSystemPasswordChar = true;
            this.maskedTextBox_passwort.Leave += new System.EventHandler(this.maskedTextBox_passwort_Leave);
            // 
            // label_Passwort
            // 
            resources.ApplyResources(this.label_Passwort, "label_Passwort");
            this.label_Passwort.Name = "label_Passwort";
            // 
            // maskedTextBox_Name
            // 
            resources.ApplyResources(this.maskedTextBox_Name, "maskedTextBox_Name");
            this.maskedTextBox_Name.Name = "maskedTextBox_Name";
            this.maskedTextBox_Name.Leave += new System.EventHandler(this.maskedTextBox_Name_Leave);
            // 
            // label_Benutzer
            // 
            resources.ApplyResources(this.label_Benutzer, "label_Benutzer");
            this.label_Benutzer.Name = "label_Benutzer";
            // 
            // checkBox_Proxy
            // 
            resources.ApplyResources(this.checkBox_Proxy, "checkBox_Proxy");
            this.checkBox_Proxy.Name = "checkBox_Proxy";
            this.checkBox_Proxy.UseVisualStyleBackColor = true;
            this.checkBox_Proxy.CheckedChanged += new System.EventHandler(this.checkBox_Proxy_CheckedChanged);
            // 
            // maskedTextBox_IPport
            // 
            resources.ApplyResources(this.maskedTextBox_IPport, "maskedTextBox_IPport");
            this.maskedTextBox_IPport.Name = "maskedTextBox_IPport";
            this.maskedTextBox_IPport.Leave += new System.EventHandler(this.maskedTextBox_IPport_Leave);
            // 
            // maskedTextBox_IPadresse
            // 
            resources.ApplyResources(this.maskedTextBox_IPadresse, "maskedTextBox_IPadresse");
            this.maskedTextBox_IPadresse.Name = "maskedTextBox_IPadresse";
            this.maskedTextBox_IPadresse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskedTextBox_IPadresse_KeyDown);
            this.maskedTextBox_IPadresse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.maskedTextBox_IPadresse_KeyUp);
            this.maskedTextBox_IPadresse.Leave += new System.EventHandler(this.maskedTextBox_IPadresse_Leave);
            // 
            // label_Port
            // 
            resources.ApplyResources(this.label_Port, "label_Port");
            this.label_Port.Name = "label_Port";
            // 
            // label_Adresse
            // 
            resources.ApplyResources(this.label_Adresse, "label_Adresse");
            this.label_Adresse.Name = "label_Adresse";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Proxyserver
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Proxy);
            this.Name = "Proxyserver";
            this.Load += new System.EventHandler(this.Proxyserver_Load);
            this.groupBox_Proxy.ResumeLayout(false);
            this.groupBox_Proxy.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace LanmeVo
{
    partial class CO2Grenzwerte
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO2Grenzwerte));
            this.button_Uebernehmen = new System.Windows.Forms.Button();
            this.button_Abbruch = new System.Windows.Forms.Button();
            this.groupBox_Grenzwerte = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_RAL4 = new System.Windows.Forms.Label();
            this.label_RAL3 = new System.Windows.Forms.Label();
            this.label_RAL2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_RAL1 = new System.Windows.Forms.Label();
            this.numericUpDown_Stufe4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Stufe3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Stufe2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Stufe1 = new System.Windows.Forms.NumericUpDown();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox_Grenzwerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Uebernehmen
            // 
            resources.ApplyResources(this.button_Uebernehmen, "button_Uebernehmen");
            this.button_Uebernehmen.Name = "button_Uebernehmen";
            this.button_Uebernehmen.UseVisualStyleBackColor = true;
            this.button_Uebernehmen.Click += new System.EventHandler(this.button_Uebernehmen_Click);
            // 
            // button_Abbruch
            // 
            resources.ApplyResources(this.button_Abbruch, "button_Abbruch");
            this.button_Abbruch.Name = "button_Abbruch";
            this.button_Abbruch.UseVisualStyleBackColor = true;
            this.button_Abbruch.Click += new System.EventHandler(this.button_Abbruch_Click);
            // 
            // groupBox_Grenzwerte
            // 
            this.groupBox_Grenzwerte.Controls.Add(this.label4);
            this.groupBox_Grenzwerte.Controls.Add(this.label3);
            this.groupBox_Grenzwerte.Controls.Add(this.label1);
            this.groupBox_Grenzwerte.Controls.Add(this.label_RAL4);
            this.groupBox_Grenzwerte.Controls.Add(this.label_RAL3);
            this.groupBox_Grenzwerte.Controls.Add(this.label_RAL2);
            this.groupBox_Grenzwerte.Controls.Add(this.label2);
            this.groupBox_Grenzwerte.Controls.Add(this.label_RAL1);
            this.groupBox_Grenzwerte.Controls.Add(this.numericUpDown_Stufe4);
            this.groupBox_Grenzwerte.Controls.Add(this.numericUpDown_Stufe3);
            this.groupBox_Grenzwerte.Controls.Add(this.numericUpDown_Stufe2);
            this.groupBox_Grenzwerte.Controls.Add(this.numericUpDown_Stufe1);
            this.groupBox_Grenzwerte.Controls.Add(this.radioButton2);
            this.groupBox_Grenzwerte.Controls.Add(this.radioButton1);
            this.groupBox_Grenzwerte.Controls.Add(this.button_Abbruch);
            this.groupBox_Grenzwerte.Controls.Add(this.button_Uebernehmen);
            resources.ApplyResources(this.groupBox_Grenzwerte, "groupBox_Grenzwerte");
            this.groupBox_Grenzwerte.Name = "groupBox_Grenzwerte";
            this.groupBox_Grenzwerte.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_RAL4
            // 
            resources.ApplyResources(this.label_RAL4, "label_RAL4");
            this.label_RAL4.Name = "label_RAL4";
            // 
            // label_RAL3
            // 
            resources.ApplyResources(this.label_RAL3, "label_RAL3");
            this.label_RAL3.Name = "label_RAL3";
            // 
            // label_RAL2
            // 
            resources.ApplyResources(this.label_RAL2, "label_RAL2");
            this.label_RAL2.Name = "label_RAL2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label_RAL1
            // 
            resources.ApplyResources(this.label_RAL1, "label_RAL1");
            this.label_RAL1.Name = "label_RAL1";
            // 
            // numericUpDown_Stufe4
            // 
            this.numericUpDown_Stufe4.BackColor = System.Drawing.Color.LightCoral;
            resources.ApplyResources(this.numericUpDown_Stufe4, "numericUpDown_Stufe4");
            this.numericUpDown_Stufe4.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_Stufe4.Name = "numericUpDown_Stufe4";
            this.numericUpDown_Stufe4.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_Stufe4.ValueChanged += new System.EventHandler(this.numericUpDown_Stufe_ValueChanged);
            // 
            // numericUpDown_Stufe3
            // 
            this.numericUpDown_Stufe3.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.numericUpDown_Stufe3, "numericUpDown_Stufe3");
            this.numericUpDown_Stufe3.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_Stufe3.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.numericUpDown_Stufe3.Name = "numericUpDown_Stufe3";
            this.numericUpDown_Stufe3.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_Stufe3.ValueChanged += new System.EventHandler(this.numericUpDown_Stufe_ValueChanged);
            // 
            // numericUpDown_Stufe2
            // 
            this.numericUpDown_Stufe2.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.numericUpDown_Stufe2, "numericUpDown_Stufe2");
            this.numericUpDown_Stufe2.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.numericUpDown_Stufe2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Stufe2.Name = "numericUpDown_Stufe2";
            this.numericUpDown_Stufe2.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.numericUpDown_Stufe2.ValueChanged += new System.EventHandler(this.numericUpDown_Stufe_ValueChanged);
            // 
            // numericUpDown_Stufe1
            // 
            this.numericUpDown_Stufe1.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.numericUpDown_Stufe1, "numericUpDown_Stufe1");
            this.numericUpDown_Stufe1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Stufe1.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_Stufe1.Name = "numericUpDown_Stufe1";
            this.numericUpDown_Stufe1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Stufe1.ValueChanged += new System.EventHandler(this.numericUpDown_Stufe_ValueChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // CO2Grenzwerte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Grenzwerte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "CO2Grenzwerte";
            this.groupBox_Grenzwerte.ResumeLayout(false);
            this.groupBox_Grenzwerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stufe1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button button_Uebernehmen;
        private System.Windows.Forms.Button button_Abbruch;
        private System.Windows.Forms.GroupBox groupBox_Grenzwerte;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_RAL4;
        private System.Windows.Forms.Label label_RAL3;
        private System.Windows.Forms.Label label_RAL2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_RAL1;
        public System.Windows.Forms.NumericUpDown numericUpDown_Stufe4;
        public System.Windows.Forms.NumericUpDown numericUpDown_Stufe3;
        public System.Windows.Forms.NumericUpDown numericUpDown_Stufe2;
        public System.Windows.Forms.NumericUpDown numericUpDown_Stufe1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;

    }
}

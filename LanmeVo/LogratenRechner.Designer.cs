namespace LanmeVo
{
    partial class LogratenRechner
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogratenRechner));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_Startdatum = new System.Windows.Forms.Label();
            this.groupBox_lograte = new System.Windows.Forms.GroupBox();
            this.label_LograteSpeichern = new System.Windows.Forms.Label();
            this.button_Abbruch = new System.Windows.Forms.Button();
            this.button_Uebernehmen = new System.Windows.Forms.Button();
            this.label_sec = new System.Windows.Forms.Label();
            this.label_min = new System.Windows.Forms.Label();
            this.label_std = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.numericUpDown_Sekunde = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Minute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Stunde = new System.Windows.Forms.NumericUpDown();
            this.label_Lograte = new System.Windows.Forms.Label();
            this.label_Stopp = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBox_lograte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sekunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stunde)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.MinDate = new System.DateTime(2009, 9, 30, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label_Startdatum
            // 
            resources.ApplyResources(this.label_Startdatum, "label_Startdatum");
            this.label_Startdatum.Name = "label_Startdatum";
            // 
            // groupBox_lograte
            // 
            this.groupBox_lograte.Controls.Add(this.label_LograteSpeichern);
            this.groupBox_lograte.Controls.Add(this.button_Abbruch);
            this.groupBox_lograte.Controls.Add(this.button_Uebernehmen);
            this.groupBox_lograte.Controls.Add(this.label_sec);
            this.groupBox_lograte.Controls.Add(this.label_min);
            this.groupBox_lograte.Controls.Add(this.label_std);
            this.groupBox_lograte.Controls.Add(this.textBox2);
            this.groupBox_lograte.Controls.Add(this.textBox1);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Sekunde);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Minute);
            this.groupBox_lograte.Controls.Add(this.numericUpDown_Stunde);
            this.groupBox_lograte.Controls.Add(this.label_Lograte);
            this.groupBox_lograte.Controls.Add(this.label_Stopp);
            this.groupBox_lograte.Controls.Add(this.dateTimePicker2);
            this.groupBox_lograte.Controls.Add(this.dateTimePicker1);
            this.groupBox_lograte.Controls.Add(this.label_Startdatum);
            resources.ApplyResources(this.groupBox_lograte, "groupBox_lograte");
            this.groupBox_lograte.Name = "groupBox_lograte";
            this.groupBox_lograte.TabStop = false;
            // 
            // label_LograteSpeichern
            // 
            this.label_LograteSpeichern.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label_LograteSpeichern, "label_LograteSpeichern");
            this.label_LograteSpeichern.Name = "label_LograteSpeichern";
            // 
            // button_Abbruch
            // 
            resources.ApplyResources(this.button_Abbruch, "button_Abbruch");
            this.button_Abbruch.Name = "button_Abbruch";
            this.button_Abbruch.UseVisualStyleBackColor = true;
            this.button_Abbruch.Click += new System.EventHandler(this.button_Abbruch_Click);
            // 
            // button_Uebernehmen
            // 
            resources.ApplyResources(this.button_Uebernehmen, "button_Uebernehmen");
            this.button_Uebernehmen.Name = "button_Uebernehmen";
            this.button_Uebernehmen.UseVisualStyleBackColor = true;
            this.button_Uebernehmen.Click += new System.EventHandler(this.button_Uebernehmen_Click);
            // 
            // label_sec
            // 
            resources.ApplyResources(this.label_sec, "label_sec");
            this.label_sec.Name = "label_sec";
            // 
            // label_min
            // 
            resources.ApplyResources(this.label_min, "label_min");
            this.label_min.Name = "label_min";
            // 
            // label_std
            // 
            resources.ApplyResources(this.label_std, "label_std");
            this.label_std.Name = "label_std";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // numericUpDown_Sekunde
            // 
            resources.ApplyResources(this.numericUpDown_Sekunde, "numericUpDown_Sekunde");
            this.numericUpDown_Sekunde.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_Sekunde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Sekunde.Name = "numericUpDown_Sekunde";
            this.numericUpDown_Sekunde.ValueChanged += new System.EventHandler(this.numericUpDown_Sekunde_ValueChanged);
            // 
            // numericUpDown_Minute
            // 
            resources.ApplyResources(this.numericUpDown_Minute, "numericUpDown_Minute");
            this.numericUpDown_Minute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_Minute.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Minute.Name = "numericUpDown_Minute";
            this.numericUpDown_Minute.ValueChanged += new System.EventHandler(this.numericUpDown_Minute_ValueChanged);
            // 
            // numericUpDown_Stunde
            // 
            resources.ApplyResources(this.numericUpDown_Stunde, "numericUpDown_Stunde");
            this.numericUpDown_Stunde.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Stunde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDown_Stunde.Name = "numericUpDown_Stunde";
            this.numericUpDown_Stunde.ValueChanged += new System.EventHandler(this.numericUpDown_Stunde_ValueChanged);
            // 
            // label_Lograte
            // 
            resources.ApplyResources(this.label_Lograte, "label_Lograte");
            this.label_Lograte.Name = "label_Lograte";
            // 
            // label_Stopp
            // 
            resources.ApplyResources(this.label_Stopp, "label_Stopp");
            this.label_Stopp.Name = "label_Stopp";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.MinDate = new System.DateTime(2016, 1, 18, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // LogratenRechner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_lograte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "LogratenRechner";
            this.groupBox_lograte.ResumeLayout(false);
            this.groupBox_lograte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sekunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Stunde)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Startdatum;
        private System.Windows.Forms.GroupBox groupBox_lograte;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label_Lograte;
        private System.Windows.Forms.Label label_Stopp;
        private System.Windows.Forms.NumericUpDown numericUpDown_Sekunde;
        private System.Windows.Forms.NumericUpDown numericUpDown_Minute;
        private System.Windows.Forms.NumericUpDown numericUpDown_Stunde;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Label label_std;
        private System.Windows.Forms.Button button_Abbruch;
        private System.Windows.Forms.Button button_Uebernehmen;
        private System.Windows.Forms.Label label_LograteSpeichern;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}

namespace Kundenverwaltung
{
    partial class DatenImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatenImport));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_Übernahme = new System.Windows.Forms.Button();
            this.button_Abbrechen = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_AlleMarkieren = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 16);
            this.dataGridView1.MinimumSize = new System.Drawing.Size(600, 400);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(978, 490);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.MinimumWidth = 30;
            this.Column1.Name = "Column1";
            this.Column1.Width = 54;
            // 
            // button_Übernahme
            // 
            this.button_Übernahme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Übernahme.Location = new System.Drawing.Point(911, 527);
            this.button_Übernahme.Name = "button_Übernahme";
            this.button_Übernahme.Size = new System.Drawing.Size(85, 23);
            this.button_Übernahme.TabIndex = 1;
            this.button_Übernahme.Text = "Übernehmen";
            this.button_Übernahme.UseVisualStyleBackColor = true;
            this.button_Übernahme.Click += new System.EventHandler(this.button_Übernahme_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Abbrechen.Location = new System.Drawing.Point(820, 527);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(85, 23);
            this.button_Abbrechen.TabIndex = 2;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.UseVisualStyleBackColor = true;
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 509);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datensätze";
            // 
            // checkBox_AlleMarkieren
            // 
            this.checkBox_AlleMarkieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_AlleMarkieren.AutoSize = true;
            this.checkBox_AlleMarkieren.Location = new System.Drawing.Point(65, 533);
            this.checkBox_AlleMarkieren.Name = "checkBox_AlleMarkieren";
            this.checkBox_AlleMarkieren.Size = new System.Drawing.Size(43, 17);
            this.checkBox_AlleMarkieren.TabIndex = 4;
            this.checkBox_AlleMarkieren.Text = "Alle";
            this.checkBox_AlleMarkieren.UseVisualStyleBackColor = true;
            this.checkBox_AlleMarkieren.CheckedChanged += new System.EventHandler(this.checkBox_AlleMarkieren_CheckedChanged);
            // 
            // DatenImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.checkBox_AlleMarkieren);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Abbrechen);
            this.Controls.Add(this.button_Übernahme);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "DatenImport";
            this.Text = "DatenImport";
            this.Load += new System.EventHandler(this.DatenImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.Button button_Übernahme;
        private System.Windows.Forms.Button button_Abbrechen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_AlleMarkieren;
    }
}

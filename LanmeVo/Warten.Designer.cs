namespace LanmeVo
{
    partial class Warten
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_warten = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_warten
            // 
            this.label_warten.AutoSize = true;
            this.label_warten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_warten.Location = new System.Drawing.Point(79, 39);
            this.label_warten.Name = "label_warten";
            this.label_warten.Size = new System.Drawing.Size(88, 16);
            this.label_warten.TabIndex = 0;
            this.label_warten.Text = "Bitte warten ...";
            // 
            // Warten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label_warten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Warten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Warten";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_warten;
    }
}

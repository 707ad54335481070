namespace LorviBex
{
    partial class cEVM2_FORM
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nFWVersion = new System.Windows.Forms.Label();
            this.bLED = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.nFWVersion.AutoSize = true;
            this.nFWVersion.Location = new System.Drawing.Point(8, 12);
            this.nFWVersion.Text = "";

            this.bLED.Location = new System.Drawing.Point(8, 36);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 70);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.nFWVersion);
            this.Text = "EVM2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cEVM2_FORM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label nFWVersion;
        private System.Windows.Forms.Button bLED;
    }
}

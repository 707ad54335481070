namespace LorviBex
{
    partial class cTCS3414_FORM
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.nPartName = new System.Windows.Forms.Label();
            this.nGreen = new System.Windows.Forms.Label();
            this.nRed = new System.Windows.Forms.Label();
            this.nBlue = new System.Windows.Forms.Label();
            this.nClear = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGain = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrescale = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbATime = new System.Windows.Forms.ComboBox();
            this.cbPower = new System.Windows.Forms.CheckBox();
            this.cbADC = new System.Windows.Forms.CheckBox();
            this.bLED = new System.Windows.Forms.Button();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.nLogCount = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.nPartName.AutoSize = true;
            this.nPartName.Location = new System.Drawing.Point(8, 8);
            this.nPartName.Text = "TCS3414";

            this.nGreen.AutoSize = true;
            this.nGreen.Location = new System.Drawing.Point(8, 30);
            this.nGreen.Text = "0 Green";

            this.nRed.AutoSize = true;
            this.nRed.Location = new System.Drawing.Point(8, 48);
            this.nRed.Text = "0 Red";

            this.nBlue.AutoSize = true;
            this.nBlue.Location = new System.Drawing.Point(120, 30);
            this.nBlue.Text = "0 Blue";

            this.nClear.AutoSize = true;
            this.nClear.Location = new System.Drawing.Point(120, 48);
            this.nClear.Text = "0 Clear";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 77);
            this.label1.Text = "Gain";

            this.cbGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGain.Location = new System.Drawing.Point(90, 74);
            this.cbGain.Size = new System.Drawing.Size(75, 20);
            this.cbGain.Items.AddRange(new object[] {
            "1",
            "4",
            "16",
            "64"});
            this.cbGain.SelectedIndex = 0;
            this.cbGain.SelectedIndexChanged += new System.EventHandler(this.cbGain_SelectedIndexChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 103);
            this.label2.Text = "Prescale";

            this.cbPrescale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrescale.Location = new System.Drawing.Point(90, 100);
            this.cbPrescale.Size = new System.Drawing.Size(75, 20);
            this.cbPrescale.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64"});
            this.cbPrescale.SelectedIndex = 0;
            this.cbPrescale.SelectedIndexChanged += new System.EventHandler(this.cbPrescale_SelectedIndexChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 129);
            this.label3.Text = "ATime ms";

            this.cbATime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbATime.Location = new System.Drawing.Point(90, 126);
            this.cbATime.Size = new System.Drawing.Size(75, 20);
            this.cbATime.Items.AddRange(new object[] {
            "12",
            "100",
            "400"});
            this.cbATime.SelectedIndex = 0;
            this.cbATime.SelectedIndexChanged += new System.EventHandler(this.cbATime_SelectedIndexChanged);

            this.cbPower.AutoSize = true;
            this.cbPower.Location = new System.Drawing.Point(8, 152);
            this.cbPower.Text = "Power";
            this.cbPower.Checked = true;
            this.cbPower.CheckedChanged += new System.EventHandler(this.cbPower_CheckedChanged);

            this.cbADC.AutoSize = true;
            this.cbADC.Location = new System.Drawing.Point(90, 152);
            this.cbADC.Text = "ADC Enable";
            this.cbADC.Checked = true;
            this.cbADC.CheckedChanged += new System.EventHandler(this.cbADC_CheckedChanged);

            this.bLED.Location = new System.Drawing.Point(8, 178);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.nComments.Location = new System.Drawing.Point(8, 208);
            this.nComments.Size = new System.Drawing.Size(188, 20);

            this.bStartStopLog.Location = new System.Drawing.Point(8, 234);
            this.bStartStopLog.Size = new System.Drawing.Size(60, 23);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bLog.Location = new System.Drawing.Point(72, 234);
            this.bLog.Size = new System.Drawing.Size(60, 23);
            this.bLog.Text = "Save Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(136, 234);
            this.bClearLog.Size = new System.Drawing.Size(60, 23);
            this.bClearLog.Text = "Clear Log";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(204, 239);
            this.nLogCount.Text = "0";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 264);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.cbADC);
            this.Controls.Add(this.cbPower);
            this.Controls.Add(this.cbATime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPrescale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbGain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nClear);
            this.Controls.Add(this.nBlue);
            this.Controls.Add(this.nRed);
            this.Controls.Add(this.nGreen);
            this.Controls.Add(this.nPartName);
            this.Text = "TCS3414";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTCS3414_FORM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label nPartName;
        private System.Windows.Forms.Label nGreen;
        private System.Windows.Forms.Label nRed;
        private System.Windows.Forms.Label nBlue;
        private System.Windows.Forms.Label nClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbGain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPrescale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbATime;
        private System.Windows.Forms.CheckBox cbPower;
        private System.Windows.Forms.CheckBox cbADC;
        private System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        private System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.Button bLog;
        private System.Windows.Forms.Button bClearLog;
        private System.Windows.Forms.Label nLogCount;
    }
}

namespace LorviBex
{
    partial class cCM3231_FORM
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
            this.nData = new System.Windows.Forms.Label();
            this.nLux = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbITime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMPY = new System.Windows.Forms.ComboBox();
            this.cbPower = new System.Windows.Forms.CheckBox();
            this.cbHiSense = new System.Windows.Forms.CheckBox();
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
            this.nPartName.Text = "CM3231";

            this.nData.AutoSize = true;
            this.nData.Location = new System.Drawing.Point(8, 30);
            this.nData.Text = "0 Data";

            this.nLux.AutoSize = true;
            this.nLux.Location = new System.Drawing.Point(8, 48);
            this.nLux.Text = "0 Lux";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 77);
            this.label1.Text = "IT ms";

            this.cbITime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbITime.Location = new System.Drawing.Point(90, 74);
            this.cbITime.Size = new System.Drawing.Size(75, 20);
            this.cbITime.Items.AddRange(new object[] {
            "800",
            "400",
            "266",
            "200",
            "133",
            "100",
            "80",
            "66"});
            this.cbITime.SelectedIndex = 5;
            this.cbITime.SelectedIndexChanged += new System.EventHandler(this.cbITime_SelectedIndexChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 103);
            this.label2.Text = "Multiplier";

            this.cbMPY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPY.Location = new System.Drawing.Point(90, 100);
            this.cbMPY.Size = new System.Drawing.Size(75, 20);
            this.cbMPY.Items.AddRange(new object[] {
            "0.5",
            "1",
            "2",
            "4"});
            this.cbMPY.SelectedIndex = 1;
            this.cbMPY.SelectedIndexChanged += new System.EventHandler(this.cbMPY_SelectedIndexChanged);

            this.cbPower.AutoSize = true;
            this.cbPower.Location = new System.Drawing.Point(8, 126);
            this.cbPower.Text = "Power";
            this.cbPower.Checked = true;
            this.cbPower.CheckedChanged += new System.EventHandler(this.cbPower_CheckedChanged);

            this.cbHiSense.AutoSize = true;
            this.cbHiSense.Location = new System.Drawing.Point(90, 126);
            this.cbHiSense.Text = "High Sensitivity";
            this.cbHiSense.CheckedChanged += new System.EventHandler(this.cbHiSense_CheckedChanged);

            this.bLED.Location = new System.Drawing.Point(8, 152);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.nComments.Location = new System.Drawing.Point(8, 182);
            this.nComments.Size = new System.Drawing.Size(188, 20);

            this.bStartStopLog.Location = new System.Drawing.Point(8, 208);
            this.bStartStopLog.Size = new System.Drawing.Size(60, 23);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bLog.Location = new System.Drawing.Point(72, 208);
            this.bLog.Size = new System.Drawing.Size(60, 23);
            this.bLog.Text = "Save Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(136, 208);
            this.bClearLog.Size = new System.Drawing.Size(60, 23);
            this.bClearLog.Text = "Clear Log";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(204, 213);
            this.nLogCount.Text = "0";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 238);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.cbHiSense);
            this.Controls.Add(this.cbPower);
            this.Controls.Add(this.cbMPY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbITime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nLux);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.nPartName);
            this.Text = "CM3231";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cCM3231_FORM_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label nPartName;
        private System.Windows.Forms.Label nData;
        private System.Windows.Forms.Label nLux;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbITime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMPY;
        private System.Windows.Forms.CheckBox cbPower;
        private System.Windows.Forms.CheckBox cbHiSense;
        private System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        private System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.Button bLog;
        private System.Windows.Forms.Button bClearLog;
        private System.Windows.Forms.Label nLogCount;
    }
}

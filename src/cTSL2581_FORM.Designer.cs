namespace LorviBex
{
    partial class cTSL2581_FORM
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
            this.nC0 = new System.Windows.Forms.Label();
            this.nC1 = new System.Windows.Forms.Label();
            this.nLux = new System.Windows.Forms.Label();
            this.tAINT = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbGain = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbATime = new System.Windows.Forms.ComboBox();
            this.cbPower = new System.Windows.Forms.CheckBox();
            this.cbALSEnable = new System.Windows.Forms.CheckBox();
            this.cbAutoGain = new System.Windows.Forms.CheckBox();
            this.cbIntEnable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nAILT = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nAIHT = new System.Windows.Forms.NumericUpDown();
            this.bClearInt = new System.Windows.Forms.Button();
            this.bLED = new System.Windows.Forms.Button();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.nLogCount = new System.Windows.Forms.Label();
            this.bAllStates = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nAILT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAIHT)).BeginInit();
            this.SuspendLayout();

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.nPartName.AutoSize = true;
            this.nPartName.Location = new System.Drawing.Point(8, 8);
            this.nPartName.Text = "TSL2581";

            this.nC0.AutoSize = true;
            this.nC0.Location = new System.Drawing.Point(8, 30);
            this.nC0.Text = "0 C0";

            this.nC1.AutoSize = true;
            this.nC1.Location = new System.Drawing.Point(8, 48);
            this.nC1.Text = "0 C1";

            this.nLux.AutoSize = true;
            this.nLux.Location = new System.Drawing.Point(8, 66);
            this.nLux.Text = "0 Lux";

            this.tAINT.AutoSize = true;
            this.tAINT.Location = new System.Drawing.Point(120, 30);
            this.tAINT.Text = "AINT False";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 95);
            this.label1.Text = "Gain";

            this.cbGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGain.Location = new System.Drawing.Point(90, 92);
            this.cbGain.Size = new System.Drawing.Size(75, 20);
            this.cbGain.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "120"});
            this.cbGain.SelectedIndex = 0;
            this.cbGain.SelectedIndexChanged += new System.EventHandler(this.cbGain_SelectedIndexChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 121);
            this.label2.Text = "ATime ms";

            this.cbATime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbATime.Location = new System.Drawing.Point(90, 118);
            this.cbATime.Size = new System.Drawing.Size(75, 20);
            this.cbATime.Items.AddRange(new object[] {
            "2.72",
            "27.2",
            "50",
            "100",
            "200",
            "400",
            "696"});
            this.cbATime.SelectedIndex = 3;
            this.cbATime.SelectedIndexChanged += new System.EventHandler(this.cbATime_SelectedIndexChanged);

            this.cbPower.AutoSize = true;
            this.cbPower.Location = new System.Drawing.Point(8, 144);
            this.cbPower.Text = "Power";
            this.cbPower.Checked = true;
            this.cbPower.CheckedChanged += new System.EventHandler(this.cbPower_CheckedChanged);

            this.cbALSEnable.AutoSize = true;
            this.cbALSEnable.Location = new System.Drawing.Point(90, 144);
            this.cbALSEnable.Text = "ALS Enable";
            this.cbALSEnable.Checked = true;
            this.cbALSEnable.CheckedChanged += new System.EventHandler(this.cbALSEnable_CheckedChanged);

            this.cbAutoGain.AutoSize = true;
            this.cbAutoGain.Location = new System.Drawing.Point(8, 168);
            this.cbAutoGain.Text = "Auto Gain";
            this.cbAutoGain.CheckedChanged += new System.EventHandler(this.cbAutoGain_CheckedChanged);

            this.cbIntEnable.AutoSize = true;
            this.cbIntEnable.Location = new System.Drawing.Point(90, 168);
            this.cbIntEnable.Text = "Interrupt";
            this.cbIntEnable.CheckedChanged += new System.EventHandler(this.cbIntEnable_CheckedChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 195);
            this.label3.Text = "AILT";

            this.nAILT.Location = new System.Drawing.Point(90, 192);
            this.nAILT.Size = new System.Drawing.Size(75, 20);
            this.nAILT.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nAILT.ValueChanged += new System.EventHandler(this.nAILT_ValueChanged);

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 221);
            this.label4.Text = "AIHT";

            this.nAIHT.Location = new System.Drawing.Point(90, 218);
            this.nAIHT.Size = new System.Drawing.Size(75, 20);
            this.nAIHT.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nAIHT.ValueChanged += new System.EventHandler(this.nAIHT_ValueChanged);

            this.bClearInt.Location = new System.Drawing.Point(170, 205);
            this.bClearInt.Size = new System.Drawing.Size(75, 23);
            this.bClearInt.Text = "Clear Int";
            this.bClearInt.Click += new System.EventHandler(this.bClearInt_Click);

            this.bLED.Location = new System.Drawing.Point(8, 250);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.nComments.Location = new System.Drawing.Point(8, 280);
            this.nComments.Size = new System.Drawing.Size(188, 20);

            this.bStartStopLog.Location = new System.Drawing.Point(8, 306);
            this.bStartStopLog.Size = new System.Drawing.Size(60, 23);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bLog.Location = new System.Drawing.Point(72, 306);
            this.bLog.Size = new System.Drawing.Size(60, 23);
            this.bLog.Text = "Save Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(136, 306);
            this.bClearLog.Size = new System.Drawing.Size(60, 23);
            this.bClearLog.Text = "Clear Log";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(204, 311);
            this.nLogCount.Text = "0";

            this.bAllStates.Location = new System.Drawing.Point(90, 250);
            this.bAllStates.Size = new System.Drawing.Size(100, 23);
            this.bAllStates.Text = "Do All States";
            this.bAllStates.Click += new System.EventHandler(this.bAllStates_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 336);
            this.Controls.Add(this.bAllStates);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.bClearInt);
            this.Controls.Add(this.nAIHT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nAILT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbIntEnable);
            this.Controls.Add(this.cbAutoGain);
            this.Controls.Add(this.cbALSEnable);
            this.Controls.Add(this.cbPower);
            this.Controls.Add(this.cbATime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbGain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tAINT);
            this.Controls.Add(this.nLux);
            this.Controls.Add(this.nC1);
            this.Controls.Add(this.nC0);
            this.Controls.Add(this.nPartName);
            this.Text = "TSL2581";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTSL2581_FORM_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nAILT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAIHT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label nPartName;
        private System.Windows.Forms.Label nC0;
        private System.Windows.Forms.Label nC1;
        private System.Windows.Forms.Label nLux;
        private System.Windows.Forms.Label tAINT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbGain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbATime;
        private System.Windows.Forms.CheckBox cbPower;
        private System.Windows.Forms.CheckBox cbALSEnable;
        private System.Windows.Forms.CheckBox cbAutoGain;
        private System.Windows.Forms.CheckBox cbIntEnable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nAILT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nAIHT;
        private System.Windows.Forms.Button bClearInt;
        private System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        private System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.Button bLog;
        private System.Windows.Forms.Button bClearLog;
        private System.Windows.Forms.Label nLogCount;
        private System.Windows.Forms.Button bAllStates;
    }
}

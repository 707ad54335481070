namespace LorviBex
{
    partial class cCM36651_FORM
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
            this.nR = new System.Windows.Forms.Label();
            this.nG = new System.Windows.Forms.Label();
            this.nB = new System.Windows.Forms.Label();
            this.nW = new System.Windows.Forms.Label();
            this.nLux = new System.Windows.Forms.Label();
            this.nCT = new System.Windows.Forms.Label();
            this.nPS = new System.Windows.Forms.Label();
            this.cbCS_SD = new System.Windows.Forms.CheckBox();
            this.cbALS_INT_EN = new System.Windows.Forms.CheckBox();
            this.cbCS_Mode = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nALS_PERS = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nCS_CH = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nALS_WH = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nALS_WL = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nR_IT = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nALS_IT = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nB_IT = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nW_IT = new System.Windows.Forms.NumericUpDown();
            this.cbPS_SD = new System.Windows.Forms.CheckBox();
            this.cbPS_INT_EN = new System.Windows.Forms.CheckBox();
            this.cbPS_MS = new System.Windows.Forms.CheckBox();
            this.cbPS_DIR_INT = new System.Windows.Forms.CheckBox();
            this.cbPS_SMART_PERS = new System.Windows.Forms.CheckBox();
            this.cbPS_HYS = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nPS_DR = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.nPS_IT = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nPS_PERS = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.nPS_TH = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nPS_CAN = new System.Windows.Forms.NumericUpDown();
            this.bLED = new System.Windows.Forms.Button();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.nLogCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_PERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nCS_CH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_WH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_WL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nR_IT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_IT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nB_IT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nW_IT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_DR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_IT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_PERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_CAN)).BeginInit();
            this.SuspendLayout();

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.nPartName.AutoSize = true;
            this.nPartName.Location = new System.Drawing.Point(8, 8);
            this.nPartName.Text = "CM36651";

            this.nR.AutoSize = true;
            this.nR.Location = new System.Drawing.Point(8, 30);
            this.nR.Text = "0 R";

            this.nG.AutoSize = true;
            this.nG.Location = new System.Drawing.Point(8, 48);
            this.nG.Text = "0 G";

            this.nB.AutoSize = true;
            this.nB.Location = new System.Drawing.Point(8, 66);
            this.nB.Text = "0 B";

            this.nW.AutoSize = true;
            this.nW.Location = new System.Drawing.Point(8, 84);
            this.nW.Text = "0 W";

            this.nLux.AutoSize = true;
            this.nLux.Location = new System.Drawing.Point(130, 30);
            this.nLux.Text = "0 Lux";

            this.nCT.AutoSize = true;
            this.nCT.Location = new System.Drawing.Point(130, 48);
            this.nCT.Text = "0 K";

            this.nPS.AutoSize = true;
            this.nPS.Location = new System.Drawing.Point(130, 66);
            this.nPS.Text = "0 Prox";

            this.cbCS_SD.AutoSize = true;
            this.cbCS_SD.Location = new System.Drawing.Point(8, 108);
            this.cbCS_SD.Text = "CS Shutdown";
            this.cbCS_SD.CheckedChanged += new System.EventHandler(this.cbCS_SD_CheckedChanged);

            this.cbALS_INT_EN.AutoSize = true;
            this.cbALS_INT_EN.Location = new System.Drawing.Point(8, 134);
            this.cbALS_INT_EN.Text = "ALS Interrupt";
            this.cbALS_INT_EN.CheckedChanged += new System.EventHandler(this.cbALS_INT_EN_CheckedChanged);

            this.cbCS_Mode.AutoSize = true;
            this.cbCS_Mode.Location = new System.Drawing.Point(8, 160);
            this.cbCS_Mode.Text = "CS Mode";
            this.cbCS_Mode.CheckedChanged += new System.EventHandler(this.cbCS_Mode_CheckedChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 189);
            this.label1.Text = "ALS_PERS";

            this.nALS_PERS.Location = new System.Drawing.Point(98, 186);
            this.nALS_PERS.Size = new System.Drawing.Size(70, 20);
            this.nALS_PERS.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nALS_PERS.ValueChanged += new System.EventHandler(this.nALS_PERS_ValueChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 215);
            this.label2.Text = "CS_CH";

            this.nCS_CH.Location = new System.Drawing.Point(98, 212);
            this.nCS_CH.Size = new System.Drawing.Size(70, 20);
            this.nCS_CH.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nCS_CH.ValueChanged += new System.EventHandler(this.nCS_CH_ValueChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 241);
            this.label3.Text = "ALS_WH";

            this.nALS_WH.Location = new System.Drawing.Point(98, 238);
            this.nALS_WH.Size = new System.Drawing.Size(70, 20);
            this.nALS_WH.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nALS_WH.ValueChanged += new System.EventHandler(this.nALS_WH_ValueChanged);

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 267);
            this.label4.Text = "ALS_WL";

            this.nALS_WL.Location = new System.Drawing.Point(98, 264);
            this.nALS_WL.Size = new System.Drawing.Size(70, 20);
            this.nALS_WL.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nALS_WL.ValueChanged += new System.EventHandler(this.nALS_WL_ValueChanged);

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 293);
            this.label5.Text = "R_IT";

            this.nR_IT.Location = new System.Drawing.Point(98, 290);
            this.nR_IT.Size = new System.Drawing.Size(70, 20);
            this.nR_IT.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nR_IT.ValueChanged += new System.EventHandler(this.nR_IT_ValueChanged);

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 319);
            this.label6.Text = "ALS_IT";

            this.nALS_IT.Location = new System.Drawing.Point(98, 316);
            this.nALS_IT.Size = new System.Drawing.Size(70, 20);
            this.nALS_IT.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nALS_IT.ValueChanged += new System.EventHandler(this.nALS_IT_ValueChanged);

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 345);
            this.label7.Text = "B_IT";

            this.nB_IT.Location = new System.Drawing.Point(98, 342);
            this.nB_IT.Size = new System.Drawing.Size(70, 20);
            this.nB_IT.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nB_IT.ValueChanged += new System.EventHandler(this.nB_IT_ValueChanged);

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 371);
            this.label8.Text = "W_IT";

            this.nW_IT.Location = new System.Drawing.Point(98, 368);
            this.nW_IT.Size = new System.Drawing.Size(70, 20);
            this.nW_IT.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nW_IT.ValueChanged += new System.EventHandler(this.nW_IT_ValueChanged);

            this.cbPS_SD.AutoSize = true;
            this.cbPS_SD.Location = new System.Drawing.Point(190, 108);
            this.cbPS_SD.Text = "PS Shutdown";
            this.cbPS_SD.CheckedChanged += new System.EventHandler(this.cbPS_SD_CheckedChanged);

            this.cbPS_INT_EN.AutoSize = true;
            this.cbPS_INT_EN.Location = new System.Drawing.Point(190, 134);
            this.cbPS_INT_EN.Text = "PS Interrupt";
            this.cbPS_INT_EN.CheckedChanged += new System.EventHandler(this.cbPS_INT_EN_CheckedChanged);

            this.cbPS_MS.AutoSize = true;
            this.cbPS_MS.Location = new System.Drawing.Point(190, 160);
            this.cbPS_MS.Text = "PS Logic Mode";
            this.cbPS_MS.CheckedChanged += new System.EventHandler(this.cbPS_MS_CheckedChanged);

            this.cbPS_DIR_INT.AutoSize = true;
            this.cbPS_DIR_INT.Location = new System.Drawing.Point(190, 186);
            this.cbPS_DIR_INT.Text = "PS Direction";
            this.cbPS_DIR_INT.CheckedChanged += new System.EventHandler(this.cbPS_DIR_INT_CheckedChanged);

            this.cbPS_SMART_PERS.AutoSize = true;
            this.cbPS_SMART_PERS.Location = new System.Drawing.Point(190, 212);
            this.cbPS_SMART_PERS.Text = "PS Smart Pers";
            this.cbPS_SMART_PERS.CheckedChanged += new System.EventHandler(this.cbPS_SMART_PERS_CheckedChanged);

            this.cbPS_HYS.AutoSize = true;
            this.cbPS_HYS.Location = new System.Drawing.Point(190, 238);
            this.cbPS_HYS.Text = "PS Hysteresis";
            this.cbPS_HYS.CheckedChanged += new System.EventHandler(this.cbPS_HYS_CheckedChanged);

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(190, 267);
            this.label9.Text = "PS_DR";

            this.nPS_DR.Location = new System.Drawing.Point(280, 264);
            this.nPS_DR.Size = new System.Drawing.Size(70, 20);
            this.nPS_DR.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nPS_DR.ValueChanged += new System.EventHandler(this.nPS_DR_ValueChanged);

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(190, 293);
            this.label10.Text = "PS_IT";

            this.nPS_IT.Location = new System.Drawing.Point(280, 290);
            this.nPS_IT.Size = new System.Drawing.Size(70, 20);
            this.nPS_IT.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nPS_IT.ValueChanged += new System.EventHandler(this.nPS_IT_ValueChanged);

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(190, 319);
            this.label11.Text = "PS_PERS";

            this.nPS_PERS.Location = new System.Drawing.Point(280, 316);
            this.nPS_PERS.Size = new System.Drawing.Size(70, 20);
            this.nPS_PERS.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nPS_PERS.ValueChanged += new System.EventHandler(this.nPS_PERS_ValueChanged);

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(190, 345);
            this.label12.Text = "PS_TH";

            this.nPS_TH.Location = new System.Drawing.Point(280, 342);
            this.nPS_TH.Size = new System.Drawing.Size(70, 20);
            this.nPS_TH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nPS_TH.ValueChanged += new System.EventHandler(this.nPS_TH_ValueChanged);

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(190, 371);
            this.label13.Text = "PS_CAN";

            this.nPS_CAN.Location = new System.Drawing.Point(280, 368);
            this.nPS_CAN.Size = new System.Drawing.Size(70, 20);
            this.nPS_CAN.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nPS_CAN.ValueChanged += new System.EventHandler(this.nPS_CAN_ValueChanged);

            this.bLED.Location = new System.Drawing.Point(8, 402);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.nComments.Location = new System.Drawing.Point(8, 432);
            this.nComments.Size = new System.Drawing.Size(188, 20);

            this.bStartStopLog.Location = new System.Drawing.Point(8, 458);
            this.bStartStopLog.Size = new System.Drawing.Size(60, 23);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bLog.Location = new System.Drawing.Point(72, 458);
            this.bLog.Size = new System.Drawing.Size(60, 23);
            this.bLog.Text = "Save Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(136, 458);
            this.bClearLog.Size = new System.Drawing.Size(60, 23);
            this.bClearLog.Text = "Clear Log";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(204, 463);
            this.nLogCount.Text = "0";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 488);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.nPS_CAN);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.nPS_TH);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nPS_PERS);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.nPS_IT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.nPS_DR);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbPS_HYS);
            this.Controls.Add(this.cbPS_SMART_PERS);
            this.Controls.Add(this.cbPS_DIR_INT);
            this.Controls.Add(this.cbPS_MS);
            this.Controls.Add(this.cbPS_INT_EN);
            this.Controls.Add(this.cbPS_SD);
            this.Controls.Add(this.nW_IT);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nB_IT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nALS_IT);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nR_IT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nALS_WL);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nALS_WH);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nCS_CH);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nALS_PERS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCS_Mode);
            this.Controls.Add(this.cbALS_INT_EN);
            this.Controls.Add(this.cbCS_SD);
            this.Controls.Add(this.nPS);
            this.Controls.Add(this.nCT);
            this.Controls.Add(this.nLux);
            this.Controls.Add(this.nW);
            this.Controls.Add(this.nB);
            this.Controls.Add(this.nG);
            this.Controls.Add(this.nR);
            this.Controls.Add(this.nPartName);
            this.Text = "CM36651";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cCM36651_FORM_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nALS_PERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nCS_CH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_WH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_WL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nR_IT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nALS_IT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nB_IT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nW_IT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_DR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_IT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_PERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPS_CAN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label nPartName;
        private System.Windows.Forms.Label nR;
        private System.Windows.Forms.Label nG;
        private System.Windows.Forms.Label nB;
        private System.Windows.Forms.Label nW;
        private System.Windows.Forms.Label nLux;
        private System.Windows.Forms.Label nCT;
        private System.Windows.Forms.Label nPS;
        private System.Windows.Forms.CheckBox cbCS_SD;
        private System.Windows.Forms.CheckBox cbALS_INT_EN;
        private System.Windows.Forms.CheckBox cbCS_Mode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nALS_PERS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nCS_CH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nALS_WH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nALS_WL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nR_IT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nALS_IT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nB_IT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nW_IT;
        private System.Windows.Forms.CheckBox cbPS_SD;
        private System.Windows.Forms.CheckBox cbPS_INT_EN;
        private System.Windows.Forms.CheckBox cbPS_MS;
        private System.Windows.Forms.CheckBox cbPS_DIR_INT;
        private System.Windows.Forms.CheckBox cbPS_SMART_PERS;
        private System.Windows.Forms.CheckBox cbPS_HYS;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nPS_DR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nPS_IT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nPS_PERS;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nPS_TH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nPS_CAN;
        private System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        private System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.Button bLog;
        private System.Windows.Forms.Button bClearLog;
        private System.Windows.Forms.Label nLogCount;
    }
}

namespace LorviBex
{
    public partial class cShark_FORM : System.Windows.Forms.Form, IChildClosing
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabInputs = new System.Windows.Forms.TabControl();
            this.tabOutputs = new System.Windows.Forms.TabControl();
            this.tabInputFunctional = new System.Windows.Forms.TabPage();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tabALSTest = new System.Windows.Forms.TabPage();
            this.tabOutputFunctional = new System.Windows.Forms.TabPage();
            this.tabOutputRegister = new System.Windows.Forms.TabPage();
            this.tabOutputDemo = new System.Windows.Forms.TabPage();
            this.tabOutputPlot = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.nFcnALSTime = new System.Windows.Forms.ComboBox();
            this.nFcnATime = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.nFcnALSGain = new System.Windows.Forms.ComboBox();
            this.cbRegPON = new System.Windows.Forms.CheckBox();
            this.cbRegAEN = new System.Windows.Forms.CheckBox();
            this.cbIntEnable = new System.Windows.Forms.CheckBox();
            this.cbSAIEnable = new System.Windows.Forms.CheckBox();
            this.cbUIntEnable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nRegATIME = new System.Windows.Forms.NumericUpDown();
            this.nRegATIME_ms = new System.Windows.Forms.ComboBox();
            this.tRegATIME_ms = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nRegAGAIN = new System.Windows.Forms.NumericUpDown();
            this.nRegAGAIN_X = new System.Windows.Forms.ComboBox();
            this.tAGAIN = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nRegAPERS = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nRegAILTL = new System.Windows.Forms.NumericUpDown();
            this.nRegAILTH = new System.Windows.Forms.NumericUpDown();
            this.tAILT = new System.Windows.Forms.Label();
            this.bALS_T20 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.nRegAIHTL = new System.Windows.Forms.NumericUpDown();
            this.nRegAIHTH = new System.Windows.Forms.NumericUpDown();
            this.tAIHT = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nRegUILTL = new System.Windows.Forms.NumericUpDown();
            this.nRegUILTH = new System.Windows.Forms.NumericUpDown();
            this.tUILT = new System.Windows.Forms.Label();
            this.bUI_T50 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.nRegUIHTL = new System.Windows.Forms.NumericUpDown();
            this.nRegUIHTH = new System.Windows.Forms.NumericUpDown();
            this.tUIHT = new System.Windows.Forms.Label();
            this.bRegCtlClearALSInt = new System.Windows.Forms.Button();
            this.bRegCtlClearUInt = new System.Windows.Forms.Button();
            this.bRegCtlClearAllInts = new System.Windows.Forms.Button();
            this.bRegCtlForceInt = new System.Windows.Forms.Button();
            this.bLogLuxMeter = new System.Windows.Forms.Button();
            this.bCenterPoint = new System.Windows.Forms.Button();
            this.bPointLightTest = new System.Windows.Forms.Button();
            this.nAllStates = new System.Windows.Forms.Button();
            this.bAngularTest = new System.Windows.Forms.Button();
            this.bApertureTest = new System.Windows.Forms.Button();
            this.bBlinkTest = new System.Windows.Forms.Button();
            this.bLightBoxTest = new System.Windows.Forms.Button();
            this.nLuxMeter = new System.Windows.Forms.Label();
            this.nRunning = new System.Windows.Forms.Label();
            this.nTestATime = new System.Windows.Forms.Label();
            this.nTestAGain = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbAttenuation = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cbLightSource = new System.Windows.Forms.ComboBox();
            this.txtFcnChC = new System.Windows.Forms.Label();
            this.nFcnChCValue = new System.Windows.Forms.Label();
            this.txtFcnChR = new System.Windows.Forms.Label();
            this.nFcnChRValue = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.nFcnLUX1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.nFcnIR_Clear = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.nRegCDATA = new System.Windows.Forms.Label();
            this.tRegCDATAH = new System.Windows.Forms.TextBox();
            this.tRegCDATAL = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.nRegIRDATA = new System.Windows.Forms.Label();
            this.tRegIRDATAH = new System.Windows.Forms.TextBox();
            this.tRegIRDATAL = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tRegID = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tRegStatus = new System.Windows.Forms.TextBox();
            this.tALS_Valid = new System.Windows.Forms.Label();
            this.tAINT = new System.Windows.Forms.Label();
            this.tUINT = new System.Windows.Forms.Label();
            this.nDemoLux = new System.Windows.Forms.Label();
            this.nDemoClear = new System.Windows.Forms.Label();
            this.nDemoIR = new System.Windows.Forms.Label();
            this.chWavePlot = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chClearLine = new System.Windows.Forms.CheckBox();
            this.chIRLine = new System.Windows.Forms.CheckBox();
            this.chLuxLine = new System.Windows.Forms.CheckBox();
            this.dudYRange = new System.Windows.Forms.DomainUpDown();
            this.tScale = new System.Windows.Forms.Label();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cbLogSamples = new System.Windows.Forms.ComboBox();
            this.nLogCount = new System.Windows.Forms.Label();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.nData = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bLED = new System.Windows.Forms.Button();
            this.bReset = new System.Windows.Forms.Button();
            this.nAutoGain = new System.Windows.Forms.Label();
            this.nPartName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.nTargetInterval = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nActualInterval = new System.Windows.Forms.Label();
            this.tabInputs.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tabInputFunctional.SuspendLayout();
            this.tabInputRegister.SuspendLayout();
            this.tabALSTest.SuspendLayout();
            this.tabOutputFunctional.SuspendLayout();
            this.tabOutputRegister.SuspendLayout();
            this.tabOutputDemo.SuspendLayout();
            this.tabOutputPlot.SuspendLayout();
            this.SuspendLayout();

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.tabInputs.Controls.Add(this.tabInputFunctional);
            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabALSTest);
            this.tabInputs.Location = new System.Drawing.Point(8, 8);
            this.tabInputs.Size = new System.Drawing.Size(370, 335);
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);

            this.tabOutputs.Controls.Add(this.tabOutputFunctional);
            this.tabOutputs.Controls.Add(this.tabOutputRegister);
            this.tabOutputs.Controls.Add(this.tabOutputDemo);
            this.tabOutputs.Controls.Add(this.tabOutputPlot);
            this.tabOutputs.Location = new System.Drawing.Point(386, 8);
            this.tabOutputs.Size = new System.Drawing.Size(376, 335);
            this.tabOutputs.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);

            this.tabInputFunctional.Controls.Add(this.label26);
            this.tabInputFunctional.Controls.Add(this.nFcnALSTime);
            this.tabInputFunctional.Controls.Add(this.nFcnATime);
            this.tabInputFunctional.Controls.Add(this.label27);
            this.tabInputFunctional.Controls.Add(this.nFcnALSGain);
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            this.tabInputFunctional.Text = "Functional";

            this.tabInputRegister.Controls.Add(this.cbRegPON);
            this.tabInputRegister.Controls.Add(this.cbRegAEN);
            this.tabInputRegister.Controls.Add(this.cbIntEnable);
            this.tabInputRegister.Controls.Add(this.cbSAIEnable);
            this.tabInputRegister.Controls.Add(this.cbUIntEnable);
            this.tabInputRegister.Controls.Add(this.label3);
            this.tabInputRegister.Controls.Add(this.nRegATIME);
            this.tabInputRegister.Controls.Add(this.nRegATIME_ms);
            this.tabInputRegister.Controls.Add(this.tRegATIME_ms);
            this.tabInputRegister.Controls.Add(this.label4);
            this.tabInputRegister.Controls.Add(this.nRegAGAIN);
            this.tabInputRegister.Controls.Add(this.nRegAGAIN_X);
            this.tabInputRegister.Controls.Add(this.tAGAIN);
            this.tabInputRegister.Controls.Add(this.label5);
            this.tabInputRegister.Controls.Add(this.nRegAPERS);
            this.tabInputRegister.Controls.Add(this.label7);
            this.tabInputRegister.Controls.Add(this.nRegAILTL);
            this.tabInputRegister.Controls.Add(this.nRegAILTH);
            this.tabInputRegister.Controls.Add(this.tAILT);
            this.tabInputRegister.Controls.Add(this.bALS_T20);
            this.tabInputRegister.Controls.Add(this.label8);
            this.tabInputRegister.Controls.Add(this.nRegAIHTL);
            this.tabInputRegister.Controls.Add(this.nRegAIHTH);
            this.tabInputRegister.Controls.Add(this.tAIHT);
            this.tabInputRegister.Controls.Add(this.label11);
            this.tabInputRegister.Controls.Add(this.nRegUILTL);
            this.tabInputRegister.Controls.Add(this.nRegUILTH);
            this.tabInputRegister.Controls.Add(this.tUILT);
            this.tabInputRegister.Controls.Add(this.bUI_T50);
            this.tabInputRegister.Controls.Add(this.label12);
            this.tabInputRegister.Controls.Add(this.nRegUIHTL);
            this.tabInputRegister.Controls.Add(this.nRegUIHTH);
            this.tabInputRegister.Controls.Add(this.tUIHT);
            this.tabInputRegister.Controls.Add(this.bRegCtlClearALSInt);
            this.tabInputRegister.Controls.Add(this.bRegCtlClearUInt);
            this.tabInputRegister.Controls.Add(this.bRegCtlClearAllInts);
            this.tabInputRegister.Controls.Add(this.bRegCtlForceInt);
            this.tabInputRegister.UseVisualStyleBackColor = true;
            this.tabInputRegister.Text = "Register";

            this.tabALSTest.Controls.Add(this.bLogLuxMeter);
            this.tabALSTest.Controls.Add(this.bCenterPoint);
            this.tabALSTest.Controls.Add(this.bPointLightTest);
            this.tabALSTest.Controls.Add(this.nAllStates);
            this.tabALSTest.Controls.Add(this.bAngularTest);
            this.tabALSTest.Controls.Add(this.bApertureTest);
            this.tabALSTest.Controls.Add(this.bBlinkTest);
            this.tabALSTest.Controls.Add(this.bLightBoxTest);
            this.tabALSTest.Controls.Add(this.nLuxMeter);
            this.tabALSTest.Controls.Add(this.nRunning);
            this.tabALSTest.Controls.Add(this.nTestATime);
            this.tabALSTest.Controls.Add(this.nTestAGain);
            this.tabALSTest.Controls.Add(this.label20);
            this.tabALSTest.Controls.Add(this.cbAttenuation);
            this.tabALSTest.Controls.Add(this.label32);
            this.tabALSTest.Controls.Add(this.cbLightSource);
            this.tabALSTest.UseVisualStyleBackColor = true;
            this.tabALSTest.Text = "Test";

            this.tabOutputFunctional.Controls.Add(this.txtFcnChC);
            this.tabOutputFunctional.Controls.Add(this.nFcnChCValue);
            this.tabOutputFunctional.Controls.Add(this.txtFcnChR);
            this.tabOutputFunctional.Controls.Add(this.nFcnChRValue);
            this.tabOutputFunctional.Controls.Add(this.label31);
            this.tabOutputFunctional.Controls.Add(this.nFcnLUX1);
            this.tabOutputFunctional.Controls.Add(this.label33);
            this.tabOutputFunctional.Controls.Add(this.nFcnIR_Clear);
            this.tabOutputFunctional.UseVisualStyleBackColor = true;
            this.tabOutputFunctional.Text = "Functional";

            this.tabOutputRegister.Controls.Add(this.label35);
            this.tabOutputRegister.Controls.Add(this.nRegCDATA);
            this.tabOutputRegister.Controls.Add(this.tRegCDATAH);
            this.tabOutputRegister.Controls.Add(this.tRegCDATAL);
            this.tabOutputRegister.Controls.Add(this.label36);
            this.tabOutputRegister.Controls.Add(this.nRegIRDATA);
            this.tabOutputRegister.Controls.Add(this.tRegIRDATAH);
            this.tabOutputRegister.Controls.Add(this.tRegIRDATAL);
            this.tabOutputRegister.Controls.Add(this.label28);
            this.tabOutputRegister.Controls.Add(this.tRegID);
            this.tabOutputRegister.Controls.Add(this.label29);
            this.tabOutputRegister.Controls.Add(this.tRegStatus);
            this.tabOutputRegister.Controls.Add(this.tALS_Valid);
            this.tabOutputRegister.Controls.Add(this.tAINT);
            this.tabOutputRegister.Controls.Add(this.tUINT);
            this.tabOutputRegister.UseVisualStyleBackColor = true;
            this.tabOutputRegister.Text = "Register";

            this.tabOutputDemo.Controls.Add(this.nDemoLux);
            this.tabOutputDemo.Controls.Add(this.nDemoClear);
            this.tabOutputDemo.Controls.Add(this.nDemoIR);
            this.tabOutputDemo.UseVisualStyleBackColor = true;
            this.tabOutputDemo.Text = "Demo";

            this.tabOutputPlot.Controls.Add(this.chWavePlot);
            this.tabOutputPlot.Controls.Add(this.chClearLine);
            this.tabOutputPlot.Controls.Add(this.chIRLine);
            this.tabOutputPlot.Controls.Add(this.chLuxLine);
            this.tabOutputPlot.Controls.Add(this.dudYRange);
            this.tabOutputPlot.Controls.Add(this.tScale);
            this.tabOutputPlot.UseVisualStyleBackColor = true;
            this.tabOutputPlot.Text = "Plot";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 15);
            this.label26.Text = "ALS Time (ms)";

            this.nFcnALSTime.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600"});
            this.nFcnALSTime.Location = new System.Drawing.Point(120, 12);
            this.nFcnALSTime.Size = new System.Drawing.Size(80, 21);
            this.nFcnALSTime.Text = "100";
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);

            this.nFcnATime.AutoSize = true;
            this.nFcnATime.Location = new System.Drawing.Point(210, 15);
            this.nFcnATime.Text = "100 ms";

            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 45);
            this.label27.Text = "ALS Gain (x)";

            this.nFcnALSGain.Items.AddRange(new object[] {
            "1",
            "24",
            "384",
            "9216"});
            this.nFcnALSGain.Location = new System.Drawing.Point(120, 42);
            this.nFcnALSGain.Size = new System.Drawing.Size(80, 21);
            this.nFcnALSGain.Text = "1";
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);

            this.cbRegPON.Location = new System.Drawing.Point(10, 10);
            this.cbRegPON.Size = new System.Drawing.Size(55, 17);
            this.cbRegPON.Text = "PON";
            this.cbRegPON.CheckedChanged += new System.EventHandler(this.nPON_CheckedChanged);

            this.cbRegAEN.Location = new System.Drawing.Point(70, 10);
            this.cbRegAEN.Size = new System.Drawing.Size(55, 17);
            this.cbRegAEN.Text = "AEN";
            this.cbRegAEN.CheckedChanged += new System.EventHandler(this.nAEN_CheckedChanged);

            this.cbIntEnable.Location = new System.Drawing.Point(130, 10);
            this.cbIntEnable.Size = new System.Drawing.Size(55, 17);
            this.cbIntEnable.Text = "AIEN";
            this.cbIntEnable.CheckedChanged += new System.EventHandler(this.cbIntEnable_CheckedChanged);

            this.cbSAIEnable.Location = new System.Drawing.Point(190, 10);
            this.cbSAIEnable.Size = new System.Drawing.Size(55, 17);
            this.cbSAIEnable.Text = "SAI";
            this.cbSAIEnable.CheckedChanged += new System.EventHandler(this.cbIntPDEnable_CheckedChanged);

            this.cbUIntEnable.Location = new System.Drawing.Point(250, 10);
            this.cbUIntEnable.Size = new System.Drawing.Size(60, 17);
            this.cbUIntEnable.Text = "NPIEN";
            this.cbUIntEnable.CheckedChanged += new System.EventHandler(this.cbUIntEnable_CheckedChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 40);
            this.label3.Text = "ATIME";

            this.nRegATIME.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.nRegATIME.Location = new System.Drawing.Point(70, 38);
            this.nRegATIME.Size = new System.Drawing.Size(50, 20);
            this.nRegATIME.ValueChanged += new System.EventHandler(this.nRegATIME_ValueChanged);

            this.nRegATIME_ms.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600"});
            this.nRegATIME_ms.Location = new System.Drawing.Point(130, 38);
            this.nRegATIME_ms.Size = new System.Drawing.Size(70, 21);
            this.nRegATIME_ms.SelectedIndexChanged += new System.EventHandler(this.nRegATIME_ms_SelectedIndexChanged);

            this.tRegATIME_ms.AutoSize = true;
            this.tRegATIME_ms.Location = new System.Drawing.Point(210, 40);
            this.tRegATIME_ms.Text = "100 ms";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 68);
            this.label4.Text = "AGAIN";

            this.nRegAGAIN.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nRegAGAIN.Location = new System.Drawing.Point(70, 66);
            this.nRegAGAIN.Size = new System.Drawing.Size(50, 20);
            this.nRegAGAIN.ValueChanged += new System.EventHandler(this.nRegAGAIN_ValueChanged);

            this.nRegAGAIN_X.Items.AddRange(new object[] {
            "1x",
            "24x",
            "384x",
            "9216x"});
            this.nRegAGAIN_X.Location = new System.Drawing.Point(130, 66);
            this.nRegAGAIN_X.Size = new System.Drawing.Size(70, 21);
            this.nRegAGAIN_X.SelectedIndexChanged += new System.EventHandler(this.nRegAGAIN_X_SelectedIndexChanged);

            this.tAGAIN.AutoSize = true;
            this.tAGAIN.Location = new System.Drawing.Point(210, 68);
            this.tAGAIN.Text = "1 x";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 96);
            this.label5.Text = "APERS";

            this.nRegAPERS.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nRegAPERS.Location = new System.Drawing.Point(70, 94);
            this.nRegAPERS.Size = new System.Drawing.Size(50, 20);
            this.nRegAPERS.ValueChanged += new System.EventHandler(this.nRegAPERS_ValueChanged);

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 124);
            this.label7.Text = "AILT L/H";

            this.nRegAILTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTL.Location = new System.Drawing.Point(70, 122);
            this.nRegAILTL.Size = new System.Drawing.Size(50, 20);
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);

            this.nRegAILTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTH.Location = new System.Drawing.Point(130, 122);
            this.nRegAILTH.Size = new System.Drawing.Size(50, 20);
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);

            this.tAILT.Location = new System.Drawing.Point(190, 124);
            this.tAILT.Size = new System.Drawing.Size(50, 13);
            this.tAILT.Text = "0";

            this.bALS_T20.Location = new System.Drawing.Point(250, 119);
            this.bALS_T20.Size = new System.Drawing.Size(60, 23);
            this.bALS_T20.Text = "T20";
            this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 152);
            this.label8.Text = "AIHT L/H";

            this.nRegAIHTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTL.Location = new System.Drawing.Point(70, 150);
            this.nRegAIHTL.Size = new System.Drawing.Size(50, 20);
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);

            this.nRegAIHTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTH.Location = new System.Drawing.Point(130, 150);
            this.nRegAIHTH.Size = new System.Drawing.Size(50, 20);
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);

            this.tAIHT.Location = new System.Drawing.Point(190, 152);
            this.tAIHT.Size = new System.Drawing.Size(50, 13);
            this.tAIHT.Text = "0";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 180);
            this.label11.Text = "NPILT L/H";

            this.nRegUILTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegUILTL.Location = new System.Drawing.Point(70, 178);
            this.nRegUILTL.Size = new System.Drawing.Size(50, 20);
            this.nRegUILTL.ValueChanged += new System.EventHandler(this.nRegUILTL_ValueChanged);

            this.nRegUILTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegUILTH.Location = new System.Drawing.Point(130, 178);
            this.nRegUILTH.Size = new System.Drawing.Size(50, 20);
            this.nRegUILTH.ValueChanged += new System.EventHandler(this.nRegUILTH_ValueChanged);

            this.tUILT.Location = new System.Drawing.Point(190, 180);
            this.tUILT.Size = new System.Drawing.Size(50, 13);
            this.tUILT.Text = "0";

            this.bUI_T50.Location = new System.Drawing.Point(250, 175);
            this.bUI_T50.Size = new System.Drawing.Size(60, 23);
            this.bUI_T50.Text = "T50";
            this.bUI_T50.Click += new System.EventHandler(this.bUI_T50_Click);

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 208);
            this.label12.Text = "NPIHT L/H";

            this.nRegUIHTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegUIHTL.Location = new System.Drawing.Point(70, 206);
            this.nRegUIHTL.Size = new System.Drawing.Size(50, 20);
            this.nRegUIHTL.ValueChanged += new System.EventHandler(this.nRegUIHTL_ValueChanged);

            this.nRegUIHTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegUIHTH.Location = new System.Drawing.Point(130, 206);
            this.nRegUIHTH.Size = new System.Drawing.Size(50, 20);
            this.nRegUIHTH.ValueChanged += new System.EventHandler(this.nRegUIHTH_ValueChanged);

            this.tUIHT.Location = new System.Drawing.Point(190, 208);
            this.tUIHT.Size = new System.Drawing.Size(50, 13);
            this.tUIHT.Text = "0";

            this.bRegCtlClearALSInt.Location = new System.Drawing.Point(10, 240);
            this.bRegCtlClearALSInt.Size = new System.Drawing.Size(80, 23);
            this.bRegCtlClearALSInt.Text = "Clear ALS Int";
            this.bRegCtlClearALSInt.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);

            this.bRegCtlClearUInt.Location = new System.Drawing.Point(95, 240);
            this.bRegCtlClearUInt.Size = new System.Drawing.Size(80, 23);
            this.bRegCtlClearUInt.Text = "Clear NP Int";
            this.bRegCtlClearUInt.Click += new System.EventHandler(this.bRegCtlClearUInt_Click);

            this.bRegCtlClearAllInts.Location = new System.Drawing.Point(180, 240);
            this.bRegCtlClearAllInts.Size = new System.Drawing.Size(80, 23);
            this.bRegCtlClearAllInts.Text = "Clear All";
            this.bRegCtlClearAllInts.Click += new System.EventHandler(this.bRegCtlClearALLInts_Click);

            this.bRegCtlForceInt.Location = new System.Drawing.Point(265, 240);
            this.bRegCtlForceInt.Size = new System.Drawing.Size(80, 23);
            this.bRegCtlForceInt.Text = "Force Int";
            this.bRegCtlForceInt.Click += new System.EventHandler(this.bRegCtlForceInt_Click);

            this.bLogLuxMeter.Location = new System.Drawing.Point(10, 10);
            this.bLogLuxMeter.Size = new System.Drawing.Size(150, 23);
            this.bLogLuxMeter.Text = "Start Lux Meter";
            this.bLogLuxMeter.Click += new System.EventHandler(this.bLogLuxMeter_Click);

            this.bCenterPoint.Location = new System.Drawing.Point(10, 38);
            this.bCenterPoint.Size = new System.Drawing.Size(150, 23);
            this.bCenterPoint.Text = "Center Point";
            this.bCenterPoint.Click += new System.EventHandler(this.bCenterPoint_Click);

            this.bPointLightTest.Location = new System.Drawing.Point(10, 66);
            this.bPointLightTest.Size = new System.Drawing.Size(150, 23);
            this.bPointLightTest.Text = "Spot Test";
            this.bPointLightTest.Click += new System.EventHandler(this.bPointLightTest_Click);

            this.nAllStates.Location = new System.Drawing.Point(10, 94);
            this.nAllStates.Size = new System.Drawing.Size(150, 23);
            this.nAllStates.Text = "Do All States";
            this.nAllStates.Click += new System.EventHandler(this.nAllStates_Click);

            this.bAngularTest.Location = new System.Drawing.Point(10, 122);
            this.bAngularTest.Size = new System.Drawing.Size(150, 23);
            this.bAngularTest.Text = "Angular Test";
            this.bAngularTest.Click += new System.EventHandler(this.bAngularTest_Click);

            this.bApertureTest.Location = new System.Drawing.Point(10, 150);
            this.bApertureTest.Size = new System.Drawing.Size(150, 23);
            this.bApertureTest.Text = "Aperture Test";
            this.bApertureTest.Click += new System.EventHandler(this.bApertureTest_Click);

            this.bBlinkTest.Location = new System.Drawing.Point(10, 178);
            this.bBlinkTest.Size = new System.Drawing.Size(150, 23);
            this.bBlinkTest.Text = "Blink Test";
            this.bBlinkTest.Click += new System.EventHandler(this.bBlinkTest_Click);

            this.bLightBoxTest.Location = new System.Drawing.Point(10, 206);
            this.bLightBoxTest.Size = new System.Drawing.Size(150, 23);
            this.bLightBoxTest.Text = "LightBox Test";
            this.bLightBoxTest.Click += new System.EventHandler(this.bLightBoxTest_Click);

            this.nLuxMeter.Location = new System.Drawing.Point(180, 15);
            this.nLuxMeter.Size = new System.Drawing.Size(150, 13);
            this.nLuxMeter.Text = "0 Lux";

            this.nRunning.Location = new System.Drawing.Point(180, 43);
            this.nRunning.Size = new System.Drawing.Size(150, 13);
            this.nRunning.Text = ".....";

            this.nTestATime.Location = new System.Drawing.Point(180, 71);
            this.nTestATime.Size = new System.Drawing.Size(150, 13);
            this.nTestATime.Text = "ATIME";

            this.nTestAGain.Location = new System.Drawing.Point(180, 99);
            this.nTestAGain.Size = new System.Drawing.Size(150, 13);
            this.nTestAGain.Text = "AGain";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(180, 127);
            this.label20.Text = "Attenuation";

            this.cbAttenuation.Location = new System.Drawing.Point(180, 143);
            this.cbAttenuation.Size = new System.Drawing.Size(150, 21);

            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(180, 171);
            this.label32.Text = "Light Source";

            this.cbLightSource.Location = new System.Drawing.Point(180, 187);
            this.cbLightSource.Size = new System.Drawing.Size(150, 21);

            this.txtFcnChC.AutoSize = true;
            this.txtFcnChC.Location = new System.Drawing.Point(10, 15);
            this.txtFcnChC.Text = "CH0";

            this.nFcnChCValue.Location = new System.Drawing.Point(100, 15);
            this.nFcnChCValue.Size = new System.Drawing.Size(150, 13);
            this.nFcnChCValue.Text = "0";

            this.txtFcnChR.AutoSize = true;
            this.txtFcnChR.Location = new System.Drawing.Point(10, 43);
            this.txtFcnChR.Text = "CH1";

            this.nFcnChRValue.Location = new System.Drawing.Point(100, 43);
            this.nFcnChRValue.Size = new System.Drawing.Size(150, 13);
            this.nFcnChRValue.Text = "0";

            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 71);
            this.label31.Text = "Lux";

            this.nFcnLUX1.Location = new System.Drawing.Point(100, 71);
            this.nFcnLUX1.Size = new System.Drawing.Size(150, 13);
            this.nFcnLUX1.Text = "0";

            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 99);
            this.label33.Text = "IR/CH0";

            this.nFcnIR_Clear.Location = new System.Drawing.Point(100, 99);
            this.nFcnIR_Clear.Size = new System.Drawing.Size(150, 13);
            this.nFcnIR_Clear.Text = "0";

            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 15);
            this.label35.Text = "CH0";

            this.nRegCDATA.Location = new System.Drawing.Point(70, 15);
            this.nRegCDATA.Size = new System.Drawing.Size(70, 13);
            this.nRegCDATA.Text = "0";

            this.tRegCDATAH.Location = new System.Drawing.Point(150, 12);
            this.tRegCDATAH.Size = new System.Drawing.Size(50, 20);

            this.tRegCDATAL.Location = new System.Drawing.Point(205, 12);
            this.tRegCDATAL.Size = new System.Drawing.Size(50, 20);

            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 43);
            this.label36.Text = "CH1";

            this.nRegIRDATA.Location = new System.Drawing.Point(70, 43);
            this.nRegIRDATA.Size = new System.Drawing.Size(70, 13);
            this.nRegIRDATA.Text = "0";

            this.tRegIRDATAH.Location = new System.Drawing.Point(150, 40);
            this.tRegIRDATAH.Size = new System.Drawing.Size(50, 20);

            this.tRegIRDATAL.Location = new System.Drawing.Point(205, 40);
            this.tRegIRDATAL.Size = new System.Drawing.Size(50, 20);

            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 71);
            this.label28.Text = "ID/Rev";

            this.tRegID.Location = new System.Drawing.Point(70, 68);
            this.tRegID.Size = new System.Drawing.Size(100, 20);

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 99);
            this.label29.Text = "Status";

            this.tRegStatus.Location = new System.Drawing.Point(70, 96);
            this.tRegStatus.Size = new System.Drawing.Size(50, 20);

            this.tALS_Valid.Location = new System.Drawing.Point(130, 99);
            this.tALS_Valid.Size = new System.Drawing.Size(100, 13);
            this.tALS_Valid.Text = "ALS";

            this.tAINT.Location = new System.Drawing.Point(10, 127);
            this.tAINT.Size = new System.Drawing.Size(110, 13);
            this.tAINT.Text = "AINT";

            this.tUINT.Location = new System.Drawing.Point(130, 127);
            this.tUINT.Size = new System.Drawing.Size(110, 13);
            this.tUINT.Text = "UINT";

            this.nDemoLux.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.nDemoLux.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nDemoLux.Location = new System.Drawing.Point(10, 10);
            this.nDemoLux.Size = new System.Drawing.Size(345, 150);
            this.nDemoLux.Text = "0 LUX";

            this.nDemoClear.Location = new System.Drawing.Point(10, 170);
            this.nDemoClear.Size = new System.Drawing.Size(150, 13);
            this.nDemoClear.Text = "0 CH0";

            this.nDemoIR.Location = new System.Drawing.Point(10, 195);
            this.nDemoIR.Size = new System.Drawing.Size(150, 13);
            this.nDemoIR.Text = "0 CH1";

            this.chWavePlot.Location = new System.Drawing.Point(5, 5);
            this.chWavePlot.Size = new System.Drawing.Size(355, 260);

            this.chClearLine.Location = new System.Drawing.Point(5, 278);
            this.chClearLine.Size = new System.Drawing.Size(60, 17);
            this.chClearLine.Text = "CH0";
            this.chClearLine.CheckedChanged += new System.EventHandler(this.chClearLine_CheckedChanged);

            this.chIRLine.Location = new System.Drawing.Point(70, 278);
            this.chIRLine.Size = new System.Drawing.Size(60, 17);
            this.chIRLine.Text = "CH1";
            this.chIRLine.CheckedChanged += new System.EventHandler(this.chIRLine_CheckedChanged);

            this.chLuxLine.Location = new System.Drawing.Point(135, 278);
            this.chLuxLine.Size = new System.Drawing.Size(60, 17);
            this.chLuxLine.Text = "Lux";
            this.chLuxLine.CheckedChanged += new System.EventHandler(this.chLuxLine_CheckedChanged);

            this.dudYRange.Items.AddRange(new object[] {
            "100000",
            "50000",
            "20000",
            "10000",
            "5000",
            "2000",
            "1000",
            "500",
            "200",
            "100",
            "50",
            "20",
            "10"});
            this.dudYRange.Location = new System.Drawing.Point(205, 276);
            this.dudYRange.Size = new System.Drawing.Size(70, 20);
            this.dudYRange.SelectedItemChanged += new System.EventHandler(this.dudYRange_SelectedItemChanged);

            this.tScale.Location = new System.Drawing.Point(285, 279);
            this.tScale.Size = new System.Drawing.Size(70, 13);
            this.tScale.Text = "1000";

            this.bStartStopLog.Location = new System.Drawing.Point(8, 352);
            this.bStartStopLog.Size = new System.Drawing.Size(75, 23);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(88, 352);
            this.bClearLog.Size = new System.Drawing.Size(75, 23);
            this.bClearLog.Text = "Clear Log";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.bLog.Location = new System.Drawing.Point(168, 352);
            this.bLog.Size = new System.Drawing.Size(75, 23);
            this.bLog.Text = "Save Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(255, 357);
            this.label17.Text = "Samples";

            this.cbLogSamples.Items.AddRange(new object[] {
            "100",
            "1000",
            "10000",
            "32000"});
            this.cbLogSamples.Location = new System.Drawing.Point(310, 353);
            this.cbLogSamples.Size = new System.Drawing.Size(70, 21);
            this.cbLogSamples.Text = "32000";
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);

            this.nLogCount.Location = new System.Drawing.Point(390, 357);
            this.nLogCount.Size = new System.Drawing.Size(60, 13);
            this.nLogCount.Text = "0";

            this.nTimeSpan.Location = new System.Drawing.Point(455, 357);
            this.nTimeSpan.Size = new System.Drawing.Size(150, 13);
            this.nTimeSpan.Text = "0";

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 387);
            this.label15.Text = "Data";

            this.nData.Location = new System.Drawing.Point(50, 384);
            this.nData.Size = new System.Drawing.Size(120, 20);

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(180, 387);
            this.label16.Text = "Comments";

            this.nComments.Location = new System.Drawing.Point(245, 384);
            this.nComments.Size = new System.Drawing.Size(250, 20);

            this.bLED.Location = new System.Drawing.Point(8, 414);
            this.bLED.Size = new System.Drawing.Size(75, 23);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.bReset.Location = new System.Drawing.Point(88, 414);
            this.bReset.Size = new System.Drawing.Size(75, 23);
            this.bReset.Text = "Reset";
            this.bReset.Click += new System.EventHandler(this.bReset_Click);

            this.nAutoGain.Location = new System.Drawing.Point(170, 419);
            this.nAutoGain.Size = new System.Drawing.Size(100, 13);

            this.nPartName.Location = new System.Drawing.Point(280, 419);
            this.nPartName.Size = new System.Drawing.Size(250, 13);

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 449);
            this.label18.Text = "Target";

            this.nTargetInterval.Location = new System.Drawing.Point(50, 449);
            this.nTargetInterval.Size = new System.Drawing.Size(80, 13);

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(140, 449);
            this.label21.Text = "Actual";

            this.nActualInterval.Location = new System.Drawing.Point(180, 449);
            this.nActualInterval.Size = new System.Drawing.Size(80, 13);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 470);
            this.Controls.Add(this.tabInputs);
            this.Controls.Add(this.tabOutputs);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cbLogSamples);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.bReset);
            this.Controls.Add(this.nAutoGain);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.nActualInterval);
            this.Name = "cShark_FORM";
            this.Text = "TSL2591";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cShark_FORM_FormClosed);
            this.tabInputs.ResumeLayout(false);
            this.tabOutputs.ResumeLayout(false);
            this.tabInputFunctional.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabALSTest.ResumeLayout(false);
            this.tabOutputFunctional.ResumeLayout(false);
            this.tabOutputRegister.ResumeLayout(false);
            this.tabOutputDemo.ResumeLayout(false);
            this.tabOutputPlot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabInputsRegister;
        private System.Windows.Forms.TabPage tabInputsRegisterALS;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabPage tabInputsRegisterALSInt;
        private System.Windows.Forms.TabControl tabInputs;
        private System.Windows.Forms.TabPage tabInputRegister;
        private System.Windows.Forms.TabPage tabInputFunctional;
        public System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label label27;
        internal System.Windows.Forms.ComboBox nFcnALSGain;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label nFcnATime;
        internal System.Windows.Forms.ComboBox nFcnALSTime;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        public System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label nPartName;
        public System.Windows.Forms.Button bLog;
        internal System.Windows.Forms.CheckBox cbRegPON;
        internal System.Windows.Forms.CheckBox cbRegAEN;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox10;
        internal System.Windows.Forms.ComboBox comboBox3;
        public System.Windows.Forms.Label label19;
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage tabPage4;
        internal System.Windows.Forms.Label nTimeSpan;
        internal System.Windows.Forms.ComboBox cbLogSamples;
        private System.Windows.Forms.TabPage tabOutputFunctional;
        private System.Windows.Forms.GroupBox groupBox19;
        public System.Windows.Forms.Label txtFcnChR;
        public System.Windows.Forms.Label nFcnChRValue;
        public System.Windows.Forms.Label txtFcnChC;
        public System.Windows.Forms.Label nFcnChCValue;
        private System.Windows.Forms.TabPage tabOutputRegister;
        private System.Windows.Forms.GroupBox gInterrupt;
        private System.Windows.Forms.Button bRegCtlClearALSInt;
        public System.Windows.Forms.Label tAINT;
        private System.Windows.Forms.TextBox tRegID;
        public System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.TextBox tRegIRDATAH;
        private System.Windows.Forms.TextBox tRegIRDATAL;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label nRegIRDATA;
        private System.Windows.Forms.TextBox tRegCDATAH;
        public System.Windows.Forms.Label nRegCDATA;
        public System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tRegCDATAL;
        public System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox gStatus;
        private System.Windows.Forms.TextBox tRegStatus;
        public System.Windows.Forms.Label tALS_Valid;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabControl tabOutputs;
        private System.Windows.Forms.TabPage tabOutputPlot;
        public System.Windows.Forms.Button bClearLog;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.NumericUpDown nRegAGAIN;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        internal System.Windows.Forms.Label nAutoGain;
        public System.Windows.Forms.Label nFcnLUX1;
        public System.Windows.Forms.Label nFcnIR_Clear;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label nTargetInterval;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label nActualInterval;
        internal System.Windows.Forms.Label nLogCount;
        private System.Windows.Forms.TabPage tabALSTest;
        public System.Windows.Forms.Button bStartStopLog;
        public System.Windows.Forms.Button bLightBoxTest;
        public System.Windows.Forms.Button bCenterPoint;
        public System.Windows.Forms.Button bAngularTest;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbAttenuation;
        public System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cbLightSource;
        public System.Windows.Forms.Button bBlinkTest;
        public System.Windows.Forms.Button bApertureTest;
        public System.Windows.Forms.Button bPointLightTest;
        private System.Windows.Forms.Label nTestAGain;
        private System.Windows.Forms.Label nTestATime;
        public System.Windows.Forms.Label nLuxMeter;
        public System.Windows.Forms.Button bLogLuxMeter;
        public System.Windows.Forms.Label nRunning;
        public System.Windows.Forms.Button nAllStates;
        private System.Windows.Forms.TextBox nData;
        private System.Windows.Forms.Timer timer2;
        internal System.Windows.Forms.CheckBox cbIntEnable;
        private System.Windows.Forms.TabPage tabOutputDemo;
        public System.Windows.Forms.Label nDemoIR;
        public System.Windows.Forms.Label nDemoClear;
        public System.Windows.Forms.Label nDemoLux;
        private System.Windows.Forms.CheckBox cbSAIEnable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbUIntEnable;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nRegATIME;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nRegUILTH;
        public System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nRegUILTL;
        private System.Windows.Forms.NumericUpDown nRegUIHTH;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nRegUIHTL;
        public System.Windows.Forms.Label tUILT;
        public System.Windows.Forms.Button bUI_T50;
        public System.Windows.Forms.Label tUIHT;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown nRegAPERS;
        private System.Windows.Forms.Label label45;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nRegAILTH;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nRegAILTL;
        private System.Windows.Forms.NumericUpDown nRegAIHTH;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nRegAIHTL;
        public System.Windows.Forms.Label tAILT;
        public System.Windows.Forms.Button bALS_T20;
        public System.Windows.Forms.Label tAIHT;
        private System.Windows.Forms.Button bRegCtlClearAllInts;
        private System.Windows.Forms.Button bRegCtlClearUInt;
        public System.Windows.Forms.Label tUINT;
        private System.Windows.Forms.DataVisualization.Charting.Chart chWavePlot;
        private System.Windows.Forms.Button bRegCtlForceInt;
        private System.Windows.Forms.Label tScale;
        private System.Windows.Forms.DomainUpDown dudYRange;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label89;
        internal System.Windows.Forms.ComboBox nRegAGAIN_X;
        public System.Windows.Forms.Label tAGAIN;
        internal System.Windows.Forms.ComboBox nRegATIME_ms;
        public System.Windows.Forms.Label tRegATIME_ms;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.CheckBox chClearLine;
        private System.Windows.Forms.CheckBox chIRLine;
        private System.Windows.Forms.CheckBox chLuxLine;
        private cShark_APP mShark_Sensor;
        private cUtilities m_Util;
        private cLineChart m_LineChart;
        private int m_Plot_Clear_Wave;
        private int m_Plot_IR_Wave;
        private int m_Plot_Lux_Wave;
        private Demo_sFlags mDemo_Flags;
        private ChildClosingNotifier ac;
        private cMonitor2 Monitor2;
        private double[] LuxMeter_Log;
        private cLux_Meter m_Lux_Meter;
        private int m_MX;
        private int m_MY;
        private int m_Diameter;
        private System.Collections.ArrayList Spot_Array_Clear;
        private System.Collections.ArrayList Spot_Array_IR;
        private string m_ClearLine;
        private string m_IRLine;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

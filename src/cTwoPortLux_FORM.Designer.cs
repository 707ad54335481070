namespace LorviBex
{
    partial class cTwoPortLux_FORM
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls the window uses. Values are set first and the events wired last,
        /// because the sensors are created only after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.nPartName = new System.Windows.Forms.Label();
            this.nTargetInterval = new System.Windows.Forms.Label();
            this.nActualInterval = new System.Windows.Forms.Label();
            this.nErrorMsg = new System.Windows.Forms.Label();
            this.tabInputs = new System.Windows.Forms.TabControl();
            this.tabOutputs = new System.Windows.Forms.TabControl();
            this.bRegReadRaw = new System.Windows.Forms.Button();
            this.bSyncPort2_1 = new System.Windows.Forms.Button();
            this.bSyncPort1_2 = new System.Windows.Forms.Button();
            this.bInitPort12 = new System.Windows.Forms.Button();
            this.bPause = new System.Windows.Forms.Button();
            this.bLED = new System.Windows.Forms.Button();
            this.tRegReadRaw1 = new System.Windows.Forms.Label();
            this.tRegReadRaw2 = new System.Windows.Forms.Label();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tabInputFunctional = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabInputsRegister = new System.Windows.Forms.TabControl();
            this.tabInputsRegisterControl = new System.Windows.Forms.TabPage();
            this.tabInputsRegisterALS = new System.Windows.Forms.TabPage();
            this.tabInputsRegisterALSInt = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.nRegEnable = new System.Windows.Forms.ComboBox();
            this.nRegPON = new System.Windows.Forms.CheckBox();
            this.nRegAEN = new System.Windows.Forms.CheckBox();
            this.nRegWEN = new System.Windows.Forms.CheckBox();
            this.nRegAIEN = new System.Windows.Forms.CheckBox();
            this.nRegSAI = new System.Windows.Forms.CheckBox();
            this.gConfig = new System.Windows.Forms.GroupBox();
            this.nRegWLONG = new System.Windows.Forms.CheckBox();
            this.gWTIME = new System.Windows.Forms.GroupBox();
            this.nRegWTIME = new System.Windows.Forms.NumericUpDown();
            this.nRegWTIME_ms = new System.Windows.Forms.ComboBox();
            this.tRegWTIME_ms = new System.Windows.Forms.Label();
            this.bReset = new System.Windows.Forms.Button();
            this.bChange_2772_TMD = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nRegATIME = new System.Windows.Forms.NumericUpDown();
            this.nRegATIME_ms = new System.Windows.Forms.ComboBox();
            this.tRegATIME_ms = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.nRegAGAIN = new System.Windows.Forms.NumericUpDown();
            this.nRegAGAIN_X = new System.Windows.Forms.ComboBox();
            this.tReg_ALS_GAIN = new System.Windows.Forms.Label();
            this.cbRegALS_AGL = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nRegAILTL = new System.Windows.Forms.NumericUpDown();
            this.nRegAILTH = new System.Windows.Forms.NumericUpDown();
            this.tAILT = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nRegAIHTL = new System.Windows.Forms.NumericUpDown();
            this.nRegAIHTH = new System.Windows.Forms.NumericUpDown();
            this.tAIHT = new System.Windows.Forms.Label();
            this.bALS_T20 = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.nRegAPERS = new System.Windows.Forms.NumericUpDown();
            this.gFunctALSSensor = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.nFcnALSGain = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.nFcnALSTime = new System.Windows.Forms.ComboBox();
            this.nFcnATime = new System.Windows.Forms.Label();
            this.fraWTIME = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.nFcnWaitTime = new System.Windows.Forms.ComboBox();
            this.nFcnWTime = new System.Windows.Forms.Label();
            this.bChange_2772_TMD_Lux = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.nComments = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nData = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbLogSamples = new System.Windows.Forms.ComboBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.nLogCount = new System.Windows.Forms.Label();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.nFinished = new System.Windows.Forms.Label();
            this.tabOutputRegister = new System.Windows.Forms.TabPage();
            this.tabOutputFunctional = new System.Windows.Forms.TabPage();
            this.gRegOutALS = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tRegC0DATAH = new System.Windows.Forms.TextBox();
            this.tRegC0DATAL = new System.Windows.Forms.TextBox();
            this.nRegCh0DATA = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tRegC1DATAH = new System.Windows.Forms.TextBox();
            this.tRegC1DATAL = new System.Windows.Forms.TextBox();
            this.nRegCh1DATA = new System.Windows.Forms.Label();
            this.gStatus = new System.Windows.Forms.GroupBox();
            this.tRegStatus = new System.Windows.Forms.TextBox();
            this.tALS_Valid = new System.Windows.Forms.Label();
            this.gInterrupt = new System.Windows.Forms.GroupBox();
            this.bRegCtlClearALSInt = new System.Windows.Forms.Button();
            this.bRegCtlClearBothInt = new System.Windows.Forms.Button();
            this.tAINT = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tRegID = new System.Windows.Forms.TextBox();
            this.gOutFunctALS = new System.Windows.Forms.GroupBox();
            this.txtFcnChC = new System.Windows.Forms.Label();
            this.nFcnCh0Value1 = new System.Windows.Forms.Label();
            this.txtFcnChR = new System.Windows.Forms.Label();
            this.nFcnCh1Value1 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.nFcnCH1_CH0_Port1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.nFcnLUX1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.nFcnCh0Value2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nFcnCh1Value2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.nFcnCH1_CH0_Port2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nFcnLUX2 = new System.Windows.Forms.Label();
            this.labFcnSaturation = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbAutoOff = new System.Windows.Forms.RadioButton();
            this.rbAutoFluor = new System.Windows.Forms.RadioButton();
            this.rbAutoIncan = new System.Windows.Forms.RadioButton();
            this.rbAutoLED = new System.Windows.Forms.RadioButton();
            this.labAutoState = new System.Windows.Forms.Label();
            this.bFluorescent = new System.Windows.Forms.Button();
            this.bIncandescent = new System.Windows.Forms.Button();
            this.bLogLED = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.nPartName.Location = new System.Drawing.Point(8, 8);
            this.nPartName.Size = new System.Drawing.Size(250, 18);
            this.nPartName.Text = "";

            this.nTargetInterval.Location = new System.Drawing.Point(270, 8);
            this.nTargetInterval.Size = new System.Drawing.Size(70, 18);
            this.nTargetInterval.Text = "0 ms";

            this.nActualInterval.Location = new System.Drawing.Point(345, 8);
            this.nActualInterval.Size = new System.Drawing.Size(70, 18);
            this.nActualInterval.Text = "0 ms";

            this.nErrorMsg.Location = new System.Drawing.Point(420, 8);
            this.nErrorMsg.Size = new System.Drawing.Size(370, 18);
            this.nErrorMsg.Text = "";

            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabInputFunctional);
            this.tabInputs.Controls.Add(this.tabPage4);
            this.tabInputs.Location = new System.Drawing.Point(4, 30);
            this.tabInputs.Size = new System.Drawing.Size(395, 270);
            this.tabInputs.SelectedIndex = 0;

            this.tabOutputs.Controls.Add(this.tabOutputRegister);
            this.tabOutputs.Controls.Add(this.tabOutputFunctional);
            this.tabOutputs.Location = new System.Drawing.Point(403, 30);
            this.tabOutputs.Size = new System.Drawing.Size(395, 270);
            this.tabOutputs.SelectedIndex = 0;

            this.bRegReadRaw.Location = new System.Drawing.Point(8, 306);
            this.bRegReadRaw.Size = new System.Drawing.Size(88, 23);
            this.bRegReadRaw.Text = "Read Raw";

            this.bSyncPort2_1.Location = new System.Drawing.Point(100, 306);
            this.bSyncPort2_1.Size = new System.Drawing.Size(88, 23);
            this.bSyncPort2_1.Text = "Copy 1 -> 2";

            this.bSyncPort1_2.Location = new System.Drawing.Point(192, 306);
            this.bSyncPort1_2.Size = new System.Drawing.Size(88, 23);
            this.bSyncPort1_2.Text = "Copy 2 -> 1";

            this.bInitPort12.Location = new System.Drawing.Point(284, 306);
            this.bInitPort12.Size = new System.Drawing.Size(88, 23);
            this.bInitPort12.Text = "Init Ports";

            this.bPause.Location = new System.Drawing.Point(376, 306);
            this.bPause.Size = new System.Drawing.Size(88, 23);
            this.bPause.Text = "Pause";

            this.bLED.Location = new System.Drawing.Point(468, 306);
            this.bLED.Size = new System.Drawing.Size(88, 23);
            this.bLED.Text = "LED On";

            this.tRegReadRaw1.Location = new System.Drawing.Point(8, 334);
            this.tRegReadRaw1.Size = new System.Drawing.Size(390, 60);
            this.tRegReadRaw1.Font = new System.Drawing.Font("Courier New", 8F);
            this.tRegReadRaw1.Text = "";

            this.tRegReadRaw2.Location = new System.Drawing.Point(403, 334);
            this.tRegReadRaw2.Size = new System.Drawing.Size(390, 60);
            this.tRegReadRaw2.Font = new System.Drawing.Font("Courier New", 8F);
            this.tRegReadRaw2.Text = "";

            this.tabInputRegister.Controls.Add(this.tabInputsRegister);
            this.tabInputRegister.UseVisualStyleBackColor = true;
            this.tabInputRegister.Text = "Register";

            this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
            this.tabInputFunctional.Controls.Add(this.fraWTIME);
            this.tabInputFunctional.Controls.Add(this.bChange_2772_TMD_Lux);
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            this.tabInputFunctional.Text = "Functional";

            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.nComments);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.nData);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.cbLogSamples);
            this.tabPage4.Controls.Add(this.bStartStopLog);
            this.tabPage4.Controls.Add(this.bClearLog);
            this.tabPage4.Controls.Add(this.bLog);
            this.tabPage4.Controls.Add(this.nLogCount);
            this.tabPage4.Controls.Add(this.nTimeSpan);
            this.tabPage4.Controls.Add(this.nFinished);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Text = "Log";

            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterControl);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALS);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALSInt);
            this.tabInputsRegister.Location = new System.Drawing.Point(3, 3);
            this.tabInputsRegister.Size = new System.Drawing.Size(381, 238);
            this.tabInputsRegister.SelectedIndex = 0;

            this.tabInputsRegisterControl.Controls.Add(this.groupBox4);
            this.tabInputsRegisterControl.Controls.Add(this.gConfig);
            this.tabInputsRegisterControl.Controls.Add(this.gWTIME);
            this.tabInputsRegisterControl.Controls.Add(this.bReset);
            this.tabInputsRegisterControl.Controls.Add(this.bChange_2772_TMD);
            this.tabInputsRegisterControl.UseVisualStyleBackColor = true;
            this.tabInputsRegisterControl.Text = "Control";

            this.tabInputsRegisterALS.Controls.Add(this.groupBox5);
            this.tabInputsRegisterALS.Controls.Add(this.groupBox24);
            this.tabInputsRegisterALS.Controls.Add(this.cbRegALS_AGL);
            this.tabInputsRegisterALS.UseVisualStyleBackColor = true;
            this.tabInputsRegisterALS.Text = "ALS";

            this.tabInputsRegisterALSInt.Controls.Add(this.label1);
            this.tabInputsRegisterALSInt.Controls.Add(this.nRegAILTL);
            this.tabInputsRegisterALSInt.Controls.Add(this.nRegAILTH);
            this.tabInputsRegisterALSInt.Controls.Add(this.tAILT);
            this.tabInputsRegisterALSInt.Controls.Add(this.label9);
            this.tabInputsRegisterALSInt.Controls.Add(this.nRegAIHTL);
            this.tabInputsRegisterALSInt.Controls.Add(this.nRegAIHTH);
            this.tabInputsRegisterALSInt.Controls.Add(this.tAIHT);
            this.tabInputsRegisterALSInt.Controls.Add(this.bALS_T20);
            this.tabInputsRegisterALSInt.Controls.Add(this.label45);
            this.tabInputsRegisterALSInt.Controls.Add(this.nRegAPERS);
            this.tabInputsRegisterALSInt.UseVisualStyleBackColor = true;
            this.tabInputsRegisterALSInt.Text = "ALS Interrupt";

            this.groupBox4.Controls.Add(this.nRegEnable);
            this.groupBox4.Controls.Add(this.nRegPON);
            this.groupBox4.Controls.Add(this.nRegAEN);
            this.groupBox4.Controls.Add(this.nRegWEN);
            this.groupBox4.Controls.Add(this.nRegAIEN);
            this.groupBox4.Controls.Add(this.nRegSAI);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Size = new System.Drawing.Size(180, 140);
            this.groupBox4.Text = "Enable (0x00)";

            this.nRegEnable.Location = new System.Drawing.Point(8, 18);
            this.nRegEnable.Size = new System.Drawing.Size(90, 21);
            this.nRegEnable.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.nRegEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.nRegPON.Location = new System.Drawing.Point(8, 44);
            this.nRegPON.Size = new System.Drawing.Size(80, 20);
            this.nRegPON.Text = "PON";

            this.nRegAEN.Location = new System.Drawing.Point(8, 66);
            this.nRegAEN.Size = new System.Drawing.Size(80, 20);
            this.nRegAEN.Text = "AEN";

            this.nRegWEN.Location = new System.Drawing.Point(8, 88);
            this.nRegWEN.Size = new System.Drawing.Size(80, 20);
            this.nRegWEN.Text = "WEN";

            this.nRegAIEN.Location = new System.Drawing.Point(8, 110);
            this.nRegAIEN.Size = new System.Drawing.Size(80, 20);
            this.nRegAIEN.Text = "AIEN";

            this.nRegSAI.Location = new System.Drawing.Point(90, 44);
            this.nRegSAI.Size = new System.Drawing.Size(80, 20);
            this.nRegSAI.Text = "SAI";

            this.gConfig.Controls.Add(this.nRegWLONG);
            this.gConfig.Location = new System.Drawing.Point(192, 6);
            this.gConfig.Size = new System.Drawing.Size(175, 45);
            this.gConfig.Text = "Config (0x0D)";

            this.nRegWLONG.Location = new System.Drawing.Point(8, 18);
            this.nRegWLONG.Size = new System.Drawing.Size(100, 20);
            this.nRegWLONG.Text = "WLONG";

            this.gWTIME.Controls.Add(this.nRegWTIME);
            this.gWTIME.Controls.Add(this.nRegWTIME_ms);
            this.gWTIME.Controls.Add(this.tRegWTIME_ms);
            this.gWTIME.Location = new System.Drawing.Point(192, 56);
            this.gWTIME.Size = new System.Drawing.Size(175, 90);
            this.gWTIME.Text = "WTIME (0x03)";

            this.nRegWTIME.Location = new System.Drawing.Point(8, 18);
            this.nRegWTIME.Size = new System.Drawing.Size(60, 20);
            this.nRegWTIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.nRegWTIME_ms.Location = new System.Drawing.Point(8, 44);
            this.nRegWTIME_ms.Size = new System.Drawing.Size(74, 21);
            this.nRegWTIME_ms.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "50",
            "100",
            "400",
            "692"});

            this.tRegWTIME_ms.Location = new System.Drawing.Point(88, 46);
            this.tRegWTIME_ms.Size = new System.Drawing.Size(80, 18);
            this.tRegWTIME_ms.Text = "";

            this.bReset.Location = new System.Drawing.Point(6, 155);
            this.bReset.Size = new System.Drawing.Size(88, 23);
            this.bReset.Text = "Reset";

            this.bChange_2772_TMD.Location = new System.Drawing.Point(100, 155);
            this.bChange_2772_TMD.Size = new System.Drawing.Size(88, 23);
            this.bChange_2772_TMD.Text = "2772 Module";

            this.groupBox5.Controls.Add(this.nRegATIME);
            this.groupBox5.Controls.Add(this.nRegATIME_ms);
            this.groupBox5.Controls.Add(this.tRegATIME_ms);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Size = new System.Drawing.Size(175, 90);
            this.groupBox5.Text = "ATIME (0x01)";

            this.nRegATIME.Location = new System.Drawing.Point(8, 18);
            this.nRegATIME.Size = new System.Drawing.Size(60, 20);
            this.nRegATIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.nRegATIME_ms.Location = new System.Drawing.Point(8, 44);
            this.nRegATIME_ms.Size = new System.Drawing.Size(74, 21);
            this.nRegATIME_ms.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "692"});

            this.tRegATIME_ms.Location = new System.Drawing.Point(88, 46);
            this.tRegATIME_ms.Size = new System.Drawing.Size(80, 18);
            this.tRegATIME_ms.Text = "";

            this.groupBox24.Controls.Add(this.nRegAGAIN);
            this.groupBox24.Controls.Add(this.nRegAGAIN_X);
            this.groupBox24.Controls.Add(this.tReg_ALS_GAIN);
            this.groupBox24.Location = new System.Drawing.Point(192, 6);
            this.groupBox24.Size = new System.Drawing.Size(175, 90);
            this.groupBox24.Text = "AGAIN (0x0F)";

            this.nRegAGAIN.Location = new System.Drawing.Point(8, 18);
            this.nRegAGAIN.Size = new System.Drawing.Size(60, 20);
            this.nRegAGAIN.Maximum = new decimal(new int[] { 3, 0, 0, 0 });

            this.nRegAGAIN_X.Location = new System.Drawing.Point(8, 44);
            this.nRegAGAIN_X.Size = new System.Drawing.Size(74, 21);
            this.nRegAGAIN_X.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "120"});

            this.tReg_ALS_GAIN.Location = new System.Drawing.Point(88, 46);
            this.tReg_ALS_GAIN.Size = new System.Drawing.Size(80, 18);
            this.tReg_ALS_GAIN.Text = "";

            this.cbRegALS_AGL.Location = new System.Drawing.Point(6, 104);
            this.cbRegALS_AGL.Size = new System.Drawing.Size(200, 20);
            this.cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";

            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.Text = "AILT (0x04, 0x05)";

            this.nRegAILTL.Location = new System.Drawing.Point(120, 8);
            this.nRegAILTL.Size = new System.Drawing.Size(55, 20);
            this.nRegAILTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.nRegAILTH.Location = new System.Drawing.Point(180, 8);
            this.nRegAILTH.Size = new System.Drawing.Size(55, 20);
            this.nRegAILTH.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.tAILT.Location = new System.Drawing.Point(240, 10);
            this.tAILT.Size = new System.Drawing.Size(60, 18);
            this.tAILT.Text = "0";

            this.label9.Location = new System.Drawing.Point(6, 36);
            this.label9.Size = new System.Drawing.Size(110, 18);
            this.label9.Text = "AIHT (0x06, 0x07)";

            this.nRegAIHTL.Location = new System.Drawing.Point(120, 34);
            this.nRegAIHTL.Size = new System.Drawing.Size(55, 20);
            this.nRegAIHTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.nRegAIHTH.Location = new System.Drawing.Point(180, 34);
            this.nRegAIHTH.Size = new System.Drawing.Size(55, 20);
            this.nRegAIHTH.Maximum = new decimal(new int[] { 255, 0, 0, 0 });

            this.tAIHT.Location = new System.Drawing.Point(240, 36);
            this.tAIHT.Size = new System.Drawing.Size(60, 18);
            this.tAIHT.Text = "0";

            this.bALS_T20.Location = new System.Drawing.Point(305, 20);
            this.bALS_T20.Size = new System.Drawing.Size(60, 23);
            this.bALS_T20.Text = "T20";

            this.label45.Location = new System.Drawing.Point(6, 66);
            this.label45.Size = new System.Drawing.Size(110, 18);
            this.label45.Text = "APERS (0x0C)";

            this.nRegAPERS.Location = new System.Drawing.Point(120, 64);
            this.nRegAPERS.Size = new System.Drawing.Size(55, 20);
            this.nRegAPERS.Maximum = new decimal(new int[] { 15, 0, 0, 0 });

            this.gFunctALSSensor.Controls.Add(this.label27);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
            this.gFunctALSSensor.Controls.Add(this.label30);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
            this.gFunctALSSensor.Controls.Add(this.nFcnATime);
            this.gFunctALSSensor.Location = new System.Drawing.Point(14, 9);
            this.gFunctALSSensor.Size = new System.Drawing.Size(151, 83);
            this.gFunctALSSensor.Text = "ALS Sensor";

            this.label27.Location = new System.Drawing.Point(6, 15);
            this.label27.Size = new System.Drawing.Size(54, 22);
            this.label27.Text = "Gain";

            this.nFcnALSGain.Location = new System.Drawing.Point(69, 15);
            this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSGain.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "120"});
            this.nFcnALSGain.Text = "1";

            this.label30.Location = new System.Drawing.Point(7, 41);
            this.label30.Size = new System.Drawing.Size(56, 19);
            this.label30.Text = "Time (ms)";

            this.nFcnALSTime.Location = new System.Drawing.Point(69, 40);
            this.nFcnALSTime.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSTime.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "692"});
            this.nFcnALSTime.Text = "50";

            this.nFcnATime.Location = new System.Drawing.Point(71, 66);
            this.nFcnATime.Size = new System.Drawing.Size(69, 16);
            this.nFcnATime.Text = "2.72 ms";

            this.fraWTIME.Controls.Add(this.label26);
            this.fraWTIME.Controls.Add(this.nFcnWaitTime);
            this.fraWTIME.Controls.Add(this.nFcnWTime);
            this.fraWTIME.Location = new System.Drawing.Point(14, 97);
            this.fraWTIME.Size = new System.Drawing.Size(151, 62);
            this.fraWTIME.Text = "Wait Time";

            this.label26.Location = new System.Drawing.Point(5, 22);
            this.label26.Size = new System.Drawing.Size(55, 19);
            this.label26.Text = "Time (ms)";

            this.nFcnWaitTime.Location = new System.Drawing.Point(66, 15);
            this.nFcnWaitTime.Size = new System.Drawing.Size(74, 22);
            this.nFcnWaitTime.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "50",
            "100",
            "400",
            "692"});
            this.nFcnWaitTime.Text = "2.72";

            this.nFcnWTime.Location = new System.Drawing.Point(75, 40);
            this.nFcnWTime.Size = new System.Drawing.Size(65, 16);
            this.nFcnWTime.Text = "2.72 ms";

            this.bChange_2772_TMD_Lux.Location = new System.Drawing.Point(180, 15);
            this.bChange_2772_TMD_Lux.Size = new System.Drawing.Size(88, 23);
            this.bChange_2772_TMD_Lux.Text = "2772 Module";

            this.label15.Location = new System.Drawing.Point(8, 10);
            this.label15.Size = new System.Drawing.Size(60, 18);
            this.label15.Text = "Comments";

            this.nComments.Location = new System.Drawing.Point(70, 8);
            this.nComments.Size = new System.Drawing.Size(200, 20);

            this.label16.Location = new System.Drawing.Point(8, 36);
            this.label16.Size = new System.Drawing.Size(60, 18);
            this.label16.Text = "Data";

            this.nData.Location = new System.Drawing.Point(70, 34);
            this.nData.Size = new System.Drawing.Size(60, 20);
            this.nData.Text = "0";

            this.label17.Location = new System.Drawing.Point(8, 62);
            this.label17.Size = new System.Drawing.Size(60, 18);
            this.label17.Text = "Samples";

            this.cbLogSamples.Location = new System.Drawing.Point(70, 60);
            this.cbLogSamples.Size = new System.Drawing.Size(74, 21);
            this.cbLogSamples.Items.AddRange(new object[] {
            "10",
            "100",
            "1000",
            "32000"});
            this.cbLogSamples.Text = "32000";

            this.bStartStopLog.Location = new System.Drawing.Point(8, 90);
            this.bStartStopLog.Size = new System.Drawing.Size(88, 23);
            this.bStartStopLog.Text = "Start";

            this.bClearLog.Location = new System.Drawing.Point(100, 90);
            this.bClearLog.Size = new System.Drawing.Size(88, 23);
            this.bClearLog.Text = "Clear";

            this.bLog.Location = new System.Drawing.Point(192, 90);
            this.bLog.Size = new System.Drawing.Size(88, 23);
            this.bLog.Text = "Save Log";

            this.nLogCount.Location = new System.Drawing.Point(8, 122);
            this.nLogCount.Size = new System.Drawing.Size(88, 18);
            this.nLogCount.Text = "0";

            this.nTimeSpan.Location = new System.Drawing.Point(100, 122);
            this.nTimeSpan.Size = new System.Drawing.Size(120, 18);
            this.nTimeSpan.Text = "";

            this.nFinished.Location = new System.Drawing.Point(230, 122);
            this.nFinished.Size = new System.Drawing.Size(100, 18);
            this.nFinished.Text = "";

            this.tabOutputRegister.Controls.Add(this.gRegOutALS);
            this.tabOutputRegister.Controls.Add(this.gStatus);
            this.tabOutputRegister.Controls.Add(this.gInterrupt);
            this.tabOutputRegister.Controls.Add(this.label28);
            this.tabOutputRegister.Controls.Add(this.tRegID);
            this.tabOutputRegister.UseVisualStyleBackColor = true;
            this.tabOutputRegister.Text = "Register";

            this.tabOutputFunctional.Controls.Add(this.gOutFunctALS);
            this.tabOutputFunctional.Controls.Add(this.groupBox3);
            this.tabOutputFunctional.Controls.Add(this.labFcnSaturation);
            this.tabOutputFunctional.Controls.Add(this.groupBox6);
            this.tabOutputFunctional.Controls.Add(this.bFluorescent);
            this.tabOutputFunctional.Controls.Add(this.bIncandescent);
            this.tabOutputFunctional.Controls.Add(this.bLogLED);
            this.tabOutputFunctional.UseVisualStyleBackColor = true;
            this.tabOutputFunctional.Text = "Functional";

            this.gRegOutALS.Controls.Add(this.label35);
            this.gRegOutALS.Controls.Add(this.tRegC0DATAH);
            this.gRegOutALS.Controls.Add(this.tRegC0DATAL);
            this.gRegOutALS.Controls.Add(this.nRegCh0DATA);
            this.gRegOutALS.Controls.Add(this.label37);
            this.gRegOutALS.Controls.Add(this.tRegC1DATAH);
            this.gRegOutALS.Controls.Add(this.tRegC1DATAL);
            this.gRegOutALS.Controls.Add(this.nRegCh1DATA);
            this.gRegOutALS.Location = new System.Drawing.Point(6, 6);
            this.gRegOutALS.Size = new System.Drawing.Size(225, 75);
            this.gRegOutALS.Text = "ALS Data";

            this.label35.Location = new System.Drawing.Point(6, 20);
            this.label35.Size = new System.Drawing.Size(100, 18);
            this.label35.Text = "CH0 (0x14/15)";

            this.tRegC0DATAH.Location = new System.Drawing.Point(108, 18);
            this.tRegC0DATAH.Size = new System.Drawing.Size(32, 20);

            this.tRegC0DATAL.Location = new System.Drawing.Point(142, 18);
            this.tRegC0DATAL.Size = new System.Drawing.Size(32, 20);

            this.nRegCh0DATA.Location = new System.Drawing.Point(176, 20);
            this.nRegCh0DATA.Size = new System.Drawing.Size(45, 18);
            this.nRegCh0DATA.Text = "0";

            this.label37.Location = new System.Drawing.Point(6, 46);
            this.label37.Size = new System.Drawing.Size(100, 18);
            this.label37.Text = "CH1 (0x16/17)";

            this.tRegC1DATAH.Location = new System.Drawing.Point(108, 44);
            this.tRegC1DATAH.Size = new System.Drawing.Size(32, 20);

            this.tRegC1DATAL.Location = new System.Drawing.Point(142, 44);
            this.tRegC1DATAL.Size = new System.Drawing.Size(32, 20);

            this.nRegCh1DATA.Location = new System.Drawing.Point(176, 46);
            this.nRegCh1DATA.Size = new System.Drawing.Size(45, 18);
            this.nRegCh1DATA.Text = "0";

            this.gStatus.Controls.Add(this.tRegStatus);
            this.gStatus.Controls.Add(this.tALS_Valid);
            this.gStatus.Location = new System.Drawing.Point(237, 6);
            this.gStatus.Size = new System.Drawing.Size(140, 75);
            this.gStatus.Text = "Status (0x13)";

            this.tRegStatus.Location = new System.Drawing.Point(8, 18);
            this.tRegStatus.Size = new System.Drawing.Size(40, 20);

            this.tALS_Valid.Location = new System.Drawing.Point(8, 46);
            this.tALS_Valid.Size = new System.Drawing.Size(120, 18);
            this.tALS_Valid.Text = "";

            this.gInterrupt.Controls.Add(this.bRegCtlClearALSInt);
            this.gInterrupt.Controls.Add(this.bRegCtlClearBothInt);
            this.gInterrupt.Controls.Add(this.tAINT);
            this.gInterrupt.Location = new System.Drawing.Point(6, 88);
            this.gInterrupt.Size = new System.Drawing.Size(225, 75);
            this.gInterrupt.Text = "Interrupt";

            this.bRegCtlClearALSInt.Location = new System.Drawing.Point(8, 18);
            this.bRegCtlClearALSInt.Size = new System.Drawing.Size(100, 23);
            this.bRegCtlClearALSInt.Text = "Clear ALS Int";

            this.bRegCtlClearBothInt.Location = new System.Drawing.Point(114, 18);
            this.bRegCtlClearBothInt.Size = new System.Drawing.Size(100, 23);
            this.bRegCtlClearBothInt.Text = "Clear Both Int";

            this.tAINT.Location = new System.Drawing.Point(8, 48);
            this.tAINT.Size = new System.Drawing.Size(120, 18);
            this.tAINT.Text = "";

            this.label28.Location = new System.Drawing.Point(237, 92);
            this.label28.Size = new System.Drawing.Size(60, 18);
            this.label28.Text = "ID (0x12)";

            this.tRegID.Location = new System.Drawing.Point(300, 90);
            this.tRegID.Size = new System.Drawing.Size(40, 20);

            this.gOutFunctALS.Controls.Add(this.txtFcnChC);
            this.gOutFunctALS.Controls.Add(this.nFcnCh0Value1);
            this.gOutFunctALS.Controls.Add(this.txtFcnChR);
            this.gOutFunctALS.Controls.Add(this.nFcnCh1Value1);
            this.gOutFunctALS.Controls.Add(this.label31);
            this.gOutFunctALS.Controls.Add(this.nFcnCH1_CH0_Port1);
            this.gOutFunctALS.Controls.Add(this.label33);
            this.gOutFunctALS.Controls.Add(this.nFcnLUX1);
            this.gOutFunctALS.Location = new System.Drawing.Point(6, 6);
            this.gOutFunctALS.Size = new System.Drawing.Size(180, 110);
            this.gOutFunctALS.Text = "Port 1 (DUT)";

            this.txtFcnChC.Location = new System.Drawing.Point(8, 20);
            this.txtFcnChC.Size = new System.Drawing.Size(60, 18);
            this.txtFcnChC.Text = "CH0";

            this.nFcnCh0Value1.Location = new System.Drawing.Point(80, 20);
            this.nFcnCh0Value1.Size = new System.Drawing.Size(90, 18);
            this.nFcnCh0Value1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCh0Value1.Text = "0";

            this.txtFcnChR.Location = new System.Drawing.Point(8, 42);
            this.txtFcnChR.Size = new System.Drawing.Size(60, 18);
            this.txtFcnChR.Text = "CH1";

            this.nFcnCh1Value1.Location = new System.Drawing.Point(80, 42);
            this.nFcnCh1Value1.Size = new System.Drawing.Size(90, 18);
            this.nFcnCh1Value1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCh1Value1.Text = "0";

            this.label31.Location = new System.Drawing.Point(8, 64);
            this.label31.Size = new System.Drawing.Size(60, 18);
            this.label31.Text = "CH1/CH0";

            this.nFcnCH1_CH0_Port1.Location = new System.Drawing.Point(80, 64);
            this.nFcnCH1_CH0_Port1.Size = new System.Drawing.Size(90, 18);
            this.nFcnCH1_CH0_Port1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCH1_CH0_Port1.Text = "0";

            this.label33.Location = new System.Drawing.Point(8, 86);
            this.label33.Size = new System.Drawing.Size(60, 18);
            this.label33.Text = "Lux";

            this.nFcnLUX1.Location = new System.Drawing.Point(80, 86);
            this.nFcnLUX1.Size = new System.Drawing.Size(90, 18);
            this.nFcnLUX1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnLUX1.Text = "0";

            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.nFcnCh0Value2);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.nFcnCh1Value2);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.nFcnCH1_CH0_Port2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.nFcnLUX2);
            this.groupBox3.Location = new System.Drawing.Point(192, 6);
            this.groupBox3.Size = new System.Drawing.Size(180, 110);
            this.groupBox3.Text = "Port 2 (REF)";

            this.label20.Location = new System.Drawing.Point(8, 20);
            this.label20.Size = new System.Drawing.Size(60, 18);
            this.label20.Text = "CH0";

            this.nFcnCh0Value2.Location = new System.Drawing.Point(80, 20);
            this.nFcnCh0Value2.Size = new System.Drawing.Size(90, 18);
            this.nFcnCh0Value2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCh0Value2.Text = "0";

            this.label13.Location = new System.Drawing.Point(8, 42);
            this.label13.Size = new System.Drawing.Size(60, 18);
            this.label13.Text = "CH1";

            this.nFcnCh1Value2.Location = new System.Drawing.Point(80, 42);
            this.nFcnCh1Value2.Size = new System.Drawing.Size(90, 18);
            this.nFcnCh1Value2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCh1Value2.Text = "0";

            this.label14.Location = new System.Drawing.Point(8, 64);
            this.label14.Size = new System.Drawing.Size(60, 18);
            this.label14.Text = "CH1/CH0";

            this.nFcnCH1_CH0_Port2.Location = new System.Drawing.Point(80, 64);
            this.nFcnCH1_CH0_Port2.Size = new System.Drawing.Size(90, 18);
            this.nFcnCH1_CH0_Port2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnCH1_CH0_Port2.Text = "0";

            this.label11.Location = new System.Drawing.Point(8, 86);
            this.label11.Size = new System.Drawing.Size(60, 18);
            this.label11.Text = "Lux";

            this.nFcnLUX2.Location = new System.Drawing.Point(80, 86);
            this.nFcnLUX2.Size = new System.Drawing.Size(90, 18);
            this.nFcnLUX2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.nFcnLUX2.Text = "0";

            this.labFcnSaturation.Location = new System.Drawing.Point(6, 120);
            this.labFcnSaturation.Size = new System.Drawing.Size(200, 18);
            this.labFcnSaturation.ForeColor = System.Drawing.Color.Red;
            this.labFcnSaturation.Visible = false;
            this.labFcnSaturation.Text = "Near Saturation";

            this.groupBox6.Controls.Add(this.rbAutoOff);
            this.groupBox6.Controls.Add(this.rbAutoFluor);
            this.groupBox6.Controls.Add(this.rbAutoIncan);
            this.groupBox6.Controls.Add(this.rbAutoLED);
            this.groupBox6.Controls.Add(this.labAutoState);
            this.groupBox6.Location = new System.Drawing.Point(6, 140);
            this.groupBox6.Size = new System.Drawing.Size(250, 75);
            this.groupBox6.Text = "Auto Log";

            this.rbAutoOff.Location = new System.Drawing.Point(8, 18);
            this.rbAutoOff.Size = new System.Drawing.Size(58, 20);
            this.rbAutoOff.Checked = true;
            this.rbAutoOff.Text = "Off";

            this.rbAutoFluor.Location = new System.Drawing.Point(68, 18);
            this.rbAutoFluor.Size = new System.Drawing.Size(58, 20);
            this.rbAutoFluor.Text = "Fluor";

            this.rbAutoIncan.Location = new System.Drawing.Point(128, 18);
            this.rbAutoIncan.Size = new System.Drawing.Size(58, 20);
            this.rbAutoIncan.Text = "Incan";

            this.rbAutoLED.Location = new System.Drawing.Point(188, 18);
            this.rbAutoLED.Size = new System.Drawing.Size(58, 20);
            this.rbAutoLED.Text = "LED";

            this.labAutoState.Location = new System.Drawing.Point(8, 46);
            this.labAutoState.Size = new System.Drawing.Size(200, 18);
            this.labAutoState.Text = "";

            this.bFluorescent.Location = new System.Drawing.Point(264, 140);
            this.bFluorescent.Size = new System.Drawing.Size(110, 23);
            this.bFluorescent.Text = "Fluorescent";

            this.bIncandescent.Location = new System.Drawing.Point(264, 166);
            this.bIncandescent.Size = new System.Drawing.Size(110, 23);
            this.bIncandescent.Text = "Incandescent";

            this.bLogLED.Location = new System.Drawing.Point(264, 192);
            this.bLogLED.Size = new System.Drawing.Size(110, 23);
            this.bLogLED.Text = "LED";

            this.ClientSize = new System.Drawing.Size(802, 400);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.nErrorMsg);
            this.Controls.Add(this.tabInputs);
            this.Controls.Add(this.tabOutputs);
            this.Controls.Add(this.bRegReadRaw);
            this.Controls.Add(this.bSyncPort2_1);
            this.Controls.Add(this.bSyncPort1_2);
            this.Controls.Add(this.bInitPort12);
            this.Controls.Add(this.bPause);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.tRegReadRaw1);
            this.Controls.Add(this.tRegReadRaw2);
            this.Name = "cTwoPortLux_FORM";
            this.Text = "Two Port Lux";

            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            this.bRegReadRaw.Click += new System.EventHandler(this.bRegReadRaw_Click);
            this.bSyncPort2_1.Click += new System.EventHandler(this.bSyncPort2_1_Click);
            this.bSyncPort1_2.Click += new System.EventHandler(this.bSyncPort1_2_Click);
            this.bInitPort12.Click += new System.EventHandler(this.bInitPort12_Click);
            this.bPause.Click += new System.EventHandler(this.bPause_Click);
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            this.nRegEnable.SelectedIndexChanged += new System.EventHandler(this.nEnable_SelectedIndexChanged);
            this.nRegPON.CheckedChanged += new System.EventHandler(this.nPON_CheckedChanged);
            this.nRegAEN.CheckedChanged += new System.EventHandler(this.nAEN_CheckedChanged);
            this.nRegWEN.CheckedChanged += new System.EventHandler(this.nWEN_CheckedChanged);
            this.nRegAIEN.CheckedChanged += new System.EventHandler(this.nAIEN_CheckedChanged);
            this.nRegSAI.CheckedChanged += new System.EventHandler(this.nRegSAI_CheckedChanged);
            this.nRegWLONG.CheckedChanged += new System.EventHandler(this.nRegWLONG_CheckedChanged);
            this.nRegWTIME.ValueChanged += new System.EventHandler(this.nRegWTIME_ValueChanged);
            this.nRegWTIME_ms.SelectedIndexChanged += new System.EventHandler(this.nRegWTIME_ms_SelectedIndexChanged);
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            this.bChange_2772_TMD.Click += new System.EventHandler(this.bChange_2772_TMD_Click);
            this.nRegATIME.ValueChanged += new System.EventHandler(this.nATIME_Reg_ValueChanged);
            this.nRegATIME_ms.SelectedIndexChanged += new System.EventHandler(this.nATIME_ms_SelectedIndexChanged);
            this.nRegAGAIN.ValueChanged += new System.EventHandler(this.nAGAIN_ValueChanged);
            this.nRegAGAIN_X.SelectedIndexChanged += new System.EventHandler(this.nAGainX_SelectedIndexChanged);
            this.cbRegALS_AGL.CheckedChanged += new System.EventHandler(this.cbRegALS_AGL_CheckedChanged);
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);
            this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);
            this.nRegAPERS.ValueChanged += new System.EventHandler(this.nRegAPERS_ValueChanged);
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);
            this.nFcnWaitTime.SelectedIndexChanged += new System.EventHandler(this.WaitTime_SelectedIndexChanged);
            this.bChange_2772_TMD_Lux.Click += new System.EventHandler(this.bChange_2772_TMD_Lux_Click);
            this.nData.TextChanged += new System.EventHandler(this.nData_TextChanged);
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);
            this.cbLogSamples.TextUpdate += new System.EventHandler(this.cbLogSamples_TextUpdate);
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            this.bRegCtlClearALSInt.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);
            this.bRegCtlClearBothInt.Click += new System.EventHandler(this.bRegCtlClearBothInt_Click);
            this.rbAutoOff.CheckedChanged += new System.EventHandler(this.rbAutoOff_CheckedChanged);
            this.rbAutoFluor.CheckedChanged += new System.EventHandler(this.rbAutoFluor_CheckedChanged);
            this.rbAutoIncan.CheckedChanged += new System.EventHandler(this.rbAutoIncan_CheckedChanged);
            this.rbAutoLED.CheckedChanged += new System.EventHandler(this.rbAutoLED_CheckedChanged);
            this.bFluorescent.Click += new System.EventHandler(this.bFluorescent_Click);
            this.bIncandescent.Click += new System.EventHandler(this.bIncandescent_Click);
            this.bLogLED.Click += new System.EventHandler(this.bLogLED_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTwoPortLux_FORM_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.Button bChange_2772_TMD;
        private System.Windows.Forms.Button bChange_2772_TMD_Lux;
    }
}

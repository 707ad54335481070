namespace LorviBex
{
    partial class cTCS3771_FORM
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent- part 2.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.bReset = new System.Windows.Forms.Button();
            this.bFcnReset = new System.Windows.Forms.Button();
            this.nDemoReset = new System.Windows.Forms.Button();
            this.bAllStatesLux = new System.Windows.Forms.Button();
            this.nAllStatesLuxMeter = new System.Windows.Forms.Button();

            this.tabInputsRegisterALSInt.Name = "tabInputsRegisterALSInt";
            this.tabInputsRegisterALSInt.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterALSInt.Text = "ALS Int";

            this.groupBox8.Controls.Add(this.label45);
            this.groupBox8.Controls.Add(this.nRegAPERS);
            this.groupBox8.Location = new System.Drawing.Point(9, 69);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(166, 48);
            this.groupBox8.Text = "PERS (0x0C)";

            this.label45.Location = new System.Drawing.Point(17, 22);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 13);
            this.label45.Text = "APERS(3:0)";

            this.nRegAPERS.Hexadecimal = true;
            this.nRegAPERS.Location = new System.Drawing.Point(100, 19);
            this.nRegAPERS.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nRegAPERS.Name = "nRegAPERS";
            this.nRegAPERS.Size = new System.Drawing.Size(48, 20);
            this.nRegAPERS.Value = new decimal(new int[] {1, 0, 0, 0});
            this.nRegAPERS.ValueChanged += new System.EventHandler(this.nRegAPERS_ValueChanged);

            this.label8.Location = new System.Drawing.Point(13, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 21);
            this.label8.Text = "AILTH (0x05)";

            this.nRegAILTH.Hexadecimal = true;
            this.nRegAILTH.Location = new System.Drawing.Point(109, 12);
            this.nRegAILTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTH.Name = "nRegAILTH";
            this.nRegAILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);

            this.nRegAILTL.Hexadecimal = true;
            this.nRegAILTL.Location = new System.Drawing.Point(163, 12);
            this.nRegAILTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTL.Name = "nRegAILTL";
            this.nRegAILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);

            this.label1.Location = new System.Drawing.Point(213, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 21);
            this.label1.Text = "AILTL (0x04)";

            this.label10.Location = new System.Drawing.Point(14, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 21);
            this.label10.Text = "AIHTH (0x07)";

            this.nRegAIHTH.Hexadecimal = true;
            this.nRegAIHTH.Location = new System.Drawing.Point(109, 40);
            this.nRegAIHTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTH.Name = "nRegAIHTH";
            this.nRegAIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTH.Value = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);

            this.nRegAIHTL.Hexadecimal = true;
            this.nRegAIHTL.Location = new System.Drawing.Point(163, 40);
            this.nRegAIHTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTL.Name = "nRegAIHTL";
            this.nRegAIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTL.Value = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);

            this.label9.Location = new System.Drawing.Point(211, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 21);
            this.label9.Text = "AIHTL (0x06)";

            this.tAILT.Location = new System.Drawing.Point(312, 6);
            this.tAILT.Name = "tAILT";
            this.tAILT.Size = new System.Drawing.Size(52, 19);
            this.tAILT.Text = "0";

            this.bALS_T20.Location = new System.Drawing.Point(307, 25);
            this.bALS_T20.Name = "bALS_T20";
            this.bALS_T20.Size = new System.Drawing.Size(64, 25);
            this.bALS_T20.Text = "+/-25%";
            this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);

            this.tAIHT.Location = new System.Drawing.Point(314, 53);
            this.tAIHT.Name = "tAIHT";
            this.tAIHT.Size = new System.Drawing.Size(52, 19);
            this.tAIHT.Text = "65535";

            this.tabInputsRegisterProximity.Controls.Add(this.gbPTIME);
            this.tabInputsRegisterProximity.Controls.Add(this.groupBox17);
            this.tabInputsRegisterProximity.Controls.Add(this.groupBox6);
            this.tabInputsRegisterProximity.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProximity.Name = "tabInputsRegisterProximity";
            this.tabInputsRegisterProximity.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProximity.Text = "Proximity";

            this.gbPTIME.Controls.Add(this.label6);
            this.gbPTIME.Controls.Add(this.nRegPTIME);
            this.gbPTIME.Controls.Add(this.nRegPTIME_ms);
            this.gbPTIME.Controls.Add(this.tRegPTIME_ms);
            this.gbPTIME.Location = new System.Drawing.Point(6, 0);
            this.gbPTIME.Name = "gbPTIME";
            this.gbPTIME.Size = new System.Drawing.Size(362, 34);

            this.label6.Location = new System.Drawing.Point(6, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 18);
            this.label6.Text = "PTIME (0x02)";

            this.nRegPTIME.Hexadecimal = true;
            this.nRegPTIME.Location = new System.Drawing.Point(117, 10);
            this.nRegPTIME.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPTIME.Name = "nRegPTIME";
            this.nRegPTIME.Size = new System.Drawing.Size(50, 20);
            this.nRegPTIME.Value = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPTIME.ValueChanged += new System.EventHandler(this.nRegPTIME_ValueChanged);

            this.nRegPTIME_ms.Location = new System.Drawing.Point(196, 8);
            this.nRegPTIME_ms.Name = "nRegPTIME_ms";
            this.nRegPTIME_ms.Size = new System.Drawing.Size(74, 23);
            this.nRegPTIME_ms.Text = "2.4 ms";
            this.nRegPTIME_ms.Click += new System.EventHandler(this.nRegPTIME_ms_Click);

            this.tRegPTIME_ms.Location = new System.Drawing.Point(280, 12);
            this.tRegPTIME_ms.Name = "tRegPTIME_ms";
            this.tRegPTIME_ms.Size = new System.Drawing.Size(79, 18);
            this.tRegPTIME_ms.Text = "2.4 ms";

            this.groupBox17.Controls.Add(this.label21);
            this.groupBox17.Controls.Add(this.nRegPPULSE);
            this.groupBox17.Controls.Add(this.nRegPPULSE_X);
            this.groupBox17.Controls.Add(this.nRegPPULSE_us);
            this.groupBox17.Location = new System.Drawing.Point(6, 34);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(362, 34);

            this.label21.Location = new System.Drawing.Point(6, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(97, 18);
            this.label21.Text = "PPULSE (0x0E)";

            this.nRegPPULSE.Hexadecimal = true;
            this.nRegPPULSE.Location = new System.Drawing.Point(117, 10);
            this.nRegPPULSE.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPPULSE.Name = "nRegPPULSE";
            this.nRegPPULSE.Size = new System.Drawing.Size(50, 20);
            this.nRegPPULSE.Value = new decimal(new int[] {1, 0, 0, 0});
            this.nRegPPULSE.ValueChanged += new System.EventHandler(this.nRegPPULSE_ValueChanged);

            this.nRegPPULSE_X.Items.AddRange(new object[] {"1", "2", "4", "8", "16", "32", "64", "128", "255"});
            this.nRegPPULSE_X.Location = new System.Drawing.Point(196, 9);
            this.nRegPPULSE_X.Name = "nRegPPULSE_X";
            this.nRegPPULSE_X.Size = new System.Drawing.Size(74, 21);
            this.nRegPPULSE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPPULSE_X_SelectedIndexChanged);

            this.nRegPPULSE_us.Location = new System.Drawing.Point(280, 12);
            this.nRegPPULSE_us.Name = "nRegPPULSE_us";
            this.nRegPPULSE_us.Size = new System.Drawing.Size(79, 18);
            this.nRegPPULSE_us.Text = "16 uS";

            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.nRegPDRIVE);
            this.groupBox6.Controls.Add(this.nRegPDRIVE_mA);
            this.groupBox6.Controls.Add(this.tRegPDRIVE_mA);
            this.groupBox6.Controls.Add(this.pRegProxDiode);
            this.groupBox6.Controls.Add(this.pRegProxGain);
            this.groupBox6.Controls.Add(this.chSatDet);
            this.groupBox6.Location = new System.Drawing.Point(6, 68);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(362, 114);
            this.groupBox6.Text = "CONTROL (0x0F)";

            this.label23.Location = new System.Drawing.Point(6, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(98, 18);
            this.label23.Text = "PDRIVE (7:6)";

            this.nRegPDRIVE.Hexadecimal = true;
            this.nRegPDRIVE.Location = new System.Drawing.Point(117, 18);
            this.nRegPDRIVE.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nRegPDRIVE.Name = "nRegPDRIVE";
            this.nRegPDRIVE.Size = new System.Drawing.Size(50, 20);
            this.nRegPDRIVE.ValueChanged += new System.EventHandler(this.nRegPDRIVE_ValueChanged);

            this.nRegPDRIVE_mA.Items.AddRange(new object[] {"100", "50", "25", "12"});
            this.nRegPDRIVE_mA.Location = new System.Drawing.Point(196, 17);
            this.nRegPDRIVE_mA.Name = "nRegPDRIVE_mA";
            this.nRegPDRIVE_mA.Size = new System.Drawing.Size(74, 21);
            this.nRegPDRIVE_mA.SelectedIndexChanged += new System.EventHandler(this.nRegPDRIVE_mA_SelectedIndexChanged);

            this.tRegPDRIVE_mA.Location = new System.Drawing.Point(280, 20);
            this.tRegPDRIVE_mA.Name = "tRegPDRIVE_mA";
            this.tRegPDRIVE_mA.Size = new System.Drawing.Size(79, 18);
            this.tRegPDRIVE_mA.Text = "100 mA";

            this.pRegProxDiode.Controls.Add(this.labRegPDIODE);
            this.pRegProxDiode.Controls.Add(this.nRegPDIODE);
            this.pRegProxDiode.Controls.Add(this.nRegPDIODE_X);
            this.pRegProxDiode.Controls.Add(this.tRegPDIODE);
            this.pRegProxDiode.Location = new System.Drawing.Point(3, 40);
            this.pRegProxDiode.Name = "pRegProxDiode";
            this.pRegProxDiode.Size = new System.Drawing.Size(356, 24);

            this.labRegPDIODE.Location = new System.Drawing.Point(3, 4);
            this.labRegPDIODE.Name = "labRegPDIODE";
            this.labRegPDIODE.Size = new System.Drawing.Size(98, 18);
            this.labRegPDIODE.Text = "PDIODE (5:4)";

            this.nRegPDIODE.Hexadecimal = true;
            this.nRegPDIODE.Location = new System.Drawing.Point(114, 2);
            this.nRegPDIODE.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nRegPDIODE.Name = "nRegPDIODE";
            this.nRegPDIODE.Size = new System.Drawing.Size(50, 20);
            this.nRegPDIODE.Value = new decimal(new int[] {2, 0, 0, 0});
            this.nRegPDIODE.ValueChanged += new System.EventHandler(this.nRegPDIODE_ValueChanged);

            this.nRegPDIODE_X.Items.AddRange(new object[] {"Neither", "CH0", "CH1", "Both"});
            this.nRegPDIODE_X.Location = new System.Drawing.Point(193, 1);
            this.nRegPDIODE_X.Name = "nRegPDIODE_X";
            this.nRegPDIODE_X.Size = new System.Drawing.Size(74, 21);
            this.nRegPDIODE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPDIODE_X_SelectedIndexChanged);

            this.tRegPDIODE.Location = new System.Drawing.Point(277, 4);
            this.tRegPDIODE.Name = "tRegPDIODE";
            this.tRegPDIODE.Size = new System.Drawing.Size(79, 18);
            this.tRegPDIODE.Text = "CH1";

            this.pRegProxGain.Controls.Add(this.label22);
            this.pRegProxGain.Controls.Add(this.nRegPGAIN);
            this.pRegProxGain.Location = new System.Drawing.Point(3, 64);
            this.pRegProxGain.Name = "pRegProxGain";
            this.pRegProxGain.Size = new System.Drawing.Size(180, 24);

            this.label22.Location = new System.Drawing.Point(3, 4);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(98, 18);
            this.label22.Text = "PGAIN (3:2)";

            this.nRegPGAIN.Hexadecimal = true;
            this.nRegPGAIN.Location = new System.Drawing.Point(114, 2);
            this.nRegPGAIN.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nRegPGAIN.Name = "nRegPGAIN";
            this.nRegPGAIN.Size = new System.Drawing.Size(50, 20);
            this.nRegPGAIN.ValueChanged += new System.EventHandler(this.nRegPGAIN_ValueChanged);

            this.chSatDet.Location = new System.Drawing.Point(196, 68);
            this.chSatDet.Name = "chSatDet";
            this.chSatDet.Size = new System.Drawing.Size(100, 17);
            this.chSatDet.Text = "SatDet (4)";
            this.chSatDet.CheckedChanged += new System.EventHandler(this.chSatDet_CheckedChanged);

            this.tabInputsRegisterProxInt.Controls.Add(this.label13);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.label14);
            this.tabInputsRegisterProxInt.Controls.Add(this.label11);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.label12);
            this.tabInputsRegisterProxInt.Controls.Add(this.groupBox25);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPILT);
            this.tabInputsRegisterProxInt.Controls.Add(this.bProx_T20);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPIHT);
            this.tabInputsRegisterProxInt.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProxInt.Name = "tabInputsRegisterProxInt";
            this.tabInputsRegisterProxInt.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProxInt.Text = "Prox Int";

            this.label13.Location = new System.Drawing.Point(13, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 21);
            this.label13.Text = "PILTH (0x09)";

            this.nRegPILTH.Hexadecimal = true;
            this.nRegPILTH.Location = new System.Drawing.Point(109, 12);
            this.nRegPILTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPILTH.Name = "nRegPILTH";
            this.nRegPILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTH.ValueChanged += new System.EventHandler(this.nRegPILTH_ValueChanged);

            this.nRegPILTL.Hexadecimal = true;
            this.nRegPILTL.Location = new System.Drawing.Point(163, 12);
            this.nRegPILTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPILTL.Name = "nRegPILTL";
            this.nRegPILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTL.ValueChanged += new System.EventHandler(this.nRegPILTL_ValueChanged);

            this.label14.Location = new System.Drawing.Point(213, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 21);
            this.label14.Text = "PILTL (0x08)";

            this.label11.Location = new System.Drawing.Point(14, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 21);
            this.label11.Text = "PIHTH (0x0B)";

            this.nRegPIHTH.Hexadecimal = true;
            this.nRegPIHTH.Location = new System.Drawing.Point(109, 40);
            this.nRegPIHTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPIHTH.Name = "nRegPIHTH";
            this.nRegPIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTH.Value = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPIHTH.ValueChanged += new System.EventHandler(this.nRegPIHTH_ValueChanged);

            this.nRegPIHTL.Hexadecimal = true;
            this.nRegPIHTL.Location = new System.Drawing.Point(163, 40);
            this.nRegPIHTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPIHTL.Name = "nRegPIHTL";
            this.nRegPIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTL.Value = new decimal(new int[] {255, 0, 0, 0});
            this.nRegPIHTL.ValueChanged += new System.EventHandler(this.nRegPIHTL_ValueChanged);

            this.label12.Location = new System.Drawing.Point(211, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 21);
            this.label12.Text = "PIHTL (0x0A)";

            this.groupBox25.Controls.Add(this.label44);
            this.groupBox25.Controls.Add(this.nRegPPERS);
            this.groupBox25.Location = new System.Drawing.Point(9, 69);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(166, 48);
            this.groupBox25.Text = "PERS (0x0C)";

            this.label44.Location = new System.Drawing.Point(17, 22);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(70, 13);
            this.label44.Text = "PPERS(7:4)";

            this.nRegPPERS.Hexadecimal = true;
            this.nRegPPERS.Location = new System.Drawing.Point(100, 19);
            this.nRegPPERS.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nRegPPERS.Name = "nRegPPERS";
            this.nRegPPERS.Size = new System.Drawing.Size(48, 20);
            this.nRegPPERS.Value = new decimal(new int[] {1, 0, 0, 0});
            this.nRegPPERS.ValueChanged += new System.EventHandler(this.nRegPPERS_ValueChanged);

            this.tPILT.Location = new System.Drawing.Point(312, 6);
            this.tPILT.Name = "tPILT";
            this.tPILT.Size = new System.Drawing.Size(52, 19);
            this.tPILT.Text = "0";

            this.bProx_T20.Location = new System.Drawing.Point(307, 25);
            this.bProx_T20.Name = "bProx_T20";
            this.bProx_T20.Size = new System.Drawing.Size(64, 25);
            this.bProx_T20.Text = "+/-6Stdev";
            this.bProx_T20.Click += new System.EventHandler(this.bProx_T20_Click);

            this.tPIHT.Location = new System.Drawing.Point(314, 53);
            this.tPIHT.Name = "tPIHT";
            this.tPIHT.Size = new System.Drawing.Size(52, 19);
            this.tPIHT.Text = "65535";

            this.Tabs.Controls.Add(this.tabInputRegister);
            this.Tabs.Controls.Add(this.tabInputFunctional);
            this.Tabs.Controls.Add(this.tabInputDemo);
            this.Tabs.Controls.Add(this.tabInputLux);
            this.Tabs.Controls.Add(this.tabInputLuxMatrix);
            this.Tabs.Controls.Add(this.tabInputColorMatrix);
            this.Tabs.Controls.Add(this.tabInputTest);
            this.Tabs.Controls.Add(this.tabPage4);
            this.Tabs.Location = new System.Drawing.Point(3, 33);
            this.Tabs.Name = "Tabs";
            this.Tabs.Size = new System.Drawing.Size(396, 244);
            this.Tabs.SelectedIndex = 0;
            this.Tabs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);

            this.tabInputRegister.Controls.Add(this.tabInputsRegister);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Size = new System.Drawing.Size(388, 218);
            this.tabInputRegister.Text = "Register";

            this.tabInputsRegisterControl.Controls.Add(this.bReset);
            this.bReset.Location = new System.Drawing.Point(300, 108);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(65, 30);
            this.bReset.Text = "Reset";
            this.bReset.Click += new System.EventHandler(this.bReset_Click);

            this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
            this.tabInputFunctional.Controls.Add(this.fraWTIME);
            this.tabInputFunctional.Controls.Add(this.pLuxDGF);
            this.tabInputFunctional.Controls.Add(this.bFcnReset);
            this.tabInputFunctional.Controls.Add(this.gFunctProxSensor);
            this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabInputFunctional.Name = "tabInputFunctional";
            this.tabInputFunctional.Size = new System.Drawing.Size(388, 218);
            this.tabInputFunctional.Text = "Functional";

            this.gFunctALSSensor.Controls.Add(this.label27);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
            this.gFunctALSSensor.Controls.Add(this.label30);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
            this.gFunctALSSensor.Controls.Add(this.nFcnATime);
            this.gFunctALSSensor.Location = new System.Drawing.Point(6, 6);
            this.gFunctALSSensor.Name = "gFunctALSSensor";
            this.gFunctALSSensor.Size = new System.Drawing.Size(160, 88);
            this.gFunctALSSensor.Text = "ALS Sensor";

            this.label27.Location = new System.Drawing.Point(6, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(54, 18);
            this.label27.Text = "Gain";

            this.nFcnALSGain.Items.AddRange(new object[] {"1", "4", "16", "60"});
            this.nFcnALSGain.Location = new System.Drawing.Point(69, 15);
            this.nFcnALSGain.Name = "nFcnALSGain";
            this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSGain.Text = "1";
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);

            this.label30.Location = new System.Drawing.Point(6, 43);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 18);
            this.label30.Text = "Time (ms)";

            this.nFcnALSTime.Items.AddRange(new object[] {"2.4", "5", "10", "25", "50", "100", "200", "400", "614"});
            this.nFcnALSTime.Location = new System.Drawing.Point(69, 40);
            this.nFcnALSTime.Name = "nFcnALSTime";
            this.nFcnALSTime.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSTime.Text = "50";
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);

            this.nFcnATime.Location = new System.Drawing.Point(69, 66);
            this.nFcnATime.Name = "nFcnATime";
            this.nFcnATime.Size = new System.Drawing.Size(74, 18);
            this.nFcnATime.Text = "50 ms";

            this.fraWTIME.Controls.Add(this.label26);
            this.fraWTIME.Controls.Add(this.nFcnWaitTime);
            this.fraWTIME.Controls.Add(this.nFcnWTime);
            this.fraWTIME.Location = new System.Drawing.Point(6, 96);
            this.fraWTIME.Name = "fraWTIME";
            this.fraWTIME.Size = new System.Drawing.Size(160, 64);
            this.fraWTIME.Text = "Wait Time";

            this.label26.Location = new System.Drawing.Point(6, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 18);
            this.label26.Text = "Time (ms)";

            this.nFcnWaitTime.Items.AddRange(new object[] {"2.4", "5", "10", "25", "50", "100", "200", "400", "614"});
            this.nFcnWaitTime.Location = new System.Drawing.Point(69, 17);
            this.nFcnWaitTime.Name = "nFcnWaitTime";
            this.nFcnWaitTime.Size = new System.Drawing.Size(74, 21);
            this.nFcnWaitTime.Text = "2.4";
            this.nFcnWaitTime.SelectedIndexChanged += new System.EventHandler(this.WaitTime_SelectedIndexChanged);

            this.nFcnWTime.Location = new System.Drawing.Point(69, 42);
            this.nFcnWTime.Name = "nFcnWTime";
            this.nFcnWTime.Size = new System.Drawing.Size(74, 18);
            this.nFcnWTime.Text = "2.4 ms";

            this.pLuxDGF.Controls.Add(this.label102);
            this.pLuxDGF.Controls.Add(this.tFcnDGF);
            this.pLuxDGF.Location = new System.Drawing.Point(6, 162);
            this.pLuxDGF.Name = "pLuxDGF";
            this.pLuxDGF.Size = new System.Drawing.Size(160, 26);
            this.pLuxDGF.Visible = false;

            this.label102.Location = new System.Drawing.Point(3, 5);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(55, 18);
            this.label102.Text = "DGF";

            this.tFcnDGF.Location = new System.Drawing.Point(69, 2);
            this.tFcnDGF.Name = "tFcnDGF";
            this.tFcnDGF.Size = new System.Drawing.Size(74, 20);
            this.tFcnDGF.TextChanged += new System.EventHandler(this.tFcnDGF2_TextChanged);
            this.tFcnDGF.Validating += new System.ComponentModel.CancelEventHandler(this.tFcnDGF2_Validating);
            this.tFcnDGF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tFcnDGF_KeyDown);
            this.tFcnDGF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tFcnDGF_KeyPress);
            this.tFcnDGF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tFcnDGF_KeyUp);

            this.bFcnReset.Location = new System.Drawing.Point(6, 190);
            this.bFcnReset.Name = "bFcnReset";
            this.bFcnReset.Size = new System.Drawing.Size(65, 24);
            this.bFcnReset.Text = "Reset";
            this.bFcnReset.Click += new System.EventHandler(this.bFcnReset_Click);

            this.gFunctProxSensor.Controls.Add(this.bFcnPowerDown);
            this.gFunctProxSensor.Controls.Add(this.bFcnPowerUp);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxPower);
            this.gFunctProxSensor.Controls.Add(this.cbTestProxSamples);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxTime);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxDiode);
            this.gFunctProxSensor.Controls.Add(this.label86);
            this.gFunctProxSensor.Controls.Add(this.sldrProxRelease);
            this.gFunctProxSensor.Controls.Add(this.lProxReleaseThresh);
            this.gFunctProxSensor.Controls.Add(this.tProxDetectThresh);
            this.gFunctProxSensor.Controls.Add(this.sldrProxDetect);
            this.gFunctProxSensor.Controls.Add(this.lProxDetectThresh);
            this.gFunctProxSensor.Controls.Add(this.cbStdevSelect);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxSet);
            this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterIIR);
            this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterFIR);
            this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterSamples);
            this.gFunctProxSensor.Location = new System.Drawing.Point(171, 3);
            this.gFunctProxSensor.Name = "gFunctProxSensor";
            this.gFunctProxSensor.Size = new System.Drawing.Size(212, 212);
            this.gFunctProxSensor.Text = "Proximity Sensor";

            this.bFcnPowerDown.Location = new System.Drawing.Point(1, 14);
            this.bFcnPowerDown.Name = "bFcnPowerDown";
            this.bFcnPowerDown.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerDown.Text = "v";
            this.bFcnPowerDown.Click += new System.EventHandler(this.bFcnPowerDown_Click);

            this.bFcnPowerUp.Location = new System.Drawing.Point(17, 14);
            this.bFcnPowerUp.Name = "bFcnPowerUp";
            this.bFcnPowerUp.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerUp.Text = "^";
            this.bFcnPowerUp.Click += new System.EventHandler(this.bFcnPowerUp_Click);

            this.nFcnProxPower.Items.AddRange(new object[] {"12 mA, 1 Pulse", "25 mA, 1 Pulse", "50 mA, 1 Pulse", "100 mA, 1 Pulse", "100 mA, 2 Pulses", "100 mA, 4 Pulses", "100 mA, 8 Pulses", "100 mA, 16 Pulses", "100 mA, 32 Pulses", "100 mA, 64 Pulses", "100 mA, 128 Pulses", "100 mA, 255 Pulses"});
            this.nFcnProxPower.Location = new System.Drawing.Point(34, 15);
            this.nFcnProxPower.Name = "nFcnProxPower";
            this.nFcnProxPower.Size = new System.Drawing.Size(116, 21);
            this.nFcnProxPower.SelectedIndex = 6;
            this.nFcnProxPower.SelectedIndexChanged += new System.EventHandler(this.nFcnProxPower_SelectedIndexChanged);

            this.cbTestProxSamples.Items.AddRange(new object[] {"1", "2", "4", "8", "16", "32", "64", "128", "256", "512"});
            this.cbTestProxSamples.Location = new System.Drawing.Point(156, 15);
            this.cbTestProxSamples.Name = "cbTestProxSamples";
            this.cbTestProxSamples.Size = new System.Drawing.Size(50, 21);
            this.cbTestProxSamples.Text = "32";
            this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);

            this.nFcnProxTime.Location = new System.Drawing.Point(6, 42);
            this.nFcnProxTime.Name = "nFcnProxTime";
            this.nFcnProxTime.Size = new System.Drawing.Size(70, 18);
            this.nFcnProxTime.Text = "2.72 ms";

            this.nFcnProxDiode.Items.AddRange(new object[] {"Neither", "CH0", "CH1", "Both"});
            this.nFcnProxDiode.Location = new System.Drawing.Point(88, 39);
            this.nFcnProxDiode.Name = "nFcnProxDiode";
            this.nFcnProxDiode.Size = new System.Drawing.Size(62, 21);
            this.nFcnProxDiode.SelectedIndex = 2;
            this.nFcnProxDiode.SelectedIndexChanged += new System.EventHandler(this.nFcnProxDiode_SelectedIndexChanged);

            this.label86.Location = new System.Drawing.Point(6, 62);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(145, 16);
            this.label86.Text = "Prox Release Threshold";

            this.sldrProxRelease.Location = new System.Drawing.Point(2, 76);
            this.sldrProxRelease.Maximum = 1023;
            this.sldrProxRelease.Minimum = 1;
            this.sldrProxRelease.Name = "sldrProxRelease";
            this.sldrProxRelease.Size = new System.Drawing.Size(147, 45);
            this.sldrProxRelease.TickFrequency = 64;
            this.sldrProxRelease.Value = 400;
            this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);

            this.lProxReleaseThresh.Location = new System.Drawing.Point(150, 80);
            this.lProxReleaseThresh.Name = "lProxReleaseThresh";
            this.lProxReleaseThresh.Size = new System.Drawing.Size(45, 18);
            this.lProxReleaseThresh.Text = "400";

            this.tProxDetectThresh.Location = new System.Drawing.Point(6, 114);
            this.tProxDetectThresh.Name = "tProxDetectThresh";
            this.tProxDetectThresh.Size = new System.Drawing.Size(145, 16);
            this.tProxDetectThresh.Text = "Prox Detect Threshold";

            this.sldrProxDetect.Location = new System.Drawing.Point(2, 128);
            this.sldrProxDetect.Maximum = 1023;
            this.sldrProxDetect.Minimum = 1;
            this.sldrProxDetect.Name = "sldrProxDetect";
            this.sldrProxDetect.Size = new System.Drawing.Size(147, 45);
            this.sldrProxDetect.TickFrequency = 64;
            this.sldrProxDetect.Value = 600;
            this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);

            this.lProxDetectThresh.Location = new System.Drawing.Point(150, 132);
            this.lProxDetectThresh.Name = "lProxDetectThresh";
            this.lProxDetectThresh.Size = new System.Drawing.Size(45, 18);
            this.lProxDetectThresh.Text = "600";

            this.cbStdevSelect.Items.AddRange(new object[] {"1", "2", "3", "4", "5", "6"});
            this.cbStdevSelect.Location = new System.Drawing.Point(150, 104);
            this.cbStdevSelect.Name = "cbStdevSelect";
            this.cbStdevSelect.Size = new System.Drawing.Size(38, 21);
            this.cbStdevSelect.Text = "6";
            this.cbStdevSelect.SelectedIndex = 5;

            this.nFcnProxSet.Location = new System.Drawing.Point(150, 154);
            this.nFcnProxSet.Name = "nFcnProxSet";
            this.nFcnProxSet.Size = new System.Drawing.Size(56, 22);
            this.nFcnProxSet.Text = "Stdev";
            this.nFcnProxSet.Click += new System.EventHandler(this.nFcnProxSet_Click);

            this.cbProxPrefilterIIR.Location = new System.Drawing.Point(6, 184);
            this.cbProxPrefilterIIR.Name = "cbProxPrefilterIIR";
            this.cbProxPrefilterIIR.Size = new System.Drawing.Size(44, 17);
            this.cbProxPrefilterIIR.Text = "IIR";
            this.cbProxPrefilterIIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterIIR_CheckedChanged);

            this.cbProxPrefilterFIR.Location = new System.Drawing.Point(56, 184);
            this.cbProxPrefilterFIR.Name = "cbProxPrefilterFIR";
            this.cbProxPrefilterFIR.Size = new System.Drawing.Size(44, 17);
            this.cbProxPrefilterFIR.Text = "FIR";
            this.cbProxPrefilterFIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterFIR_CheckedChanged);

            this.cbProxPrefilterSamples.Items.AddRange(new object[] {"2", "4", "8", "16"});
            this.cbProxPrefilterSamples.Location = new System.Drawing.Point(106, 182);
            this.cbProxPrefilterSamples.Name = "cbProxPrefilterSamples";
            this.cbProxPrefilterSamples.Size = new System.Drawing.Size(44, 21);
            this.cbProxPrefilterSamples.Text = "4";
            this.cbProxPrefilterSamples.SelectedIndexChanged += new System.EventHandler(this.cbProxPrefilterSamples_SelectedIndexChanged);
        }

        /// <summary>
        /// InitializeComponent- part 3.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.tabInputDemo.Controls.Add(this.bDemoInchesMM);
            this.tabInputDemo.Controls.Add(this.bDemoCal);
            this.tabInputDemo.Controls.Add(this.nDemoReset);
            this.tabInputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabInputDemo.Name = "tabInputDemo";
            this.tabInputDemo.Size = new System.Drawing.Size(388, 218);
            this.tabInputDemo.Text = "Demo";

            this.bDemoInchesMM.Location = new System.Drawing.Point(6, 6);
            this.bDemoInchesMM.Name = "bDemoInchesMM";
            this.bDemoInchesMM.Size = new System.Drawing.Size(100, 25);
            this.bDemoInchesMM.Text = "inches";
            this.bDemoInchesMM.Click += new System.EventHandler(this.InchesMM_Click);

            this.bDemoCal.Location = new System.Drawing.Point(112, 6);
            this.bDemoCal.Name = "bDemoCal";
            this.bDemoCal.Size = new System.Drawing.Size(100, 25);
            this.bDemoCal.Text = "Cal to 100 mm";
            this.bDemoCal.Click += new System.EventHandler(this.bDemoCal_Click);

            this.nDemoReset.Location = new System.Drawing.Point(218, 6);
            this.nDemoReset.Name = "nDemoReset";
            this.nDemoReset.Size = new System.Drawing.Size(100, 25);
            this.nDemoReset.Text = "Reset";
            this.nDemoReset.Click += new System.EventHandler(this.nDemoReset_Click);

            this.tabInputLux.Controls.Add(this.label119);
            this.tabInputLux.Controls.Add(this.flowLayoutPanel2);
            this.tabInputLux.Controls.Add(this.label118);
            this.tabInputLux.Controls.Add(this.flowLayoutPanel1);
            this.tabInputLux.Controls.Add(this.label117);
            this.tabInputLux.Controls.Add(this.flpNewLux);
            this.tabInputLux.Controls.Add(this.label97);
            this.tabInputLux.Controls.Add(this.flowLayoutPanel3);
            this.tabInputLux.Controls.Add(this.label126);
            this.tabInputLux.Controls.Add(this.lGainTime);
            this.tabInputLux.Controls.Add(this.bSaveNewLuxCoef);
            this.tabInputLux.Controls.Add(this.bLoadNewLuxCoef);
            this.tabInputLux.Location = new System.Drawing.Point(4, 22);
            this.tabInputLux.Name = "tabInputLux";
            this.tabInputLux.Size = new System.Drawing.Size(388, 218);
            this.tabInputLux.Text = "Lux";

            this.label119.Location = new System.Drawing.Point(6, 10);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(50, 18);
            this.label119.Text = "Lux1 =";

            this.flowLayoutPanel2.Controls.Add(this.lGPrimeFactor);
            this.flowLayoutPanel2.Controls.Add(this.label124);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(60, 6);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(320, 24);

            this.label118.Location = new System.Drawing.Point(6, 40);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(50, 18);
            this.label118.Text = "Lux2 =";

            this.flowLayoutPanel1.Controls.Add(this.lLux2DGF);
            this.flowLayoutPanel1.Controls.Add(this.label106);
            this.flowLayoutPanel1.Controls.Add(this.lLux2RCoef);
            this.flowLayoutPanel1.Controls.Add(this.label111);
            this.flowLayoutPanel1.Controls.Add(this.lLux2GCoef);
            this.flowLayoutPanel1.Controls.Add(this.label113);
            this.flowLayoutPanel1.Controls.Add(this.lLux2BCoef);
            this.flowLayoutPanel1.Controls.Add(this.label115);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(60, 36);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(320, 24);

            this.label117.Location = new System.Drawing.Point(6, 70);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(50, 18);
            this.label117.Text = "Lux3 =";

            this.flpNewLux.Controls.Add(this.lLuxConst);
            this.flpNewLux.Controls.Add(this.label91);
            this.flpNewLux.Controls.Add(this.lClrFactor);
            this.flpNewLux.Controls.Add(this.label100);
            this.flpNewLux.Controls.Add(this.lRedFactor);
            this.flpNewLux.Controls.Add(this.label105);
            this.flpNewLux.Controls.Add(this.lGreenFactor);
            this.flpNewLux.Controls.Add(this.label107);
            this.flpNewLux.Controls.Add(this.lBlueFactor);
            this.flpNewLux.Controls.Add(this.label110);
            this.flpNewLux.Location = new System.Drawing.Point(60, 66);
            this.flpNewLux.Name = "flpNewLux";
            this.flpNewLux.Size = new System.Drawing.Size(320, 40);

            this.label97.Location = new System.Drawing.Point(6, 112);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(50, 18);
            this.label97.Text = "CCT =";

            this.flowLayoutPanel3.Controls.Add(this.lNewCCT_CoefA);
            this.flowLayoutPanel3.Controls.Add(this.label109);
            this.flowLayoutPanel3.Controls.Add(this.lNewCCT_CoefB);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(60, 108);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(320, 24);

            this.label126.Location = new System.Drawing.Point(6, 140);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(80, 18);
            this.label126.Text = "Gain x Time";

            this.lGainTime.Location = new System.Drawing.Point(90, 140);
            this.lGainTime.Name = "lGainTime";
            this.lGainTime.Size = new System.Drawing.Size(60, 18);
            this.lGainTime.Text = "0";

            this.bSaveNewLuxCoef.Location = new System.Drawing.Point(6, 166);
            this.bSaveNewLuxCoef.Name = "bSaveNewLuxCoef";
            this.bSaveNewLuxCoef.Size = new System.Drawing.Size(100, 25);
            this.bSaveNewLuxCoef.Text = "Save Coefs";
            this.bSaveNewLuxCoef.Click += new System.EventHandler(this.bSaveNewLuxCoef_Click);

            this.bLoadNewLuxCoef.Location = new System.Drawing.Point(112, 166);
            this.bLoadNewLuxCoef.Name = "bLoadNewLuxCoef";
            this.bLoadNewLuxCoef.Size = new System.Drawing.Size(100, 25);
            this.bLoadNewLuxCoef.Text = "Load Coefs";
            this.bLoadNewLuxCoef.Click += new System.EventHandler(this.bLoadNewLuxCoef_Click);

            this.lGPrimeFactor.Name = "lGPrimeFactor";
            this.lGPrimeFactor.Text = "39.7";
            this.lGPrimeFactor.Tag = "G' factor";
            this.lGPrimeFactor.AutoSize = true;
            this.lGPrimeFactor.DoubleClick += new System.EventHandler(this.lGPrimeFactor_DoubleClick);

            this.label124.Name = "label124";
            this.label124.Text = "x f(B/R) x G / (Gain x Time)";
            this.label124.AutoSize = true;

            this.lLux2DGF.Name = "lLux2DGF";
            this.lLux2DGF.Text = "0";
            this.lLux2DGF.Tag = "DGF";
            this.lLux2DGF.AutoSize = true;
            this.lLux2DGF.DoubleClick += new System.EventHandler(this.lLux2DGF_DoubleClick);

            this.label106.Name = "label106";
            this.label106.Text = "x (";
            this.label106.AutoSize = true;

            this.lLux2RCoef.Name = "lLux2RCoef";
            this.lLux2RCoef.Text = "0";
            this.lLux2RCoef.Tag = "R coefficient";
            this.lLux2RCoef.AutoSize = true;
            this.lLux2RCoef.DoubleClick += new System.EventHandler(this.lLux2RCoef_DoubleClick);

            this.label111.Name = "label111";
            this.label111.Text = "R +";
            this.label111.AutoSize = true;

            this.lLux2GCoef.Name = "lLux2GCoef";
            this.lLux2GCoef.Text = "0";
            this.lLux2GCoef.Tag = "G coefficient";
            this.lLux2GCoef.AutoSize = true;
            this.lLux2GCoef.DoubleClick += new System.EventHandler(this.lLux2GCoef_DoubleClick);

            this.label113.Name = "label113";
            this.label113.Text = "G +";
            this.label113.AutoSize = true;

            this.lLux2BCoef.Name = "lLux2BCoef";
            this.lLux2BCoef.Text = "0";
            this.lLux2BCoef.Tag = "B coefficient";
            this.lLux2BCoef.AutoSize = true;
            this.lLux2BCoef.DoubleClick += new System.EventHandler(this.lLux2BCoef_DoubleClick);

            this.label115.Name = "label115";
            this.label115.Text = "B) / (Gain x Time)";
            this.label115.AutoSize = true;

            this.lLuxConst.Name = "lLuxConst";
            this.lLuxConst.Text = "94.1";
            this.lLuxConst.Tag = "Lux constant";
            this.lLuxConst.AutoSize = true;
            this.lLuxConst.DoubleClick += new System.EventHandler(this.lLuxConst_DoubleClick);

            this.label91.Name = "label91";
            this.label91.Text = "x (";
            this.label91.AutoSize = true;

            this.lClrFactor.Name = "lClrFactor";
            this.lClrFactor.Text = "0.76";
            this.lClrFactor.Tag = "Clear factor";
            this.lClrFactor.AutoSize = true;
            this.lClrFactor.DoubleClick += new System.EventHandler(this.lClrFactor_DoubleClick);

            this.label100.Name = "label100";
            this.label100.Text = "C +";
            this.label100.AutoSize = true;

            this.lRedFactor.Name = "lRedFactor";
            this.lRedFactor.Text = "-0.48";
            this.lRedFactor.Tag = "Red factor";
            this.lRedFactor.AutoSize = true;
            this.lRedFactor.DoubleClick += new System.EventHandler(this.lRedFactor_DoubleClick);

            this.label105.Name = "label105";
            this.label105.Text = "R +";
            this.label105.AutoSize = true;

            this.lGreenFactor.Name = "lGreenFactor";
            this.lGreenFactor.Text = "0.76";
            this.lGreenFactor.Tag = "Green factor";
            this.lGreenFactor.AutoSize = true;
            this.lGreenFactor.DoubleClick += new System.EventHandler(this.lGreenFactor_DoubleClick);

            this.label107.Name = "label107";
            this.label107.Text = "G +";
            this.label107.AutoSize = true;

            this.lBlueFactor.Name = "lBlueFactor";
            this.lBlueFactor.Text = "-1.19";
            this.lBlueFactor.Tag = "Blue factor";
            this.lBlueFactor.AutoSize = true;
            this.lBlueFactor.DoubleClick += new System.EventHandler(this.lBlueFactor_DoubleClick);

            this.label110.Name = "label110";
            this.label110.Text = "B) / (Gain x Time)";
            this.label110.AutoSize = true;

            this.lNewCCT_CoefA.Name = "lNewCCT_CoefA";
            this.lNewCCT_CoefA.Text = "0";
            this.lNewCCT_CoefA.Tag = "CCT coefficient A";
            this.lNewCCT_CoefA.AutoSize = true;
            this.lNewCCT_CoefA.DoubleClick += new System.EventHandler(this.lNewCCT_CoefA_DoubleClick);

            this.label109.Name = "label109";
            this.label109.Text = "x B/R +";
            this.label109.AutoSize = true;

            this.lNewCCT_CoefB.Name = "lNewCCT_CoefB";
            this.lNewCCT_CoefB.Text = "0";
            this.lNewCCT_CoefB.Tag = "CCT offset";
            this.lNewCCT_CoefB.AutoSize = true;
            this.lNewCCT_CoefB.DoubleClick += new System.EventHandler(this.lNewCCT_CoefB_DoubleClick);

            this.tabInputLuxMatrix.Controls.Add(this.label82);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_rR);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_rG);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_rB);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_rC);
            this.tabInputLuxMatrix.Controls.Add(this.label96);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_iR);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_iG);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_iB);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_RGBC_IR);
            this.tabInputLuxMatrix.Controls.Add(this.label101);
            this.tabInputLuxMatrix.Controls.Add(this.tbRCoef_R);
            this.tabInputLuxMatrix.Controls.Add(this.tbRCoef_G);
            this.tabInputLuxMatrix.Controls.Add(this.tbRCoef_B);
            this.tabInputLuxMatrix.Controls.Add(this.tbGCoef_R);
            this.tabInputLuxMatrix.Controls.Add(this.tbGCoef_G);
            this.tabInputLuxMatrix.Controls.Add(this.tbGCoef_B);
            this.tabInputLuxMatrix.Controls.Add(this.tbBCoef_R);
            this.tabInputLuxMatrix.Controls.Add(this.tbBCoef_G);
            this.tabInputLuxMatrix.Controls.Add(this.tbBCoef_B);
            this.tabInputLuxMatrix.Controls.Add(this.bCalc_Transform_Set);
            this.tabInputLuxMatrix.Controls.Add(this.label103);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_tR);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_tG);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_tB);
            this.tabInputLuxMatrix.Controls.Add(this.label104);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_pR);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_pG);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_pB);
            this.tabInputLuxMatrix.Controls.Add(this.label99);
            this.tabInputLuxMatrix.Controls.Add(this.nLuxMat_Ratio);
            this.tabInputLuxMatrix.Controls.Add(this.groupBox3);
            this.tabInputLuxMatrix.Controls.Add(this.groupBox2);
            this.tabInputLuxMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabInputLuxMatrix.Name = "tabInputLuxMatrix";
            this.tabInputLuxMatrix.Size = new System.Drawing.Size(388, 218);
            this.tabInputLuxMatrix.Text = "Lux Matrix";

            this.label82.Location = new System.Drawing.Point(4, 6);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(45, 17);
            this.label82.Text = "Raw";

            this.nLuxMat_rR.Location = new System.Drawing.Point(50, 6);
            this.nLuxMat_rR.Name = "nLuxMat_rR";
            this.nLuxMat_rR.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_rR.Text = "0";

            this.nLuxMat_rG.Location = new System.Drawing.Point(100, 6);
            this.nLuxMat_rG.Name = "nLuxMat_rG";
            this.nLuxMat_rG.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_rG.Text = "0";

            this.nLuxMat_rB.Location = new System.Drawing.Point(150, 6);
            this.nLuxMat_rB.Name = "nLuxMat_rB";
            this.nLuxMat_rB.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_rB.Text = "0";

            this.nLuxMat_rC.Location = new System.Drawing.Point(200, 6);
            this.nLuxMat_rC.Name = "nLuxMat_rC";
            this.nLuxMat_rC.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_rC.Text = "0";

            this.label96.Location = new System.Drawing.Point(4, 24);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(45, 17);
            this.label96.Text = "RGB-IR";

            this.nLuxMat_iR.Location = new System.Drawing.Point(50, 24);
            this.nLuxMat_iR.Name = "nLuxMat_iR";
            this.nLuxMat_iR.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_iR.Text = "0";

            this.nLuxMat_iG.Location = new System.Drawing.Point(100, 24);
            this.nLuxMat_iG.Name = "nLuxMat_iG";
            this.nLuxMat_iG.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_iG.Text = "0";

            this.nLuxMat_iB.Location = new System.Drawing.Point(150, 24);
            this.nLuxMat_iB.Name = "nLuxMat_iB";
            this.nLuxMat_iB.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_iB.Text = "0";

            this.nLuxMat_RGBC_IR.Location = new System.Drawing.Point(200, 24);
            this.nLuxMat_RGBC_IR.Name = "nLuxMat_RGBC_IR";
            this.nLuxMat_RGBC_IR.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_RGBC_IR.Text = "0";

            this.label101.Location = new System.Drawing.Point(4, 46);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(45, 17);
            this.label101.Text = "T";

            this.tbRCoef_R.Location = new System.Drawing.Point(50, 44);
            this.tbRCoef_R.Name = "tbRCoef_R";
            this.tbRCoef_R.Size = new System.Drawing.Size(48, 20);

            this.tbRCoef_G.Location = new System.Drawing.Point(100, 44);
            this.tbRCoef_G.Name = "tbRCoef_G";
            this.tbRCoef_G.Size = new System.Drawing.Size(48, 20);

            this.tbRCoef_B.Location = new System.Drawing.Point(150, 44);
            this.tbRCoef_B.Name = "tbRCoef_B";
            this.tbRCoef_B.Size = new System.Drawing.Size(48, 20);

            this.tbGCoef_R.Location = new System.Drawing.Point(50, 66);
            this.tbGCoef_R.Name = "tbGCoef_R";
            this.tbGCoef_R.Size = new System.Drawing.Size(48, 20);

            this.tbGCoef_G.Location = new System.Drawing.Point(100, 66);
            this.tbGCoef_G.Name = "tbGCoef_G";
            this.tbGCoef_G.Size = new System.Drawing.Size(48, 20);

            this.tbGCoef_B.Location = new System.Drawing.Point(150, 66);
            this.tbGCoef_B.Name = "tbGCoef_B";
            this.tbGCoef_B.Size = new System.Drawing.Size(48, 20);

            this.tbBCoef_R.Location = new System.Drawing.Point(50, 88);
            this.tbBCoef_R.Name = "tbBCoef_R";
            this.tbBCoef_R.Size = new System.Drawing.Size(48, 20);

            this.tbBCoef_G.Location = new System.Drawing.Point(100, 88);
            this.tbBCoef_G.Name = "tbBCoef_G";
            this.tbBCoef_G.Size = new System.Drawing.Size(48, 20);

            this.tbBCoef_B.Location = new System.Drawing.Point(150, 88);
            this.tbBCoef_B.Name = "tbBCoef_B";
            this.tbBCoef_B.Size = new System.Drawing.Size(48, 20);

            this.bCalc_Transform_Set.Location = new System.Drawing.Point(200, 64);
            this.bCalc_Transform_Set.Name = "bCalc_Transform_Set";
            this.bCalc_Transform_Set.Size = new System.Drawing.Size(48, 23);
            this.bCalc_Transform_Set.Text = "Set";
            this.bCalc_Transform_Set.Click += new System.EventHandler(this.bCalc_Transform_Set_Click);

            this.label103.Location = new System.Drawing.Point(4, 112);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(45, 17);
            this.label103.Text = "RGBt";

            this.nLuxMat_tR.Location = new System.Drawing.Point(50, 112);
            this.nLuxMat_tR.Name = "nLuxMat_tR";
            this.nLuxMat_tR.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_tR.Text = "0";

            this.nLuxMat_tG.Location = new System.Drawing.Point(100, 112);
            this.nLuxMat_tG.Name = "nLuxMat_tG";
            this.nLuxMat_tG.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_tG.Text = "0";

            this.nLuxMat_tB.Location = new System.Drawing.Point(150, 112);
            this.nLuxMat_tB.Name = "nLuxMat_tB";
            this.nLuxMat_tB.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_tB.Text = "0";

            this.label104.Location = new System.Drawing.Point(4, 130);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(45, 17);
            this.label104.Text = "rgb";

            this.nLuxMat_pR.Location = new System.Drawing.Point(50, 130);
            this.nLuxMat_pR.Name = "nLuxMat_pR";
            this.nLuxMat_pR.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_pR.Text = "0";

            this.nLuxMat_pG.Location = new System.Drawing.Point(100, 130);
            this.nLuxMat_pG.Name = "nLuxMat_pG";
            this.nLuxMat_pG.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_pG.Text = "0";

            this.nLuxMat_pB.Location = new System.Drawing.Point(150, 130);
            this.nLuxMat_pB.Name = "nLuxMat_pB";
            this.nLuxMat_pB.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_pB.Text = "0";

            this.label99.Location = new System.Drawing.Point(4, 148);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(45, 17);
            this.label99.Text = "IR/C";

            this.nLuxMat_Ratio.Location = new System.Drawing.Point(50, 148);
            this.nLuxMat_Ratio.Name = "nLuxMat_Ratio";
            this.nLuxMat_Ratio.Size = new System.Drawing.Size(48, 17);
            this.nLuxMat_Ratio.Text = "0";

            this.groupBox3.Controls.Add(this.label83);
            this.groupBox3.Controls.Add(this.tLuxMat_CCT_CoefA);
            this.groupBox3.Controls.Add(this.label84);
            this.groupBox3.Controls.Add(this.tLuxMat_CCT_CoefB);
            this.groupBox3.Controls.Add(this.bCalc_CCTEq_Set);
            this.groupBox3.Controls.Add(this.nLuxMat_CT);
            this.groupBox3.Controls.Add(this.label85);
            this.groupBox3.Controls.Add(this.nLuxMat_Sat);
            this.groupBox3.Location = new System.Drawing.Point(256, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(126, 104);
            this.groupBox3.Text = "CCT";

            this.label83.Location = new System.Drawing.Point(4, 18);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(22, 17);
            this.label83.Text = "A";

            this.tLuxMat_CCT_CoefA.Location = new System.Drawing.Point(28, 15);
            this.tLuxMat_CCT_CoefA.Name = "tLuxMat_CCT_CoefA";
            this.tLuxMat_CCT_CoefA.Size = new System.Drawing.Size(56, 20);

            this.label84.Location = new System.Drawing.Point(4, 40);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(22, 17);
            this.label84.Text = "B";

            this.tLuxMat_CCT_CoefB.Location = new System.Drawing.Point(28, 37);
            this.tLuxMat_CCT_CoefB.Name = "tLuxMat_CCT_CoefB";
            this.tLuxMat_CCT_CoefB.Size = new System.Drawing.Size(56, 20);

            this.bCalc_CCTEq_Set.Location = new System.Drawing.Point(88, 15);
            this.bCalc_CCTEq_Set.Name = "bCalc_CCTEq_Set";
            this.bCalc_CCTEq_Set.Size = new System.Drawing.Size(34, 42);
            this.bCalc_CCTEq_Set.Text = "Set";
            this.bCalc_CCTEq_Set.Click += new System.EventHandler(this.bCCTEq_Set_Click);

            this.nLuxMat_CT.Location = new System.Drawing.Point(4, 62);
            this.nLuxMat_CT.Name = "nLuxMat_CT";
            this.nLuxMat_CT.Size = new System.Drawing.Size(110, 17);
            this.nLuxMat_CT.Text = "0";

            this.label85.Location = new System.Drawing.Point(4, 82);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(30, 17);
            this.label85.Text = "Sat";

            this.nLuxMat_Sat.Location = new System.Drawing.Point(36, 82);
            this.nLuxMat_Sat.Name = "nLuxMat_Sat";
            this.nLuxMat_Sat.Size = new System.Drawing.Size(70, 17);
            this.nLuxMat_Sat.Text = "0";

            this.groupBox2.Controls.Add(this.label95);
            this.groupBox2.Controls.Add(this.tLuxMat_DGF);
            this.groupBox2.Controls.Add(this.bCalc_LuxEq_Set);
            this.groupBox2.Controls.Add(this.nLuxMat_Lux);
            this.groupBox2.Location = new System.Drawing.Point(256, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(126, 70);
            this.groupBox2.Text = "Lux";

            this.label95.Location = new System.Drawing.Point(4, 18);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(30, 17);
            this.label95.Text = "DGF";

            this.tLuxMat_DGF.Location = new System.Drawing.Point(36, 15);
            this.tLuxMat_DGF.Name = "tLuxMat_DGF";
            this.tLuxMat_DGF.Size = new System.Drawing.Size(50, 20);

            this.bCalc_LuxEq_Set.Location = new System.Drawing.Point(88, 14);
            this.bCalc_LuxEq_Set.Name = "bCalc_LuxEq_Set";
            this.bCalc_LuxEq_Set.Size = new System.Drawing.Size(34, 23);
            this.bCalc_LuxEq_Set.Text = "Set";
            this.bCalc_LuxEq_Set.Click += new System.EventHandler(this.bLuxEq_Set_Click);

            this.nLuxMat_Lux.Location = new System.Drawing.Point(4, 44);
            this.nLuxMat_Lux.Name = "nLuxMat_Lux";
            this.nLuxMat_Lux.Size = new System.Drawing.Size(110, 17);
            this.nLuxMat_Lux.Text = "0";

            this.tabInputColorMatrix.Controls.Add(this.label50);
            this.tabInputColorMatrix.Controls.Add(this.label55);
            this.tabInputColorMatrix.Controls.Add(this.label49);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A00);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A01);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A02);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A10);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A11);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A12);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A20);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A21);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_A22);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B00);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B01);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B02);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B10);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B11);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B12);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B20);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B21);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_B22);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C00);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C01);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C02);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C10);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C11);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C12);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C20);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C21);
            this.tabInputColorMatrix.Controls.Add(this.nCMatrix_C22);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_Cap_Red);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_Cap_Green);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_Cap_Blue);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_Cap_White);
            this.tabInputColorMatrix.Controls.Add(this.bInvert_A_Matrix);
            this.tabInputColorMatrix.Controls.Add(this.bSet_A_Unity);
            this.tabInputColorMatrix.Controls.Add(this.bSetXYZ_Cal);
            this.tabInputColorMatrix.Controls.Add(this.bSet_Yu_Cal);
            this.tabInputColorMatrix.Controls.Add(this.bInvert_B_Matrix);
            this.tabInputColorMatrix.Controls.Add(this.bSet_B_Unity);
            this.tabInputColorMatrix.Controls.Add(this.bSetDeviceCalMatrix);
            this.tabInputColorMatrix.Controls.Add(this.bSetDeviceFlatCalMatrix);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_Calculate);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_GetCalMatrix);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_SetXYZCalMatrix);
            this.tabInputColorMatrix.Controls.Add(this.bCMatrix_SetDevCalMatrix);
            this.tabInputColorMatrix.Controls.Add(this.bWhiteCal);
            this.tabInputColorMatrix.Controls.Add(this.bWhiteLevel);
            this.tabInputColorMatrix.Controls.Add(this.bBlackLevel);
            this.tabInputColorMatrix.Controls.Add(this.nCIE_CCT);
            this.tabInputColorMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabInputColorMatrix.Name = "tabInputColorMatrix";
            this.tabInputColorMatrix.Size = new System.Drawing.Size(388, 218);
            this.tabInputColorMatrix.Text = "Color Matrix";

            this.label50.Location = new System.Drawing.Point(4, 2);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(120, 16);
            this.label50.Text = "A";

            this.label55.Location = new System.Drawing.Point(130, 2);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(120, 16);
            this.label55.Text = "B (Device Cal)";

            this.label49.Location = new System.Drawing.Point(256, 2);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(120, 16);
            this.label49.Text = "C = A x B";

            this.nCMatrix_A00.Location = new System.Drawing.Point(4, 18);
            this.nCMatrix_A00.Name = "nCMatrix_A00";
            this.nCMatrix_A00.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A01.Location = new System.Drawing.Point(45, 18);
            this.nCMatrix_A01.Name = "nCMatrix_A01";
            this.nCMatrix_A01.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A02.Location = new System.Drawing.Point(86, 18);
            this.nCMatrix_A02.Name = "nCMatrix_A02";
            this.nCMatrix_A02.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A10.Location = new System.Drawing.Point(4, 40);
            this.nCMatrix_A10.Name = "nCMatrix_A10";
            this.nCMatrix_A10.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A11.Location = new System.Drawing.Point(45, 40);
            this.nCMatrix_A11.Name = "nCMatrix_A11";
            this.nCMatrix_A11.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A12.Location = new System.Drawing.Point(86, 40);
            this.nCMatrix_A12.Name = "nCMatrix_A12";
            this.nCMatrix_A12.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A20.Location = new System.Drawing.Point(4, 62);
            this.nCMatrix_A20.Name = "nCMatrix_A20";
            this.nCMatrix_A20.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A21.Location = new System.Drawing.Point(45, 62);
            this.nCMatrix_A21.Name = "nCMatrix_A21";
            this.nCMatrix_A21.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_A22.Location = new System.Drawing.Point(86, 62);
            this.nCMatrix_A22.Name = "nCMatrix_A22";
            this.nCMatrix_A22.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B00.Location = new System.Drawing.Point(130, 18);
            this.nCMatrix_B00.Name = "nCMatrix_B00";
            this.nCMatrix_B00.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B01.Location = new System.Drawing.Point(171, 18);
            this.nCMatrix_B01.Name = "nCMatrix_B01";
            this.nCMatrix_B01.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B02.Location = new System.Drawing.Point(212, 18);
            this.nCMatrix_B02.Name = "nCMatrix_B02";
            this.nCMatrix_B02.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B10.Location = new System.Drawing.Point(130, 40);
            this.nCMatrix_B10.Name = "nCMatrix_B10";
            this.nCMatrix_B10.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B11.Location = new System.Drawing.Point(171, 40);
            this.nCMatrix_B11.Name = "nCMatrix_B11";
            this.nCMatrix_B11.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B12.Location = new System.Drawing.Point(212, 40);
            this.nCMatrix_B12.Name = "nCMatrix_B12";
            this.nCMatrix_B12.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B20.Location = new System.Drawing.Point(130, 62);
            this.nCMatrix_B20.Name = "nCMatrix_B20";
            this.nCMatrix_B20.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B21.Location = new System.Drawing.Point(171, 62);
            this.nCMatrix_B21.Name = "nCMatrix_B21";
            this.nCMatrix_B21.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_B22.Location = new System.Drawing.Point(212, 62);
            this.nCMatrix_B22.Name = "nCMatrix_B22";
            this.nCMatrix_B22.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C00.Location = new System.Drawing.Point(256, 18);
            this.nCMatrix_C00.Name = "nCMatrix_C00";
            this.nCMatrix_C00.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C01.Location = new System.Drawing.Point(297, 18);
            this.nCMatrix_C01.Name = "nCMatrix_C01";
            this.nCMatrix_C01.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C02.Location = new System.Drawing.Point(338, 18);
            this.nCMatrix_C02.Name = "nCMatrix_C02";
            this.nCMatrix_C02.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C10.Location = new System.Drawing.Point(256, 40);
            this.nCMatrix_C10.Name = "nCMatrix_C10";
            this.nCMatrix_C10.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C11.Location = new System.Drawing.Point(297, 40);
            this.nCMatrix_C11.Name = "nCMatrix_C11";
            this.nCMatrix_C11.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C12.Location = new System.Drawing.Point(338, 40);
            this.nCMatrix_C12.Name = "nCMatrix_C12";
            this.nCMatrix_C12.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C20.Location = new System.Drawing.Point(256, 62);
            this.nCMatrix_C20.Name = "nCMatrix_C20";
            this.nCMatrix_C20.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C21.Location = new System.Drawing.Point(297, 62);
            this.nCMatrix_C21.Name = "nCMatrix_C21";
            this.nCMatrix_C21.Size = new System.Drawing.Size(40, 20);

            this.nCMatrix_C22.Location = new System.Drawing.Point(338, 62);
            this.nCMatrix_C22.Name = "nCMatrix_C22";
            this.nCMatrix_C22.Size = new System.Drawing.Size(40, 20);

            this.bCMatrix_Cap_Red.Location = new System.Drawing.Point(4, 88);
            this.bCMatrix_Cap_Red.Name = "bCMatrix_Cap_Red";
            this.bCMatrix_Cap_Red.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_Cap_Red.Text = "Cap Red";
            this.bCMatrix_Cap_Red.Click += new System.EventHandler(this.bCMatrix_Cap_Red_Click);

            this.bCMatrix_Cap_Green.Location = new System.Drawing.Point(98, 88);
            this.bCMatrix_Cap_Green.Name = "bCMatrix_Cap_Green";
            this.bCMatrix_Cap_Green.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_Cap_Green.Text = "Cap Green";
            this.bCMatrix_Cap_Green.Click += new System.EventHandler(this.bCMatrix_Cap_Green_Click);

            this.bCMatrix_Cap_Blue.Location = new System.Drawing.Point(192, 88);
            this.bCMatrix_Cap_Blue.Name = "bCMatrix_Cap_Blue";
            this.bCMatrix_Cap_Blue.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_Cap_Blue.Text = "Cap Blue";
            this.bCMatrix_Cap_Blue.Click += new System.EventHandler(this.bCMatrix_Cap_Blue_Click);

            this.bCMatrix_Cap_White.Location = new System.Drawing.Point(286, 88);
            this.bCMatrix_Cap_White.Name = "bCMatrix_Cap_White";
            this.bCMatrix_Cap_White.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_Cap_White.Text = "Cap White";
            this.bCMatrix_Cap_White.Click += new System.EventHandler(this.bCMatrix_Cap_White_Click);

            this.bInvert_A_Matrix.Location = new System.Drawing.Point(4, 113);
            this.bInvert_A_Matrix.Name = "bInvert_A_Matrix";
            this.bInvert_A_Matrix.Size = new System.Drawing.Size(92, 23);
            this.bInvert_A_Matrix.Text = "Invert A";
            this.bInvert_A_Matrix.Click += new System.EventHandler(this.bInvert_A_Matrix_Click);

            this.bSet_A_Unity.Location = new System.Drawing.Point(98, 113);
            this.bSet_A_Unity.Name = "bSet_A_Unity";
            this.bSet_A_Unity.Size = new System.Drawing.Size(92, 23);
            this.bSet_A_Unity.Text = "Unity A";
            this.bSet_A_Unity.Click += new System.EventHandler(this.bSetUnity_Click);

            this.bSetXYZ_Cal.Location = new System.Drawing.Point(192, 113);
            this.bSetXYZ_Cal.Name = "bSetXYZ_Cal";
            this.bSetXYZ_Cal.Size = new System.Drawing.Size(92, 23);
            this.bSetXYZ_Cal.Text = "XYZ Cal";
            this.bSetXYZ_Cal.Click += new System.EventHandler(this.bSetXYZ_Cal_Click);

            this.bSet_Yu_Cal.Location = new System.Drawing.Point(286, 113);
            this.bSet_Yu_Cal.Name = "bSet_Yu_Cal";
            this.bSet_Yu_Cal.Size = new System.Drawing.Size(92, 23);
            this.bSet_Yu_Cal.Text = "Yu Cal";
            this.bSet_Yu_Cal.Click += new System.EventHandler(this.bSet_Yu_Cal_Click);

            this.bInvert_B_Matrix.Location = new System.Drawing.Point(4, 138);
            this.bInvert_B_Matrix.Name = "bInvert_B_Matrix";
            this.bInvert_B_Matrix.Size = new System.Drawing.Size(92, 23);
            this.bInvert_B_Matrix.Text = "Invert B";
            this.bInvert_B_Matrix.Click += new System.EventHandler(this.bInvert_Matrix_Click);

            this.bSet_B_Unity.Location = new System.Drawing.Point(98, 138);
            this.bSet_B_Unity.Name = "bSet_B_Unity";
            this.bSet_B_Unity.Size = new System.Drawing.Size(92, 23);
            this.bSet_B_Unity.Text = "Unity B";
            this.bSet_B_Unity.Click += new System.EventHandler(this.bSet_B_Unity_Click);

            this.bSetDeviceCalMatrix.Location = new System.Drawing.Point(192, 138);
            this.bSetDeviceCalMatrix.Name = "bSetDeviceCalMatrix";
            this.bSetDeviceCalMatrix.Size = new System.Drawing.Size(92, 23);
            this.bSetDeviceCalMatrix.Text = "Device Cal";
            this.bSetDeviceCalMatrix.Click += new System.EventHandler(this.bSetDeviceCalMatrix_Click);

            this.bSetDeviceFlatCalMatrix.Location = new System.Drawing.Point(286, 138);
            this.bSetDeviceFlatCalMatrix.Name = "bSetDeviceFlatCalMatrix";
            this.bSetDeviceFlatCalMatrix.Size = new System.Drawing.Size(92, 23);
            this.bSetDeviceFlatCalMatrix.Text = "Flat Cal";
            this.bSetDeviceFlatCalMatrix.Click += new System.EventHandler(this.bSetDeviceFlatCalMatrix_Click);

            this.bCMatrix_Calculate.Location = new System.Drawing.Point(4, 163);
            this.bCMatrix_Calculate.Name = "bCMatrix_Calculate";
            this.bCMatrix_Calculate.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_Calculate.Text = "C = A x B";
            this.bCMatrix_Calculate.Click += new System.EventHandler(this.bCMatrix_Calculate_Click);

            this.bCMatrix_GetCalMatrix.Location = new System.Drawing.Point(98, 163);
            this.bCMatrix_GetCalMatrix.Name = "bCMatrix_GetCalMatrix";
            this.bCMatrix_GetCalMatrix.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_GetCalMatrix.Text = "Get XYZ Cal";
            this.bCMatrix_GetCalMatrix.Click += new System.EventHandler(this.bCMatrix_GetCalMatrix_Click);

            this.bCMatrix_SetXYZCalMatrix.Location = new System.Drawing.Point(192, 163);
            this.bCMatrix_SetXYZCalMatrix.Name = "bCMatrix_SetXYZCalMatrix";
            this.bCMatrix_SetXYZCalMatrix.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_SetXYZCalMatrix.Text = "Set XYZ Cal";
            this.bCMatrix_SetXYZCalMatrix.Click += new System.EventHandler(this.bCMatrix_SetXYZCalMatrix_Click);

            this.bCMatrix_SetDevCalMatrix.Location = new System.Drawing.Point(286, 163);
            this.bCMatrix_SetDevCalMatrix.Name = "bCMatrix_SetDevCalMatrix";
            this.bCMatrix_SetDevCalMatrix.Size = new System.Drawing.Size(92, 23);
            this.bCMatrix_SetDevCalMatrix.Text = "Set Dev Cal";
            this.bCMatrix_SetDevCalMatrix.Click += new System.EventHandler(this.bCMatrix_SetDevCalMatrix_Click);

            this.bWhiteCal.Location = new System.Drawing.Point(4, 188);
            this.bWhiteCal.Name = "bWhiteCal";
            this.bWhiteCal.Size = new System.Drawing.Size(92, 23);
            this.bWhiteCal.Text = "White Cal";
            this.bWhiteCal.Click += new System.EventHandler(this.bWhiteCal_Click);

            this.bWhiteLevel.Location = new System.Drawing.Point(98, 188);
            this.bWhiteLevel.Name = "bWhiteLevel";
            this.bWhiteLevel.Size = new System.Drawing.Size(92, 23);
            this.bWhiteLevel.Text = "White Level";
            this.bWhiteLevel.Click += new System.EventHandler(this.bWhiteLevel_Click);

            this.bBlackLevel.Location = new System.Drawing.Point(192, 188);
            this.bBlackLevel.Name = "bBlackLevel";
            this.bBlackLevel.Size = new System.Drawing.Size(92, 23);
            this.bBlackLevel.Text = "Black Level";
            this.bBlackLevel.Click += new System.EventHandler(this.bBlackLevel_Click);

            this.nCIE_CCT.Location = new System.Drawing.Point(286, 192);
            this.nCIE_CCT.Name = "nCIE_CCT";
            this.nCIE_CCT.Size = new System.Drawing.Size(90, 18);
            this.nCIE_CCT.Text = "0";
        }

        /// <summary>
        /// InitializeComponent- part 4.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.tabInputTest.Controls.Add(this.tabsInputTest);
            this.tabInputTest.Location = new System.Drawing.Point(4, 22);
            this.tabInputTest.Name = "tabInputTest";
            this.tabInputTest.Size = new System.Drawing.Size(388, 218);
            this.tabInputTest.Text = "Test";

            this.tabsInputTest.Controls.Add(this.tabALSTest);
            this.tabsInputTest.Controls.Add(this.tabPage6);
            this.tabsInputTest.Controls.Add(this.tabPage7);
            this.tabsInputTest.Controls.Add(this.tabInputsLinAct);
            this.tabsInputTest.Controls.Add(this.tabInputNano);
            this.tabsInputTest.Controls.Add(this.tabPage3);
            this.tabsInputTest.Location = new System.Drawing.Point(3, 3);
            this.tabsInputTest.Name = "tabsInputTest";
            this.tabsInputTest.Size = new System.Drawing.Size(382, 212);
            this.tabsInputTest.SelectedIndex = 0;
            this.tabsInputTest.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);

            this.tabALSTest.Controls.Add(this.nAllStates);
            this.tabALSTest.Controls.Add(this.nAllStatesLuxMeter);
            this.tabALSTest.Controls.Add(this.bAllStatesLux);
            this.tabALSTest.Controls.Add(this.bLightBoxTest);
            this.tabALSTest.Controls.Add(this.bAngularTest);
            this.tabALSTest.Controls.Add(this.bLogLuxMeter);
            this.tabALSTest.Controls.Add(this.bPointLightTest);
            this.tabALSTest.Controls.Add(this.bCenterPoint);
            this.tabALSTest.Controls.Add(this.bApertureTest);
            this.tabALSTest.Controls.Add(this.bBlinkTest);
            this.tabALSTest.Controls.Add(this.label32);
            this.tabALSTest.Controls.Add(this.cbSpotSize);
            this.tabALSTest.Controls.Add(this.label40);
            this.tabALSTest.Controls.Add(this.cbSquareSize);
            this.tabALSTest.Controls.Add(this.nRunning);
            this.tabALSTest.Controls.Add(this.nTestATime);
            this.tabALSTest.Controls.Add(this.nTestAGain);
            this.tabALSTest.Controls.Add(this.nLuxMeter);
            this.tabALSTest.Location = new System.Drawing.Point(4, 22);
            this.tabALSTest.Name = "tabALSTest";
            this.tabALSTest.Size = new System.Drawing.Size(374, 186);
            this.tabALSTest.Text = "ALS";

            this.nAllStates.Location = new System.Drawing.Point(4, 6);
            this.nAllStates.Name = "nAllStates";
            this.nAllStates.Size = new System.Drawing.Size(118, 25);
            this.nAllStates.Text = "All States";
            this.nAllStates.Click += new System.EventHandler(this.nAllStates_Click);

            this.nAllStatesLuxMeter.Location = new System.Drawing.Point(126, 6);
            this.nAllStatesLuxMeter.Name = "nAllStatesLuxMeter";
            this.nAllStatesLuxMeter.Size = new System.Drawing.Size(118, 25);
            this.nAllStatesLuxMeter.Text = "All States LuxMeter";
            this.nAllStatesLuxMeter.Click += new System.EventHandler(this.nAllStates_LuxMeter_Click);

            this.bAllStatesLux.Location = new System.Drawing.Point(248, 6);
            this.bAllStatesLux.Name = "bAllStatesLux";
            this.bAllStatesLux.Size = new System.Drawing.Size(118, 25);
            this.bAllStatesLux.Text = "All States Lux";
            this.bAllStatesLux.Click += new System.EventHandler(this.bAllStatesLux_Click);

            this.bLightBoxTest.Location = new System.Drawing.Point(4, 33);
            this.bLightBoxTest.Name = "bLightBoxTest";
            this.bLightBoxTest.Size = new System.Drawing.Size(118, 25);
            this.bLightBoxTest.Text = "Light Box Test";
            this.bLightBoxTest.Click += new System.EventHandler(this.bLightBoxTest_Click);

            this.bAngularTest.Location = new System.Drawing.Point(126, 33);
            this.bAngularTest.Name = "bAngularTest";
            this.bAngularTest.Size = new System.Drawing.Size(118, 25);
            this.bAngularTest.Text = "Angular Test";
            this.bAngularTest.Click += new System.EventHandler(this.bAngularTest_Click);

            this.bLogLuxMeter.Location = new System.Drawing.Point(248, 33);
            this.bLogLuxMeter.Name = "bLogLuxMeter";
            this.bLogLuxMeter.Size = new System.Drawing.Size(118, 25);
            this.bLogLuxMeter.Text = "Start Lux Meter";
            this.bLogLuxMeter.Click += new System.EventHandler(this.bLogLuxMeter_Click);

            this.bPointLightTest.Location = new System.Drawing.Point(4, 60);
            this.bPointLightTest.Name = "bPointLightTest";
            this.bPointLightTest.Size = new System.Drawing.Size(118, 25);
            this.bPointLightTest.Text = "Spot Test";
            this.bPointLightTest.Click += new System.EventHandler(this.bPointLightTest_Click);

            this.bCenterPoint.Location = new System.Drawing.Point(126, 60);
            this.bCenterPoint.Name = "bCenterPoint";
            this.bCenterPoint.Size = new System.Drawing.Size(118, 25);
            this.bCenterPoint.Text = "Center";
            this.bCenterPoint.Click += new System.EventHandler(this.bCenterPoint_Click);

            this.bApertureTest.Location = new System.Drawing.Point(248, 60);
            this.bApertureTest.Name = "bApertureTest";
            this.bApertureTest.Size = new System.Drawing.Size(118, 25);
            this.bApertureTest.Text = "Aperture Test";
            this.bApertureTest.Click += new System.EventHandler(this.bApertureTest_Click);

            this.bBlinkTest.Location = new System.Drawing.Point(4, 87);
            this.bBlinkTest.Name = "bBlinkTest";
            this.bBlinkTest.Size = new System.Drawing.Size(118, 25);
            this.bBlinkTest.Text = "Blink Test";
            this.bBlinkTest.Click += new System.EventHandler(this.bBlinkTest_Click);

            this.label32.Location = new System.Drawing.Point(130, 91);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 18);
            this.label32.Text = "Spot";

            this.cbSpotSize.Items.AddRange(new object[] {"10", "20", "40", "50", "100"});
            this.cbSpotSize.Location = new System.Drawing.Point(166, 88);
            this.cbSpotSize.Name = "cbSpotSize";
            this.cbSpotSize.Size = new System.Drawing.Size(60, 21);
            this.cbSpotSize.Text = "20";
            this.cbSpotSize.SelectedIndexChanged += new System.EventHandler(this.cbSpotSize_SelectedIndexChanged);

            this.label40.Location = new System.Drawing.Point(236, 91);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(46, 18);
            this.label40.Text = "Square";

            this.cbSquareSize.Items.AddRange(new object[] {"100", "200", "400", "600"});
            this.cbSquareSize.Location = new System.Drawing.Point(284, 88);
            this.cbSquareSize.Name = "cbSquareSize";
            this.cbSquareSize.Size = new System.Drawing.Size(60, 21);
            this.cbSquareSize.Text = "200";
            this.cbSquareSize.SelectedIndexChanged += new System.EventHandler(this.cbSquareSize_SelectedIndexChanged);

            this.nRunning.Location = new System.Drawing.Point(4, 120);
            this.nRunning.Name = "nRunning";
            this.nRunning.Size = new System.Drawing.Size(80, 18);
            this.nRunning.Text = ".....";

            this.nTestATime.Location = new System.Drawing.Point(90, 120);
            this.nTestATime.Name = "nTestATime";
            this.nTestATime.Size = new System.Drawing.Size(80, 18);
            this.nTestATime.Text = "ATIME";

            this.nTestAGain.Location = new System.Drawing.Point(176, 120);
            this.nTestAGain.Name = "nTestAGain";
            this.nTestAGain.Size = new System.Drawing.Size(80, 18);
            this.nTestAGain.Text = "AGain";

            this.nLuxMeter.Location = new System.Drawing.Point(262, 120);
            this.nLuxMeter.Name = "nLuxMeter";
            this.nLuxMeter.Size = new System.Drawing.Size(100, 18);
            this.nLuxMeter.Text = "0 Lux";

            this.tabPage6.Controls.Add(this.bDistTest);
            this.tabPage6.Controls.Add(this.bProxPulseTest);
            this.tabPage6.Controls.Add(this.bProxPowerTest);
            this.tabPage6.Controls.Add(this.bAllPulseTest);
            this.tabPage6.Controls.Add(this.bStartCaliper2);
            this.tabPage6.Controls.Add(this.nCaliper);
            this.tabPage6.Controls.Add(this.nProxTestText);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(374, 186);
            this.tabPage6.Text = "Prox";

            this.bDistTest.Location = new System.Drawing.Point(4, 6);
            this.bDistTest.Name = "bDistTest";
            this.bDistTest.Size = new System.Drawing.Size(118, 25);
            this.bDistTest.Text = "Distance Test";
            this.bDistTest.Click += new System.EventHandler(this.bDistTest_Click);

            this.bProxPulseTest.Location = new System.Drawing.Point(126, 6);
            this.bProxPulseTest.Name = "bProxPulseTest";
            this.bProxPulseTest.Size = new System.Drawing.Size(118, 25);
            this.bProxPulseTest.Text = "Pulse Test";
            this.bProxPulseTest.Click += new System.EventHandler(this.bProxPulseTest_Click);

            this.bProxPowerTest.Location = new System.Drawing.Point(248, 6);
            this.bProxPowerTest.Name = "bProxPowerTest";
            this.bProxPowerTest.Size = new System.Drawing.Size(118, 25);
            this.bProxPowerTest.Text = "Power Test";
            this.bProxPowerTest.Click += new System.EventHandler(this.bProxPowerTest_Click);

            this.bAllPulseTest.Location = new System.Drawing.Point(4, 33);
            this.bAllPulseTest.Name = "bAllPulseTest";
            this.bAllPulseTest.Size = new System.Drawing.Size(118, 25);
            this.bAllPulseTest.Text = "All Pulse Test";
            this.bAllPulseTest.Click += new System.EventHandler(this.bAllPulseTest_Click);

            this.bStartCaliper2.Location = new System.Drawing.Point(126, 33);
            this.bStartCaliper2.Name = "bStartCaliper2";
            this.bStartCaliper2.Size = new System.Drawing.Size(118, 25);
            this.bStartCaliper2.Text = "Start Caliper";
            this.bStartCaliper2.Click += new System.EventHandler(this.bStartCaliper2_Click);

            this.nCaliper.Location = new System.Drawing.Point(248, 39);
            this.nCaliper.Name = "nCaliper";
            this.nCaliper.Size = new System.Drawing.Size(110, 18);
            this.nCaliper.Text = "0";

            this.nProxTestText.Location = new System.Drawing.Point(4, 64);
            this.nProxTestText.Name = "nProxTestText";
            this.nProxTestText.Size = new System.Drawing.Size(364, 18);
            this.nProxTestText.Text = "";

            this.tabPage7.Controls.Add(this.bRead_EEPROM);
            this.tabPage7.Controls.Add(this.bClearPasswords);
            this.tabPage7.Controls.Add(this.bClearAll);
            this.tabPage7.Controls.Add(this.tDevicePasswords);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(374, 186);
            this.tabPage7.Text = "EEPROM";

            this.bRead_EEPROM.Location = new System.Drawing.Point(4, 6);
            this.bRead_EEPROM.Name = "bRead_EEPROM";
            this.bRead_EEPROM.Size = new System.Drawing.Size(118, 25);
            this.bRead_EEPROM.Text = "Read";
            this.bRead_EEPROM.Click += new System.EventHandler(this.bRead_EEPROM_Click);

            this.bClearPasswords.Location = new System.Drawing.Point(126, 6);
            this.bClearPasswords.Name = "bClearPasswords";
            this.bClearPasswords.Size = new System.Drawing.Size(118, 25);
            this.bClearPasswords.Text = "Clear Codes";
            this.bClearPasswords.Click += new System.EventHandler(this.bClearPasswords_Click);

            this.bClearAll.Location = new System.Drawing.Point(248, 6);
            this.bClearAll.Name = "bClearAll";
            this.bClearAll.Size = new System.Drawing.Size(118, 25);
            this.bClearAll.Text = "Clear All";
            this.bClearAll.Click += new System.EventHandler(this.bClearAll_Click);

            this.tDevicePasswords.Location = new System.Drawing.Point(4, 36);
            this.tDevicePasswords.Name = "tDevicePasswords";
            this.tDevicePasswords.Size = new System.Drawing.Size(364, 140);
            this.tDevicePasswords.Text = "";

            this.tabInputsLinAct.Controls.Add(this.bManualStep);
            this.tabInputsLinAct.Controls.Add(this.bLAAutoTest);
            this.tabInputsLinAct.Controls.Add(this.bLAStop);
            this.tabInputsLinAct.Controls.Add(this.txtProx_Test);
            this.tabInputsLinAct.Controls.Add(this.txtProx_Test2);
            this.tabInputsLinAct.Controls.Add(this.nLATestText);
            this.tabInputsLinAct.Location = new System.Drawing.Point(4, 22);
            this.tabInputsLinAct.Name = "tabInputsLinAct";
            this.tabInputsLinAct.Size = new System.Drawing.Size(374, 186);
            this.tabInputsLinAct.Text = "Lin Act";

            this.bManualStep.Location = new System.Drawing.Point(4, 6);
            this.bManualStep.Name = "bManualStep";
            this.bManualStep.Size = new System.Drawing.Size(118, 25);
            this.bManualStep.Text = "Step";
            this.bManualStep.Click += new System.EventHandler(this.bManualStep_Click);

            this.bLAAutoTest.Location = new System.Drawing.Point(126, 6);
            this.bLAAutoTest.Name = "bLAAutoTest";
            this.bLAAutoTest.Size = new System.Drawing.Size(118, 25);
            this.bLAAutoTest.Text = "Auto Test";
            this.bLAAutoTest.Click += new System.EventHandler(this.bLAAutoTest_Click);

            this.bLAStop.Location = new System.Drawing.Point(248, 6);
            this.bLAStop.Name = "bLAStop";
            this.bLAStop.Size = new System.Drawing.Size(118, 25);
            this.bLAStop.Text = "Stop";
            this.bLAStop.Click += new System.EventHandler(this.bLAStop_Click);

            this.txtProx_Test.Location = new System.Drawing.Point(4, 36);
            this.txtProx_Test.Name = "txtProx_Test";
            this.txtProx_Test.Size = new System.Drawing.Size(100, 20);

            this.txtProx_Test2.Location = new System.Drawing.Point(110, 36);
            this.txtProx_Test2.Name = "txtProx_Test2";
            this.txtProx_Test2.Size = new System.Drawing.Size(258, 20);

            this.nLATestText.Location = new System.Drawing.Point(4, 62);
            this.nLATestText.Name = "nLATestText";
            this.nLATestText.Size = new System.Drawing.Size(364, 18);
            this.nLATestText.Text = "";

            this.tabInputNano.Controls.Add(this.label72);
            this.tabInputNano.Controls.Add(this.cbNanoFunction);
            this.tabInputNano.Controls.Add(this.label33);
            this.tabInputNano.Controls.Add(this.cbNanoStructure);
            this.tabInputNano.Controls.Add(this.nTestA_Data);
            this.tabInputNano.Controls.Add(this.cbTestA_B7);
            this.tabInputNano.Controls.Add(this.cbTestA_B6);
            this.tabInputNano.Controls.Add(this.cbTestA_B5);
            this.tabInputNano.Controls.Add(this.cbTestA_B4);
            this.tabInputNano.Controls.Add(this.cbTestA_B3);
            this.tabInputNano.Controls.Add(this.cbTestA_B2);
            this.tabInputNano.Controls.Add(this.cbTestA_B1);
            this.tabInputNano.Controls.Add(this.cbTestA_B0);
            this.tabInputNano.Controls.Add(this.label93);
            this.tabInputNano.Controls.Add(this.cbTestA_First);
            this.tabInputNano.Controls.Add(this.label94);
            this.tabInputNano.Controls.Add(this.cbTestA_Last);
            this.tabInputNano.Controls.Add(this.label73);
            this.tabInputNano.Controls.Add(this.cbTestA_Samples);
            this.tabInputNano.Controls.Add(this.bTestA_Start);
            this.tabInputNano.Controls.Add(this.nTestA_Running);
            this.tabInputNano.Location = new System.Drawing.Point(4, 22);
            this.tabInputNano.Name = "tabInputNano";
            this.tabInputNano.Size = new System.Drawing.Size(374, 186);
            this.tabInputNano.Text = "Nano";

            this.label72.Location = new System.Drawing.Point(4, 8);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(56, 18);
            this.label72.Text = "Function";

            this.cbNanoFunction.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7"});
            this.cbNanoFunction.Location = new System.Drawing.Point(62, 5);
            this.cbNanoFunction.Name = "cbNanoFunction";
            this.cbNanoFunction.Size = new System.Drawing.Size(60, 21);
            this.cbNanoFunction.SelectedIndexChanged += new System.EventHandler(this.cbNanoFunction_SelectedIndexChanged);

            this.label33.Location = new System.Drawing.Point(130, 8);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(56, 18);
            this.label33.Text = "Structure";

            this.cbNanoStructure.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.cbNanoStructure.Location = new System.Drawing.Point(188, 5);
            this.cbNanoStructure.Name = "cbNanoStructure";
            this.cbNanoStructure.Size = new System.Drawing.Size(60, 21);
            this.cbNanoStructure.SelectedIndexChanged += new System.EventHandler(this.cbNanoStructure_SelectedIndexChanged);

            this.nTestA_Data.Location = new System.Drawing.Point(260, 8);
            this.nTestA_Data.Name = "nTestA_Data";
            this.nTestA_Data.Size = new System.Drawing.Size(60, 18);
            this.nTestA_Data.Text = "0x00";

            this.cbTestA_B7.Location = new System.Drawing.Point(4, 34);
            this.cbTestA_B7.Name = "cbTestA_B7";
            this.cbTestA_B7.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B7.Text = "B7";
            this.cbTestA_B7.CheckedChanged += new System.EventHandler(this.cbTestA_B7_CheckedChanged);

            this.cbTestA_B6.Location = new System.Drawing.Point(49, 34);
            this.cbTestA_B6.Name = "cbTestA_B6";
            this.cbTestA_B6.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B6.Text = "B6";
            this.cbTestA_B6.CheckedChanged += new System.EventHandler(this.cbTestA_B6_CheckedChanged);

            this.cbTestA_B5.Location = new System.Drawing.Point(94, 34);
            this.cbTestA_B5.Name = "cbTestA_B5";
            this.cbTestA_B5.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B5.Text = "B5";
            this.cbTestA_B5.CheckedChanged += new System.EventHandler(this.cbTestA_B5_CheckedChanged);

            this.cbTestA_B4.Location = new System.Drawing.Point(139, 34);
            this.cbTestA_B4.Name = "cbTestA_B4";
            this.cbTestA_B4.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B4.Text = "B4";
            this.cbTestA_B4.CheckedChanged += new System.EventHandler(this.cbTestA_B4_CheckedChanged);

            this.cbTestA_B3.Location = new System.Drawing.Point(184, 34);
            this.cbTestA_B3.Name = "cbTestA_B3";
            this.cbTestA_B3.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B3.Text = "B3";
            this.cbTestA_B3.CheckedChanged += new System.EventHandler(this.cbTestA_B3_CheckedChanged);

            this.cbTestA_B2.Location = new System.Drawing.Point(229, 34);
            this.cbTestA_B2.Name = "cbTestA_B2";
            this.cbTestA_B2.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B2.Text = "B2";
            this.cbTestA_B2.CheckedChanged += new System.EventHandler(this.cbTestA_B2_CheckedChanged);

            this.cbTestA_B1.Location = new System.Drawing.Point(274, 34);
            this.cbTestA_B1.Name = "cbTestA_B1";
            this.cbTestA_B1.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B1.Text = "B1";
            this.cbTestA_B1.CheckedChanged += new System.EventHandler(this.cbTestA_B1_CheckedChanged);

            this.cbTestA_B0.Location = new System.Drawing.Point(319, 34);
            this.cbTestA_B0.Name = "cbTestA_B0";
            this.cbTestA_B0.Size = new System.Drawing.Size(44, 17);
            this.cbTestA_B0.Text = "B0";
            this.cbTestA_B0.CheckedChanged += new System.EventHandler(this.cbTestA_B0_CheckedChanged);

            this.label93.Location = new System.Drawing.Point(4, 64);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(40, 18);
            this.label93.Text = "First";

            this.cbTestA_First.Items.AddRange(new object[] {"0", "8", "16", "24"});
            this.cbTestA_First.Location = new System.Drawing.Point(46, 61);
            this.cbTestA_First.Name = "cbTestA_First";
            this.cbTestA_First.Size = new System.Drawing.Size(50, 21);
            this.cbTestA_First.Text = "0";

            this.label94.Location = new System.Drawing.Point(104, 64);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(40, 18);
            this.label94.Text = "Last";

            this.cbTestA_Last.Items.AddRange(new object[] {"7", "15", "23", "31"});
            this.cbTestA_Last.Location = new System.Drawing.Point(146, 61);
            this.cbTestA_Last.Name = "cbTestA_Last";
            this.cbTestA_Last.Size = new System.Drawing.Size(50, 21);
            this.cbTestA_Last.Text = "15";

            this.label73.Location = new System.Drawing.Point(204, 64);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(52, 18);
            this.label73.Text = "Samples";

            this.cbTestA_Samples.Items.AddRange(new object[] {"1", "2", "4", "8", "16", "32"});
            this.cbTestA_Samples.Location = new System.Drawing.Point(258, 61);
            this.cbTestA_Samples.Name = "cbTestA_Samples";
            this.cbTestA_Samples.Size = new System.Drawing.Size(50, 21);
            this.cbTestA_Samples.Text = "8";

            this.bTestA_Start.Location = new System.Drawing.Point(4, 92);
            this.bTestA_Start.Name = "bTestA_Start";
            this.bTestA_Start.Size = new System.Drawing.Size(100, 25);
            this.bTestA_Start.Text = "Start Scan";
            this.bTestA_Start.Click += new System.EventHandler(this.bTestA_Start_Click);

            this.nTestA_Running.Location = new System.Drawing.Point(110, 97);
            this.nTestA_Running.Name = "nTestA_Running";
            this.nTestA_Running.Size = new System.Drawing.Size(250, 18);
            this.nTestA_Running.Text = "";

            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(374, 186);
            this.tabPage3.Text = "Spare";

            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.cbLogSamples);
            this.tabPage4.Controls.Add(this.nTimeSpan);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(388, 218);
            this.tabPage4.Text = "Log";

            this.label15.Location = new System.Drawing.Point(6, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 18);
            this.label15.Text = "Log Samples";

            this.cbLogSamples.Items.AddRange(new object[] {"100", "1000", "10000", "32000"});
            this.cbLogSamples.Location = new System.Drawing.Point(100, 9);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.Size = new System.Drawing.Size(80, 21);
            this.cbLogSamples.Text = "32000";
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);
            this.cbLogSamples.TextUpdate += new System.EventHandler(this.cbLogSamples_TextUpdate);

            this.nTimeSpan.Location = new System.Drawing.Point(6, 40);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new System.Drawing.Size(200, 18);
            this.nTimeSpan.Text = "0 Minutes";
        }

        /// <summary>
        /// InitializeComponent- part 5.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.tabOutputHisto.Controls.Add(this.label36);
            this.tabOutputHisto.Controls.Add(this.nSampleCountHisto);
            this.tabOutputHisto.Controls.Add(this.label5);
            this.tabOutputHisto.Controls.Add(this.cbHistBuckets);
            this.tabOutputHisto.Controls.Add(this.bMode);
            this.tabOutputHisto.Controls.Add(this.bHistoClear);
            this.tabOutputHisto.Controls.Add(this.bHistoProxEvent);
            this.tabOutputHisto.Controls.Add(this.nHistoProx);
            this.tabOutputHisto.Controls.Add(this.nStdev);
            this.tabOutputHisto.Controls.Add(this.nHistoMax);
            this.tabOutputHisto.Controls.Add(this.nHistoMin);
            this.tabOutputHisto.Controls.Add(this.nHistoMaxMin);
            this.tabOutputHisto.Controls.Add(this.nHistoNumStdev);
            this.tabOutputHisto.Location = new System.Drawing.Point(4, 22);
            this.tabOutputHisto.Name = "tabOutputHisto";
            this.tabOutputHisto.Size = new System.Drawing.Size(376, 218);
            this.tabOutputHisto.Text = "Histogram";

            this.label36.Location = new System.Drawing.Point(2, 4);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(54, 16);
            this.label36.Text = "Samples";

            this.nSampleCountHisto.Location = new System.Drawing.Point(56, 4);
            this.nSampleCountHisto.Name = "nSampleCountHisto";
            this.nSampleCountHisto.Size = new System.Drawing.Size(42, 16);
            this.nSampleCountHisto.Text = "0";

            this.label5.Location = new System.Drawing.Point(2, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 16);
            this.label5.Text = "Buckets";

            this.cbHistBuckets.Items.AddRange(new object[] {"8", "16", "32", "64", "128"});
            this.cbHistBuckets.Location = new System.Drawing.Point(56, 21);
            this.cbHistBuckets.Name = "cbHistBuckets";
            this.cbHistBuckets.Size = new System.Drawing.Size(42, 21);
            this.cbHistBuckets.Text = "32";
            this.cbHistBuckets.SelectedIndexChanged += new System.EventHandler(this.cbHistBuckets_SelectedIndexChanged);

            this.bMode.Location = new System.Drawing.Point(2, 46);
            this.bMode.Name = "bMode";
            this.bMode.Size = new System.Drawing.Size(96, 23);
            this.bMode.Text = "Mode";
            this.bMode.Click += new System.EventHandler(this.bMode_Click);

            this.bHistoClear.Location = new System.Drawing.Point(2, 72);
            this.bHistoClear.Name = "bHistoClear";
            this.bHistoClear.Size = new System.Drawing.Size(96, 23);
            this.bHistoClear.Text = "Clear";
            this.bHistoClear.Click += new System.EventHandler(this.bHistoClear_Click);

            this.bHistoProxEvent.Location = new System.Drawing.Point(2, 98);
            this.bHistoProxEvent.Name = "bHistoProxEvent";
            this.bHistoProxEvent.Size = new System.Drawing.Size(96, 23);
            this.bHistoProxEvent.Text = "Prox Event";

            this.nHistoProx.Location = new System.Drawing.Point(2, 126);
            this.nHistoProx.Name = "nHistoProx";
            this.nHistoProx.Size = new System.Drawing.Size(96, 15);
            this.nHistoProx.Text = "0";

            this.nStdev.Location = new System.Drawing.Point(2, 141);
            this.nStdev.Name = "nStdev";
            this.nStdev.Size = new System.Drawing.Size(96, 15);
            this.nStdev.Text = "0";

            this.nHistoMax.Location = new System.Drawing.Point(2, 156);
            this.nHistoMax.Name = "nHistoMax";
            this.nHistoMax.Size = new System.Drawing.Size(96, 15);
            this.nHistoMax.Text = "0";

            this.nHistoMin.Location = new System.Drawing.Point(2, 171);
            this.nHistoMin.Name = "nHistoMin";
            this.nHistoMin.Size = new System.Drawing.Size(96, 15);
            this.nHistoMin.Text = "0";

            this.nHistoMaxMin.Location = new System.Drawing.Point(2, 186);
            this.nHistoMaxMin.Name = "nHistoMaxMin";
            this.nHistoMaxMin.Size = new System.Drawing.Size(96, 15);
            this.nHistoMaxMin.Text = "0";

            this.nHistoNumStdev.Location = new System.Drawing.Point(2, 201);
            this.nHistoNumStdev.Name = "nHistoNumStdev";
            this.nHistoNumStdev.Size = new System.Drawing.Size(96, 15);
            this.nHistoNumStdev.Text = "0";

            this.tabOutputDemo.Controls.Add(this.nDemoLux);
            this.tabOutputDemo.Controls.Add(this.nDemoClear);
            this.tabOutputDemo.Controls.Add(this.nDemoRed);
            this.tabOutputDemo.Controls.Add(this.nDemoGreen);
            this.tabOutputDemo.Controls.Add(this.nDemoBlue);
            this.tabOutputDemo.Controls.Add(this.nDemoProxDistance);
            this.tabOutputDemo.Controls.Add(this.nDemoProxCount);
            this.tabOutputDemo.Controls.Add(this.nDemoProxPulses);
            this.tabOutputDemo.Controls.Add(this.nDemoProxDrive);
            this.tabOutputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabOutputDemo.Name = "tabOutputDemo";
            this.tabOutputDemo.Size = new System.Drawing.Size(376, 218);
            this.tabOutputDemo.Text = "Demo";

            this.nDemoLux.Location = new System.Drawing.Point(6, 6);
            this.nDemoLux.Name = "nDemoLux";
            this.nDemoLux.Size = new System.Drawing.Size(364, 60);
            this.nDemoLux.Text = "0 LUX";
            this.nDemoLux.Font = new System.Drawing.Font("Arial", 24F);
            this.nDemoLux.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.nDemoClear.Location = new System.Drawing.Point(6, 70);
            this.nDemoClear.Name = "nDemoClear";
            this.nDemoClear.Size = new System.Drawing.Size(89, 18);
            this.nDemoClear.Text = "0";

            this.nDemoRed.Location = new System.Drawing.Point(97, 70);
            this.nDemoRed.Name = "nDemoRed";
            this.nDemoRed.Size = new System.Drawing.Size(89, 18);
            this.nDemoRed.Text = "0";

            this.nDemoGreen.Location = new System.Drawing.Point(188, 70);
            this.nDemoGreen.Name = "nDemoGreen";
            this.nDemoGreen.Size = new System.Drawing.Size(89, 18);
            this.nDemoGreen.Text = "0";

            this.nDemoBlue.Location = new System.Drawing.Point(279, 70);
            this.nDemoBlue.Name = "nDemoBlue";
            this.nDemoBlue.Size = new System.Drawing.Size(89, 18);
            this.nDemoBlue.Text = "0";

            this.nDemoProxDistance.Location = new System.Drawing.Point(6, 96);
            this.nDemoProxDistance.Name = "nDemoProxDistance";
            this.nDemoProxDistance.Size = new System.Drawing.Size(364, 50);
            this.nDemoProxDistance.Text = "0 mm";
            this.nDemoProxDistance.Font = new System.Drawing.Font("Arial", 20F);
            this.nDemoProxDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.nDemoProxCount.Location = new System.Drawing.Point(6, 152);
            this.nDemoProxCount.Name = "nDemoProxCount";
            this.nDemoProxCount.Size = new System.Drawing.Size(119, 18);
            this.nDemoProxCount.Text = "";

            this.nDemoProxPulses.Location = new System.Drawing.Point(127, 152);
            this.nDemoProxPulses.Name = "nDemoProxPulses";
            this.nDemoProxPulses.Size = new System.Drawing.Size(119, 18);
            this.nDemoProxPulses.Text = "";

            this.nDemoProxDrive.Location = new System.Drawing.Point(248, 152);
            this.nDemoProxDrive.Name = "nDemoProxDrive";
            this.nDemoProxDrive.Size = new System.Drawing.Size(119, 18);
            this.nDemoProxDrive.Text = "";

            this.tabOutputFunctional.Controls.Add(this.gOutFunctALS);
            this.tabOutputFunctional.Controls.Add(this.gbColorLux);
            this.tabOutputFunctional.Controls.Add(this.gOutFunctProx);
            this.tabOutputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabOutputFunctional.Name = "tabOutputFunctional";
            this.tabOutputFunctional.Size = new System.Drawing.Size(376, 218);
            this.tabOutputFunctional.Text = "Functional";

            this.gOutFunctALS.Controls.Add(this.txtFcnChR);
            this.gOutFunctALS.Controls.Add(this.nFcnChRValue);
            this.gOutFunctALS.Controls.Add(this.txtFcnGreen);
            this.gOutFunctALS.Controls.Add(this.nFcnGreen);
            this.gOutFunctALS.Controls.Add(this.txtFcnBlue);
            this.gOutFunctALS.Controls.Add(this.nFcnBlue);
            this.gOutFunctALS.Controls.Add(this.txtFcnChC);
            this.gOutFunctALS.Controls.Add(this.nFcnChCValue);
            this.gOutFunctALS.Location = new System.Drawing.Point(6, 4);
            this.gOutFunctALS.Name = "gOutFunctALS";
            this.gOutFunctALS.Size = new System.Drawing.Size(160, 94);
            this.gOutFunctALS.Text = "ALS";

            this.txtFcnChR.Location = new System.Drawing.Point(8, 34);
            this.txtFcnChR.Name = "txtFcnChR";
            this.txtFcnChR.Size = new System.Drawing.Size(47, 17);
            this.txtFcnChR.Text = "Red";

            this.nFcnChRValue.Location = new System.Drawing.Point(71, 34);
            this.nFcnChRValue.Name = "nFcnChRValue";
            this.nFcnChRValue.Size = new System.Drawing.Size(72, 16);
            this.nFcnChRValue.Text = "0";

            this.txtFcnGreen.Location = new System.Drawing.Point(8, 52);
            this.txtFcnGreen.Name = "txtFcnGreen";
            this.txtFcnGreen.Size = new System.Drawing.Size(47, 17);
            this.txtFcnGreen.Text = "Green";

            this.nFcnGreen.Location = new System.Drawing.Point(71, 52);
            this.nFcnGreen.Name = "nFcnGreen";
            this.nFcnGreen.Size = new System.Drawing.Size(72, 16);
            this.nFcnGreen.Text = "0";

            this.txtFcnBlue.Location = new System.Drawing.Point(8, 70);
            this.txtFcnBlue.Name = "txtFcnBlue";
            this.txtFcnBlue.Size = new System.Drawing.Size(47, 17);
            this.txtFcnBlue.Text = "Blue";

            this.nFcnBlue.Location = new System.Drawing.Point(71, 70);
            this.nFcnBlue.Name = "nFcnBlue";
            this.nFcnBlue.Size = new System.Drawing.Size(72, 16);
            this.nFcnBlue.Text = "0";

            this.gbColorLux.Controls.Add(this.label31);
            this.gbColorLux.Controls.Add(this.nFcnLUX1);
            this.gbColorLux.Controls.Add(this.label18);
            this.gbColorLux.Controls.Add(this.nFcnCCT);
            this.gbColorLux.Controls.Add(this.label56);
            this.gbColorLux.Controls.Add(this.nFcnRatio);
            this.gbColorLux.Controls.Add(this.label92);
            this.gbColorLux.Controls.Add(this.nFcnSat);
            this.gbColorLux.Controls.Add(this.btnLUX);
            this.gbColorLux.Location = new System.Drawing.Point(6, 100);
            this.gbColorLux.Name = "gbColorLux";
            this.gbColorLux.Size = new System.Drawing.Size(160, 114);
            this.gbColorLux.Text = "Color / Lux";

            this.label31.Location = new System.Drawing.Point(8, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(55, 17);
            this.label31.Text = "Lux";

            this.nFcnLUX1.Location = new System.Drawing.Point(71, 16);
            this.nFcnLUX1.Name = "nFcnLUX1";
            this.nFcnLUX1.Size = new System.Drawing.Size(72, 16);
            this.nFcnLUX1.Text = "0";

            this.label18.Location = new System.Drawing.Point(8, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 17);
            this.label18.Text = "CCT";

            this.nFcnCCT.Location = new System.Drawing.Point(71, 34);
            this.nFcnCCT.Name = "nFcnCCT";
            this.nFcnCCT.Size = new System.Drawing.Size(72, 16);
            this.nFcnCCT.Text = "0";

            this.label56.Location = new System.Drawing.Point(8, 52);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(55, 17);
            this.label56.Text = "Ratio";

            this.nFcnRatio.Location = new System.Drawing.Point(71, 52);
            this.nFcnRatio.Name = "nFcnRatio";
            this.nFcnRatio.Size = new System.Drawing.Size(72, 16);
            this.nFcnRatio.Text = "0";

            this.label92.Location = new System.Drawing.Point(8, 70);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(55, 17);
            this.label92.Text = "Sat";

            this.nFcnSat.Location = new System.Drawing.Point(71, 70);
            this.nFcnSat.Name = "nFcnSat";
            this.nFcnSat.Size = new System.Drawing.Size(72, 16);
            this.nFcnSat.Text = "0";

            this.btnLUX.Location = new System.Drawing.Point(8, 88);
            this.btnLUX.Name = "btnLUX";
            this.btnLUX.Size = new System.Drawing.Size(140, 20);
            this.btnLUX.Text = "Lux";

            this.gOutFunctProx.Controls.Add(this.label87);
            this.gOutFunctProx.Controls.Add(this.nFcnProxValue);
            this.gOutFunctProx.Controls.Add(this.nFcnProxAvg);
            this.gOutFunctProx.Controls.Add(this.nFcnStdev);
            this.gOutFunctProx.Controls.Add(this.label90);
            this.gOutFunctProx.Controls.Add(this.nSampleCount);
            this.gOutFunctProx.Controls.Add(this.nFcnProxDetect);
            this.gOutFunctProx.Controls.Add(this.nFcnMotionDetect);
            this.gOutFunctProx.Controls.Add(this.lAccuracyBits);
            this.gOutFunctProx.Controls.Add(this.cbProxTrunc);
            this.gOutFunctProx.Controls.Add(this.nFcnProxTrunc);
            this.gOutFunctProx.Location = new System.Drawing.Point(172, 4);
            this.gOutFunctProx.Name = "gOutFunctProx";
            this.gOutFunctProx.Size = new System.Drawing.Size(200, 210);
            this.gOutFunctProx.Text = "Proximity";

            this.label87.Location = new System.Drawing.Point(8, 18);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(60, 17);
            this.label87.Text = "Prox";

            this.nFcnProxValue.Location = new System.Drawing.Point(71, 18);
            this.nFcnProxValue.Name = "nFcnProxValue";
            this.nFcnProxValue.Size = new System.Drawing.Size(80, 17);
            this.nFcnProxValue.Text = "0";

            this.nFcnProxAvg.Location = new System.Drawing.Point(8, 36);
            this.nFcnProxAvg.Name = "nFcnProxAvg";
            this.nFcnProxAvg.Size = new System.Drawing.Size(180, 17);
            this.nFcnProxAvg.Text = "ProxAvg = 0";

            this.nFcnStdev.Location = new System.Drawing.Point(8, 54);
            this.nFcnStdev.Name = "nFcnStdev";
            this.nFcnStdev.Size = new System.Drawing.Size(180, 17);
            this.nFcnStdev.Text = "Stdev = 0";

            this.label90.Location = new System.Drawing.Point(8, 72);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(60, 17);
            this.label90.Text = "Samples";

            this.nSampleCount.Location = new System.Drawing.Point(71, 72);
            this.nSampleCount.Name = "nSampleCount";
            this.nSampleCount.Size = new System.Drawing.Size(80, 17);
            this.nSampleCount.Text = "0";

            this.nFcnProxDetect.Location = new System.Drawing.Point(8, 94);
            this.nFcnProxDetect.Name = "nFcnProxDetect";
            this.nFcnProxDetect.Size = new System.Drawing.Size(88, 25);
            this.nFcnProxDetect.Text = "Detect";

            this.nFcnMotionDetect.Location = new System.Drawing.Point(104, 94);
            this.nFcnMotionDetect.Name = "nFcnMotionDetect";
            this.nFcnMotionDetect.Size = new System.Drawing.Size(88, 25);
            this.nFcnMotionDetect.Text = "Motion";

            this.lAccuracyBits.Location = new System.Drawing.Point(8, 128);
            this.lAccuracyBits.Name = "lAccuracyBits";
            this.lAccuracyBits.Size = new System.Drawing.Size(90, 17);
            this.lAccuracyBits.Text = "Accuracy Bits";

            this.cbProxTrunc.Items.AddRange(new object[] {"10", "9", "8", "7", "6", "5", "4"});
            this.cbProxTrunc.Location = new System.Drawing.Point(104, 125);
            this.cbProxTrunc.Name = "cbProxTrunc";
            this.cbProxTrunc.Size = new System.Drawing.Size(50, 21);
            this.cbProxTrunc.Text = "8";

            this.nFcnProxTrunc.Location = new System.Drawing.Point(8, 152);
            this.nFcnProxTrunc.Name = "nFcnProxTrunc";
            this.nFcnProxTrunc.Size = new System.Drawing.Size(180, 17);
            this.nFcnProxTrunc.Text = "0";

            this.txtFcnChC.Location = new System.Drawing.Point(8, 16);
        }

        /// <summary>
        /// InitializeComponent- part 6.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.txtFcnChC.Name = "txtFcnChC";
            this.txtFcnChC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFcnChC.Size = new System.Drawing.Size(47, 17);
            this.txtFcnChC.TabIndex = 162;
            this.txtFcnChC.Text = "Clear";

            this.nFcnChCValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnChCValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnChCValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nFcnChCValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnChCValue.Location = new System.Drawing.Point(71, 16);
            this.nFcnChCValue.Name = "nFcnChCValue";
            this.nFcnChCValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnChCValue.Size = new System.Drawing.Size(72, 16);
            this.nFcnChCValue.TabIndex = 161;
            this.nFcnChCValue.Text = "0";
            this.nFcnChCValue.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tabOutputRegister.Controls.Add(this.groupBox1);
            this.tabOutputRegister.Controls.Add(this.gInterrupt);
            this.tabOutputRegister.Controls.Add(this.tRegID);
            this.tabOutputRegister.Controls.Add(this.label28);
            this.tabOutputRegister.Controls.Add(this.gStatus);
            this.tabOutputRegister.Controls.Add(this.gRegOutProx);
            this.tabOutputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabOutputRegister.Name = "tabOutputRegister";
            this.tabOutputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputRegister.Size = new System.Drawing.Size(376, 218);
            this.tabOutputRegister.TabIndex = 0;
            this.tabOutputRegister.Text = "Register";
            this.tabOutputRegister.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.tRegBDATAH);
            this.groupBox1.Controls.Add(this.tRegBDATAL);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.nRegBDATA);
            this.groupBox1.Controls.Add(this.tRegGDATAH);
            this.groupBox1.Controls.Add(this.tRegGDATAL);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.nRegGDATA);
            this.groupBox1.Controls.Add(this.tRegRDATAH);
            this.groupBox1.Controls.Add(this.tRegRDATAL);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.nRegRDATA);
            this.groupBox1.Controls.Add(this.tRegCDATAH);
            this.groupBox1.Controls.Add(this.tRegCDATAL);
            this.groupBox1.Controls.Add(this.nRegCDATA);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Location = new System.Drawing.Point(158, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 126);
            this.groupBox1.TabIndex = 284;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color Data";

            this.tRegBDATAH.Location = new System.Drawing.Point(129, 98);
            this.tRegBDATAH.Name = "tRegBDATAH";
            this.tRegBDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegBDATAH.TabIndex = 282;
            this.tRegBDATAH.Text = "255";

            this.tRegBDATAL.Location = new System.Drawing.Point(95, 98);
            this.tRegBDATAL.Name = "tRegBDATAL";
            this.tRegBDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegBDATAL.TabIndex = 283;
            this.tRegBDATAL.Text = "255";

            this.label47.BackColor = System.Drawing.SystemColors.Control;
            this.label47.Cursor = System.Windows.Forms.Cursors.Default;
            this.label47.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label47.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Location = new System.Drawing.Point(3, 97);
            this.label47.Name = "label47";
            this.label47.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label47.Size = new System.Drawing.Size(92, 23);
            this.label47.TabIndex = 281;
            this.label47.Text = "BDATA(0x1A/1B)";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegBDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegBDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegBDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegBDATA.ForeColor = System.Drawing.Color.Blue;
            this.nRegBDATA.Location = new System.Drawing.Point(145, 97);
            this.nRegBDATA.Name = "nRegBDATA";
            this.nRegBDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegBDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegBDATA.TabIndex = 279;
            this.nRegBDATA.Text = "0";
            this.nRegBDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegGDATAH.Location = new System.Drawing.Point(129, 72);
            this.tRegGDATAH.Name = "tRegGDATAH";
            this.tRegGDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegGDATAH.TabIndex = 277;
            this.tRegGDATAH.Text = "255";

            this.tRegGDATAL.Location = new System.Drawing.Point(95, 72);
            this.tRegGDATAL.Name = "tRegGDATAL";
            this.tRegGDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegGDATAL.TabIndex = 278;
            this.tRegGDATAL.Text = "255";

            this.label20.BackColor = System.Drawing.SystemColors.Control;
            this.label20.Cursor = System.Windows.Forms.Cursors.Default;
            this.label20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(3, 71);
            this.label20.Name = "label20";
            this.label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label20.Size = new System.Drawing.Size(92, 23);
            this.label20.TabIndex = 276;
            this.label20.Text = "GDATA(0x18/19)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegGDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegGDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegGDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegGDATA.ForeColor = System.Drawing.Color.Green;
            this.nRegGDATA.Location = new System.Drawing.Point(145, 71);
            this.nRegGDATA.Name = "nRegGDATA";
            this.nRegGDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegGDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegGDATA.TabIndex = 274;
            this.nRegGDATA.Text = "0";
            this.nRegGDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegRDATAH.Location = new System.Drawing.Point(129, 46);
            this.tRegRDATAH.Name = "tRegRDATAH";
            this.tRegRDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegRDATAH.TabIndex = 267;
            this.tRegRDATAH.Text = "255";

            this.tRegRDATAL.Location = new System.Drawing.Point(95, 46);
            this.tRegRDATAL.Name = "tRegRDATAL";
            this.tRegRDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegRDATAL.TabIndex = 268;
            this.tRegRDATAL.Text = "255";

            this.label37.BackColor = System.Drawing.SystemColors.Control;
            this.label37.Cursor = System.Windows.Forms.Cursors.Default;
            this.label37.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label37.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Location = new System.Drawing.Point(3, 45);
            this.label37.Name = "label37";
            this.label37.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label37.Size = new System.Drawing.Size(92, 23);
            this.label37.TabIndex = 266;
            this.label37.Text = "RDATA(0x16/17)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegRDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegRDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegRDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegRDATA.ForeColor = System.Drawing.Color.Red;
            this.nRegRDATA.Location = new System.Drawing.Point(145, 45);
            this.nRegRDATA.Name = "nRegRDATA";
            this.nRegRDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegRDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegRDATA.TabIndex = 259;
            this.nRegRDATA.Text = "0";
            this.nRegRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegCDATAH.Location = new System.Drawing.Point(129, 18);
            this.tRegCDATAH.Name = "tRegCDATAH";
            this.tRegCDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegCDATAH.TabIndex = 265;
            this.tRegCDATAH.Text = "255";

            this.tRegCDATAL.Location = new System.Drawing.Point(95, 19);
            this.tRegCDATAL.Name = "tRegCDATAL";
            this.tRegCDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegCDATAL.TabIndex = 262;
            this.tRegCDATAL.Text = "255";

            this.nRegCDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegCDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegCDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegCDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nRegCDATA.Location = new System.Drawing.Point(149, 17);
            this.nRegCDATA.Name = "nRegCDATA";
            this.nRegCDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegCDATA.Size = new System.Drawing.Size(54, 23);
            this.nRegCDATA.TabIndex = 260;
            this.nRegCDATA.Text = "0";
            this.nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label35.BackColor = System.Drawing.SystemColors.Control;
            this.label35.Cursor = System.Windows.Forms.Cursors.Default;
            this.label35.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label35.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label35.Location = new System.Drawing.Point(3, 18);
            this.label35.Name = "label35";
            this.label35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label35.Size = new System.Drawing.Size(92, 23);
            this.label35.TabIndex = 261;
            this.label35.Text = "CDATA(0x14/15)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.gInterrupt.Controls.Add(this.bRegCtlClearProxInt);
            this.gInterrupt.Controls.Add(this.bRegCtlClearBothInt);
            this.gInterrupt.Controls.Add(this.tPINT);
            this.gInterrupt.Controls.Add(this.bRegCtlClearALSInt);
            this.gInterrupt.Controls.Add(this.tAINT);
            this.gInterrupt.Location = new System.Drawing.Point(6, 109);
            this.gInterrupt.Name = "gInterrupt";
            this.gInterrupt.Size = new System.Drawing.Size(136, 100);
            this.gInterrupt.TabIndex = 257;
            this.gInterrupt.TabStop = false;
            this.gInterrupt.Text = "Interrupts";

            this.bRegCtlClearProxInt.Location = new System.Drawing.Point(84, 17);
            this.bRegCtlClearProxInt.Name = "bRegCtlClearProxInt";
            this.bRegCtlClearProxInt.Size = new System.Drawing.Size(50, 25);
            this.bRegCtlClearProxInt.TabIndex = 0;
            this.bRegCtlClearProxInt.Text = "Clear";
            this.bRegCtlClearProxInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearProxInt.Click += new System.EventHandler(this.bRegCtlClearProxInt_Click);

            this.bRegCtlClearBothInt.Location = new System.Drawing.Point(29, 71);
            this.bRegCtlClearBothInt.Name = "bRegCtlClearBothInt";
            this.bRegCtlClearBothInt.Size = new System.Drawing.Size(82, 26);
            this.bRegCtlClearBothInt.TabIndex = 2;
            this.bRegCtlClearBothInt.Text = "Clear Both";
            this.bRegCtlClearBothInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearBothInt.Click += new System.EventHandler(this.bRegCtlClearBothInt_Click);

            this.tPINT.BackColor = System.Drawing.SystemColors.Control;
            this.tPINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tPINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPINT.Location = new System.Drawing.Point(3, 18);
            this.tPINT.Name = "tPINT";
            this.tPINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPINT.Size = new System.Drawing.Size(89, 21);
            this.tPINT.TabIndex = 227;
            this.tPINT.Text = "Prox False";
            this.tPINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.bRegCtlClearALSInt.Location = new System.Drawing.Point(84, 45);
            this.bRegCtlClearALSInt.Name = "bRegCtlClearALSInt";
            this.bRegCtlClearALSInt.Size = new System.Drawing.Size(50, 25);
            this.bRegCtlClearALSInt.TabIndex = 1;
            this.bRegCtlClearALSInt.Text = "Clear";
            this.bRegCtlClearALSInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearALSInt.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);

            this.tAINT.BackColor = System.Drawing.SystemColors.Control;
            this.tAINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tAINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tAINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tAINT.Location = new System.Drawing.Point(4, 47);
            this.tAINT.Name = "tAINT";
            this.tAINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tAINT.Size = new System.Drawing.Size(88, 21);
            this.tAINT.TabIndex = 226;
            this.tAINT.Text = "ALS False";
            this.tAINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.tRegID.Location = new System.Drawing.Point(101, 9);
            this.tRegID.Name = "tRegID";
            this.tRegID.Size = new System.Drawing.Size(45, 20);
            this.tRegID.TabIndex = 257;

            this.label28.BackColor = System.Drawing.SystemColors.Control;
            this.label28.Cursor = System.Windows.Forms.Cursors.Default;
            this.label28.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(9, 9);
            this.label28.Name = "label28";
            this.label28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label28.Size = new System.Drawing.Size(89, 21);
            this.label28.TabIndex = 256;
            this.label28.Text = "ID (0x12)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.gStatus.Controls.Add(this.tProx_Valid);
            this.gStatus.Controls.Add(this.tRegStatus);
            this.gStatus.Controls.Add(this.tALS_Valid);
            this.gStatus.Controls.Add(this.label29);
            this.gStatus.Location = new System.Drawing.Point(6, 31);
            this.gStatus.Name = "gStatus";
            this.gStatus.Size = new System.Drawing.Size(141, 78);
            this.gStatus.TabIndex = 254;
            this.gStatus.TabStop = false;

            this.tProx_Valid.BackColor = System.Drawing.SystemColors.Control;
            this.tProx_Valid.Cursor = System.Windows.Forms.Cursors.Default;
            this.tProx_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tProx_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tProx_Valid.Location = new System.Drawing.Point(4, 32);
            this.tProx_Valid.Name = "tProx_Valid";
            this.tProx_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tProx_Valid.Size = new System.Drawing.Size(114, 21);
            this.tProx_Valid.TabIndex = 256;
            this.tProx_Valid.Text = "Prox Valid False";
            this.tProx_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.tRegStatus.Location = new System.Drawing.Point(104, 11);
            this.tRegStatus.Name = "tRegStatus";
            this.tRegStatus.Size = new System.Drawing.Size(32, 20);
            this.tRegStatus.TabIndex = 255;
            this.tRegStatus.Text = "255";

            this.tALS_Valid.BackColor = System.Drawing.SystemColors.Control;
            this.tALS_Valid.Cursor = System.Windows.Forms.Cursors.Default;
            this.tALS_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tALS_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tALS_Valid.Location = new System.Drawing.Point(4, 53);
            this.tALS_Valid.Name = "tALS_Valid";
            this.tALS_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tALS_Valid.Size = new System.Drawing.Size(114, 21);
            this.tALS_Valid.TabIndex = 230;
            this.tALS_Valid.Text = "ALS Valid False";
            this.tALS_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label29.BackColor = System.Drawing.SystemColors.Control;
            this.label29.Cursor = System.Windows.Forms.Cursors.Default;
            this.label29.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(3, 11);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label29.Size = new System.Drawing.Size(104, 21);
            this.label29.TabIndex = 225;
            this.label29.Text = "STATUS (0x13)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.gRegOutProx.Controls.Add(this.tRegPDATA);
            this.gRegOutProx.Controls.Add(this.tPDATA);
            this.gRegOutProx.Controls.Add(this.tRegPDATAH);
            this.gRegOutProx.Controls.Add(this.nRegPDATA);
            this.gRegOutProx.Controls.Add(this.tPDATAH);
            this.gRegOutProx.Location = new System.Drawing.Point(158, 147);
            this.gRegOutProx.Name = "gRegOutProx";
            this.gRegOutProx.Size = new System.Drawing.Size(209, 62);
            this.gRegOutProx.TabIndex = 285;
            this.gRegOutProx.TabStop = false;
            this.gRegOutProx.Text = "Proximity";

            this.tRegPDATA.Location = new System.Drawing.Point(112, 16);
            this.tRegPDATA.Name = "tRegPDATA";
            this.tRegPDATA.Size = new System.Drawing.Size(32, 20);
            this.tRegPDATA.TabIndex = 271;
            this.tRegPDATA.Text = "255";

            this.tPDATA.BackColor = System.Drawing.SystemColors.Control;
            this.tPDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPDATA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.tPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPDATA.Location = new System.Drawing.Point(3, 15);
            this.tPDATA.Name = "tPDATA";
            this.tPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPDATA.Size = new System.Drawing.Size(110, 23);
            this.tPDATA.TabIndex = 270;
            this.tPDATA.Text = "PDATA   (0x1C)";
            this.tPDATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tRegPDATAH.Location = new System.Drawing.Point(112, 35);
            this.tRegPDATAH.Name = "tRegPDATAH";
            this.tRegPDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegPDATAH.TabIndex = 273;
            this.tRegPDATAH.Text = "255";

            this.nRegPDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegPDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegPDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nRegPDATA.Location = new System.Drawing.Point(149, 24);
            this.nRegPDATA.Name = "nRegPDATA";
            this.nRegPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegPDATA.Size = new System.Drawing.Size(54, 19);
            this.nRegPDATA.TabIndex = 269;
            this.nRegPDATA.Text = "0";
            this.nRegPDATA.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tPDATAH.BackColor = System.Drawing.SystemColors.Control;
            this.tPDATAH.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPDATAH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.tPDATAH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPDATAH.Location = new System.Drawing.Point(3, 34);
            this.tPDATAH.Name = "tPDATAH";
            this.tPDATAH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPDATAH.Size = new System.Drawing.Size(110, 23);
            this.tPDATAH.TabIndex = 272;
            this.tPDATAH.Text = "PDATAH (0x1D)";
            this.tPDATAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tabOutput.Controls.Add(this.tabOutputRegister);
            this.tabOutput.Controls.Add(this.tabOutputFunctional);
            this.tabOutput.Controls.Add(this.tabOutputLux);
            this.tabOutput.Controls.Add(this.tabOutputLuxMatrix);
            this.tabOutput.Controls.Add(this.tabOutputDemo);
            this.tabOutput.Controls.Add(this.tabOutputHisto);
            this.tabOutput.Controls.Add(this.tabOutputPlot);
            this.tabOutput.Controls.Add(this.tabOutputCIE);
            this.tabOutput.Controls.Add(this.tabOutputHSV);
            this.tabOutput.Location = new System.Drawing.Point(401, 33);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.SelectedIndex = 0;
            this.tabOutput.Size = new System.Drawing.Size(384, 244);
            this.tabOutput.TabIndex = 265;
            this.tabOutput.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);

            this.tabOutputLux.Controls.Add(this.label114);
            this.tabOutputLux.Controls.Add(this.lBRratio);
            this.tabOutputLux.Controls.Add(this.lNewClear);
            this.tabOutputLux.Controls.Add(this.lNewRedT);
            this.tabOutputLux.Controls.Add(this.lNewGreenT);
            this.tabOutputLux.Controls.Add(this.lNewBlueT);
            this.tabOutputLux.Controls.Add(this.label121);
            this.tabOutputLux.Controls.Add(this.lNewRed);
            this.tabOutputLux.Controls.Add(this.lNewGreen);
            this.tabOutputLux.Controls.Add(this.lNewBlue);
            this.tabOutputLux.Controls.Add(this.label120);
            this.tabOutputLux.Controls.Add(this.label112);
            this.tabOutputLux.Controls.Add(this.lNewCCT);
            this.tabOutputLux.Controls.Add(this.lNewLux1);
            this.tabOutputLux.Controls.Add(this.label74);
            this.tabOutputLux.Controls.Add(this.lNewLux2);
            this.tabOutputLux.Controls.Add(this.label116);
            this.tabOutputLux.Controls.Add(this.label24);
            this.tabOutputLux.Controls.Add(this.lNewLux3);
            this.tabOutputLux.Location = new System.Drawing.Point(4, 22);
            this.tabOutputLux.Name = "tabOutputLux";
            this.tabOutputLux.Size = new System.Drawing.Size(376, 218);
            this.tabOutputLux.TabIndex = 8;
            this.tabOutputLux.Text = "Lux";
            this.tabOutputLux.UseVisualStyleBackColor = true;

            this.label114.Location = new System.Drawing.Point(8, 153);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(46, 17);
            this.label114.TabIndex = 430;
            this.label114.Text = "b\'/r\' =";
            this.label114.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lBRratio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lBRratio.Location = new System.Drawing.Point(54, 153);
            this.lBRratio.Margin = new System.Windows.Forms.Padding(0);
            this.lBRratio.Name = "lBRratio";
            this.lBRratio.Size = new System.Drawing.Size(43, 17);
            this.lBRratio.TabIndex = 429;
            this.lBRratio.Text = "00000";
            this.lBRratio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lNewClear.BackColor = System.Drawing.Color.Transparent;
            this.lNewClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lNewClear.Location = new System.Drawing.Point(258, 42);
            this.lNewClear.Name = "lNewClear";
            this.lNewClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewClear.Size = new System.Drawing.Size(47, 17);
            this.lNewClear.TabIndex = 428;
            this.lNewClear.Text = "0";
            this.lNewClear.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewRedT.BackColor = System.Drawing.Color.Transparent;
            this.lNewRedT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewRedT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewRedT.ForeColor = System.Drawing.Color.Red;
            this.lNewRedT.Location = new System.Drawing.Point(320, 65);
            this.lNewRedT.Name = "lNewRedT";
            this.lNewRedT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewRedT.Size = new System.Drawing.Size(47, 17);
            this.lNewRedT.TabIndex = 425;
            this.lNewRedT.Text = "0";
            this.lNewRedT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewGreenT.BackColor = System.Drawing.Color.Transparent;
            this.lNewGreenT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewGreenT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewGreenT.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.lNewGreenT.Location = new System.Drawing.Point(320, 88);
            this.lNewGreenT.Name = "lNewGreenT";
            this.lNewGreenT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewGreenT.Size = new System.Drawing.Size(47, 17);
            this.lNewGreenT.TabIndex = 426;
            this.lNewGreenT.Text = "0";
            this.lNewGreenT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewBlueT.BackColor = System.Drawing.Color.Transparent;
            this.lNewBlueT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewBlueT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewBlueT.ForeColor = System.Drawing.Color.Blue;
            this.lNewBlueT.Location = new System.Drawing.Point(320, 111);
            this.lNewBlueT.Name = "lNewBlueT";
            this.lNewBlueT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewBlueT.Size = new System.Drawing.Size(47, 17);
            this.lNewBlueT.TabIndex = 427;
            this.lNewBlueT.Text = "0";
            this.lNewBlueT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label121.Location = new System.Drawing.Point(312, 10);
            this.label121.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(55, 30);
            this.label121.TabIndex = 424;
            this.label121.Text = "Raw-IR (r\'/g\'/b\')";
            this.label121.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewRed.BackColor = System.Drawing.Color.Transparent;
            this.lNewRed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewRed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewRed.ForeColor = System.Drawing.Color.Red;
            this.lNewRed.Location = new System.Drawing.Point(258, 65);
            this.lNewRed.Name = "lNewRed";
            this.lNewRed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewRed.Size = new System.Drawing.Size(47, 17);
            this.lNewRed.TabIndex = 421;
            this.lNewRed.Text = "0";
            this.lNewRed.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewGreen.BackColor = System.Drawing.Color.Transparent;
            this.lNewGreen.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewGreen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewGreen.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.lNewGreen.Location = new System.Drawing.Point(258, 88);
            this.lNewGreen.Name = "lNewGreen";
            this.lNewGreen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewGreen.Size = new System.Drawing.Size(47, 17);
            this.lNewGreen.TabIndex = 422;
            this.lNewGreen.Text = "0";
            this.lNewGreen.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewBlue.BackColor = System.Drawing.Color.Transparent;
            this.lNewBlue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewBlue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewBlue.ForeColor = System.Drawing.Color.Blue;
            this.lNewBlue.Location = new System.Drawing.Point(258, 111);
            this.lNewBlue.Name = "lNewBlue";
            this.lNewBlue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewBlue.Size = new System.Drawing.Size(47, 17);
            this.lNewBlue.TabIndex = 423;
            this.lNewBlue.Text = "0";
            this.lNewBlue.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label120
            this.label120.Location = new System.Drawing.Point(237, 10);
            this.label120.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(68, 30);
            this.label120.TabIndex = 420;
            this.label120.Text = "Raw (c/r/g/b)";
            this.label120.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label112
            this.label112.Location = new System.Drawing.Point(8, 103);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(46, 17);
            this.label112.TabIndex = 419;
            this.label112.Text = "CCT =";
            this.label112.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewCCT
            this.lNewCCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewCCT.Location = new System.Drawing.Point(54, 103);
            this.lNewCCT.Margin = new System.Windows.Forms.Padding(0);
            this.lNewCCT.Name = "lNewCCT";
            this.lNewCCT.Size = new System.Drawing.Size(43, 17);
            this.lNewCCT.TabIndex = 418;
            this.lNewCCT.Text = "00000";
            this.lNewCCT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lNewLux1
            this.lNewLux1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux1.Location = new System.Drawing.Point(54, 16);
            this.lNewLux1.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux1.Name = "lNewLux1";
            this.lNewLux1.Size = new System.Drawing.Size(43, 17);
            this.lNewLux1.TabIndex = 417;
            this.lNewLux1.Text = "00000";
            this.lNewLux1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label74
            this.label74.Location = new System.Drawing.Point(8, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(46, 17);
            this.label74.TabIndex = 416;
            this.label74.Text = "LUX 1 =";
            this.label74.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewLux2
            this.lNewLux2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux2.Location = new System.Drawing.Point(54, 45);
            this.lNewLux2.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux2.Name = "lNewLux2";
            this.lNewLux2.Size = new System.Drawing.Size(43, 17);
            this.lNewLux2.TabIndex = 415;
            this.lNewLux2.Text = "00000";
            this.lNewLux2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label116
            this.label116.Location = new System.Drawing.Point(8, 45);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(46, 17);
            this.label116.TabIndex = 414;
            this.label116.Text = "LUX 2 =";
            this.label116.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label24
            this.label24.Location = new System.Drawing.Point(8, 74);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(46, 17);
            this.label24.TabIndex = 413;
            this.label24.Text = "LUX 3 =";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewLux3
            this.lNewLux3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux3.Location = new System.Drawing.Point(54, 74);
            this.lNewLux3.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux3.Name = "lNewLux3";
            this.lNewLux3.Size = new System.Drawing.Size(43, 17);
            this.lNewLux3.TabIndex = 410;
            this.lNewLux3.Text = "00000";
            this.lNewLux3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tabOutputLuxMatrix.Controls.Add(this.nLux_IR_C_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_RGB_Sum);
            this.tabOutputLuxMatrix.Controls.Add(this.label79);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_BG_IR_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.label78);
            this.tabOutputLuxMatrix.Controls.Add(this.label76);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_ColorTemp_BG);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_ColorTemp_BR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_BR_IR_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Red_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Green_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Blue_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Clear_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_GreenLux);
            this.tabOutputLuxMatrix.Controls.Add(this.label81);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_CT_Green_LuxFactor);
            this.tabOutputLuxMatrix.Controls.Add(this.label80);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_HP_Green_CTLux);
            this.tabOutputLuxMatrix.Controls.Add(this.label65);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_HP_Clear_CTLux);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_CT_Clear_LuxFactor);
            this.tabOutputLuxMatrix.Controls.Add(this.label77);
            this.tabOutputLuxMatrix.Controls.Add(this.label68);
            this.tabOutputLuxMatrix.Controls.Add(this.cbLux_Transform);
            this.tabOutputLuxMatrix.Controls.Add(this.label66);
            this.tabOutputLuxMatrix.Controls.Add(this.label63);
            this.tabOutputLuxMatrix.Controls.Add(this.label57);
            this.tabOutputLuxMatrix.Controls.Add(this.label75);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Avg);
            this.tabOutputLuxMatrix.Controls.Add(this.label51);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.label61);
            this.tabOutputLuxMatrix.Controls.Add(this.label62);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Red);
            this.tabOutputLuxMatrix.Controls.Add(this.label64);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Green);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Blue);
            this.tabOutputLuxMatrix.Controls.Add(this.label67);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Clear);
            this.tabOutputLuxMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabOutputLuxMatrix.Name = "tabOutputLuxMatrix";
            this.tabOutputLuxMatrix.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputLuxMatrix.Size = new System.Drawing.Size(376, 218);
            this.tabOutputLuxMatrix.TabIndex = 7;
            this.tabOutputLuxMatrix.Text = "LuxMatrix";
            this.tabOutputLuxMatrix.UseVisualStyleBackColor = true;

            this.nLux_IR_C_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_IR_C_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_IR_C_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_IR_C_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_IR_C_Ratio.Location = new System.Drawing.Point(76, 107);
            this.nLux_IR_C_Ratio.Name = "nLux_IR_C_Ratio";
            this.nLux_IR_C_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_IR_C_Ratio.Size = new System.Drawing.Size(53, 17);
            this.nLux_IR_C_Ratio.TabIndex = 261;
            this.nLux_IR_C_Ratio.Text = "0";
            this.nLux_IR_C_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_RGB_Sum.BackColor = System.Drawing.Color.Transparent;
            this.nLux_RGB_Sum.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_RGB_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_RGB_Sum.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_RGB_Sum.Location = new System.Drawing.Point(76, 54);
            this.nLux_RGB_Sum.Name = "nLux_RGB_Sum";
            this.nLux_RGB_Sum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_RGB_Sum.Size = new System.Drawing.Size(53, 19);
            this.nLux_RGB_Sum.TabIndex = 260;
            this.nLux_RGB_Sum.Text = "0";
            this.nLux_RGB_Sum.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Cursor = System.Windows.Forms.Cursors.Default;
            this.label79.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label79.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label79.Location = new System.Drawing.Point(7, 54);
            this.label79.Name = "label79";
            this.label79.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label79.Size = new System.Drawing.Size(69, 19);
            this.label79.TabIndex = 259;
            this.label79.Text = "R+G+B";

            this.nLux_BG_IR_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_BG_IR_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_BG_IR_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_BG_IR_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_BG_IR_Ratio.Location = new System.Drawing.Point(132, 158);
            this.nLux_BG_IR_Ratio.Name = "nLux_BG_IR_Ratio";
            this.nLux_BG_IR_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_BG_IR_Ratio.Size = new System.Drawing.Size(53, 13);
            this.nLux_BG_IR_Ratio.TabIndex = 258;
            this.nLux_BG_IR_Ratio.Text = "0";
            this.nLux_BG_IR_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Cursor = System.Windows.Forms.Cursors.Default;
            this.label78.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label78.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label78.Location = new System.Drawing.Point(6, 158);
            this.label78.Name = "label78";
            this.label78.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label78.Size = new System.Drawing.Size(78, 19);
            this.label78.TabIndex = 257;
            this.label78.Text = "B/G Ratio";

            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Cursor = System.Windows.Forms.Cursors.Default;
            this.label76.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label76.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label76.Location = new System.Drawing.Point(6, 177);
            this.label76.Name = "label76";
            this.label76.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label76.Size = new System.Drawing.Size(97, 19);
            this.label76.TabIndex = 256;
            this.label76.Text = "B/G Color Temp";

            this.nLux_ColorTemp_BG.BackColor = System.Drawing.Color.Transparent;
            this.nLux_ColorTemp_BG.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_ColorTemp_BG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_ColorTemp_BG.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_ColorTemp_BG.Location = new System.Drawing.Point(132, 177);
            this.nLux_ColorTemp_BG.Name = "nLux_ColorTemp_BG";
            this.nLux_ColorTemp_BG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_ColorTemp_BG.Size = new System.Drawing.Size(53, 13);
            this.nLux_ColorTemp_BG.TabIndex = 255;
            this.nLux_ColorTemp_BG.Text = "0";
            this.nLux_ColorTemp_BG.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_ColorTemp_BR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_ColorTemp_BR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_ColorTemp_BR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_ColorTemp_BR.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_ColorTemp_BR.Location = new System.Drawing.Point(132, 140);
            this.nLux_ColorTemp_BR.Name = "nLux_ColorTemp_BR";
            this.nLux_ColorTemp_BR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_ColorTemp_BR.Size = new System.Drawing.Size(53, 13);
            this.nLux_ColorTemp_BR.TabIndex = 253;
            this.nLux_ColorTemp_BR.Text = "0";
            this.nLux_ColorTemp_BR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_BR_IR_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_BR_IR_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_BR_IR_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_BR_IR_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_BR_IR_Ratio.Location = new System.Drawing.Point(132, 123);
            this.nLux_BR_IR_Ratio.Name = "nLux_BR_IR_Ratio";
            this.nLux_BR_IR_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_BR_IR_Ratio.Size = new System.Drawing.Size(53, 17);
            this.nLux_BR_IR_Ratio.TabIndex = 252;
            this.nLux_BR_IR_Ratio.Text = "0";
            this.nLux_BR_IR_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Red_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Red_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Red_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Red_IR.ForeColor = System.Drawing.Color.Red;
            this.nLux_Red_IR.Location = new System.Drawing.Point(135, 3);
            this.nLux_Red_IR.Name = "nLux_Red_IR";
            this.nLux_Red_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Red_IR.Size = new System.Drawing.Size(50, 17);
            this.nLux_Red_IR.TabIndex = 248;
            this.nLux_Red_IR.Text = "0";
            this.nLux_Red_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Green_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Green_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Green_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Green_IR.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.nLux_Green_IR.Location = new System.Drawing.Point(135, 20);
            this.nLux_Green_IR.Name = "nLux_Green_IR";
            this.nLux_Green_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Green_IR.Size = new System.Drawing.Size(50, 17);
            this.nLux_Green_IR.TabIndex = 249;
            this.nLux_Green_IR.Text = "0";
            this.nLux_Green_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Blue_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Blue_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Blue_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Blue_IR.ForeColor = System.Drawing.Color.Blue;
            this.nLux_Blue_IR.Location = new System.Drawing.Point(135, 37);
            this.nLux_Blue_IR.Name = "nLux_Blue_IR";
            this.nLux_Blue_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Blue_IR.Size = new System.Drawing.Size(50, 19);
            this.nLux_Blue_IR.TabIndex = 250;
            this.nLux_Blue_IR.Text = "0";
            this.nLux_Blue_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Clear_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Clear_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Clear_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Clear_IR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLux_Clear_IR.Location = new System.Drawing.Point(135, 71);
            this.nLux_Clear_IR.Name = "nLux_Clear_IR";
            this.nLux_Clear_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Clear_IR.Size = new System.Drawing.Size(50, 16);
            this.nLux_Clear_IR.TabIndex = 251;
            this.nLux_Clear_IR.Text = "0";
            this.nLux_Clear_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_GreenLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_GreenLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_GreenLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_GreenLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_GreenLux.Location = new System.Drawing.Point(132, 192);
            this.nLux_GreenLux.Name = "nLux_GreenLux";
            this.nLux_GreenLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_GreenLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_GreenLux.TabIndex = 247;
            this.nLux_GreenLux.Text = "0";
            this.nLux_GreenLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Cursor = System.Windows.Forms.Cursors.Default;
            this.label81.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label81.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label81.Location = new System.Drawing.Point(6, 194);
            this.label81.Name = "label81";
            this.label81.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label81.Size = new System.Drawing.Size(93, 19);
            this.label81.TabIndex = 246;
            this.label81.Text = "Green Lux";

            this.nLux_CT_Green_LuxFactor.BackColor = System.Drawing.Color.Transparent;
            this.nLux_CT_Green_LuxFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_CT_Green_LuxFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_CT_Green_LuxFactor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_CT_Green_LuxFactor.Location = new System.Drawing.Point(309, 20);
            this.nLux_CT_Green_LuxFactor.Name = "nLux_CT_Green_LuxFactor";
            this.nLux_CT_Green_LuxFactor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_CT_Green_LuxFactor.Size = new System.Drawing.Size(53, 19);
            this.nLux_CT_Green_LuxFactor.TabIndex = 245;
            this.nLux_CT_Green_LuxFactor.Text = "0";
            this.nLux_CT_Green_LuxFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Cursor = System.Windows.Forms.Cursors.Default;
            this.label80.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label80.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label80.Location = new System.Drawing.Point(220, 19);
            this.label80.Name = "label80";
            this.label80.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label80.Size = new System.Drawing.Size(97, 19);
            this.label80.TabIndex = 244;
            this.label80.Text = "CT Green LF";

            this.nLux_HP_Green_CTLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_HP_Green_CTLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_HP_Green_CTLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_HP_Green_CTLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_HP_Green_CTLux.Location = new System.Drawing.Point(309, 53);
            this.nLux_HP_Green_CTLux.Name = "nLux_HP_Green_CTLux";
            this.nLux_HP_Green_CTLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_HP_Green_CTLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_HP_Green_CTLux.TabIndex = 241;
            this.nLux_HP_Green_CTLux.Text = "0";
            this.nLux_HP_Green_CTLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Cursor = System.Windows.Forms.Cursors.Default;
            this.label65.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label65.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label65.Location = new System.Drawing.Point(220, 54);
            this.label65.Name = "label65";
            this.label65.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label65.Size = new System.Drawing.Size(93, 19);
            this.label65.TabIndex = 240;
            this.label65.Text = "HP Green CT Lux";

            this.nLux_HP_Clear_CTLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_HP_Clear_CTLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_HP_Clear_CTLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_HP_Clear_CTLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_HP_Clear_CTLux.Location = new System.Drawing.Point(309, 38);
            this.nLux_HP_Clear_CTLux.Name = "nLux_HP_Clear_CTLux";
            this.nLux_HP_Clear_CTLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_HP_Clear_CTLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_HP_Clear_CTLux.TabIndex = 239;
            this.nLux_HP_Clear_CTLux.Text = "0";
            this.nLux_HP_Clear_CTLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_CT_Clear_LuxFactor.BackColor = System.Drawing.Color.Transparent;
            this.nLux_CT_Clear_LuxFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_CT_Clear_LuxFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_CT_Clear_LuxFactor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_CT_Clear_LuxFactor.Location = new System.Drawing.Point(309, 3);
            this.nLux_CT_Clear_LuxFactor.Name = "nLux_CT_Clear_LuxFactor";
            this.nLux_CT_Clear_LuxFactor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_CT_Clear_LuxFactor.Size = new System.Drawing.Size(53, 19);
            this.nLux_CT_Clear_LuxFactor.TabIndex = 236;
            this.nLux_CT_Clear_LuxFactor.Text = "0";
            this.nLux_CT_Clear_LuxFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Cursor = System.Windows.Forms.Cursors.Default;
            this.label77.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label77.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label77.Location = new System.Drawing.Point(220, 2);
            this.label77.Name = "label77";
            this.label77.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label77.Size = new System.Drawing.Size(97, 19);
            this.label77.TabIndex = 235;
            this.label77.Text = "CT Clear LF";

            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Cursor = System.Windows.Forms.Cursors.Default;
            this.label68.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label68.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label68.Location = new System.Drawing.Point(220, 38);
            this.label68.Name = "label68";
            this.label68.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label68.Size = new System.Drawing.Size(93, 19);
            this.label68.TabIndex = 234;
            this.label68.Text = "HP Clear CT Lux";

            this.cbLux_Transform.AutoSize = true;
            this.cbLux_Transform.Location = new System.Drawing.Point(242, 198);
            this.cbLux_Transform.Name = "cbLux_Transform";
            this.cbLux_Transform.Size = new System.Drawing.Size(104, 17);
            this.cbLux_Transform.TabIndex = 233;
            this.cbLux_Transform.Text = "Matrix Transform";
            this.cbLux_Transform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbLux_Transform.UseVisualStyleBackColor = true;

            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Cursor = System.Windows.Forms.Cursors.Default;
            this.label66.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label66.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label66.Location = new System.Drawing.Point(6, 140);
            this.label66.Name = "label66";
            this.label66.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label66.Size = new System.Drawing.Size(97, 19);
            this.label66.TabIndex = 181;
            this.label66.Text = "B/R Color Temp";

            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Cursor = System.Windows.Forms.Cursors.Default;
            this.label63.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label63.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label63.Location = new System.Drawing.Point(6, 123);
            this.label63.Name = "label63";
            this.label63.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label63.Size = new System.Drawing.Size(78, 19);
            this.label63.TabIndex = 179;
            this.label63.Text = "B/R Ratio";

            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Cursor = System.Windows.Forms.Cursors.Default;
            this.label57.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label57.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label57.Location = new System.Drawing.Point(6, 106);
            this.label57.Name = "label57";
            this.label57.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label57.Size = new System.Drawing.Size(78, 19);
            this.label57.TabIndex = 177;
            this.label57.Text = "IR Ratio";

            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Cursor = System.Windows.Forms.Cursors.Default;
            this.label75.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label75.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label75.Location = new System.Drawing.Point(220, 72);
            this.label75.Name = "label75";
            this.label75.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label75.Size = new System.Drawing.Size(78, 19);
            this.label75.TabIndex = 176;
            this.label75.Text = "(R+G+B+C)/4";

            this.nLux_Avg.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Avg.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Avg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Avg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_Avg.Location = new System.Drawing.Point(290, 72);
            this.nLux_Avg.Name = "nLux_Avg";
            this.nLux_Avg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Avg.Size = new System.Drawing.Size(53, 19);
            this.nLux_Avg.TabIndex = 175;
            this.nLux_Avg.Text = "0";
        }

        /// <summary>
        /// InitializeComponent- part 7.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.label61.Location = new System.Drawing.Point(6, 3);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(69, 17);
            this.label61.Text = "Red";

            this.nLux_Red.Location = new System.Drawing.Point(76, 3);
            this.nLux_Red.Name = "nLux_Red";
            this.nLux_Red.Size = new System.Drawing.Size(53, 17);
            this.nLux_Red.Text = "0";

            this.label62.Location = new System.Drawing.Point(6, 20);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(69, 17);
            this.label62.Text = "Green";

            this.nLux_Green.Location = new System.Drawing.Point(76, 20);
            this.nLux_Green.Name = "nLux_Green";
            this.nLux_Green.Size = new System.Drawing.Size(53, 17);
            this.nLux_Green.Text = "0";

            this.label64.Location = new System.Drawing.Point(6, 37);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(69, 17);
            this.label64.Text = "Blue";

            this.nLux_Blue.Location = new System.Drawing.Point(76, 37);
            this.nLux_Blue.Name = "nLux_Blue";
            this.nLux_Blue.Size = new System.Drawing.Size(53, 17);
            this.nLux_Blue.Text = "0";

            this.label67.Location = new System.Drawing.Point(6, 71);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(69, 17);
            this.label67.Text = "Clear";

            this.nLux_Clear.Location = new System.Drawing.Point(76, 71);
            this.nLux_Clear.Name = "nLux_Clear";
            this.nLux_Clear.Size = new System.Drawing.Size(53, 17);
            this.nLux_Clear.Text = "0";

            this.label51.Location = new System.Drawing.Point(6, 89);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(69, 17);
            this.label51.Text = "IR";

            this.nLux_IR.Location = new System.Drawing.Point(76, 89);
            this.nLux_IR.Name = "nLux_IR";
            this.nLux_IR.Size = new System.Drawing.Size(53, 17);
            this.nLux_IR.Text = "0";

            this.tabOutputPlot.Controls.Add(this.cbClearScale);
            this.tabOutputPlot.Controls.Add(this.cbRGBScale);
            this.tabOutputPlot.Controls.Add(this.cbProxScale);
            this.tabOutputPlot.Controls.Add(this.cbLuxScale);
            this.tabOutputPlot.Controls.Add(this.nPressStartToBegin);
            this.tabOutputPlot.Location = new System.Drawing.Point(4, 22);
            this.tabOutputPlot.Name = "tabOutputPlot";
            this.tabOutputPlot.Size = new System.Drawing.Size(376, 218);
            this.tabOutputPlot.Text = "Plot";

            this.cbClearScale.Items.AddRange(new object[] {"Clear Off", "Clear x1", "Clear x10", "Clear x0.1", "Clear x1/65"});
            this.cbClearScale.Location = new System.Drawing.Point(4, 4);
            this.cbClearScale.Name = "cbClearScale";
            this.cbClearScale.Size = new System.Drawing.Size(86, 21);
            this.cbClearScale.SelectedIndex = 1;
            this.cbClearScale.SelectedIndexChanged += new System.EventHandler(this.cbClearScale_SelectedIndexChanged);

            this.cbRGBScale.Items.AddRange(new object[] {"RGB Off", "RGB x1", "RGB x10", "RGB x0.1", "RGB x1/65"});
            this.cbRGBScale.Location = new System.Drawing.Point(94, 4);
            this.cbRGBScale.Name = "cbRGBScale";
            this.cbRGBScale.Size = new System.Drawing.Size(86, 21);
            this.cbRGBScale.SelectedIndex = 1;
            this.cbRGBScale.SelectedIndexChanged += new System.EventHandler(this.cbRedScale_SelectedIndexChanged);

            this.cbProxScale.Items.AddRange(new object[] {"Prox Off", "Prox x1", "Prox x10", "Stdev x10", "Dist x10"});
            this.cbProxScale.Location = new System.Drawing.Point(184, 4);
            this.cbProxScale.Name = "cbProxScale";
            this.cbProxScale.Size = new System.Drawing.Size(86, 21);
            this.cbProxScale.SelectedIndex = 1;
            this.cbProxScale.SelectedIndexChanged += new System.EventHandler(this.cbProxScale_SelectedIndexChanged);

            this.cbLuxScale.Items.AddRange(new object[] {"Lux Off", "Lux x1", "Lux x10", "Lux x100", "Lux x0.1", "Lux x0.01"});
            this.cbLuxScale.Location = new System.Drawing.Point(274, 4);
            this.cbLuxScale.Name = "cbLuxScale";
            this.cbLuxScale.Size = new System.Drawing.Size(86, 21);
            this.cbLuxScale.SelectedIndex = 0;
            this.cbLuxScale.SelectedIndexChanged += new System.EventHandler(this.cbLuxScale_SelectedIndexChanged);

            this.nPressStartToBegin.Location = new System.Drawing.Point(100, 100);
            this.nPressStartToBegin.Name = "nPressStartToBegin";
            this.nPressStartToBegin.Size = new System.Drawing.Size(180, 18);
            this.nPressStartToBegin.Text = "Press Start to begin";

            this.tabOutputCIE.Controls.Add(this.label69);
            this.tabOutputCIE.Controls.Add(this.nCIE_Red_Clear);
            this.tabOutputCIE.Controls.Add(this.label70);
            this.tabOutputCIE.Controls.Add(this.nCIE_Green_Clear);
            this.tabOutputCIE.Controls.Add(this.label71);
            this.tabOutputCIE.Controls.Add(this.nCIE_Blue_Clear);
            this.tabOutputCIE.Controls.Add(this.label38);
            this.tabOutputCIE.Controls.Add(this.nCIE_Red);
            this.tabOutputCIE.Controls.Add(this.label46);
            this.tabOutputCIE.Controls.Add(this.nCIE_Green);
            this.tabOutputCIE.Controls.Add(this.label39);
            this.tabOutputCIE.Controls.Add(this.nCIE_Blue);
            this.tabOutputCIE.Controls.Add(this.label52);
            this.tabOutputCIE.Controls.Add(this.nCIE_X);
            this.tabOutputCIE.Controls.Add(this.label53);
            this.tabOutputCIE.Controls.Add(this.nCIE_Y);
            this.tabOutputCIE.Controls.Add(this.label54);
            this.tabOutputCIE.Controls.Add(this.nCIE_Z);
            this.tabOutputCIE.Controls.Add(this.label58);
            this.tabOutputCIE.Controls.Add(this.nCIE_xc);
            this.tabOutputCIE.Controls.Add(this.label59);
            this.tabOutputCIE.Controls.Add(this.nCIE_yc);
            this.tabOutputCIE.Controls.Add(this.label60);
            this.tabOutputCIE.Controls.Add(this.nCIE_zc);
            this.tabOutputCIE.Controls.Add(this.bLoad_CIE_Gamut);
            this.tabOutputCIE.Controls.Add(this.bLoad_sRGB_Gamut);
            this.tabOutputCIE.Controls.Add(this.bLoad_Adobe_Gamut);
            this.tabOutputCIE.Controls.Add(this.bLoad_PELNEZA_Gamut);
            this.tabOutputCIE.Controls.Add(this.bCal_Gamut_Outline);
            this.tabOutputCIE.Controls.Add(this.pbCIE_Plot_Canvas);
            this.tabOutputCIE.Location = new System.Drawing.Point(4, 22);
            this.tabOutputCIE.Name = "tabOutputCIE";
            this.tabOutputCIE.Size = new System.Drawing.Size(376, 218);
            this.tabOutputCIE.Text = "CIE";

            this.label69.Location = new System.Drawing.Point(2, 4);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(30, 17);
            this.label69.Text = "R/S";

            this.nCIE_Red_Clear.Location = new System.Drawing.Point(32, 4);
            this.nCIE_Red_Clear.Name = "nCIE_Red_Clear";
            this.nCIE_Red_Clear.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Red_Clear.Text = "0";

            this.label70.Location = new System.Drawing.Point(2, 21);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(30, 17);
            this.label70.Text = "G/S";

            this.nCIE_Green_Clear.Location = new System.Drawing.Point(32, 21);
            this.nCIE_Green_Clear.Name = "nCIE_Green_Clear";
            this.nCIE_Green_Clear.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Green_Clear.Text = "0";

            this.label71.Location = new System.Drawing.Point(2, 38);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(30, 17);
            this.label71.Text = "B/S";

            this.nCIE_Blue_Clear.Location = new System.Drawing.Point(32, 38);
            this.nCIE_Blue_Clear.Name = "nCIE_Blue_Clear";
            this.nCIE_Blue_Clear.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Blue_Clear.Text = "0";

            this.label38.Location = new System.Drawing.Point(86, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(30, 17);
            this.label38.Text = "r";

            this.nCIE_Red.Location = new System.Drawing.Point(116, 4);
            this.nCIE_Red.Name = "nCIE_Red";
            this.nCIE_Red.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Red.Text = "0";

            this.label46.Location = new System.Drawing.Point(86, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(30, 17);
            this.label46.Text = "g";

            this.nCIE_Green.Location = new System.Drawing.Point(116, 21);
            this.nCIE_Green.Name = "nCIE_Green";
            this.nCIE_Green.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Green.Text = "0";

            this.label39.Location = new System.Drawing.Point(86, 38);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(30, 17);
            this.label39.Text = "b";

            this.nCIE_Blue.Location = new System.Drawing.Point(116, 38);
            this.nCIE_Blue.Name = "nCIE_Blue";
            this.nCIE_Blue.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Blue.Text = "0";

            this.label52.Location = new System.Drawing.Point(2, 60);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(30, 17);
            this.label52.Text = "X";

            this.nCIE_X.Location = new System.Drawing.Point(32, 60);
            this.nCIE_X.Name = "nCIE_X";
            this.nCIE_X.Size = new System.Drawing.Size(50, 17);
            this.nCIE_X.Text = "0";

            this.label53.Location = new System.Drawing.Point(2, 77);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(30, 17);
            this.label53.Text = "Y";

            this.nCIE_Y.Location = new System.Drawing.Point(32, 77);
            this.nCIE_Y.Name = "nCIE_Y";
            this.nCIE_Y.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Y.Text = "0";

            this.label54.Location = new System.Drawing.Point(2, 94);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(30, 17);
            this.label54.Text = "Z";

            this.nCIE_Z.Location = new System.Drawing.Point(32, 94);
            this.nCIE_Z.Name = "nCIE_Z";
            this.nCIE_Z.Size = new System.Drawing.Size(50, 17);
            this.nCIE_Z.Text = "0";

            this.label58.Location = new System.Drawing.Point(86, 60);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(30, 17);
            this.label58.Text = "x";

            this.nCIE_xc.Location = new System.Drawing.Point(116, 60);
            this.nCIE_xc.Name = "nCIE_xc";
            this.nCIE_xc.Size = new System.Drawing.Size(50, 17);
            this.nCIE_xc.Text = "0";

            this.label59.Location = new System.Drawing.Point(86, 77);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(30, 17);
            this.label59.Text = "y";

            this.nCIE_yc.Location = new System.Drawing.Point(116, 77);
            this.nCIE_yc.Name = "nCIE_yc";
            this.nCIE_yc.Size = new System.Drawing.Size(50, 17);
            this.nCIE_yc.Text = "0";

            this.label60.Location = new System.Drawing.Point(86, 94);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(30, 17);
            this.label60.Text = "z";

            this.nCIE_zc.Location = new System.Drawing.Point(116, 94);
            this.nCIE_zc.Name = "nCIE_zc";
            this.nCIE_zc.Size = new System.Drawing.Size(50, 17);
            this.nCIE_zc.Text = "0";

            this.bLoad_CIE_Gamut.Location = new System.Drawing.Point(2, 116);
            this.bLoad_CIE_Gamut.Name = "bLoad_CIE_Gamut";
            this.bLoad_CIE_Gamut.Size = new System.Drawing.Size(80, 23);
            this.bLoad_CIE_Gamut.Text = "CIE";
            this.bLoad_CIE_Gamut.Click += new System.EventHandler(this.bLoad_CIE_Gamut_Click);

            this.bLoad_sRGB_Gamut.Location = new System.Drawing.Point(86, 116);
            this.bLoad_sRGB_Gamut.Name = "bLoad_sRGB_Gamut";
            this.bLoad_sRGB_Gamut.Size = new System.Drawing.Size(80, 23);
            this.bLoad_sRGB_Gamut.Text = "sRGB";
            this.bLoad_sRGB_Gamut.Click += new System.EventHandler(this.bLoad_sRGB_Gamut_Click);

            this.bLoad_Adobe_Gamut.Location = new System.Drawing.Point(2, 141);
            this.bLoad_Adobe_Gamut.Name = "bLoad_Adobe_Gamut";
            this.bLoad_Adobe_Gamut.Size = new System.Drawing.Size(80, 23);
            this.bLoad_Adobe_Gamut.Text = "Adobe";
            this.bLoad_Adobe_Gamut.Click += new System.EventHandler(this.bLoad_Adobe_Gamut_Click);

            this.bLoad_PELNEZA_Gamut.Location = new System.Drawing.Point(86, 141);
            this.bLoad_PELNEZA_Gamut.Name = "bLoad_PELNEZA_Gamut";
            this.bLoad_PELNEZA_Gamut.Size = new System.Drawing.Size(80, 23);
            this.bLoad_PELNEZA_Gamut.Text = "PELNEZA";
            this.bLoad_PELNEZA_Gamut.Click += new System.EventHandler(this.bLoad_PELNEZA_Gamut_Click);

            this.bCal_Gamut_Outline.Location = new System.Drawing.Point(2, 166);
            this.bCal_Gamut_Outline.Name = "bCal_Gamut_Outline";
            this.bCal_Gamut_Outline.Size = new System.Drawing.Size(164, 23);
            this.bCal_Gamut_Outline.Text = "Gamut from XYZ Cal";
            this.bCal_Gamut_Outline.Click += new System.EventHandler(this.bCal_Gamut_Outline_Click);

            this.pbCIE_Plot_Canvas.Location = new System.Drawing.Point(168, 4);
            this.pbCIE_Plot_Canvas.Name = "pbCIE_Plot_Canvas";
            this.pbCIE_Plot_Canvas.Size = new System.Drawing.Size(204, 210);

            this.tabOutputHSV.Controls.Add(this.pbHSV_Plot_Canvas);
            this.tabOutputHSV.Controls.Add(this.bHSV_HueColor);
            this.tabOutputHSV.Location = new System.Drawing.Point(4, 22);
            this.tabOutputHSV.Name = "tabOutputHSV";
            this.tabOutputHSV.Size = new System.Drawing.Size(376, 218);
            this.tabOutputHSV.Text = "HSV";

            this.pbHSV_Plot_Canvas.Location = new System.Drawing.Point(4, 4);
            this.pbHSV_Plot_Canvas.Name = "pbHSV_Plot_Canvas";
            this.pbHSV_Plot_Canvas.Size = new System.Drawing.Size(210, 210);

            this.bHSV_HueColor.Location = new System.Drawing.Point(220, 4);
            this.bHSV_HueColor.Name = "bHSV_HueColor";
            this.bHSV_HueColor.Size = new System.Drawing.Size(150, 60);
            this.bHSV_HueColor.Text = "Hue";

            this.nPartName.Location = new System.Drawing.Point(6, 8);
            this.nPartName.Name = "nPartName";
            this.nPartName.Size = new System.Drawing.Size(200, 18);
            this.nPartName.Text = "";

            this.bLED.Location = new System.Drawing.Point(210, 4);
            this.bLED.Name = "bLED";
            this.bLED.Size = new System.Drawing.Size(70, 24);
            this.bLED.Text = "LED On";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);

            this.bDB_LED.Location = new System.Drawing.Point(286, 4);
            this.bDB_LED.Name = "bDB_LED";
            this.bDB_LED.Size = new System.Drawing.Size(70, 24);
            this.bDB_LED.Text = "LED On";
            this.bDB_LED.Click += new System.EventHandler(this.bDB_LED_Click);

            this.label17.Location = new System.Drawing.Point(405, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 18);
            this.label17.Text = "Interval";

            this.nTargetInterval.Location = new System.Drawing.Point(470, 8);
            this.nTargetInterval.Name = "nTargetInterval";
            this.nTargetInterval.Size = new System.Drawing.Size(70, 18);
            this.nTargetInterval.Text = "0 ms";

            this.nActualInterval.Location = new System.Drawing.Point(545, 8);
            this.nActualInterval.Name = "nActualInterval";
            this.nActualInterval.Size = new System.Drawing.Size(70, 18);
            this.nActualInterval.Text = "0 ms";

            this.nAutoGain.Location = new System.Drawing.Point(620, 8);
            this.nAutoGain.Name = "nAutoGain";
            this.nAutoGain.Size = new System.Drawing.Size(80, 18);
            this.nAutoGain.Text = "";

            this.nAutoProx.Location = new System.Drawing.Point(700, 8);
            this.nAutoProx.Name = "nAutoProx";
            this.nAutoProx.Size = new System.Drawing.Size(85, 18);
            this.nAutoProx.Text = "";

            this.bStartStopLog.Location = new System.Drawing.Point(6, 283);
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.Size = new System.Drawing.Size(60, 24);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);

            this.bClearLog.Location = new System.Drawing.Point(70, 283);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.Size = new System.Drawing.Size(60, 24);
            this.bClearLog.Text = "Clear";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);

            this.bLog.Location = new System.Drawing.Point(134, 283);
            this.bLog.Name = "bLog";
            this.bLog.Size = new System.Drawing.Size(60, 24);
            this.bLog.Text = "Save";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);

            this.nLogCount.Location = new System.Drawing.Point(200, 288);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new System.Drawing.Size(50, 18);
            this.nLogCount.Text = "0";

            this.label88.Location = new System.Drawing.Point(252, 288);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 18);
            this.label88.Text = "Comment";

            this.nComments.Location = new System.Drawing.Point(314, 285);
            this.nComments.Name = "nComments";
            this.nComments.Size = new System.Drawing.Size(150, 20);
            this.nComments.Text = ".";

            this.label89.Location = new System.Drawing.Point(470, 288);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(36, 18);
            this.label89.Text = "Data";

            this.nData.Location = new System.Drawing.Point(508, 285);
            this.nData.Name = "nData";
            this.nData.Size = new System.Drawing.Size(100, 20);
            this.nData.Text = ".";

            this.nErrorMsg.Location = new System.Drawing.Point(614, 288);
            this.nErrorMsg.Name = "nErrorMsg";
            this.nErrorMsg.Size = new System.Drawing.Size(170, 18);
            this.nErrorMsg.Text = "";

            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.ClientSize = new System.Drawing.Size(790, 312);
            this.Controls.Add(this.Tabs);
            this.Controls.Add(this.tabOutput);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.bDB_LED);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.nAutoGain);
            this.Controls.Add(this.nAutoProx);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.label89);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.nErrorMsg);
            this.Name = "cTCS3771_FORM";
            this.Text = "TCS3771";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTCS3771_FORM_FormClosed);

            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPGAIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDIODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDRIVE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPULSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCIE_Plot_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHSV_Plot_Canvas)).EndInit();
            this.tabInputsRegister.ResumeLayout(false);
            this.tabInputsRegisterControl.ResumeLayout(false);
            this.gWTIME.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gConfig.ResumeLayout(false);
            this.tabInputsRegisterALS.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabInputsRegisterALSInt.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tabInputsRegisterProximity.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.pRegProxGain.ResumeLayout(false);
            this.pRegProxDiode.ResumeLayout(false);
            this.gbPTIME.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.tabInputsRegisterProxInt.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.Tabs.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabInputFunctional.ResumeLayout(false);
            this.pLuxDGF.ResumeLayout(false);
            this.gFunctProxSensor.ResumeLayout(false);
            this.fraWTIME.ResumeLayout(false);
            this.gFunctALSSensor.ResumeLayout(false);
            this.tabInputDemo.ResumeLayout(false);
            this.tabInputLux.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flpNewLux.ResumeLayout(false);
            this.tabInputLuxMatrix.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabInputColorMatrix.ResumeLayout(false);
            this.tabInputTest.ResumeLayout(false);
            this.tabsInputTest.ResumeLayout(false);
            this.tabALSTest.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabInputsLinAct.ResumeLayout(false);
            this.tabInputNano.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.tabOutputHisto.ResumeLayout(false);
            this.tabOutputDemo.ResumeLayout(false);
            this.tabOutputFunctional.ResumeLayout(false);
            this.gOutFunctProx.ResumeLayout(false);
            this.gbColorLux.ResumeLayout(false);
            this.gOutFunctALS.ResumeLayout(false);
            this.tabOutputRegister.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gInterrupt.ResumeLayout(false);
            this.gStatus.ResumeLayout(false);
            this.gRegOutProx.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabOutputLux.ResumeLayout(false);
            this.tabOutputLuxMatrix.ResumeLayout(false);
            this.tabOutputPlot.ResumeLayout(false);
            this.tabOutputCIE.ResumeLayout(false);
            this.tabOutputHSV.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

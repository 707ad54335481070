/*
 * Links the form's tabs and register controls to the sensor object mTSL2771_Sensor. Do_Tabs
 * refreshes only the output tabs that are visible. Do_Log stores one sample per call and advances
 * m_Log_Index, and Do_Plot and Update_Plot_Data read the log array through that index. Each
 * register control handler writes its value to the sensor first and then calls a *_Changed helper,
 * which reads the result back for the display. Tab change handlers also switch the sensor's ALS
 * auto-gain and prox auto-power flags on or off to suit the tab being shown.
 */
using System;
using System.Windows.Forms;


namespace LorviBex

{
    public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Each block runs only when its tab page is visible, so hidden tabs cost nothing on a
        /// refresh. Several blocks can run in one call when both an input and an output tab are
        /// showing.
        /// </summary>
        public void Do_Tabs()
        {
            if (tabOutputRegister.Visible) Do_Register_Display_All();
            if (tabOutputFunctional.Visible)
            {
                Do_ALS_Functional();
                Do_Prox_Functional();
            }
            if (tabOutputDemo.Visible)
            {
                Do_Demo_Lux();
                Do_Demo_Prox();
            }

            if (tabOutputHisto.Visible) Do_Histogram();
            if (tabOutputPlot.Visible) Do_Plot();
            if (tabOutputLuxEqPlot.Visible)
            {
                Do_LuxEqs();
                Do_LuxEqPlot();
            }
            if (tabInputLongDist.Visible)
            {
                Do_Prox_LongDist();
            }
        }

        /// <summary>
        /// Plots the newest logged sample, which is at m_Log_Index - 1 because Do_Log advances the
        /// index after it stores a sample. The X slot wraps modulo m_Plot_Width, so the trace
        /// overwrites itself like a ring. For example, with a width of 500 and an index of 503, the
        /// points go to X = 3.
        /// </summary>
        public void Do_Plot()
        {
            if (!m_Log_Enable) return;
            // Nothing is drawn until at least two samples are in the log.
            if (m_Log_Index < 2) return;
            int XX = m_Log_Index % m_Plot_Width;

            double YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Device.C0DATA;
            // In subtract-average mode, the clear channel shows only its deviation from the last
            // CH0 average, multiplied by 20 and centred on 512. For example, a reading of 1010
            // against an average of 1000 gives 10 * 20 + 512 = 712.
            if (m_Plot_Clear_SubAvg)
            {
                YY = (YY - mTSL2771_Sensor.m_Last_CH0_Stats.Avg) * 20 + 512;
            }
            else YY *= m_Plot_Clear_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, XX, YY);

            YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Device.C1DATA;
            YY *= m_Plot_IR_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, XX, YY);

            YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Device.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, XX, YY * m_Plot_Prox_Scale);

            // Stdev and distance use fixed multipliers of 10 and 5 instead of user-set scale
            // fields.
            YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].ProxStdev;
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, XX, YY * 10);

            YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].ProxDist;
            m_Scope.Replace_Point_Wave(m_Plot_ProxDist_Wave, XX, YY * 5);

            YY = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Lux;
            m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, XX, YY * m_Plot_Lux_Scale);

            // The off-screen bitmap is copied to the plot surface at the origin only after the
            // scope has painted, so the new points appear in the same frame.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }
        /// <summary>
        /// Draws the lux-equation plot one third of the way across the tab. For example, a tab 900
        /// pixels wide puts it at x = 300. Any exception from painting or drawing is swallowed, so
        /// a failed redraw does not reach the caller.
        /// </summary>
        public void Do_LuxEqPlot()
        {
            try
            {
                m_LuxEqScope.Paint();
                int xPos = tabOutputLuxEqPlot.Width / 3;
                m_LuxEqPlotScreen.DrawImage(m_OffScreenLuxEqPlotBM, xPos, 0);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Log_Data returns false when the log has no more room. In that case the log is saved,
        /// reset, and the start/stop button is toggled to end the run. Otherwise the elapsed time
        /// and the count are updated.
        /// </summary>
        public void Do_Log()
        {
            if (!m_Log_Enable) return;
            bool MoreSpace = mTSL2771_Sensor.Log_Data(m_Log_Index, nData.Text, nComments.Text, "Log");

            if (!MoreSpace)
            {
                // The file name is built from the current m_Log_Index before Reset_Log runs. For
                // example, a full log at index 1000 is saved as "Log1000".
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            }
            else
            {
                // Shows the elapsed time in minutes to three decimals. For example, 90 seconds
                // since m_LogStart shows "1.500 Minutes".
                TimeSpan elapsed = DateTime.Now - mTSL2771_Sensor.m_LogStart;
                nTimeSpan.Text = elapsed.TotalMinutes.ToString("F3") + " Minutes";
                // The index advances only after a successful store, so it always counts stored
                // samples.
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }
        /// <summary>
        /// The input Demo tab turns ALS auto-gain and prox auto-power on. Leaving it turns them off
        /// only if the output Demo tab is not also visible, so either Demo tab keeps automatic
        /// control running.
        /// </summary>
        private void tabInputsChanged(object sender, System.EventArgs e)
        {
            if (tabInputRegister.Visible) Update_Registers();
            if (tabInputFunctional.Visible) Update_Functional();
            if (tabInputDemo.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = true;
                mTSL2771_Sensor.m_AutoPowerProx = true;
            }
            else if (!tabOutputDemo.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = false;
                mTSL2771_Sensor.m_AutoPowerProx = false;
            }
            if (tabInputsTest_ALSTest.Visible) Update_States_Display();
            if (tabInputLuxEq.Visible)
            {
                // Converts the integration time from microseconds to milliseconds with one
                // decimal. For example, 101000 us shows "101.0".
                nLuxEq_ATIMEms.Text = (mTSL2771_Sensor.Device.ALS_Time_us / 1000.0).ToString("F1");
                nLuxEq_AGAINx.Text = mTSL2771_Sensor.Device.ALS_xGain.ToString();
            }
        }
        /// <summary>
        /// Uses the same microsecond-to-millisecond formatting as the lux-equation tab, with a text
        /// prefix added.
        /// </summary>
        private void Update_States_Display()
        {
            nTestATime.Text = ("ATIME " + (mTSL2771_Sensor.Device.ALS_Time_us / 1000.0).ToString("F1"));
            nTestAGain.Text = ("AGain " + (mTSL2771_Sensor.Device.ALS_xGain).ToString() + "  ");
        }

        /// <summary>
        /// The Register, Functional and Histogram tabs need fixed settings, so they turn automatic
        /// gain and power off. The Demo tab turns them on. The Plot tab instead rebuilds its traces
        /// from the stored log.
        /// </summary>
        private void tabOutputsChanged(object sender, System.EventArgs e)
        {
            if (tabOutputRegister.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = false;
                mTSL2771_Sensor.m_AutoPowerProx = false;
            }
            if (tabOutputFunctional.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = false;
                mTSL2771_Sensor.m_AutoPowerProx = false;
            }
            if (tabOutputDemo.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = true;
                mTSL2771_Sensor.m_AutoPowerProx = true;
            }
            if (tabOutputHisto.Visible)
            {
                mTSL2771_Sensor.m_AutoGainALS = false;
                mTSL2771_Sensor.m_AutoPowerProx = false;
            }
            if (tabOutputPlot.Visible)
            {
                Update_Plot_Data();
            }
        }
        /// <summary>
        /// Refills the scope traces from the log array after the Plot tab comes into view. Slots
        /// past the logged samples keep whatever they held before, and an empty log changes
        /// nothing.
        /// </summary>
        private void Update_Plot_Data()
        {
            int DataLength = m_Plot_Width;
            int XX;
            // With more samples than the plot is wide, only the last m_Plot_Width samples are
            // replotted. For example, with a width of 500 and an index of 1200, samples 1199 down
            // to 700 are drawn, and they fill X slots 199 down to 0 and then 499 down to 200. An
            // index equal to the width takes the other branch.
            if (m_Log_Index > DataLength)
            {
                // This walks back from the newest sample through DataLength entries. The slots
                // wrap with i % m_Plot_Width, so the newest sample lands in the same X slot that
                // Do_Plot uses.
                for (int i = m_Log_Index - 1; i > m_Log_Index - DataLength - 1; i--)
                {
                    XX = i % m_Plot_Width;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, XX, mTSL2771_Sensor.m_LogArr[i].Device.C0DATA * m_Plot_Clear_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, XX, mTSL2771_Sensor.m_LogArr[i].Device.C1DATA * m_Plot_IR_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, XX, mTSL2771_Sensor.m_LogArr[i].Device.Prox * m_Plot_Prox_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, XX, mTSL2771_Sensor.m_LogArr[i].ProxStdev * 10);
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, XX, mTSL2771_Sensor.m_LogArr[i].Lux * m_Plot_Lux_Scale);
                }
            }
            else
            {
                // With no more samples than the width, sample i goes directly to X = i, so no
                // wrapping is needed.
                for (int i = 0; i < m_Log_Index; i++)
                {
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, i, mTSL2771_Sensor.m_LogArr[i].Device.C0DATA);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, i, mTSL2771_Sensor.m_LogArr[i].Device.C1DATA);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, i, mTSL2771_Sensor.m_LogArr[i].Device.Prox);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, i, mTSL2771_Sensor.m_LogArr[i].ProxStdev);
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, mTSL2771_Sensor.m_LogArr[i].Lux);
                }
            }
        }
        /////////////////////////////////////////
		// Regsiters
		////////////////////////////////////////
        private void Init_Registers()
        {
            // Selects the register tabs, then pushes every register control's current value to the
            // sensor. Each Set_ call comes before its *_Changed helper, because the helpers read
            // values back from the sensor to update the millisecond, mA and diode displays.
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;

            mTSL2771_Sensor.Set_Power_OnB(nRegPON.Checked);
            mTSL2771_Sensor.Set_ALS_EnableB(nRegAEN.Checked);
            mTSL2771_Sensor.Set_Prox_EnableB(nRegPEN.Checked);
            mTSL2771_Sensor.Set_Wait_EnableB(nRegWEN.Checked);
            mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
            mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(nRegPIEN.Checked);

            mTSL2771_Sensor.Set_Wait_rTime((uint)nRegWTIME.Value);
            WaitTime_Changed();

            mTSL2771_Sensor.Set_ALS_rTime((uint)nRegATIME.Value);
            ALSTime_Changed();

            mTSL2771_Sensor.Set_Prox_rTime((uint)nRegPTIME.Value);
            ProxTime_Changed();

            mTSL2771_Sensor.Set_AILTL((byte)nRegAILTL.Value);
            mTSL2771_Sensor.Set_AILTH((byte)nRegAILTH.Value);
            mTSL2771_Sensor.Set_AIHTL((byte)nRegAIHTL.Value);
            mTSL2771_Sensor.Set_AIHTH((byte)nRegAIHTH.Value);
            // The ALS threshold labels are rebuilt from the four byte controls, not from the
            // sensor.
            nRegAIT_TextChanged();

            mTSL2771_Sensor.Set_PILTL((byte)nRegPILTL.Value);
            mTSL2771_Sensor.Set_PILTH((byte)nRegPILTH.Value);
            mTSL2771_Sensor.Set_PIHTL((byte)nRegPIHTL.Value);
            mTSL2771_Sensor.Set_PIHTH((byte)nRegPIHTH.Value);

            mTSL2771_Sensor.Set_PPers((byte)nRegPPERS.Value);
            mTSL2771_Sensor.Set_APers((byte)nRegAPERS.Value);
            mTSL2771_Sensor.Set_Wait_LongB(nRegWLONG.Checked);

            mTSL2771_Sensor.Set_Prox_Pulse((byte)nRegPPULSE.Value);
            ProxPulse_Changed();

            mTSL2771_Sensor.Set_Prox_rDrive((byte)nRegPDRIVE.Value);
            ProxDrive_Changed();

            mTSL2771_Sensor.Set_Prox_rDiode((byte)nRegPDIODE.Value);
            ProxDiode_Changed();

            mTSL2771_Sensor.Set_ALS_rGain((byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();

            // Clearing the automatic flags last matches the register tab's setting in
            // tabOutputsChanged.
            mTSL2771_Sensor.m_AutoGainALS = false;
            mTSL2771_Sensor.m_AutoPowerProx = false;
        }
        /// <summary>
        /// Reads the sensor's registers back into the register controls. Get_Enable refreshes
        /// Device.Enable first, and then each checkbox takes one bit. For example, Enable 0x0B
        /// checks PON, AEN and WEN. If these controls' change handlers are attached, any assignment
        /// that changes a value also writes it back through them.
        /// </summary>
        private void Update_Registers()
        {
            mTSL2771_Sensor.Get_Enable();

            nRegPON.Checked = ((mTSL2771_Sensor.Device.Enable & 0x01) == 0x01);
            nRegAEN.Checked = ((mTSL2771_Sensor.Device.Enable & 0x02) == 0x02);
            nRegPEN.Checked = ((mTSL2771_Sensor.Device.Enable & 0x04) == 0x04);
            nRegWEN.Checked = ((mTSL2771_Sensor.Device.Enable & 0x08) == 0x08);
            nRegAIEN.Checked = ((mTSL2771_Sensor.Device.Enable & 0x10) == 0x10);
            nRegPIEN.Checked = ((mTSL2771_Sensor.Device.Enable & 0x20) == 0x20);

            nRegWTIME.Value = (decimal)mTSL2771_Sensor.Get_Wait_rTime();
            nRegATIME.Value = (decimal)mTSL2771_Sensor.Get_ALS_rTime();
            nRegPTIME.Value = (decimal)mTSL2771_Sensor.Get_Prox_rTime();

            nRegAILTL.Value = (decimal)mTSL2771_Sensor.Get_AILTL();
            nRegAILTH.Value = (decimal)mTSL2771_Sensor.Get_AILTH();
            nRegAIHTL.Value = (decimal)mTSL2771_Sensor.Get_AIHTL();
            nRegAIHTH.Value = (decimal)mTSL2771_Sensor.Get_AIHTH();

            nRegPILTL.Value = (decimal)mTSL2771_Sensor.Get_PILTL();
            nRegPILTH.Value = (decimal)mTSL2771_Sensor.Get_PILTH();
            nRegPIHTL.Value = (decimal)mTSL2771_Sensor.Get_PIHTL();
            nRegPIHTH.Value = (decimal)mTSL2771_Sensor.Get_PIHTH();

            nRegPPERS.Value = (decimal)mTSL2771_Sensor.Get_PPers();
            nRegAPERS.Value = (decimal)mTSL2771_Sensor.Get_APers();
            nRegWLONG.Checked = mTSL2771_Sensor.Get_Wait_LongB();

            nRegPPULSE.Value = (decimal)mTSL2771_Sensor.Get_Prox_Pulse();
            nRegPDRIVE.Value = (decimal)mTSL2771_Sensor.Get_Prox_rDrive();
            nRegPDIODE.Value = (decimal)mTSL2771_Sensor.Get_Prox_rDiode();

            nRegAGAIN.Value = (decimal)mTSL2771_Sensor.Get_ALS_rGain();

            // The extra controls apply only to x72 parts. Within that group the ALS and prox
            // subsets are checked separately. For example, a TSL2672 passes the prox check but not
            // the ALS check, and a TMD2572 passes the ALS check only.
            if (Check_TSL2x72() || Check_TMD2x72())
            {
                if (Check_TSL2x7x_ALS() || Check_TMD2x7x_ALS())
                {
                    cbRegALS_AGL.Checked = mTSL2771_Sensor.Get_ALS_Gain_LoweredB();
                }
                if (Check_TSL2x7x_Prox() || Check_TMD2x7x_Prox())
                {
                    cbRegProxPDL.Checked = mTSL2771_Sensor.Get_Prox_Drive_LoweredB();
                    byte OffsetRegValue = mTSL2771_Sensor.Get_Prox_Offset();
                    // Bit 7 of the offset register is the sign flag, and the low 7 bits are the
                    // magnitude. RegProxOffset writes it back by adding 128.
                    cbRegProxOPP.Checked = (OffsetRegValue & 0x80) == 0x80;
                    // For example, a register value of 0x85 checks the sign box and shows a
                    // magnitude of 5.
                    nRegProxOffset.Value = OffsetRegValue & 0x7F;
                    Reg_Prox_Gain_Changed();
                }
                nRegSAI.Checked = mTSL2771_Sensor.Get_Sleep_After_Interrupt_EnableB();
            }
        }
        /// <summary>
        /// Each Check_ helper ORs the active device's part flags for one family. This one and the
        /// next three each cover three parts of the x71 or x72 series.
        /// </summary>
        private bool Check_TMD2x71()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2571 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771 == true));
        }
        private bool Check_TSL2x71()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771 == true));
        }
        private bool Check_TMD2x72()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true));
        }
        private bool Check_TSL2x72()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true));
        }
        /// <summary>
        /// The prox sets cover the 6 and 7 families of both the x71 and x72 series, but not the 5
        /// family.
        /// </summary>
        private bool Check_TSL2x7x_Prox()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771 == true));
        }

        private bool Check_TMD2x7x_Prox()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771 == true));
        }
        /// <summary>
        /// The ALS sets cover the 5 and 7 families of both the x71 and x72 series, but not the 6
        /// family.
        /// </summary>
        private bool Check_TSL2x7x_ALS()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771 == true));
        }

        private bool Check_TMD2x7x_ALS()
        {
            return ((mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2571 == true) ||
                (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771 == true));
        }
        /// <summary>
        /// Shows each 16-bit data value in decimal and as separate high and low hex bytes. For
        /// example, C0DATA 4660 gives "x12" and "x34". The data and thresholds come from the cached
        /// Device fields, while Status is refreshed by Get_Status just before it is decoded.
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCDATA.Text = mTSL2771_Sensor.Device.C0DATA.ToString();
            tRegC0DATAH.Text = "x" + (mTSL2771_Sensor.Device.C0DATA >> 8).ToString("x");
            tRegC0DATAL.Text = "x" + (mTSL2771_Sensor.Device.C0DATA & 0xFF).ToString("x");

            nRegIRDATA.Text = mTSL2771_Sensor.Device.C1DATA.ToString();
            tRegC1DATAH.Text = "x" + (mTSL2771_Sensor.Device.C1DATA >> 8).ToString("x");
            tRegC1DATAL.Text = "x" + (mTSL2771_Sensor.Device.C1DATA & 0xFF).ToString("x");

            nRegPDATA.Text = mTSL2771_Sensor.Device.Prox.ToString();
            tRegPDATAH.Text = "x" + (mTSL2771_Sensor.Device.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + (mTSL2771_Sensor.Device.Prox & 0xFF).ToString("x");

            tRegID.Text = "x" + mTSL2771_Sensor.Device.ID.ToString("x");

            tAIHT.Text = mTSL2771_Sensor.Device.AIHT.ToString();
            tAILT.Text = mTSL2771_Sensor.Device.AILT.ToString();
            tPIHT.Text = mTSL2771_Sensor.Device.PIHT.ToString();
            tPILT.Text = mTSL2771_Sensor.Device.PILT.ToString();

            mTSL2771_Sensor.Get_Status();

            tRegStatus.Text = "x" + mTSL2771_Sensor.Device.Status.ToString("x");

            // Status bits are decoded as 0x01 ALS valid, 0x02 prox valid, 0x10 ALS interrupt, 0x20
            // prox interrupt and 0x40 prox saturated. For example, 0x13 shows ALS OK, Prox OK,
            // AINT True, PINT False and Not Saturated.
            if ((mTSL2771_Sensor.Device.Status & 0x01) == 0)
                tALS_Valid.Text = "ALS Not OK";
            else tALS_Valid.Text = "ALS OK";

            if ((mTSL2771_Sensor.Device.Status & 0x02) == 0)
                tProx_Valid.Text = "Prox Not OK";
            else tProx_Valid.Text = "Prox OK";

            if ((mTSL2771_Sensor.Device.Status & 0x10) == 0)
                tAINT.Text = "AINT False";
            else tAINT.Text = "AINT True";

            if ((mTSL2771_Sensor.Device.Status & 0x20) == 0)
                tPINT.Text = "PINT False";
            else tPINT.Text = "PINT True";

            if ((mTSL2771_Sensor.Device.Status & 0x40) == 0)
                tProx_Saturated.Text = "Prox Not Saturated";
            else tProx_Saturated.Text = "Prox Saturated";
        }

        /// <summary>
        /// The power, ALS, prox and wait enables each restart the timer after they write. The
        /// interrupt and sleep-after-interrupt handlers below only write the bit.
        /// </summary>
        private void nPON_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Power_OnB(nRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_ALS_EnableB(nRegAEN.Checked);
            Reset_Timer();
        }

        private void nPEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_EnableB(nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Wait_EnableB(nRegWEN.Checked);
            Reset_Timer();
        }

        private void nAIEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(nRegPIEN.Checked);
        }
        private void nRegSAI_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Sleep_After_Interrupt_EnableB(nRegSAI.Checked);
        }
        /// <summary>
        /// Index 0 clears all six enable bits, including both interrupt enables. Any other index
        /// sets PON, AEN, PEN and WEN but leaves the interrupt enables as they were. Each checkbox
        /// is updated to match the written bit.
        /// </summary>
        private void nEnable_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (nRegEnable.SelectedIndex == 0)
            {
                mTSL2771_Sensor.Set_Power_OnB(false);
                nRegPON.Checked = false;

                mTSL2771_Sensor.Set_ALS_EnableB(false);
                nRegAEN.Checked = false;

                mTSL2771_Sensor.Set_Prox_EnableB(false);
                nRegPEN.Checked = false;

                mTSL2771_Sensor.Set_Wait_EnableB(false);
                nRegWEN.Checked = false;

                mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(false);
                nRegAIEN.Checked = false;

                mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(false);
                nRegPIEN.Checked = false;
            }
            else
            {
                mTSL2771_Sensor.Set_Power_OnB(true);
                nRegPON.Checked = true;

                mTSL2771_Sensor.Set_ALS_EnableB(true);
                nRegAEN.Checked = true;

                mTSL2771_Sensor.Set_Prox_EnableB(true);
                nRegPEN.Checked = true;

                mTSL2771_Sensor.Set_Wait_EnableB(true);
                nRegWEN.Checked = true;
            }

        }
        /// <summary>
        /// The wait display is refreshed because WLONG changes the factor that WaitTime_Changed
        /// applies.
        /// </summary>
        private void nRegWLONG_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Wait_LongB(nRegWLONG.Checked); WaitTime_Changed();
        }

        /// <summary>
        /// Converts the chosen milliseconds to microseconds, truncating to a whole number. For
        /// example, "2.72" gives 2720 us. The sensor works out the register value, and that value
        /// is then read back into the numeric control.
        /// </summary>
        private void nRegWTIME_ms_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            double WaitTime_ms = Convert2Double(nRegWTIME_ms.Text);
            uint us = (uint)(WaitTime_ms * 1000);
            mTSL2771_Sensor.Set_Wait_Time_us(us);
            nRegWTIME.Value = (decimal)mTSL2771_Sensor.Get_Wait_rTime();
            WaitTime_Changed();
        }
        private void nRegWTIME_ValueChanged(object sender, System.EventArgs e)
        {
            // The millisecond box is cleared because a hand-set register value need not match any
            // listed time.
            mTSL2771_Sensor.Set_Wait_rTime((uint)nRegWTIME.Value);
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }
        /// <summary>
        /// The displayed wait time is multiplied by 12 when WLONG is set. For example, 2.72 ms
        /// shows as 32.64 ms. The register control is then resynchronised from the sensor.
        /// </summary>
        private void WaitTime_Changed()
        {
            int Wait_Step = 1;
            if (mTSL2771_Sensor.Get_Wait_LongB())
                Wait_Step = 12;
            tRegWTIME_ms.Text = (((mTSL2771_Sensor.Get_Wait_Time_us() / 1000.0) * (Wait_Step))).ToString() + " ms";
            nRegWTIME.Value = (decimal)(mTSL2771_Sensor.Get_Wait_rTime());
            Reset_Timer();
        }
        private void ALSTime_Changed()
        {
            // Shows the ALS integration time in milliseconds and restarts the timer, because the
            // measurement period has changed.
            tRegATIME_ms.Text = (mTSL2771_Sensor.Get_ALS_Time_us() / 1000.0).ToString() + " ms";
            Reset_Timer();
        }
        private void nATIME_Reg_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_ALS_rTime((uint)(nRegATIME.Value));
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }
        /// <summary>
        /// Follows the same time-to-register path as the wait selector: milliseconds to truncated
        /// microseconds, then the register value is read back.
        /// </summary>
        private void nRegATIME_ms_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            double ALS_Time = Convert2Double(nRegATIME_ms.Text);
            uint us = (uint)(ALS_Time * 1000);
            mTSL2771_Sensor.Set_ALS_Time_us(us);
            nRegATIME.Value = (decimal)mTSL2771_Sensor.Get_ALS_rTime();
            ALSTime_Changed();
        }
        /// <summary>
        /// Each threshold byte handler writes its own register, then rebuilds the combined 16-bit
        /// label.
        /// </summary>
        private void nRegAILTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_AILTL((byte)nRegAILTL.Value);
            nRegAIT_TextChanged();
        }
        private void nRegAILTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_AILTH((byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }
        private void nRegAIHTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_AIHTL((byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();
        }
        private void nRegAIHTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_AIHTH((byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
        }
        /// <summary>
        /// Joins the high and low bytes as high * 256 + low. For example, 0x01 and 0x2C give 300.
        /// The values are read from the controls, not the sensor.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
            byte MSB = (byte)(nRegAILTH.Value);
            byte LSB = (byte)(nRegAILTL.Value);
            UInt16 L = (ushort)((MSB << 8) + LSB);
            tAILT.Text = L.ToString();

            MSB = (byte)(nRegAIHTH.Value);
            LSB = (byte)(nRegAIHTL.Value);
            UInt16 H = (ushort)((MSB << 8) + LSB);
            tAIHT.Text = H.ToString();
        }
        private void nRegPILTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_PILTL((byte)nRegPILTL.Value);
            nRegPIT_TextChanged();
        }
        private void nRegPILTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_PILTH((byte)nRegPILTH.Value);
            nRegPIT_TextChanged();
        }
        private void nRegPIHTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_PIHTL((byte)nRegPIHTL.Value);
            nRegPIT_TextChanged();
        }
        private void nRegPIHTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_PIHTH((byte)nRegPIHTH.Value);
            nRegPIT_TextChanged();
        }
        /// <summary>
        /// Rebuilds the prox thresholds the same way, as high * 256 + low from the four prox byte
        /// controls.
        /// </summary>
        private void nRegPIT_TextChanged()
        {
            byte MSB = (byte)(nRegPILTH.Value);
            byte LSB = (byte)(nRegPILTL.Value);
            UInt16 LT = (ushort)((MSB << 8) + LSB);
            tPILT.Text = LT.ToString();

            MSB = (byte)(nRegPIHTH.Value);
            LSB = (byte)(nRegPIHTL.Value);
            UInt16 HT = (ushort)((MSB << 8) + LSB);
            tPIHT.Text = HT.ToString();
        }
        private void nRegPPERS_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_PPers((byte)nRegPPERS.Value);
        }
        private void nRegAPERS_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_APers((byte)nRegAPERS.Value);
        }
        /// <summary>
        /// The buffer holds 65 bytes, but only the first 32 are shown, as two rows of 16 hex pairs.
        /// A line break follows the sixteenth byte.
        /// </summary>
        private void bRegReadRaw_Click(object sender, System.EventArgs e)
        {
            byte[] Inp = new byte[65];

            tRegReadRaw.Text = "";
            mTSL2771_Sensor.ReadReg32(Inp);
            for (int j = 0; j < 32; j++)
            {
                tRegReadRaw.Text = tRegReadRaw.Text + Inp[j].ToString("X2") + " ";
                if (j == 15)
                    tRegReadRaw.Text = tRegReadRaw.Text + "\n\r";
            }
        }

        private void nRegPTIME_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_rTime((uint)nRegPTIME.Value);
            ProxTime_Changed();
        }
        private void ProxTime_Changed()
        {
            tRegPTIME_ms.Text = (mTSL2771_Sensor.Get_Prox_Time_us() / 1000.0).ToString() + " ms";
            // The largest prox count is Prox_xTime * 1024 - 1, capped at 65535. For example, 1
            // gives 1023 and 64 is capped to 65535. Both sliders are rescaled to that range, and
            // the thresholds take their new values.
            m_Max_Prox_Threshold = (uint)Math.Min(((int)mTSL2771_Sensor.Device.Prox_xTime * 1024) - 1, 65535);
            m_Prox_Detect_Threshold = (uint)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (uint)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);
            Reset_Timer();
        }

        /// <summary>
        /// Keeps the slider's relative position when its range changes. The ratio uses the
        /// inclusive step count (max - min + 1), so it stays below 1 and the new value never
        /// exceeds newMax. For example, 50 on 0..99 gives a ratio of 0.5, and on 1..1023 the new
        /// value is 1 + 511 = 512.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax)
        {
            double oldRatio = ((double)(bar.Value - bar.Minimum) / ((double)bar.Maximum - (double)bar.Minimum + 1));
            bar.Minimum = newMin;
            bar.Maximum = newMax;
            int newValue = bar.Minimum + (int)(oldRatio * ((double)newMax - (double)newMin + 1));
            bar.Value = newValue;
            return newValue;
        }

        
        /// <summary>
        /// Sets a fixed prox time of 2720 us, then reads back the register value the sensor chose.
        /// </summary>
        private void nRegPTIME_ms_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_Time_us(2720);
            nRegPTIME.Value = (decimal)mTSL2771_Sensor.Get_Prox_rTime();
            ProxTime_Changed();
        }

        private void nRegPPULSE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_Pulse((byte)nRegPPULSE.Value);
            nRegPPULSE_X.Text = "";
            // Clears the multiplier box because a typed pulse count need not match a listed entry.
            ProxPulse_Changed();
        }

        private void cbRegProxOPP_CheckedChanged(object sender, System.EventArgs e)
        {
            RegProxOffset();
        }

        private void nRegProxOffset_ValueChanged(object sender, System.EventArgs e)
        {
            RegProxOffset();
        }
        /// <summary>
        /// Adds 128 to set bit 7 as the sign flag. For example, a magnitude of 5 with the box
        /// checked writes 133 (0x85), which Update_Registers decodes back the same way.
        /// </summary>
        private void RegProxOffset()
        {
            byte OffsetValue = (byte)nRegProxOffset.Value;
            if (cbRegProxOPP.Checked) OffsetValue += 128;
            mTSL2771_Sensor.Set_Prox_Offset(OffsetValue);
        }

        /// <summary>
        /// The selected text is truncated to a byte pulse count. For example, "8" writes 8, and the
        /// numeric control is set to match.
        /// </summary>
        private void nRegPPULSE_X_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            double MultX = Convert2Double(nRegPPULSE_X.Text);
            byte R = (byte)MultX;
            mTSL2771_Sensor.Set_Prox_Pulse(R);
            nRegPPULSE.Value = (decimal)R;
            ProxPulse_Changed();
        }
        private void ProxPulse_Changed()
        {
            // Shows the pulse time in whole microseconds, then restarts the timer because the prox
            // measurement timing has changed.
            nRegPPULSE_us.Text = (mTSL2771_Sensor.Get_Prox_Pulse_us()).ToString("F0") + " uS";
            Reset_Timer();
        }
        private void nRegPDRIVE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_rDrive((byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
        }
        /// <summary>
        /// The mA text is truncated to a byte before the sensor converts it. For example, "12.5" is
        /// passed as 12.
        /// </summary>
        private void nRegPDRIVE_mA_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            double mAX = Convert2Double(nRegPDRIVE_mA.Text);
            mTSL2771_Sensor.Set_Prox_Drive_mA((byte)(mAX));
            ProxDrive_Changed();
        }
        /// <summary>
        /// Reads the drive register back and syncs both the numeric box and the dropdown. The
        /// dropdown's index equals the register value, so its items must be listed in register
        /// order.
        /// </summary>
        private void ProxDrive_Changed()
        {
            tRegPDRIVE_mA.Text = mTSL2771_Sensor.Device.Prox_Drive_mA + " mA";
            byte R = mTSL2771_Sensor.Get_Prox_rDrive();
            nRegPDRIVE.Value = (decimal)R;
            nRegPDRIVE_mA.SelectedIndex = R;
        }
        private void nRegPDIODE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.Set_Prox_rDiode((byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }
        /// <summary>
        /// Works like the drive display: the diode register sets both the numeric box and the
        /// dropdown index, so the dropdown entries must follow register order.
        /// </summary>
        private void ProxDiode_Changed()
        {
            tRegPDIODE.Text = mTSL2771_Sensor.Get_Prox_Diode_Type();
            byte R = mTSL2771_Sensor.Get_Prox_rDiode();
            nRegPDIODE.Value = (decimal)R;
            nRegPDIODE_X.SelectedIndex = R;
        }

        /// <summary>
        /// Maps the text to register values: "Neither" is 0, "CH0" is 1, "CH1" is 2, and any other
        /// text is 3.
        /// </summary>
        private void nRegPDIODE_X_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (nRegPDIODE_X.Text == "Neither")
                mTSL2771_Sensor.Set_Prox_rDiode(0);
            else if (nRegPDIODE_X.Text == "CH0")
                mTSL2771_Sensor.Set_Prox_rDiode(1);
            else if (nRegPDIODE_X.Text == "CH1")
                mTSL2771_Sensor.Set_Prox_rDiode(2);
            else
                mTSL2771_Sensor.Set_Prox_rDiode(3);

            ProxDiode_Changed();
        }
    }
}

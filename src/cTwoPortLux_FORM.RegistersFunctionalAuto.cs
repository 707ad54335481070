/*
 * Event handlers of a two-port light-sensor form that copy each register or functional setting to
 * both sensor objects, mTSL2771_Sensor1 and mTSL2771_Sensor2, so the two ports run with the same
 * configuration. Settings are written to the sensors first and then read back from sensor 1 to
 * refresh the derived readouts, such as times in ms, 16-bit thresholds and the gain multiplier.
 * Do_ALS_Functional shows the latest counts and lux for both ports and then steps Do_AutoLogging.
 * Do_AutoLogging is a state machine that treats port 2's channel-0 count as a door reference and
 * port 1's count as a removal or insertion signal, and triggers log samples. Log state
 * (m_Log_Index, m_SkipCount, m_Log_Enable) is shared among Save_Log_Data, Reset_Log and
 * TriggerLogSample, and the handlers that change timing call Reset_Timer afterwards.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using System.Windows.Forms.DataVisualization.Charting;


using System.Linq;


namespace LorviBex
{
    public partial class cTwoPortLux_FORM : System.Windows.Forms.Form, IChildClosing
    { 
        private void nRegSAI_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox drives the sleep-after-interrupt flag of both ports.
            mTSL2771_Sensor1.Set_Sleep_After_Interrupt_EnableB(nRegSAI.Checked);
            mTSL2771_Sensor2.Set_Sleep_After_Interrupt_EnableB(nRegSAI.Checked); 
        }


        /// <summary>
        /// Index 0 turns power, ALS, wait and ALS interrupt enable off, and the checkboxes are set
        /// to match. Any other index turns power, ALS and wait on but leaves the interrupt enable
        /// and its checkbox as they were.
        /// </summary>
        private void nEnable_SelectedIndexChanged(object sender, EventArgs e)
        { 
            if (nRegEnable.SelectedIndex == 0)
            {
                mTSL2771_Sensor1.Set_Power_OnB(false);
                nRegPON.Checked = false;
                mTSL2771_Sensor1.Set_ALS_EnableB(false);
                nRegAEN.Checked = false;
                mTSL2771_Sensor1.Set_Wait_EnableB(false);
                nRegWEN.Checked = false;
                mTSL2771_Sensor1.Set_ALS_Interrupt_EnableB(false);
                nRegAIEN.Checked = false;
            }
            else
            {
                mTSL2771_Sensor1.Set_Power_OnB(true);
                nRegPON.Checked = true;
                mTSL2771_Sensor1.Set_ALS_EnableB(true);
                nRegAEN.Checked = true;
                mTSL2771_Sensor1.Set_Wait_EnableB(true);
                nRegWEN.Checked = true;
            }
            

            // The same sequence runs for port 2, and the shared checkboxes are set again to the
            // same values.
            if (nRegEnable.SelectedIndex == 0)
            {
                mTSL2771_Sensor2.Set_Power_OnB(false);
                nRegPON.Checked = false;
                mTSL2771_Sensor2.Set_ALS_EnableB(false);
                nRegAEN.Checked = false;
                mTSL2771_Sensor2.Set_Wait_EnableB(false);
                nRegWEN.Checked = false;
                mTSL2771_Sensor2.Set_ALS_Interrupt_EnableB(false);
                nRegAIEN.Checked = false;
            }
            else
            {
                mTSL2771_Sensor2.Set_Power_OnB(true);
                nRegPON.Checked = true;
                mTSL2771_Sensor2.Set_ALS_EnableB(true);
                nRegAEN.Checked = true;
                mTSL2771_Sensor2.Set_Wait_EnableB(true);
                nRegWEN.Checked = true;
            }
           
        }

        /// <summary>
        /// Wait-long changes the effective wait time, so the ms readout is recomputed after both
        /// ports are updated.
        /// </summary>
        private void nRegWLONG_CheckedChanged(object sender, EventArgs e)
        {            
            mTSL2771_Sensor1.Set_Wait_LongB(nRegWLONG.Checked);
            mTSL2771_Sensor2.Set_Wait_LongB(nRegWLONG.Checked);
            WaitTime_Changed();
        }

        /// <summary>
        /// The ms text becomes microseconds; for example "2.72" parses to 2.72 and becomes 2720 us.
        /// The sensor picks a raw register for that time, and that register is read back into
        /// nRegWTIME so the numeric box shows what was actually set.
        /// </summary>
        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            double ddata = Convert2Double(nRegWTIME_ms.Text);
            uint udata = (uint)(1000.0 * ddata);
            mTSL2771_Sensor1.Set_Wait_Time_us(udata);
            mTSL2771_Sensor2.Set_Wait_Time_us(udata);
            nRegWTIME.Value = (decimal)mTSL2771_Sensor1.Get_Wait_rTime();
            WaitTime_Changed();
        }

        private void nRegWTIME_ValueChanged(object sender, EventArgs e)
        {
            // The raw wait register is written directly to both ports.
            mTSL2771_Sensor1.Set_Wait_rTime((uint)nRegWTIME.Value);
            mTSL2771_Sensor2.Set_Wait_rTime((uint)nRegWTIME.Value);
            // The ms selector is blanked because the chosen time is now given by the raw register;
            // the computed ms is shown in tRegWTIME_ms instead.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        /// <summary>
        /// Displays sensor 1's wait time in ms, multiplied by 12 when wait-long is set. For
        /// example, 2720 us gives "2.72 ms", or "32.64 ms" with wait-long. It then syncs the raw
        /// numeric box and calls Reset_Timer.
        /// </summary>
        private void WaitTime_Changed()
        {
            int temp = 1;
            if (mTSL2771_Sensor1.Get_Wait_LongB())
                temp = 12 ;
            tRegWTIME_ms.Text = (temp * (mTSL2771_Sensor1.Get_Wait_Time_us() / 1000.0)).ToString() + " ms";
            nRegWTIME.Value = (decimal)mTSL2771_Sensor1.Get_Wait_rTime();

            Reset_Timer();
        }

        private void ALSTime_Changed()
        {
            // Only sensor 1 is read back here; sensor 2 gets the same settings through every
            // handler in this file.
            tRegATIME_ms.Text = (mTSL2771_Sensor1.Get_ALS_Time_us() / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void nATIME_Reg_ValueChanged(object sender, EventArgs e)
        {
            // The raw ALS time register goes to both ports and the ms selector is blanked, as in
            // the wait-time path.
            mTSL2771_Sensor1.Set_ALS_rTime((uint)nRegATIME.Value);
            mTSL2771_Sensor2.Set_ALS_rTime((uint)nRegATIME.Value);
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }

        private void nATIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ms text becomes microseconds ("50" becomes 50000 us), and the raw register the
            // sensor chose is read back into nRegATIME.
            double ddata = Convert2Double(nRegATIME_ms.Text);
            uint udata = (uint)(1000.0 * ddata);
            
            mTSL2771_Sensor1.Set_ALS_Time_us(udata);
            mTSL2771_Sensor2.Set_ALS_Time_us(udata);
            nRegATIME.Value = (decimal)mTSL2771_Sensor1.Get_ALS_rTime();
            ALSTime_Changed();
        }


        /// <summary>
        /// Each of the four threshold handlers writes one byte of a 16-bit threshold to both ports
        /// and then rebuilds the 16-bit readouts.
        /// </summary>
        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {            
            mTSL2771_Sensor1.Set_AILTL((byte)nRegAILTL.Value);
            mTSL2771_Sensor2.Set_AILTL((byte)nRegAILTL.Value);
            nRegAIT_TextChanged();
        }


        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {           
            mTSL2771_Sensor1.Set_AILTH((byte)nRegAILTH.Value);
            mTSL2771_Sensor2.Set_AILTH((byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {          
            mTSL2771_Sensor1.Set_AIHTL((byte)nRegAIHTL.Value);
            mTSL2771_Sensor2.Set_AIHTL((byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();           
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {           
            mTSL2771_Sensor1.Set_AIHTH((byte)nRegAIHTH.Value);
            mTSL2771_Sensor2.Set_AIHTH((byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
        }

        /// <summary>
        /// Rebuilds the low and high interrupt thresholds from the high-byte and low-byte numeric
        /// boxes. It uses the control values, not register reads.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
            byte bl = (byte)nRegAILTH.Value;
            byte bl2 = (byte)nRegAILTL.Value;
            // High byte shifted by 8 plus low byte; for example, AILTH 0x12 and AILTL 0x34 give
            // 0x1234, shown as 4660.
            ushort interruptThreshLow = (ushort)((bl << 8) + bl2);
            tAILT.Text = (interruptThreshLow).ToString();

            bl = (byte)nRegAIHTH.Value;
            bl2 = (byte)nRegAIHTL.Value;
            ushort interruptThreshHigh = (ushort)((bl << 8) + bl2);
            tAIHT.Text = (interruptThreshHigh).ToString();
        }


        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            // The persistence value goes to both ports unchanged.
            mTSL2771_Sensor1.Set_APers((byte)nRegAPERS.Value);
            mTSL2771_Sensor2.Set_APers((byte)nRegAPERS.Value);
        }

        // read raw registers
        private void bRegReadRaw_Click(object sender, EventArgs e)
        {
            // ReadReg32 fills each buffer, but only the first 32 bytes are shown.
            byte[] buf1 = new byte[65];
            byte[] buf2 = new byte[65];
            string sreg1, sreg2, sreg3, sreg4;
            sreg1 = "";
            sreg2 = "";
            sreg3 = "";
            sreg4 = "";
            
            tRegReadRaw1.Text = "";
            tRegReadRaw2.Text = "";
            mTSL2771_Sensor1.ReadReg32(buf1);
            mTSL2771_Sensor2.ReadReg32(buf2);

            // Registers 0 to 15 of both ports go to the first text box and registers 16 to 31 go
            // to the second. Each register appears as two hex digits followed by a space.
            for ( int i = 0; i < 16; i++ )
            {
                sreg1 += (buf1[i] & 0xFF).ToString("X2") + " ";
                sreg2 += (buf2[i] & 0xFF).ToString("X2") + " ";
                sreg3 += (buf1[16 + i] & 0xFF).ToString("X2") + " ";
                sreg4 += (buf2[16 + i] & 0xFF).ToString("X2") + " ";
            }
            // Each box shows port 1's line first and port 2's line second.
            tRegReadRaw1.Text = sreg1 + "\n\r" + sreg2;
            tRegReadRaw2.Text = sreg3 + "\n\r" + sreg4;
        }

        // set ALS gain
        private void nAGAIN_ValueChanged(object sender, EventArgs e)
        {
            // The raw gain code is written to both ports; Reg_ALSGain_Changed then shows the
            // multiplier that code means.
            mTSL2771_Sensor1.Set_ALS_rGain((byte)nRegAGAIN.Value);
            mTSL2771_Sensor2.Set_ALS_rGain((byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        private void Reg_ALSGain_Changed()
        {
            // The multiplier comes from sensor 1's Device state with " X" appended. The same text
            // is copied into the multiplier selector and the raw code is read back, so both gain
            // controls agree.
            tReg_ALS_GAIN.Text = mTSL2771_Sensor1.Device.ALS_xGain.ToString() + " X";
            nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
            nRegAGAIN.Value = (decimal)mTSL2771_Sensor1.Get_ALS_rGain();
        }

        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            // Clears the ALS interrupt on both ports.
            mTSL2771_Sensor1.Clear_ALS_Interrupt();
            mTSL2771_Sensor2.Clear_ALS_Interrupt();
        }

        private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
        {
            // Clears both interrupt kinds on both ports.
            mTSL2771_Sensor1.Clear_Both_Interrupt();
            mTSL2771_Sensor2.Clear_Both_Interrupt();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            // Both ports are re-initialised before the timer is reset.
            Init_Registers(mTSL2771_Sensor1);
            Init_Registers(mTSL2771_Sensor2);
            Reset_Timer();
        }

        /// <summary>
        /// Sets an interrupt window of plus or minus 25% around port 1's current channel-0 count
        /// and applies it to both ports.
        /// </summary>
        private void bALS_T20_Click(object sender, EventArgs e)
        {
            uint counts = mTSL2771_Sensor1.Device.C0DATA;
            // The low limit is counts minus counts/4, so it never goes below zero. For example,
            // 1000 counts give 750 and 1250.
            uint limitlow = counts - (counts >> 2);
            uint limithigh = counts + (counts >> 2);
            uint limitmax = mTSL2771_Sensor1.Get_Max_Count();
            // Only the high limit can pass the sensor's maximum count, so only that limit is
            // clipped.
            if (limithigh > limitmax) limithigh = limitmax;
            mTSL2771_Sensor1.Set_ALS_Threshold((ushort)limithigh, (ushort)limitlow);
            mTSL2771_Sensor2.Set_ALS_Threshold((ushort)limithigh, (ushort)limitlow);
            tAIHT.Text = limithigh.ToString();
            tAILT.Text = limitlow.ToString();
            // The numeric boxes are split into bytes; 1250 (0x4E2) gives low byte 226 and high
            // byte 4.
            nRegAILTL.Value = limitlow & 0xff;
            nRegAILTH.Value = limitlow >> 8;
            nRegAIHTL.Value = limithigh & 0xff;
            nRegAIHTH.Value = limithigh >> 8;
            // A persistence of 0 is raised to 1 on both ports.
            if (mTSL2771_Sensor1.Device.APers == 0)
            {                
                mTSL2771_Sensor1.Set_APers(1);
                mTSL2771_Sensor2.Set_APers(1);
                nRegAPERS.Value = 1;
            }
            // The interrupt is cleared after the new window is set.
            mTSL2771_Sensor1.Clear_ALS_Interrupt();
            mTSL2771_Sensor2.Clear_ALS_Interrupt();
        }


        private void nAGainX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Multiplier text such as "8" is parsed to 8 and sent to both ports. Unparseable text
            // gives 0 and is counted as a conversion error.
            int ialsgain = Convert2Int32(nRegAGAIN_X.Text);
            mTSL2771_Sensor1.Set_ALS_xGain((byte)ialsgain);
            mTSL2771_Sensor2.Set_ALS_xGain((byte)ialsgain);
            Reg_ALSGain_Changed();
        }

        private void cbRegALS_AGL_CheckedChanged(object sender, EventArgs e)
        {
            cbRegALS_AGL_Changed(cbRegALS_AGL.Checked);            
        }

        /// <summary>
        /// Sets the gain-lowered flag on both ports and relabels the checkbox to show the current
        /// state.
        /// </summary>
        private void cbRegALS_AGL_Changed(bool low)
        {
            mTSL2771_Sensor1.Set_ALS_Gain_LoweredB(low);
            mTSL2771_Sensor2.Set_ALS_Gain_LoweredB(low);
            if (low)
                cbRegALS_AGL.Text = "AGL (Reduced by 1/6)";
            else
                cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
        }

        private void Init_Functional()
        {  // switch tabs to functional
            // The timer is stopped while both ports are re-initialised and restarted at the end.
            timer1.Enabled = false;
            tabInputs.SelectedTab = tabInputFunctional;
            tabOutputs.SelectedTab = tabOutputFunctional;
            // The minimal init comes first, so the ALS time, gain and wait time currently selected
            // on the functional page are then applied over it. Wait-long is cleared after that.
            mTSL2771_Sensor1.Init_Sensor_Min();
            mTSL2771_Sensor2.Init_Sensor_Min();
            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            WaitTime_Changed_Functional();
            mTSL2771_Sensor1.Set_Wait_Long(0);
            mTSL2771_Sensor2.Set_Wait_Long(0);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Reads sensor 1's ALS time, wait time and gain multiplier back into the functional
        /// selectors and their ms labels.
        /// </summary>
        private void Update_Functional()
        {
            // update display from registers
            double ddata;
            ddata = mTSL2771_Sensor1.Get_ALS_Time_us() / 1000.0;
            nFcnALSTime.Text = ddata.ToString();
            nFcnATime.Text = ddata.ToString() + " ms";
            ddata = mTSL2771_Sensor1.Get_Wait_Time_us() / 1000.0;
            nFcnWaitTime.Text = ddata.ToString();
            nFcnWTime.Text = ddata.ToString() + " ms";
            nFcnALSGain.Text = mTSL2771_Sensor1.Get_ALS_xGain().ToString();
        }

        /// <summary>
        /// Shows the channel 0 and 1 counts of both ports, then lux, then runs one step of the
        /// auto-log state machine.
        /// </summary>
        private void Do_ALS_Functional()
        {

            nFcnCh0Value1.Text = (mTSL2771_Sensor1.Device.C0DATA).ToString();
            nFcnCh1Value1.Text = (mTSL2771_Sensor1.Device.C1DATA).ToString();

            nFcnCh0Value2.Text = (mTSL2771_Sensor2.Device.C0DATA).ToString();
            nFcnCh1Value2.Text = (mTSL2771_Sensor2.Device.C1DATA).ToString();

            Display_LUX_Functional();
            Do_AutoLogging();
        }

        private void Do_AutoLogging()
        {
            // Port 2's channel-0 count is stored in the ring buffer mRefSamples, whose index wraps
            // back to 0 at the end of the array. The average is over the whole array.
            // mMaxAvgRefSample only rises here, and it is set back to 0 when auto mode is turned
            // off. For example, a buffer holding 100, 100, 200 and 200 gives an average of 150.
            int currentSample = mTSL2771_Sensor2.Device.C0DATA;
            mRefSamples[mRefSampleIndex++] = currentSample;
            mRefSampleIndex %= mRefSamples.Length;
            int avgRefSample = (int)mRefSamples.Average();
            if (avgRefSample > mMaxAvgRefSample)
                mMaxAvgRefSample = avgRefSample;

            // The states cycle DOOR_OPEN, DUT_OUT, DUT_IN, DOOR_CLOSED, SAMPLE_TRIGGERED and back
            // to DOOR_OPEN. IDLE does nothing.
            switch (AutoState)
            {
                case AutoStates.IDLE:
                    break;
                case AutoStates.DOOR_OPEN:
                    {
                        // Port 1 reaching its maximum count is taken as the device under test
                        // having been removed.
                        if (mTSL2771_Sensor1.Device.C0DATA >= mTSL2771_Sensor1.Get_Max_Count())
                        {
                            AutoState = AutoStates.DUT_OUT;
                            labAutoState.Text = "DUT Removed";
                        }
                        break;
                    }
                case AutoStates.DUT_OUT:
                    {
                        // Port 1 reading zero is taken as insertion. Port 2's registers are then
                        // copied onto port 1 through the sync button, which also increments nData.
                        if (mTSL2771_Sensor1.Device.C0DATA == 0)
                        {
                            AutoState = AutoStates.DUT_IN;
                            labAutoState.Text = "DUT Inserted";
                            bSyncPort1_2.PerformClick();
                        }
                        break;
                    }
                case AutoStates.DUT_IN:
                    {
                        // The door counts as closed when the reference sample is above 95% of the
                        // highest average; for example, 960 against 1000 gives 0.96.
                        if (currentSample / (double)mMaxAvgRefSample > 0.95)
                        {
                            AutoState = AutoStates.DOOR_CLOSED;
                            labAutoState.Text = "Door Closed";
                        }
                        break;
                    }
                case AutoStates.DOOR_CLOSED:
                    {
                        // This state moves on after one pass. It clicks the button for the
                        // selected light source, and LED is used when neither fluorescent nor
                        // incandescent is selected.
                        AutoState = AutoStates.SAMPLE_TRIGGERED;
                        labAutoState.Text = "Waiting";
                        if (rbAutoFluor.Checked)
                            bFluorescent.PerformClick();
                        else if (rbAutoIncan.Checked)
                            bIncandescent.PerformClick();
                        else
                            bLogLED.PerformClick();
                        break;
                    }
                case AutoStates.SAMPLE_TRIGGERED:
                    {
                        // The door counts as open again below 75%; for example, 740 against 1000
                        // gives 0.74. The gap between 75% and 95% keeps the state from flipping on
                        // small changes.
                        if (currentSample / (double)mMaxAvgRefSample < 0.75)
                        { 
                            AutoState = AutoStates.DOOR_OPEN;
                            labAutoState.Text = "Door Open";
                        }
                        break;
                    }

            }
        }


        private double Get_Lux1()
        {
            // Lux for port 1, computed by the sensor object.
            double flux = mTSL2771_Sensor1.Get_LUX_FP_Standard(1.0); 
            return flux;
        }


        private double Get_Lux2()
        {
            // Lux for port 2, computed the same way.
            double flux = mTSL2771_Sensor2.Get_LUX_FP_Standard(1.0); 
            return flux;
        }


        private void Display_LUX_Functional()
        {
            double flux1 = Get_Lux1();
            double flux2 = Get_Lux2();

            // Lux is shown with one decimal place.
            nFcnLUX1.Text = flux1.ToString("F1");
            nFcnLUX2.Text = flux2.ToString("F1");

            // Shows 1000 divided by the last stored C0C1 ratio to three decimals; for example, a
            // ratio of 2000 gives 0.500. When channel 0 is zero the ratio is not used and "1" is
            // shown.
            if (mTSL2771_Sensor1.Device.C0DATA > 0)
                nFcnCH1_CH0_Port1.Text = (1000.0/mTSL2771_Sensor1.m_Last_C0C1_Ratio).ToString("F3");
            else
                nFcnCH1_CH0_Port1.Text = "1";

            if (mTSL2771_Sensor2.Device.C0DATA > 0)
                nFcnCH1_CH0_Port2.Text = (1000.0/mTSL2771_Sensor2.m_Last_C0C1_Ratio).ToString("F3");
            else
                nFcnCH1_CH0_Port2.Text = "1";

            // The saturation label is shown when either port is close to saturation by
            // CloseSaturation2771.
            if (mTSL2771_Sensor1.CloseSaturation2771(75, mTSL2771_Sensor1.Device.C0DATA) ||
                mTSL2771_Sensor2.CloseSaturation2771(75, mTSL2771_Sensor2.Device.C0DATA))
                labFcnSaturation.Visible = true;
            else
                labFcnSaturation.Visible = false;
        }

        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSGain_Changed_Functional();
        }


        private void ALSGain_Changed_Functional()
        {
            // The functional gain text is parsed and sent to both ports; parse failure gives 0.
            int ialsgain = Convert2Int32(nFcnALSGain.Text);
            mTSL2771_Sensor1.Set_ALS_xGain((byte)ialsgain);
            mTSL2771_Sensor2.Set_ALS_xGain((byte)ialsgain);
        }

        private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSTime_Changed_Functional();
        }

        private void ALSTime_Changed_Functional()
        {
            // The ms selection becomes microseconds for both ports, and the label shows the time
            // sensor 1 reports back.
            double ddata = Convert2Double(nFcnALSTime.Text);
            uint udata = (uint)(1000.0 * ddata);
            mTSL2771_Sensor1.Set_ALS_Time_us(udata);
            mTSL2771_Sensor2.Set_ALS_Time_us(udata);
            nFcnATime.Text = (mTSL2771_Sensor1.Get_ALS_Time_us() / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            WaitTime_Changed_Functional();
        }

        private void WaitTime_Changed_Functional()
        {
            // The same ms-to-microsecond path as the ALS time, applied to the wait time.
            double ddata = Convert2Double(nFcnWaitTime.Text);
            uint udata = (uint)(1000.0 * ddata);
            mTSL2771_Sensor1.Set_Wait_Time_us(udata);
            mTSL2771_Sensor2.Set_Wait_Time_us(udata);
            nFcnWTime.Text = (mTSL2771_Sensor1.Get_Wait_Time_us() / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        private void Save_Log_Data(string test)
        {
            // The timer is stopped while the log is written and restarted afterwards.
            timer1.Enabled = false;
            ArrayList temp1 = new ArrayList();
            ArrayList temp2 = new ArrayList();
            // Each port formats its logged data up to m_Log_Index into its own list. Port 1 is
            // written as "DUT(B)" and port 2 as "REF(A)".
            mTSL2771_Sensor1.ALS_Data_to_Text(m_Log_Index, ref temp1, false);
            mTSL2771_Sensor2.ALS_Data_to_Text(m_Log_Index, ref temp2, true);
            string comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
            // The file name joins the part name, the sanitised data and comments text, the test
            // label and the clock time.
            string fname = mTSL2771_Sensor1.Get_PartName() + "_" + data + "_" + comments + "_" + test;
            fname += "_" + DateTime.Now.ToString("hh_mm_ss");
            m_Util.Print_String_Array(fname, "DUT(B)-->", temp1, "REF(A)-->", temp2);
            // Once the log has reached userLogMax it is reset, keeping its current enable state.
            if (m_Log_Index >= mTSL2771_Sensor1.userLogMax)
                Reset_Log();
            timer1.Enabled = true;
        }

        private void cbLogSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        private void LogSamples_Changed()
        {
            // The sample limit is parsed and given to both ports. If the current index is already
            // at or past the new limit, the log restarts; unparseable text gives 0, which always
            // triggers the reset.
            mTSL2771_Sensor1.userLogMax = Convert2Int32(cbLogSamples.Text);
            mTSL2771_Sensor2.userLogMax = Convert2Int32(cbLogSamples.Text);
            if (m_Log_Index >= mTSL2771_Sensor1.userLogMax)
                Reset_Log();
        }

        private void cbLogSamples_TextUpdate(object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        private void toggleStartStopBtn()
        {
            // Flips logging on or off and relabels the button to match.
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }

        private void UpdateStartStopButton()
        {
            // The button shows the action a click would take: "Stop" while logging is on.
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            toggleStartStopBtn();
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Resets the log while keeping the current enable state.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }
        /// <summary>
        /// Zeroes the index and skip count, shows the count, and stamps a new start time on both
        /// ports. It then applies the given enable state and relabels the button.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTSL2771_Sensor1.m_LogStart = DateTime.Now;
            mTSL2771_Sensor2.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            UpdateStartStopButton();
        }


        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text tells the state: "LED On" means the LED is off, so the click turns
            // it on.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state == false)
            {
                bLED.Text = "LED On";
                // Only port 1's LED is switched.
                mTSL2771_Sensor1.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTSL2771_Sensor1.LedState(true);
            }
        }

        // convert x.y to double
        private double Convert2Double(string text)
        {
            // Splits the text on '.' and parses each part with Convert2Int32. The fraction is
            // divided by 10 to the power of its digit count. For example, "2.72" gives 2 + 72/100
            // = 2.72, and "0.05" gives 0 + 5/100. Text with more than one '.' shows an error box
            // and returns 0. An empty part is counted as a format error and read as 0.
            int[] val = new int[8];
            int index = 0;
            int divisor = 1;
            string[] substr = text.Split('.');
            foreach (string s in substr)
            {
                val[index++] = Convert2Int32(s);
            }

            if (index == 1)
                return val[0];
            else if (index == 2)
            {
                for (int j = 0; j < substr[1].Length; j++)
                    divisor *= 10;
                double val2 = val[1];
                val2 /= divisor;
                val2 += val[0];
                return val2;
            }
            else
            {
                MessageBox.Show("Error in Convert2Double_Period");
                return 0.0;
            }
        }

        private double Convert2Double1(string s)
        {

            try
            {
                double result = System.Convert.ToDouble(s);
                return result;
            }
            catch (System.FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Double - " + s;
                return 0;
            }
        }

        private int Convert2Int32(string s)
        {
            try
            {
                // On FormatException the error counter goes up, the message shows the offending
                // text, and the result is 0.
                int result = System.Convert.ToInt32(s);
                return result;
            }
            catch (System.FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
                return 0;
            }
        }

        private ushort Convert2UInt16(string s)
        {
            try
            {
                // Same error handling as Convert2Int32, but the result is a 16-bit unsigned value.
                ushort result = System.Convert.ToUInt16(s);
                return result;
            }
            catch (System.FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
                return 0;
            }
        }

        private void bChange_2772_TMD_Click(object sender, EventArgs e)
        {
            // Switches both ports with Change_to_2772_Module.
            Change_to_2772_Module(mTSL2771_Sensor1);
            Change_to_2772_Module(mTSL2771_Sensor2); 
        }

        private void bChange_2772_TMD_Lux_Click(object sender, EventArgs e)
        {
            // Same action as the other change button.
            Change_to_2772_Module(mTSL2771_Sensor1);
            Change_to_2772_Module(mTSL2771_Sensor2); 
        }

        private void bPause_Click(object sender, EventArgs e)
        {
            // Pauses the timer or starts it again.
            if (timer1.Enabled)
                timer1.Enabled = false;
            else
                timer1.Enabled = true;
        }

        private void bSyncPort2_1_Click(object sender, EventArgs e)
        {
            // Copies registers 0 to 15 from port 1 onto port 2 one byte at a time, using the loop
            // index as the register address. It then increments the number in nData.
            byte[] buf1 = new byte[65];
            byte i;
            mTSL2771_Sensor1.ReadReg32(buf1);
            for (i = 0; i < 16; i++)
            {
                mTSL2771_Sensor2.WriteRegByte(i, buf1[i]);
            }
            // A non-numeric or negative nData reads as 0, so the count restarts at 1.
            int number = GetPosIntVal(nData.Text);
            number++;
            nData.Text = number.ToString();
        }

        private void bSyncPort1_2_Click(object sender, EventArgs e)
        {
            // Copies registers 0 to 15 from port 2 onto port 1, then increments nData in the same
            // way.
            byte[] buf1 = new byte[65];
            byte i;
            mTSL2771_Sensor2.ReadReg32(buf1);
            for (i = 0; i < 16; i++)
            {
                mTSL2771_Sensor1.WriteRegByte(i, buf1[i]);
            }
            int number = GetPosIntVal(nData.Text);
            number++;
            nData.Text = number.ToString();
        }

        /// <summary>
        /// Returns 0 for unparseable or negative text; for example, "abc" and "-3" both give 0.
        /// </summary>
        private int GetPosIntVal(string str)
        {
            int val = 0;
            if (!int.TryParse(str, out val) || val < 0)
            {
                val = 0;
            }

            return val;
        }

        private void bInitPort12_Click(object sender, EventArgs e)
        {
            Init_Functional();
        }





        private void bFluorescent_Click(object sender, EventArgs e)
        {
            TriggerLogSample("Fluorescent");
        }

        private void bIncandescent_Click(object sender, EventArgs e)
        {
            TriggerLogSample("Incandescent");
        }

        private void bLogLED_Click(object sender, EventArgs e)
        {
            TriggerLogSample("LED");
        }


        private void TriggerLogSample(string str)
        {
            // Stores the light-source label as the comment prefix, sets the skip count to 4, turns
            // logging on and shows "Started".
            mCommentPrefix = str + "_";
            m_SkipCount =  4;
            m_Log_Enable = true;
            nFinished.Text = "Started";
        }

        private void nData_TextChanged(object sender, EventArgs e) 
        {
            // Keeps only digits and puts the caret back, clamped to the new length. For example,
            // "12a3" with the caret at 3 becomes "123" with the caret at 3.
            TextBox tb = sender as TextBox;
            int cp = tb.SelectionStart;
            string chars = string.Empty;
            char ch;
            char[] arr;
            arr = tb.Text.ToCharArray();
        
            for (int i = 0; i < arr.Length;i++ )
            {
                ch = arr[i];
               if (Char.IsDigit(ch)) 
               { 
                    chars += ch;
                } 
            }
            tb.Text = chars;
            tb.SelectionStart = cp <= tb.Text.Length ? cp : tb.Text.Length;
        }

        private void cTwoPortLux_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the subscriber, if there is one, that this form has closed.
            if (CloseNotifier != null) CloseNotifier(this);
        }

        private void rbAutoOff_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto mode off clears the highest reference average, so the next start begins
            // with the door open.
            if(rbAutoOff.Checked)
            {
                mMaxAvgRefSample = 0;
                labAutoState.Text = "";
                AutoState = AutoStates.IDLE;
            }
        }

        /// <summary>
        /// Picks the starting state from the present reference level. While mMaxAvgRefSample is
        /// still 0 no closed level is known yet, so the sequence starts with the door open.
        /// </summary>
        private void Start_AutoLog()
        {
            int currentSample = mTSL2771_Sensor2.Device.C0DATA;
            // For example, with a highest average of 1000 and a current 980, the state becomes
            // DOOR_CLOSED. The next Do_AutoLogging step then fires a sample straight away.
            if (mMaxAvgRefSample > 0 && currentSample / (double)mMaxAvgRefSample > 0.95)
            {
                mDoorClosed = true;
                labAutoState.Text = "Door Closed";
                AutoState = AutoStates.DOOR_CLOSED;
            }
            else
            {
                mDoorClosed = false;
                labAutoState.Text = "Door Open";
                AutoState = AutoStates.DOOR_OPEN;
            }
            
        }
        private void rbAutoFluor_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the radio button being unchecked, so auto logging
            // starts only for the button that became checked.
            if (rbAutoFluor.Checked)
                Start_AutoLog();
        }

        private void rbAutoIncan_CheckedChanged(object sender, EventArgs e)
        {
            // Starts auto logging only when incandescent becomes selected.
            if (rbAutoIncan.Checked)
                Start_AutoLog();
        }

        private void rbAutoLED_CheckedChanged(object sender, EventArgs e)
        {
            // Starts auto logging only when LED becomes selected.
            if (rbAutoLED.Checked)
                Start_AutoLog();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only during an explicit dispose,
            // before the base form's cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

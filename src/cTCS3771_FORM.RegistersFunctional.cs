/*
 * Implements the register-level and functional tabs of the sensor form. Register handlers write
 * each control's value into mTCS3771_Sensor through a setter, then call a *_Changed helper; the
 * helper reads the result back, updates the unit labels and usually calls Reset_Timer.
 * Init_Registers and Init_Functional push the current control values to the device and turn off
 * automatic ALS gain and prox power. Update_Registers, Update_Functional and the Do_* display
 * methods copy device fields back into the controls. Update_Plot_Data copies logged samples into
 * the scope waves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace LorviBex {
    public partial class cTCS3771_FORM : System.Windows.Forms.Form, IChildClosing {


        //Copies the logged samples into the plot waves
        private void Update_Plot_Data() {
            int i;
            int index;
            int plot_width = m_Plot_Width;
            // Ring case. With width 100 and m_Log_Index 250, i runs from 249 down to 150, so it
            // fills slots 49..0 and then 99..50.
            if (m_Log_Index > plot_width) {
                // The newest sample sits just below m_Log_Index, so the loop walks backwards over
                // the last plot_width entries.
                index = m_Log_Index - 1;

                for (i = index; i > (m_Log_Index - plot_width - 1); i--) {
                    // The modulo maps each log position onto a fixed plot slot, so older points
                    // are overwritten in place rather than shifted.
                    index = i % m_Plot_Width;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, index, mTCS3771_Sensor.m_LogArr[i].Device.Clear);
                    m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, index, mTCS3771_Sensor.m_LogArr[i].Device.Red);
                    m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, index, mTCS3771_Sensor.m_LogArr[i].Device.Green);
                    m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, index, mTCS3771_Sensor.m_LogArr[i].Device.Blue);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, index, mTCS3771_Sensor.m_LogArr[i].Device.Prox);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, index, mTCS3771_Sensor.m_LogArr[i].ProxStdev);
                    // The lux wave is written only while m_Lux_Flag is set; otherwise it keeps its
                    // previous points.
                    if (m_Lux_Flag) m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, index, mTCS3771_Sensor.m_LogArr[i].ColorData.Lux);
                }
            } else {
                // Until the log has filled one plot width, log index and slot index are the same.
                // This covers m_Log_Index equal to the width, and draws nothing when the log is
                // empty.
                for (i = 0; i < m_Log_Index; i++) {
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, i, mTCS3771_Sensor.m_LogArr[i].Device.Clear);
                    m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, i, mTCS3771_Sensor.m_LogArr[i].Device.Red);
                    m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, i, mTCS3771_Sensor.m_LogArr[i].Device.Green);
                    m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, i, mTCS3771_Sensor.m_LogArr[i].Device.Blue);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, i, mTCS3771_Sensor.m_LogArr[i].Device.Prox);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, i, mTCS3771_Sensor.m_LogArr[i].ProxStdev);
                    if (m_Lux_Flag) m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, mTCS3771_Sensor.m_LogArr[i].ColorData.Lux);
                }
            }
        }


        /// <summary>
        /// Pushes every register control's current value to the sensor, so the device matches the
        /// form. Each group is followed by its display helper, which refreshes the derived text.
        /// </summary>
        private void Init_Registers() {
            Tabs.SelectedTab = tabInputRegister;
            tabOutput.SelectedTab = tabOutputRegister;
            mTCS3771_Sensor.Set_Power_OnB(nRegPON.Checked);
            mTCS3771_Sensor.Set_ALS_EnableB(nRegAEN.Checked);
            mTCS3771_Sensor.Set_Prox_EnableB(nRegPEN.Checked);
            mTCS3771_Sensor.Set_Wait_EnableB(nRegWEN.Checked);
            mTCS3771_Sensor.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
            mTCS3771_Sensor.Set_Prox_Interrupt_EnableB(nRegPIEN.Checked);
            mTCS3771_Sensor.Set_Wait_rTime((UInt32)nRegWTIME.Value);
            WaitTime_Changed();
            mTCS3771_Sensor.Set_ALS_rTime((UInt32)nRegATIME.Value);
            ALSTime_Changed();
            mTCS3771_Sensor.Set_Prox_rTime((UInt32)nRegPTIME.Value);
            ProxTime_Changed();
            mTCS3771_Sensor.Set_AILTL((byte)nRegAILTL.Value);
            mTCS3771_Sensor.Set_AILTH((byte)nRegAILTH.Value);
            mTCS3771_Sensor.Set_AIHTL((byte)nRegAIHTL.Value);
            mTCS3771_Sensor.Set_AIHTH((byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
            mTCS3771_Sensor.Set_PILTL((byte)nRegPILTL.Value);
            mTCS3771_Sensor.Set_PILTH((byte)nRegPILTH.Value);
            mTCS3771_Sensor.Set_PIHTL((byte)nRegPIHTL.Value);
            mTCS3771_Sensor.Set_PIHTH((byte)nRegPIHTH.Value);
            mTCS3771_Sensor.Set_PPers((byte)nRegPPERS.Value);
            mTCS3771_Sensor.Set_APers((byte)nRegAPERS.Value);
            mTCS3771_Sensor.Set_Wait_LongB(nRegWLONG.Checked);
            mTCS3771_Sensor.Set_Prox_Pulse((byte)nRegPPULSE.Value);
            ProxPulse_Changed();
            mTCS3771_Sensor.Set_Prox_rDrive((byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
            mTCS3771_Sensor.Set_Prox_rDiode((byte)nRegPDIODE.Value);
            ProxDiode_Changed();
            mTCS3771_Sensor.Set_ALS_rGain((byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
            // Automatic ALS gain and prox power are switched off so the values just written are
            // not changed behind the form.
            mTCS3771_Sensor.m_AutoGainALS = false;
            mTCS3771_Sensor.m_AutoPowerProx = false;
        }


        /// <summary>
        /// Reads the device back into the register controls, the reverse of Init_Registers.
        /// </summary>
        private void Update_Registers() {

            mTCS3771_Sensor.Get_Enable();
            // The enable byte is split into six checkboxes by bit mask: bit 0 drives PON, and so
            // on up to bit 5 for PIEN.
            nRegPON.Checked = ((mTCS3771_Sensor.Device.Enable & 0x01) == 0x01);
            nRegAEN.Checked = ((mTCS3771_Sensor.Device.Enable & 0x02) == 0x02);
            nRegPEN.Checked = ((mTCS3771_Sensor.Device.Enable & 0x04) == 0x04);
            nRegWEN.Checked = ((mTCS3771_Sensor.Device.Enable & 0x08) == 0x08);
            nRegAIEN.Checked = ((mTCS3771_Sensor.Device.Enable & 0x10) == 0x10);
            nRegPIEN.Checked = ((mTCS3771_Sensor.Device.Enable & 0x20) == 0x20);
            nRegWTIME.Value = mTCS3771_Sensor.Get_Wait_rTime();
            nRegATIME.Value = mTCS3771_Sensor.Get_ALS_rTime();
            nRegPTIME.Value = mTCS3771_Sensor.Get_Prox_rTime();
            nRegAILTL.Value = mTCS3771_Sensor.Get_AILTL();
            nRegAILTH.Value = mTCS3771_Sensor.Get_AILTH();
            nRegAIHTL.Value = mTCS3771_Sensor.Get_AIHTL();
            nRegAIHTH.Value = mTCS3771_Sensor.Get_AIHTH();
            nRegPILTL.Value = mTCS3771_Sensor.Get_PILTL();
            nRegPILTH.Value = mTCS3771_Sensor.Get_PILTH();
            nRegPIHTL.Value = mTCS3771_Sensor.Get_PIHTL();
            nRegPIHTH.Value = mTCS3771_Sensor.Get_PIHTH();
            nRegPPERS.Value = mTCS3771_Sensor.Get_PPers();
            nRegAPERS.Value = mTCS3771_Sensor.Get_APers();
            nRegWLONG.Checked = mTCS3771_Sensor.Get_Wait_LongB();
            nRegPPULSE.Value = mTCS3771_Sensor.Get_Prox_Pulse();
            nRegPDRIVE.Value = mTCS3771_Sensor.Get_Prox_rDrive();
            nRegPDIODE.Value = mTCS3771_Sensor.Get_Prox_rDiode();
            nRegPGAIN.Value = mTCS3771_Sensor.Get_Prox_rGain();
            nRegAGAIN.Value = mTCS3771_Sensor.Get_ALS_rGain();
        }


        //Displays current data from the device in each field
        //of the Register tab.

        private void Do_Register_Display_All() {
            // Each 16-bit channel is shown in decimal and as separate high and low hex bytes. For
            // example, Clear 0x1234 shows as 4660, "x12" and "x34".
            nRegCDATA.Text = (mTCS3771_Sensor.Device.Clear).ToString();
            tRegCDATAH.Text = "x" + (mTCS3771_Sensor.Device.Clear >> 8).ToString("x");
            tRegCDATAL.Text = "x" + (mTCS3771_Sensor.Device.Clear & 0xff).ToString("x");
            nRegRDATA.Text = (mTCS3771_Sensor.Device.Red).ToString();
            tRegRDATAH.Text = "x" + (mTCS3771_Sensor.Device.Red >> 8).ToString("x");
            tRegRDATAL.Text = "x" + (mTCS3771_Sensor.Device.Red & 0xff).ToString("x");
            nRegGDATA.Text = (mTCS3771_Sensor.Device.Green).ToString();
            tRegGDATAH.Text = "x" + (mTCS3771_Sensor.Device.Green >> 8).ToString("x");
            tRegGDATAL.Text = "x" + (mTCS3771_Sensor.Device.Green & 0xff).ToString("x");
            nRegBDATA.Text = (mTCS3771_Sensor.Device.Blue).ToString();
            tRegBDATAH.Text = "x" + (mTCS3771_Sensor.Device.Blue >> 8).ToString("x");
            tRegBDATAL.Text = "x" + (mTCS3771_Sensor.Device.Blue & 0xff).ToString("x");
            nRegPDATA.Text = (mTCS3771_Sensor.Device.Prox).ToString();
            tRegPDATAH.Text = "x" + (mTCS3771_Sensor.Device.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + (mTCS3771_Sensor.Device.Prox & 0xff).ToString("x");
            tRegID.Text = "x" + (mTCS3771_Sensor.Device.ID).ToString("x");

            // Status is refreshed here, but the channel values shown above are whatever Device
            // already holds.
            mTCS3771_Sensor.Get_Status();
            tRegStatus.Text = "x" + (mTCS3771_Sensor.Device.Status).ToString("x");
            // Bits 0, 1, 4 and 5 of the status byte each drive one label; other bits are shown
            // only in the hex text.
            if ((mTCS3771_Sensor.Device.Status & 0x01) == 0) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if ((mTCS3771_Sensor.Device.Status & 0x02) == 0) tProx_Valid.Text = "Prox Not OK"; else tProx_Valid.Text = "Prox OK";
            if ((mTCS3771_Sensor.Device.Status & 0x10) == 0) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if ((mTCS3771_Sensor.Device.Status & 0x20) == 0) tPINT.Text = "PINT False"; else tPINT.Text = "PINT True";

        }

        private void nPON_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Power_OnB(nRegPON.Checked);
            // Changing a mode bit alters the device cycle, so the polling timer is restarted.
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_ALS_EnableB(nRegAEN.Checked);
            Reset_Timer();
        }

        private void nPEN_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_EnableB(nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Wait_EnableB(nRegWEN.Checked);
            Reset_Timer();
        }

        /// <summary>
        /// Interrupt enables do not restart the timer, unlike the mode bits above.
        /// </summary>
        private void nAIEN_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_Interrupt_EnableB(nRegPIEN.Checked);
        }

        /// <summary>
        /// Index 0 clears all six enable bits. Any other index sets power, ALS, prox and wait but
        /// leaves both interrupt enables as they are.
        /// </summary>
        private void nEnable_SelectedIndexChanged(object sender, EventArgs e) {
            if (nRegEnable.SelectedIndex == 0) {
                mTCS3771_Sensor.Set_Power_OnB(false);
                nRegPON.Checked = false;
                mTCS3771_Sensor.Set_ALS_EnableB(false);
                nRegAEN.Checked = false;
                mTCS3771_Sensor.Set_Prox_EnableB(false);
                nRegPEN.Checked = false;
                mTCS3771_Sensor.Set_Wait_EnableB(false);
                nRegWEN.Checked = false;
                mTCS3771_Sensor.Set_ALS_Interrupt_EnableB(false);
                nRegAIEN.Checked = false;
                mTCS3771_Sensor.Set_Prox_Interrupt_EnableB(false);
                nRegPIEN.Checked = false;
            } else {
                mTCS3771_Sensor.Set_Power_OnB(true);
                nRegPON.Checked = true;
                mTCS3771_Sensor.Set_ALS_EnableB(true);
                nRegAEN.Checked = true;
                mTCS3771_Sensor.Set_Prox_EnableB(true);
                nRegPEN.Checked = true;
                mTCS3771_Sensor.Set_Wait_EnableB(true);
                nRegWEN.Checked = true;
            }
        }

        private void nRegWLONG_CheckedChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Wait_LongB(nRegWLONG.Checked);
            // The wait-long bit scales the displayed wait time, so the label is recomputed.
            WaitTime_Changed();
        }

        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo text is read as milliseconds and scaled by 1000 to microseconds. For
            // example, "2.4" gives 2400.
            uint wait_time_ms = (uint)(1000 * Convert2Double(nRegWTIME_ms.Text));
            mTCS3771_Sensor.Set_Wait_Time_us(wait_time_ms);
            // The register value comes from the sensor after the time is set, so the control shows
            // the register setting actually chosen.
            nRegWTIME.Value = mTCS3771_Sensor.Get_Wait_rTime();
            WaitTime_Changed();
        }

        private void nRegWTIME_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Wait_rTime((UInt32)nRegWTIME.Value);
            // The millisecond combo is blanked because a raw register edit no longer matches any
            // of its preset entries.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        private void WaitTime_Changed() {
            int multiplier = 1;
            // With wait-long set, the displayed time is 12 times the base time. For example, a
            // 100000 us base shows as 1200 ms.
            if (mTCS3771_Sensor.Get_Wait_LongB()) multiplier = 12;
            tRegWTIME_ms.Text = (multiplier * (mTCS3771_Sensor.Get_Wait_Time_us() / 1000.0)).ToString() + " ms";
            // Writes the register back into its control, keeping the control in step when the
            // change came from elsewhere.
            nRegWTIME.Value = mTCS3771_Sensor.Get_Wait_rTime();
            Reset_Timer();
        }

        private void ALSTime_Changed() {
            tRegATIME_ms.Text = (mTCS3771_Sensor.Get_ALS_Time_us() / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void nATIME_Reg_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_ALS_rTime((UInt32)nRegATIME.Value);
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }

        private void nATIME_ms_SelectedIndexChanged(object sender, EventArgs e) {
            uint integration_time_ms = (uint)(1000 * Convert2Double(nRegATIME_ms.Text));
            mTCS3771_Sensor.Set_ALS_Time_us(integration_time_ms);
            nRegATIME.Value = mTCS3771_Sensor.Get_ALS_rTime();
            ALSTime_Changed();
        }

        private void nRegAILTL_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_AILTL((byte)nRegAILTL.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAILTH_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_AILTH((byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_AIHTL((byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_AIHTH((byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
        }

        /// <summary>
        /// Rebuilds the two 16-bit ALS thresholds from their byte controls as high*256 + low. For
        /// example, high 3 and low 232 give 1000. The values come from the controls, not from the
        /// device.
        /// </summary>
        private void nRegAIT_TextChanged() {
            byte th = (byte)nRegAILTH.Value;
            byte tl = (byte)nRegAILTL.Value;
            ushort t = (ushort)((th << 8) + tl);
            tAILT.Text = t.ToString();
            th = (byte)nRegAIHTH.Value;
            tl = (byte)nRegAIHTL.Value;
            t = (ushort)((th << 8) + tl);
            tAIHT.Text = t.ToString();
        }
        private void nRegPILTL_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_PILTL((byte)nRegPILTL.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPILTH_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_PILTH((byte)nRegPILTH.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTL_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_PIHTL((byte)nRegPIHTL.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTH_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_PIHTH((byte)nRegPIHTH.Value);
            nRegPIT_TextChanged();
        }

        /// <summary>
        /// Does the same for the prox thresholds: high*256 + low from the four byte controls.
        /// </summary>
        private void nRegPIT_TextChanged() {
            byte th = (byte)nRegPILTH.Value;
            byte tl = (byte)nRegPILTL.Value;
            ushort t = (ushort)((th << 8) + tl);
            tPILT.Text = t.ToString();
            th = (byte)nRegPIHTH.Value;
            tl = (byte)nRegPIHTL.Value;
            t = (ushort)((th << 8) + tl);
            tPIHT.Text = t.ToString();
        }

        private void nRegPPERS_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_PPers((byte)nRegPPERS.Value);
        }

        private void nRegAPERS_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_APers((byte)nRegAPERS.Value);
        }

        /// <summary>
        /// ReadReg32 fills the buffer. Only the first 32 bytes are shown, as two-digit hex, with a
        /// line break after the 16th byte.
        /// </summary>
        private void bRegReadRaw_Click(object sender, EventArgs e) {
            byte[] glow = new byte[65];
            tRegReadRaw.Text = "";
            mTCS3771_Sensor.ReadReg32(glow);
            for (int i = 0; i < 32; i++) {
                tRegReadRaw.Text += glow[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw.Text += ("\n\r");
            }
        }

        private void nRegPTIME_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_rTime((UInt32)nRegPTIME.Value);
            ProxTime_Changed();
        }

        private void ProxTime_Changed() {
            tRegPTIME_ms.Text = (mTCS3771_Sensor.Get_Prox_Time_us() / 1000.0).ToString() + " ms";
            // The ceiling is Prox_xTime*1024 - 1, capped at 0xFFFF. For example, 1 gives 1023 and
            // 64 gives 65535 after the cap.
            m_Max_Prox_Threshold = (uint)Math.Min(((int)mTCS3771_Sensor.Device.Prox_xTime * 1024) - 1, 0xffff);
            // Both slider ranges are moved to 1..max while keeping each thumb's relative position,
            // and the rescaled values become the new thresholds.
            m_Prox_Detect_Threshold = (uint)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (uint)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);
            Reset_Timer();
        }

        /// <summary>
        /// Keeps the thumb at the same fraction of the range. Dividing by range+1 keeps the
        /// fraction below 1, so the new value never passes newMax. For example, value 51 in 1..100
        /// is 0.5, which maps to 1+511=512 in 1..1023.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax) {
            double oldPercentage = (double)(bar.Value - bar.Minimum)/((double)bar.Maximum - (double)bar.Minimum + 1);
            bar.Minimum = (int)newMin;
            bar.Maximum = (int)newMax;
            int newValue = (bar.Minimum + (int)((double)oldPercentage * ((double)newMax - (double)newMin + 1)));
            bar.Value = newValue;
            return newValue;
        }

        private void nRegPTIME_ms_Click(object sender, EventArgs e) {
            // Sets a fixed prox time in microseconds, then reads back the register it produced.
            mTCS3771_Sensor.Set_Prox_Time_us(2720);
            nRegPTIME.Value = mTCS3771_Sensor.Get_Prox_rTime();
            ProxTime_Changed();
        }

        private void nRegPPULSE_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_Pulse((byte)nRegPPULSE.Value);
            // As with the time combos, the preset text is cleared after a raw edit.
            nRegPPULSE_X.Text = "";
            ProxPulse_Changed();
        }

        private void nRegPPULSE_X_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo text is parsed as a number, truncated to a byte, and written both to the
            // sensor and to the raw control.
            byte pulse_plus_one = (byte)Convert2Double(nRegPPULSE_X.Text);
            mTCS3771_Sensor.Set_Prox_Pulse(pulse_plus_one);
            nRegPPULSE.Value = pulse_plus_one;
            ProxPulse_Changed();
        }

        private void ProxPulse_Changed() {
            nRegPPULSE_us.Text = (mTCS3771_Sensor.Get_Prox_Pulse_us()).ToString("F0") + " uS";
            Reset_Timer();
        }
        private void nRegPDRIVE_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_rDrive((byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
        }

        private void nRegPDRIVE_mA_SelectedIndexChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_Drive_mA((byte)Convert2UInt16(nRegPDRIVE_mA.Text));
            ProxDrive_Changed();
        }
        private void ProxDrive_Changed() {
            tRegPDRIVE_mA.Text = (mTCS3771_Sensor.Device.Prox_Drive_mA).ToString() + " mA";
            // The combo's SelectedIndex is set to the raw drive value, so the entry order in the
            // combo must match the register encoding.
            byte drive = mTCS3771_Sensor.Get_Prox_rDrive();
            nRegPDRIVE.Value = (byte)drive;
            nRegPDRIVE_mA.SelectedIndex = drive;
        }

        private void nRegPDIODE_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_rDiode((byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }

        private void ProxDiode_Changed() {
            byte index = mTCS3771_Sensor.Get_Prox_rDiode();
            nRegPDIODE.Value = (byte)index;
            // The diode combo is indexed by the raw diode value, and its selected text is copied
            // to the label.
            nRegPDIODE_X.SelectedIndex = index;
            tRegPDIODE.Text = nRegPDIODE_X.Text;
        }

        private void nRegPDIODE_X_SelectedIndexChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_rDiode((byte)nRegPDIODE_X.SelectedIndex);
            ProxDiode_Changed();
        }

        private void nRegPGAIN_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_Prox_rGain((byte)nRegPGAIN.Value);
            ProxGain_Changed();
        }
        private void ProxGain_Changed() {
            byte drive = mTCS3771_Sensor.Get_Prox_rGain();
            nRegPGAIN.Value = (byte)drive;
        }

        private void nAGAIN_ValueChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_ALS_rGain((byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        private void Reg_ALSGain_Changed() {
            // The gain text comes from Device.ALS_xGain after the setter has run, so both labels
            // show the multiplier the sensor accepted.
            tAGAIN.Text = mTCS3771_Sensor.Device.ALS_xGain.ToString() + " X";
            nRegAGAIN_X.Text = tAGAIN.Text;
            nRegAGAIN.Value = mTCS3771_Sensor.Get_ALS_rGain();
        }

        private void bRegCtlClearProxInt_Click(object sender, EventArgs e) {
            mTCS3771_Sensor.Clear_Prox_Interrupt();
        }

        private void bRegCtlClearALSInt_Click(object sender, EventArgs e) {
            mTCS3771_Sensor.Clear_ALS_Interrupt();
        }

        private void bRegCtlClearBothInt_Click(object sender, EventArgs e) {
            mTCS3771_Sensor.Clear_Both_Interrupt();
        }

        private void bReset_Click(object sender, EventArgs e) {
            // Reset rewrites the device from the current control values; it does not restore any
            // stored defaults.
            Init_Registers();
            Reset_Timer();
        }

        private void bALS_T20_Click(object sender, EventArgs e) {
            uint clear = mTCS3771_Sensor.Device.Clear;
            // Sets the ALS window at roughly plus and minus 25% of the current clear count. For
            // example, clear 1000 gives a low of 750 and a high of 1250, with the high capped at
            // the sensor's maximum count.
            uint t20  = clear - (clear >> 2);
            uint t20H = clear + (clear >> 2);
            uint max_count = mTCS3771_Sensor.Get_Max_Count();
            if (t20H > max_count) t20H = max_count;
            mTCS3771_Sensor.Set_ALS_Threshold((ushort)t20H, (ushort)t20);
            tAIHT.Text = t20H.ToString();
            tAILT.Text = t20.ToString();
            // Each threshold is split into low and high bytes for the byte controls.
            nRegAILTL.Value = (byte)(t20 & 0xff);
            nRegAILTH.Value = (byte)(t20 >> 8);
            nRegAIHTL.Value = (byte)(t20H & 0xff);
            nRegAIHTH.Value = (byte)(t20H >> 8);
            // A persistence of zero is raised to 1 before the interrupt is cleared.
            if (mTCS3771_Sensor.Device.APers == 0) {
                mTCS3771_Sensor.Set_APers(1);
                nRegAPERS.Value = 1;
            }
            mTCS3771_Sensor.Clear_ALS_Interrupt();
        }

        private void bProx_T20_Click(object sender, EventArgs e) {
            // The thresholds are read from the fields after ProxSet_Stdev(6) has run, so whatever
            // that call leaves in them is what gets written.
            ProxSet_Stdev(6);
            uint t20 = m_Prox_Release_Threshold;
            uint t20H = m_Prox_Detect_Threshold;
            mTCS3771_Sensor.Set_Prox_Threshold((ushort)t20H, (ushort)t20);
            tPIHT.Text = t20H.ToString();
            tPILT.Text = t20.ToString();
            // The thresholds are split into bytes the same way as in the ALS version, and a zero
            // persistence is likewise forced to 1.
            nRegPILTL.Value = (byte)(t20 & 0xff);
            nRegPILTH.Value = (byte)(t20 >> 8);
            nRegPIHTL.Value = (byte)(t20H & 0xff);
            nRegPIHTH.Value = (byte)(t20H >> 8);
            if (mTCS3771_Sensor.Device.PPers == 0) {
                mTCS3771_Sensor.Set_PPers(1);
                nRegPPERS.Value = 1;
            }
            mTCS3771_Sensor.Clear_Prox_Interrupt();
        }

        private void nAGainX_SelectedIndexChanged(object sender, EventArgs e) {
            mTCS3771_Sensor.Set_ALS_xGain((byte)Convert2UInt16(nRegAGAIN_X.Text));
            Reg_ALSGain_Changed();
        }

        private void Init_Functional() {
            // The timer is stopped while the sensor is set up and the functional settings are
            // applied, then restarted at the end.
            timer1.Enabled = false;
            Tabs.SelectedTab = tabInputFunctional;
            tabOutput.SelectedTab = tabOutputFunctional;
            mTCS3771_Sensor.Init_Sensor_Min();
            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            WaitTime_Changed_Functional();
            ProxDiode_Changed_Functional();
            ProxPower_Changed_Functional();

            // Prox gain multiplier 1 and long wait off are set after the functional helpers, so
            // they override anything those helpers changed.
            mTCS3771_Sensor.Set_Prox_xGain(1);
            mTCS3771_Sensor.Set_Wait_Long(0);
            mTCS3771_Sensor.m_AutoGainALS = false;
            mTCS3771_Sensor.m_AutoPowerProx = false;
            Update_Prox_Thresholds();
            timer1.Enabled = true;
        }

        //Here is where we do the functional update of the gui.  Displays the current
        //	settings from the device in each field of the Functional tab.
        private void Update_Functional() {
            // Integer division truncates the time to whole milliseconds for the combo text and its
            // label.
            UInt32 raw = mTCS3771_Sensor.Get_ALS_Time_us()/1000;
            nFcnALSTime.Text = raw.ToString();
            nFcnATime.Text = raw.ToString() + " ms";
            raw = mTCS3771_Sensor.Get_Wait_Time_us() / 1000;
            nFcnWaitTime.Text = raw.ToString();
            nFcnWTime.Text = raw.ToString() + " ms";
            // The displayed prox time is the prox time plus the pulse time, shown with two
            // decimals.
            double theTime = (mTCS3771_Sensor.Get_Prox_Time_us() + mTCS3771_Sensor.Get_Prox_Pulse_us()) / 1000.0;
            nFcnProxTime.Text = theTime.ToString("F2") + " ms";
            nFcnALSGain.Text = mTCS3771_Sensor.Get_ALS_xGain().ToString();
            nFcnProxDiode.SelectedIndex = (int)mTCS3771_Sensor.Get_Prox_Diode_Type();
            nFcnProxPower.SelectedIndex = (int)mTCS3771_Sensor.Get_Prox_Power_Index();
            ProxPower_Changed_Functional();
            Update_Prox_Thresholds();
            tFcnDGF.Text = mTCS3771_Sensor.mColorData.Lux_DF.ToString();

        }

        //Display functional ALS value fields
        private void Do_ALS_Functional() {
            nFcnChCValue.Text = mTCS3771_Sensor.Device.Clear.ToString();
            nFcnChRValue.Text = mTCS3771_Sensor.Device.Red.ToString();
            nFcnGreen.Text = mTCS3771_Sensor.Device.Green.ToString();
            nFcnBlue.Text = mTCS3771_Sensor.Device.Blue.ToString();
            Display_LUX_Functional();
        }

        //Display functional Prox value fields
        private void Do_Prox_Functional() {
            try {
                nFcnProxValue.Text = mTCS3771_Sensor.Device.Prox.ToString();
                double avg = mTCS3771_Sensor.m_Last_ProxAvg;
                nFcnProxAvg.Text = "ProxAvg = " + avg.ToString("F0");
                nFcnStdev.Text = "Stdev = " + mTCS3771_Sensor.m_Last_ProxStdev.ToString("F1");
                // The shift is 10 minus the chosen bit count. For example, "8" shifts by 2, so an
                // average of 1000 shows as 250.
                int th = 10 - Convert2Int32(cbProxTrunc.Text);
                nFcnProxTrunc.Text = ((int)avg >> th).ToString();
                double prox2 = mTCS3771_Sensor.m_Last_ProxAvg;
                // Detection uses hysteresis. It turns red above the detect threshold and white
                // below the release threshold, and between them it keeps its last color.
                if (prox2 > m_Prox_Detect_Threshold) nFcnProxDetect.BackColor = Color.Red;
                if (prox2 < m_Prox_Release_Threshold) nFcnProxDetect.BackColor = Color.White;
                // The motion box is white only strictly inside the band between the release and
                // detect thresholds, and yellow otherwise.
                if (prox2 < m_Prox_Detect_Threshold && prox2 > m_Prox_Release_Threshold) nFcnMotionDetect.BackColor = Color.White; else nFcnMotionDetect.BackColor = Color.Yellow;
            }catch { }
        }

   
        private void Display_LUX_Functional() {
            // For devices flagged TCS3471 or TCS3771, no lux or color values are computed or
            // shown.
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3471 || mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771) return;
            double LUX = mTCS3771_Sensor.Get_LUX();
            //Calculate the LUX and color temp

            nFcnLUX1.Text = mTCS3771_Sensor.mColorData.Lux.ToString("F1");
            nFcnCCT.Text = mTCS3771_Sensor.mColorData.CT.ToString("F0");
            nFcnRatio.Text = mTCS3771_Sensor.mColorData.Ratio.ToString("F3");
            nFcnSat.Text = mTCS3771_Sensor.mColorData.Saturation.ToString("F3");

            // Lux is clamped to 255 before the gray-shade conversion, so brighter readings all
            // show the same shade.
            if (LUX > 255) LUX = 255;
            btnLUX.BackColor = m_Util.Set_Gray((uint)LUX);
        }

        private void bManualStep_Click(object sender, EventArgs e) {
            LinAct.StepLinearActuator();
        }
        
        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e) {
            ALSGain_Changed_Functional();
        }

        private void ALSGain_Changed_Functional() {
            // The gain combo text is parsed as an integer and truncated to a byte multiplier.
            mTCS3771_Sensor.Set_ALS_xGain((byte)Convert2UInt16(nFcnALSGain.Text));
        }

        private void ALSTime_SelectedIndexChanged(object sender, EventArgs e) {
            ALSTime_Changed_Functional();
        }
        
        private void ALSTime_Changed_Functional() {
            // The combo text is in milliseconds and is scaled by 1000 to microseconds before it is
            // set. The label then shows the time the sensor actually accepted.
            uint integration_time_ms = (uint)(1000 * Convert2Double(nFcnALSTime.Text));
            mTCS3771_Sensor.Set_ALS_Time_us(integration_time_ms);
            nFcnATime.Text = (mTCS3771_Sensor.Get_ALS_Time_us() / 1000.0).ToString() + " ms";
            // The prox time label is refreshed here because it is shown alongside the ALS time.
            double theTime = (mTCS3771_Sensor.Get_Prox_Time_us() + mTCS3771_Sensor.Get_Prox_Pulse_us()) / 1000.0;
            nFcnProxTime.Text = theTime.ToString("F2") + " ms";
            Reset_Timer();
        }

        private void WaitTime_SelectedIndexChanged(object sender, EventArgs e) {
            WaitTime_Changed_Functional();
        }

        private void WaitTime_Changed_Functional() {
            // Works like the ALS time path: milliseconds become microseconds, and the label shows
            // the read-back time.
            uint wait_time_ms = (uint)(1000 * Convert2Double(nFcnWaitTime.Text));
            mTCS3771_Sensor.Set_Wait_Time_us(wait_time_ms);
            nFcnWTime.Text = (mTCS3771_Sensor.Get_Wait_Time_us()/1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void nFcnProxPower_SelectedIndexChanged(object sender, EventArgs e) {
            ProxPower_Changed_Functional();
        }
    }
}

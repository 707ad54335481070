/*
 * Drives the register, functional, lux-equation and demo tabs of the sensor form. Control events
 * write settings to mTSL2771_Sensor, then read the resulting values back into boxes and labels, so
 * the screen shows what the sensor object holds. Init_Functional and Init_Demo stop timer1, switch
 * both tab sets, reset the sensor to its minimum setup, apply their settings and restart the
 * timer. Update_Functional, Do_ALS_Functional, Do_Prox_Functional and Do_LuxEqs turn the latest
 * channel counts and proximity statistics kept on the sensor object into lux, detection colours
 * and chart points. The lux-equation part solves a custom DGF and coefficients B, C and D from
 * captured fluorescent, incandescent and dimmed readings. Typed numbers go through Convert2Double,
 * Convert2Int32 and Convert2UInt16, which turn format errors into 0 and count them in nErrorMsg.
 */
namespace LorviBex
{
  using System;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using System.Windows.Forms.DataVisualization.Charting;
  using System.Xml.Linq;

  public partial class cTSL2771_FORM : Form, IChildClosing
  {
    //----------------------------------------------------------------------
    #region REG PROX

    private void nRegProxGainR_ValueChanged(object sender, EventArgs e)
    {
      // Passes the raw gain code straight to the sensor; Reg_Prox_Gain_Changed then reads the
      // resulting multiplier back from Device.Prox_xGain.
      byte gainR = (byte)nRegProxGainR.Value;
      mTSL2771_Sensor.Set_Prox_rGain(gainR);
      Reg_Prox_Gain_Changed();
    }

    /// <summary>
    /// Selecting a multiplier sets the same register code that nRegProxGainR holds, so both
    /// controls are brought into step through Reg_Prox_Gain_Changed.
    /// </summary>
    private void nRegProxGainX_SelectedIndexChanged(object sender, EventArgs e)
    {
      // index of 0,1,2,3 become rGain values of 0,1,2,3 -> 1X,2X,4X,8X respectively
      mTSL2771_Sensor.Set_Prox_rGain((byte)nRegProxGainX.SelectedIndex);
      Reg_Prox_Gain_Changed();
    }

    // Update indicator fields Gain_R, GAIN and nProxGain
    private void Reg_Prox_Gain_Changed()
    {
      // The multiplier reported by the sensor is what gets displayed, and the code box is rebuilt
      // from it rather than from what the user picked.
      uint xgain = mTSL2771_Sensor.Device.Prox_xGain;
      tRegProxGainX.Text = xgain.ToString() + " X";
      nRegProxGainX.Text = tRegProxGainX.Text;

      // Maps multipliers 1, 2, 4 and 8 back to codes 0 to 3; any other multiplier leaves
      // nRegProxGainR as it is.
      if (xgain == 1) nRegProxGainR.Value = 0;
      if (xgain == 2) nRegProxGainR.Value = 1;
      if (xgain == 4) nRegProxGainR.Value = 2;
      if (xgain == 8) nRegProxGainR.Value = 3;
    }

    private void cbRegProxPDL_CheckedChanged(object sender, EventArgs e)
    {
      cbRegProxPDL_Changed(cbRegProxPDL.Checked);
    }

    private void cbRegProxPDL_Changed(bool low)
    {
      // Sets the lowered LED drive flag, then relabels the check box to match the chosen drive
      // state.
      mTSL2771_Sensor.Set_Prox_Drive_LoweredB(low);

      if (low) cbRegProxPDL.Text = "PDL (Reduced by 1/9)";
      else cbRegProxPDL.Text = "PDL (LED Drive Normal)";
    }

    #endregion

    #region REG_ALS

    // text indicates user will enter a according to GAIN value - however to
    // accept like a text box we allow entry but convert to standard gains
    private void nAGAIN_ValueChanged(object sender, EventArgs e)
    {
      // The entry is sent as a register gain code; Reg_ALSGain_Changed then shows the multiplier
      // the sensor settled on and writes the sensor's code back into this box.
      mTSL2771_Sensor.Set_ALS_rGain((byte)nRegAGAIN.Value);
      Reg_ALSGain_Changed();
    }

    private void Reg_ALSGain_Changed()
    {
      // The multiplier and its code are both read back from the sensor, so the text, the drop-down
      // and the numeric box all show the sensor's state.
      tReg_ALS_GAIN.Text = mTSL2771_Sensor.Device.ALS_xGain + " X";  // gain
      nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
      nRegAGAIN.Value = mTSL2771_Sensor.Get_ALS_rGain();
    }

    #endregion

    #region REG CTL

    /// <summary>
    /// Each clear button only asks the sensor object to clear that interrupt; no display field
    /// changes.
    /// </summary>
    private void bRegCtlClearProxInt_Click(object sender, EventArgs e)
    {
      mTSL2771_Sensor.Clear_Prox_Interrupt();
    }

    private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
    {
      mTSL2771_Sensor.Clear_ALS_Interrupt();
    }

    private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
    {
      mTSL2771_Sensor.Clear_Both_Interrupt();
    }

    private void bReset_Click(object sender, EventArgs e)
    {
      // Registers are restored before Reset_Timer, so the timer restarts against the reset
      // configuration.
      Init_Registers();
      Reset_Timer();
    }

    #endregion

    #region REG_ALS_T20

    private void bALS_T20_Click(object sender, EventArgs e)
    {
      // Builds an interrupt window of plus and minus a quarter around the current CH0 count, using
      // shifts instead of division. Example: C0DATA = 400 gives dark >> 2 = 100, so low = 300 and
      // high = 500.
      uint dark = mTSL2771_Sensor.Device.C0DATA;  // counts
      uint low = dark - (dark >> 2);  // counts
      uint high = dark + (dark >> 2);  // counts
      // Only the high bound can pass full scale, so it alone is clamped to Get_Max_Count.
      uint max = mTSL2771_Sensor.Get_Max_Count();
      if (high > max)  // note first condition of A20 requires this not occur
        high = max;

      // The casts match the 16-bit threshold registers; low is below C0DATA, which is a ushort,
      // and high is clamped to the maximum count.
      mTSL2771_Sensor.Set_ALS_Threshold((ushort)high, (ushort)low);
      tAIHT.Text = high.ToString();
      tAILT.Text = low.ToString();
      // Each threshold is split into low and high bytes for the four register boxes. Example: 300
      // gives low byte 44 and high byte 1.
      nRegAILTL.Value = low & 0xFF;
      nRegAILTH.Value = low >> 8;
      nRegAIHTL.Value = high & 0xFF;
      nRegAIHTH.Value = high >> 8;

      // A persistence of 0 is raised to 1 on the sensor and in nRegAPERS; any nonzero persistence
      // is kept.
      if (mTSL2771_Sensor.Device.APers == 0)
      {
        mTSL2771_Sensor.Set_APers(1);
        nRegAPERS.Value = 1;
      }

      // Clearing comes last, after the new thresholds and persistence are in place.
      mTSL2771_Sensor.Clear_ALS_Interrupt();
    }

    #endregion

    #region REG_PROX_T20

    void bProx_T20_Click(object sender, System.EventArgs e)
    {
      // Sets detect and release at six standard deviations above and below the last proximity
      // average, clamped by Update_Prox_Thresholds; the resulting fields are then written to the
      // registers.
      ProxSet_Stdev(6);

      uint low = m_Prox_Release_Threshold;  // COUNTS
      uint high = m_Prox_Detect_Threshold;  // COUNTS

      mTSL2771_Sensor.Set_Prox_Threshold((ushort)high, (ushort)low);
      tPIHT.Text = high.ToString();
      tPILT.Text = low.ToString();
      nRegPILTL.Value = low & 0xFF;    // low byte of low value
      nRegPILTH.Value = low >> 8;  // high byte of low value
      nRegPIHTL.Value = high & 0xFF;    // low byte of high value
      nRegPIHTH.Value = high >> 8;   // high byte of high value

      // As for ALS, a persistence of 0 is raised to 1 and any other value is left alone.
      if (mTSL2771_Sensor.Device.PPers == 0)
      {
        mTSL2771_Sensor.Set_PPers(1);
        nRegPPERS.Value = 1;
      }

      mTSL2771_Sensor.Clear_Prox_Interrupt();
    }

    #endregion

    //----------------------------------------------------------------------
    #region FUNCTIONAL

    #region ALS

    private void nAGainX_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The multiplier is parsed from the drop-down text and set by value; text that is not an
      // integer becomes 0 through Convert2Int32.
      int again = Convert2Int32(nRegAGAIN_X.Text);
      mTSL2771_Sensor.Set_ALS_xGain((byte)again);
      Reg_ALSGain_Changed();
    }

    private void cbRegALS_AGL_CheckedChanged(object sender, EventArgs e)
    {
      cbRegALS_AGL_Changed(cbRegALS_AGL.Checked);
    }

    private void cbRegALS_AGL_Changed(bool low)
    {
      // Don't check mInit_Complete because this can only be changed with an _X_ USB board.
      mTSL2771_Sensor.Set_ALS_Gain_LoweredB(low);

      // The label states the reduction factor so the check box shows the gain mode in force.
      if (low) cbRegALS_AGL.Text = "AGL (Reduced by 1/6)";
      else cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
    }

    private void Init_Functional()
    {
      // timer1 is stopped so no tick fires while the sensor is being reconfigured, and started
      // again as the last step.
      timer1.Enabled = false;
      tabInputs.SelectedTab = this.tabInputFunctional;
      tabOutputs.SelectedTab = this.tabOutputFunctional;

      // Starts from the minimum sensor setup, then pushes the current functional-tab choices for
      // ALS time, ALS gain, wait time, diode and power onto it.
      mTSL2771_Sensor.Init_Sensor_Min();
      ALSTime_Changed_Functional();
      ALSGain_Changed_Functional();
      WaitTime_Changed_Functional();
      ProxDiode_Changed_Functional();
      ProxPower_Changed_Functional();
      // Proximity gain is fixed at 1X and long wait is turned off, after the tab choices are
      // applied.
      mTSL2771_Sensor.Set_Prox_xGain(1);
      mTSL2771_Sensor.Set_Wait_Long(0);

      // Automatic ALS gain and proximity power are turned off so the values chosen on this tab
      // stay in force; Init_Demo turns both on.
      mTSL2771_Sensor.m_AutoGainALS = false;
      mTSL2771_Sensor.m_AutoPowerProx = false;
      Update_Prox_Thresholds();
      timer1.Enabled = true;
    }

    private void Update_Functional()
    {
      // Device is a 65-byte buffer that ReadReg32 refills before each group of values below; the
      // displayed numbers come from the sensor's getters.
      byte[] Device = new byte[65];

      mTSL2771_Sensor.ReadReg32(Device); // need to include PID for 2x71
      // Times are kept in microseconds and shown in milliseconds. Example: 50000 us shows as 50
      // ms.
      double tMS = mTSL2771_Sensor.Get_ALS_Time_us() / 1000.0;  // ms
      nFcnALSTime.Text = tMS.ToString();
      nFcnATime.Text = tMS + " ms";

      mTSL2771_Sensor.ReadReg32(Device); // need to include PID for 2x71
      tMS = mTSL2771_Sensor.Get_Wait_Time_us() / 1000.0; // min time is 2.8 ms for 2x71
      nFcnWaitTime.Text = tMS.ToString();
      nFcnWTime.Text = tMS + " ms";

      mTSL2771_Sensor.ReadReg32(Device); // need to include PID for 2x71
      // Proximity time shown is the integration time plus the pulse time, both widened to long
      // before adding.
      double prox_ms = ((long)mTSL2771_Sensor.Get_Prox_Time_us() + (long)mTSL2771_Sensor.Get_Prox_Pulse_us()) / 1000.0;  // ms
      nFcnProxTime.Text = prox_ms.ToString("F2") + " ms"; // ms

      mTSL2771_Sensor.ReadReg32(Device); // need to include PID for 2x71
      nFcnALSGain.Text = mTSL2771_Sensor.Get_ALS_xGain().ToString();

      nFcnProxDiode.Text = mTSL2771_Sensor.Get_Prox_Diode_Type();

      // The sensor's power index selects the combo entry directly, so the combo's item order must
      // match the sensor's power indices.
      int index = mTSL2771_Sensor.Get_Prox_Power_Index();
      nFcnProxPower.SelectedIndex = index;

      Update_Prox_Thresholds();
    }


    private void Do_ALS_Functional()
    {
      // Shows the raw CH0 and CH1 counts, then the lux values derived from them.
      nFcnChCValue.Text = mTSL2771_Sensor.Device.C0DATA.ToString();
      nFcnChRValue.Text = mTSL2771_Sensor.Device.C1DATA.ToString();
      Display_LUX_Functional();
    }

    private void Do_Prox_Functional()
    {
      // Any exception while reading or formatting is swallowed, so fields not yet reached keep
      // their last values.
      try
      {
        nFcnProxValue.Text = mTSL2771_Sensor.Device.Prox.ToString();

        double proxavg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
        nFcnProxAvg.Text = "ProxAvg = " + proxavg.ToString("F0");
        nFcnStdev.Text = "Stdev = " + mTSL2771_Sensor.m_Last_ProxStats.Stdev.ToString("F1");

        // cbProxTrunc gives how many of 10 bits to keep, and the average is shifted right by the
        // rest. Example: 8 bits gives shift 2, so an average of 700 shows as 175.
        int shift = 10 - Convert2Int32(cbProxTrunc.Text);
        int truncProx = (int)proxavg >> shift;
        nFcnProxTrunc.Text = truncProx.ToString();

        double proxValue = mTSL2771_Sensor.m_Last_ProxStats.Avg;
        // Two thresholds give hysteresis: red is set above detect, white below release, and
        // between them the colour stays as it was.
        if (proxValue > m_Prox_Detect_Threshold) nFcnProxDetect.BackColor = Color.Red;
        if (proxValue < m_Prox_Release_Threshold) nFcnProxDetect.BackColor = Color.White;
      }
      catch { }
    }

    private void Do_Prox_LongDist()
    {
      // Marks yellow whenever the average leaves the band between release and detect on either
      // side; inside the band it is white.
      double proxAvg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
      if (proxAvg < m_Prox_Detect_Threshold && proxAvg > m_Prox_Release_Threshold)
        nFcnMotionDetect.BackColor = Color.White;
      else
        nFcnMotionDetect.BackColor = Color.Yellow;
    }

    // Compute Lux using this Device's coefficients and calibration source glass attenuation factor GA.
    // If Glass Attenuation is not known, any value will work and the user needs to do a calibration - see GA.doc
    double Get_Lux_xGA()
    {
      if (cbIRR.Checked)
      {
        // With cbIRR checked, lux comes from Get_LUX10_Min at m_Log_Index, divided by 10.
        return mTSL2771_Sensor.Get_LUX10_Min(m_Log_Index) / 10.0;
      }
      else
      {
        double gaValue;
        // When tGA holds a number it is passed as the attenuation to the standard equation;
        // otherwise Get_Lux is used, which passes an attenuation of 1.
        if (tGA.TryDoubleValue(out gaValue))
        {
          double lb = mTSL2771_Sensor.Get_LUX_FP_Standard(gaValue);
          return lb;
        }
        else
          return Get_Lux();
      }
    }

    double Get_Lux()
    {
      double lux = mTSL2771_Sensor.Get_LUX_FP_Standard(1);
      return lux;
    }

    // Display Lux, lux/GA, custom lux, IR factor and backlight gray level.
    void Display_LUX_Functional()
    {
      // Display LUX and Lux/GA values for standard coef.
      double lux = Get_Lux(); // Standard
      // Custom lux is computed on every call, but shown only while m_Lux_Custom is set.
      double luxx = Get_Lux_xGA();  // Standard/GA
      double custLux = mTSL2771_Sensor.Get_LUX_FP_Custom(1.0);

      // Display standard coef lux
      nFcnLUX1.Text = lux.ToString("F4");
      nFcnLUX2.Text = luxx.ToString("F1");

      // Potentially Display custom lux
      if (m_Lux_Custom)
      {
        nFcnCustomLux.Text = "Custom Lux";
        nFcnCustomLuxValue.Text = custLux.ToString("F1");
      }
      else
      {
        nFcnCustomLux.Text = "";
        nFcnCustomLuxValue.Text = "";
      }

      // Update IR factor
      if (mTSL2771_Sensor.Device.C0DATA > 0) nFcnIR_Clear.Text = (1000.0 / mTSL2771_Sensor.m_Last_C0C1_Ratio).ToString("F3");
      else nFcnIR_Clear.Text = "1";

      // Compute value 0 to 255 for LCD backlight
      uint luxInt = (uint)lux;
      uint chX = 0;
      uint minBkltValue = 54;
      uint midBkltValue = 67;
      uint hiBkltValue = 85;
      uint maxLux = 328;

      // The backlight level is piecewise linear in lux. Below 8 lux it runs from 54 to 67, from 8
      // to 72 lux it runs 67 to 85, and from 72 to 328 lux it runs 85 to 100. It is then scaled
      // from 0–100 to 0–255. Example: 40 lux gives 67 + 32*18/64 = 76, and 76*255/100 = 193.
      if (luxInt < 8) chX = minBkltValue + luxInt * (midBkltValue - minBkltValue) / 8;
      else if (luxInt < 72) chX = midBkltValue + (luxInt - 8) * (hiBkltValue - midBkltValue) / 64;
      else if (luxInt < maxLux) chX = hiBkltValue + (luxInt - 72) * (100 - hiBkltValue) / (maxLux - 72);
      else chX = 100;

      // Scales the 0 to 100 level into the 0 to 255 gray range; at or above 328 lux the result is
      // 255.
      chX = chX * 255 / 100;
      bBacklight.BackColor = m_Util.Set_Gray(chX);

      if (mTSL2771_Sensor.CloseSaturation2771(75, mTSL2771_Sensor.Device.C0DATA)) // set 75% of max count
        nFcnSaturation.Text = ">75% Saturated";
      else
        nFcnSaturation.Text = "";
    }

    #endregion

    #region LUX EQ
    // Take latest measured values for fields tLuxEq_DGF, tLuxEq_CoefB, tLuxEq_CoefC, tLuxEq_CoefD,
    // which are either coefs for standard equations or the coefs set by user from LUX EQ tab,
    // scale by DGF, CPL = ATIME * AGAIN and Calc and Display lux results 1/2
    void Do_LuxEqs()
    {
      // An exception abandons the update part way, leaving fields not yet written unchanged.
      try
      {
        // Coefficients are read from the text boxes on each call, so edits on the lux-equation tab
        // take effect on the next pass even before Set is pressed.
        double Digital_Gain_Factor = Convert2Double(tLuxEq_DGF.Text);
        double CoefB = Convert2Double(tLuxEq_CoefB.Text); // R Factor b
        double CoefC = Convert2Double(tLuxEq_CoefC.Text); // R Factor c
        double CoefD = Convert2Double(tLuxEq_CoefD.Text); // R Factor d

        ushort chC = mTSL2771_Sensor.Device.C0DATA;
        ushort chR = mTSL2771_Sensor.Device.C1DATA;
        nLuxEq_C0DATA.Text = chC.ToString();
        nLuxEq_C1DATA.Text = chR.ToString();

        // CPL divides integration time in ms times gain by DGF. Example: 100000 us at 8X with DGF
        // 400 gives 100000 * 8 / 400 / 1000 = 2.
        double CPL = mTSL2771_Sensor.Device.ALS_Time_us * mTSL2771_Sensor.Device.ALS_xGain / Digital_Gain_Factor / 1000.0;
        // Two line equations are evaluated and the larger is kept. Example: chC 1000, chR 200, B
        // 1.9, C 0.7, D 1.2 and CPL 2 give Lux1 = (1000 - 380) / 2 = 310 and Lux2 = (700 - 240) /
        // 2 = 230, so Lux = 310.
        double Lux1 = (chC - CoefB * chR) / CPL;
        double Lux2 = (CoefC * chC - CoefD * chR) / CPL;
        double Lux = Lux1;
        if (Lux2 > Lux) Lux = Lux2;

        // This is floating-point division, so chC = 0 gives infinity or NaN rather than an
        // exception.
        double Ratio = (double)chR / (double)chC;
        if (!mTSL2771_Sensor.CloseSaturation2771(75, mTSL2771_Sensor.Device.C0DATA)) // set 75% of max count
          nLuxEqSaturation.Text = "";
        else
        {
          // When CH0 is at or above 75% of full scale, its count is no longer trusted. Lux is
          // rebuilt from CH1 using the last stored C0/C1 ratio, which is kept scaled by 1000.
          Ratio = 1000.0 / mTSL2771_Sensor.m_Last_C0C1_Ratio;

          if (mTSL2771_Sensor.CloseSaturation2771(100, mTSL2771_Sensor.Device.C0DATA))
            nLuxEqSaturation.Text = "CH0 Saturated - Extended Lux CH1 Only";
          else
            nLuxEqSaturation.Text = "CH0 >75% Saturated - Extended Lux CH1 Only";

          // If CH1 is also at full scale, lux is forced to 0; otherwise it is chR * (1 / Ratio -
          // CoefB) / CPL, which is the first equation with chC replaced by chR / Ratio.
          if (mTSL2771_Sensor.CloseSaturation2771(100, mTSL2771_Sensor.Device.C1DATA))
          {
            nLuxEqSaturation.Text = "CH1 Saturated - Lux Out of Range";
            Lux = 0;
          }
          else
            Lux = chR * (1 / Ratio - CoefB) / CPL;
        }

        // Negative results are clamped to 0.
        if (0 > Lux) Lux = 0;

        // Zero-count messages are checked last so they replace any saturation text, and CH0 = 0
        // wins over CH1 = 0.
        if (chR == 0) nLuxEqSaturation.Text = "CH1 Count = 0";
        if (chC == 0) nLuxEqSaturation.Text = "CH0 Count = 0";

        nLuxEq_CPL.Text = CPL.ToString("F2");
        nLuxEq_CalcLux1.Text = Lux1.ToString("F1");
        nLuxEq_CalcLux2.Text = Lux2.ToString("F1");
        nLuxEq_CalcLux.Text = Lux.ToString("F1");

        double dBreakpoint = (1.0 - CoefC) / (CoefB - CoefD);
        double iBreakpoint = 1.0 - dBreakpoint * CoefB;

        double maxRatio = CoefC / CoefD;
        // IRFactor is lux times CPL over CH0, the lux each CH0 count is worth. Example: Lux 310,
        // CPL 2 and chC 1000 give 0.62.
        double IRFactor = Lux * CPL / chC;
        nLuxEq_Ratio.Text = Ratio.ToString("F2");
        nLuxEq_IRF.Text = IRFactor.ToString("F2");

        // Moves m_LuxEq_Point on the chart to Ratio on x and IRFactor on y, the same axes the
        // calibration points use.
        m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, 0.02, Ratio, IRFactor);

      } // end try
      catch
      {
      }
    } // end Do_LuxEqs

    private void bLuxEq_Set_Click(object sender, EventArgs e)
    {
      LuxEq_Set();
    }

    // Set standard coef
    private void bLuxEq_Reset_Click(object sender, EventArgs e)
    {
      // Restores the standard coefficients into the text boxes, then clears every captured point
      // and m_Lux_Custom so custom lux stops showing.
      LuxEq_Display_Standard_Coef();
      LuxEq_Display_Reset();
    }

    private void LuxEq_Display_Reset()
    {
      // Clear out any current entries.
      tF_Lux.Text = "";
      tF_C0DATA.Text = "";
      tF_C1DATA.Text = "";
      tI_Lux.Text = "";
      tI_C0DATA.Text = "";
      tI_C1DATA.Text = "";
      tD_Lux.Text = "";
      tD_C0DATA.Text = "";
      tD_C1DATA.Text = "";
      // Shows the integration time and gain now in force, on which captured counts depend.
      nLuxEq_ATIMEms.Text = (mTSL2771_Sensor.Device.ALS_Time_us / 1000.0).ToString("F1");
      nLuxEq_AGAINx.Text = mTSL2771_Sensor.Device.ALS_xGain.ToString();
      m_Lux_Custom = false;
    }

    private void LuxEq_Set()
    {
      // Values are taken as typed, sent to the sensor as custom coefficients and used to redraw
      // the chart; m_Lux_Custom makes Display_LUX_Functional show custom lux.
      double d = Convert2Double(tLuxEq_DGF.Text);
      double cb = Convert2Double(tLuxEq_CoefB.Text);
      double cc = Convert2Double(tLuxEq_CoefC.Text);
      double cd = Convert2Double(tLuxEq_CoefD.Text);

      // Set Cal values - for calc CPL = CAL_ATIME * CAL_AGAIN
      mTSL2771_Sensor.Set_LUX_Coef_Custom(d, cb, cc, cd);
      Set_LuxEq2_Plot(cb, cc, cd);
      m_Lux_Custom = true;
    }

    private void LuxEq_FScale()
    {
      // Single-point calibration: standard lux is computed for the captured counts with
      // attenuation 1, and the standard DGF is scaled by entered lux over that. Example: entered
      // 200 against computed 250 gives Scale 0.8, so DGF 400 becomes 320 and tGA shows 0.80.
      double eqLux = Convert2Double(tF_Lux.Text);
      ushort eqCHC = Convert2UInt16(tF_C0DATA.Text);
      ushort eqCHR = Convert2UInt16(tF_C1DATA.Text);

      double curLux = mTSL2771_Sensor.Get_LUX_FP_Standard(1.0, eqCHC, eqCHR);
      double Scale = eqLux / curLux;

      double dgf = mTSL2771_Sensor.m_iDGF;
      dgf *= Scale;  // Scale the DGF
      tLuxEq_DGF.Text = dgf.ToString("F1");
      tGA.Text = Scale.ToString("F2");
      // Only the DGF is passed to the sensor here.
      mTSL2771_Sensor.Set_LUX_Coef_Custom(dgf);
    }

    private void LuxEq_IScale()
    {
      // Same scaling as LuxEq_FScale, using the incandescent point instead.
      double eqLux = Convert2Double(tI_Lux.Text);
      ushort eqCHC = Convert2UInt16(tI_C0DATA.Text);
      ushort eqCHR = Convert2UInt16(tI_C1DATA.Text);

      double curLux = mTSL2771_Sensor.Get_LUX_FP_Standard(1.0, eqCHC, eqCHR);
      double Scale = eqLux / curLux;

      double dgf = mTSL2771_Sensor.m_iDGF;
      dgf *= Scale; // Scale the DGF
      tLuxEq_DGF.Text = dgf.ToString("F1");
      tGA.Text = Scale.ToString("F2");
      mTSL2771_Sensor.Set_LUX_Coef_Custom(dgf);
    }


    private void bLuxEq_Calculate_Click(object sender, EventArgs e)
    {
      LuxEq_Calculate();
    }

    // Calculate DGF, Coef B, C, D
    private void LuxEq_Calculate()
    {
      // All four start at 0 and are filled only when both fluorescent and incandescent points are
      // complete.
      double DGF = 0;
      double CoefB = 0;
      double CoefC = 0;
      double CoefD = 0;

      // Must run first: it sets the three completeness flags that choose the branch below and
      // clears m_Lux_Custom.
      LuxEq_Check_Coef();
      if (mLuxEq_FOK && mLuxEq_IOK)
      {
        // Segment 2 needs the DGF from segment 1, so it follows it. The dimmed point is used only
        // when its fields are visible and complete; otherwise C and D are estimated from the
        // incandescent point.
        Calculate_Seg1(ref DGF, ref CoefB); // Seg1 incandescent and fluorescent; DGF, Coef b
        if (mDimmedHidden)
        {
          Estimate_Seg2(DGF, ref CoefC, ref CoefD); //// Seg2 estimate   Coef c, d
          nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
        }
        else
        {
          if (mLuxEq_DOK)
          {
            Calculate_Seg2(DGF, ref CoefC, ref CoefD); // Seg2 calculate  Coef c, d
            nCalcMsg.Text = "Calculating Seg 1, Calculating Seg2";
          }
          else
          {
            Estimate_Seg2(DGF, ref CoefC, ref CoefD); // Seg2 estimate  Coef c, d
            nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
          }
        }
      }
      else if (mLuxEq_IOK) { LuxEq_IScale(); nCalcMsg.Text = "Scaling Incandescent"; }
      else if (mLuxEq_FOK) { LuxEq_FScale(); nCalcMsg.Text = "Scaling Fluorescent"; }
      else nCalcMsg.Text = "Incomplete Data";

      // This runs only when the segment calculation ran, so scaled coefficients are kept otherwise.
      if (mLuxEq_FOK && mLuxEq_IOK)
      {
        // The sensor and chart get the calculated coefficients only on this path, so the scaling
        // paths keep the DGF they set.
        mTSL2771_Sensor.Set_LUX_Coef_Custom(DGF, CoefB, CoefC, CoefD);
        Set_LuxEq2_Plot(CoefB, CoefC, CoefD);
      }
    }

    // Check for an incomplete data point to prevent a fault on date entry
    void LuxEq_Check_Coef()
    {
      // A point counts as complete when its lux and both counts are non-empty; content is not
      // checked here, so a non-number later becomes 0 in the converters.
      mLuxEq_FOK = false;
      mLuxEq_IOK = false;
      mLuxEq_DOK = false;
      m_Lux_Custom = false;
      if (tF_Lux.Text != "" && tF_C0DATA.Text != "" && tF_C1DATA.Text != "") mLuxEq_FOK = true;
      if (tI_Lux.Text != "" && tI_C0DATA.Text != "" && tI_C1DATA.Text != "") mLuxEq_IOK = true;
      if (tD_Lux.Text != "" && tD_C0DATA.Text != "" && tD_C1DATA.Text != "") mLuxEq_DOK = true;
    }

    private void LuxEq_Display_Standard_Coef()
    {
      // Display standard coefs
      tLuxEq_DGF.Text = mTSL2771_Sensor.m_iDGF.ToString("F1");
      // Standard B, C and D are stored scaled by 1000 and shown with three decimals; DGF is shown
      // as stored.
      tLuxEq_CoefB.Text = (mTSL2771_Sensor.m_iCoefB / 1000.0).ToString("F3");
      tLuxEq_CoefC.Text = (mTSL2771_Sensor.m_iCoefC / 1000.0).ToString("F3");
      tLuxEq_CoefD.Text = (mTSL2771_Sensor.m_iCoefD / 1000.0).ToString("F3");
    }

    // return DGF
    double Calculate_Seg1(ref double DGF, ref double CoefB)
    {
      // DGF, CoefB Calculations using Fluorescent and Incandescent values
      double fL = Convert2Double(tF_Lux.Text);
      // Solves L = dgf * CH0 - coefb * CH1 through both points by Cramer's rule. Example:
      // fluorescent 300 lux at 1000 and 200 counts, incandescent 200 lux at 1000 and 600 give dgf
      // = 140000 / 400000 = 0.35 and coefb = (350 - 200) / 600 = 0.25.
      double iL = Convert2Double(tI_Lux.Text);

      double fG = Convert2Double(tF_C0DATA.Text);
      double fR = Convert2Double(tF_C1DATA.Text);
      double iG = Convert2Double(tI_C0DATA.Text);
      double iR = Convert2Double(tI_C1DATA.Text);

      double dgf = (fL * iR - iL * fR) / (fG * iR - iG * fR);
      double coefb = (dgf * iG - iL) / iR;

      // Multiplying by time in ms and gain turns dgf into the DGF that CPL uses, giving CPL = 1 /
      // dgf; with B = coefb / dgf, Lux1 = (chC - B * chR) / CPL passes through both points.
      // Example: 0.35 at 100000 us and 1X gives DGF 35.
      DGF = dgf * mTSL2771_Sensor.Device.ALS_Time_us * mTSL2771_Sensor.Device.ALS_xGain / 1000;
      CoefB = coefb / dgf;

      tLuxEq_DGF.Text = DGF.ToString("F1");
      tLuxEq_CoefB.Text = CoefB.ToString("F3");


      // Display segment 1 data
      double scale = 1 / dgf;
      // Each point is plotted at CH1 over CH0 against lux / (dgf * CH0), the same axes Do_LuxEqs
      // uses for Ratio and IRFactor.
      double yValue = fL * scale / fG;
      double xValue = fR / fG;
      m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, 0.02, xValue, yValue);
      yValue = iL * scale / iG;
      xValue = iR / iG;
      m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, 0.02, xValue, yValue);
      m_Lux_Custom = true;

      return DGF;
    }

    void Calculate_Seg2(double DGF, ref double CoefC, ref double CoefD)
    {
      // Set CoefC, CoefD Calculations using Incandescent and Dimmed values
      double iL = Convert2Double(tI_Lux.Text);
      // Fits L = coefc * CH0 - coefd * CH1 through the incandescent and dimmed points by Cramer's
      // rule.
      double dL = Convert2Double(tD_Lux.Text);
      double iG = Convert2Double(tI_C0DATA.Text);
      double iR = Convert2Double(tI_C1DATA.Text);
      double dG = Convert2Double(tD_C0DATA.Text);
      double dR = Convert2Double(tD_C1DATA.Text);

      double D = (iL / iG - dL / dG) / (iR / iG - dR / dG);
      double coefc = (iL * dR - dL * iR) / (iG * dR - dG * iR);
      double coefd = (coefc * dG - dL) / dR;

      // DGF2 equals the CPL that Do_LuxEqs computes from this DGF, so multiplying the raw fit by
      // it makes Lux2 = (C * chC - D * chR) / CPL reproduce both points.
      double DGF2 = mTSL2771_Sensor.Device.ALS_Time_us * mTSL2771_Sensor.Device.ALS_xGain / 1000.0 / DGF;
      double scale = 1 / DGF2;

      CoefC = coefc / scale;
      CoefD = coefd / scale;
      tLuxEq_CoefC.Text = CoefC.ToString("F3");
      tLuxEq_CoefD.Text = CoefD.ToString("F3");

      // Plots the dimmed point on the same ratio and lux-per-count axes as segment 1.
      double yValue = dL * DGF2 / dG;
      double xValue = dR / dG;
      m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.02, xValue, yValue);
      m_Lux_Custom = true;
    }

    void Estimate_Seg2(double DGF, ref double CoefC, ref double CoefD)
    {
      // Without a dimmed point, D is set from the incandescent ratio, and C is then chosen so C *
      // iG - D * iR = iL * DGF2, making the second equation pass through the incandescent point.
      double iL = Convert2Double(tI_Lux.Text);
      double iG = Convert2Double(tI_C0DATA.Text);
      double iR = Convert2Double(tI_C1DATA.Text);

      double D = iR / iG;
      double DGF2 = mTSL2771_Sensor.Device.ALS_Time_us * mTSL2771_Sensor.Device.ALS_xGain / DGF / 1000.0;
      double E = iL * DGF2 / iG; // scale by DGF because no PGA

      // The constant is 0.65 when Check_TSL2x72 or Check_TMD2x72 is true, else 0.6. Example: ratio
      // 0.5 and E 0.2 give CoefD = 0.2 / 0.1 = 2 with 0.6.
      if (Check_TSL2x72() || Check_TMD2x72()) CoefD = E / (0.65 - D);
      else CoefD = E / (0.6 - D);

      tLuxEq_CoefD.Text = CoefD.ToString("F3");
      CoefC = (iL * DGF2 + CoefD * iR) / iG;

      tLuxEq_CoefC.Text = CoefC.ToString("F3");
      m_Lux_Custom = true;
    }

    #region Seven Buttons
    // capture clear and IR for each standard: Fluorescent, Incandescent, and Dimmed
    // Also Capture lux if available via CBL2, numeric inputs.
    private void bLuxEq_FluorSet_Click(object sender, EventArgs e)
    {
      // Captures the live counts as the fluorescent point and shows CH1 over CH0 to two decimals;
      // the next two buttons do the same for incandescent and dimmed.
      tF_C0DATA.Text = mTSL2771_Sensor.Device.C0DATA.ToString();
      tF_C1DATA.Text = mTSL2771_Sensor.Device.C1DATA.ToString();
      nLEF_Ratio.Text = ((double)mTSL2771_Sensor.Device.C1DATA / (double)mTSL2771_Sensor.Device.C0DATA).ToString("F2");
    }

    private void bLuxEq_IncandSet_Click(object sender, EventArgs e)
    {
      tI_C0DATA.Text = mTSL2771_Sensor.Device.C0DATA.ToString();
      tI_C1DATA.Text = mTSL2771_Sensor.Device.C1DATA.ToString();
      nLEI_Ratio.Text = ((double)mTSL2771_Sensor.Device.C1DATA / (double)mTSL2771_Sensor.Device.C0DATA).ToString("F2");
    }

    private void bLuxEq_DimmedSet_Click(object sender, EventArgs e)
    {
      tD_C0DATA.Text = mTSL2771_Sensor.Device.C0DATA.ToString();
      tD_C1DATA.Text = mTSL2771_Sensor.Device.C1DATA.ToString();
      nLED_Ratio.Text = ((double)mTSL2771_Sensor.Device.C1DATA / (double)mTSL2771_Sensor.Device.C0DATA).ToString("F2");
    }

    private void bLuxEq_FluorLux_Click(object sender, EventArgs e)
    {
      // Fills the lux field with the sensor's standard lux when no meter reading is typed in.
      tF_Lux.Text = Get_Lux().ToString("F1");
    }

    private void bLuxEq_IncandLux_Click(object sender, EventArgs e)
    {
      tI_Lux.Text = Get_Lux().ToString("F1");
    }

    private void bLuxEq_DimmedLux_Click(object sender, EventArgs e)
    {
      tD_Lux.Text = Get_Lux().ToString("F1");
    }
    #endregion

    // Hide dimmed fields if required
    private void bDimmedEnable_Click(object sender, EventArgs e)
    {
      // mDimmedHidden is passed as the show flag, so each click toggles visibility; ShowDimmed
      // updates the flag to match.
      ShowDimmed(mDimmedHidden);
    }

    private void ShowDimmed(bool show)
    {
      if (show)
      {
        nDimmedTitle.Show();
        bLuxEq_DimmedLux.Show();
        tD_Lux.Show();
        tD_C0DATA.Show();
        tD_C1DATA.Show();
        bLuxEq_DimmedSet.Show();
        nLED_Ratio.Show();
        labD_Lux.Show();
        mDimmedHidden = false;
      }
      else
      {
        nDimmedTitle.Hide();
        bLuxEq_DimmedLux.Hide();
        tD_Lux.Hide();
        tD_C0DATA.Hide();
        tD_C1DATA.Hide();
        bLuxEq_DimmedSet.Hide();
        nLED_Ratio.Hide();
        labD_Lux.Hide();
        mDimmedHidden = true;
      }
    }
    #endregion

    private void bManualStep_Click(object sender, EventArgs e)
    {
      LinAct.StepLinearActuator();
    }

    private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
    {
      ALSGain_Changed_Functional();
    }

    void ALSGain_Changed_Functional()
    {
      // Non-numeric text becomes 0 through Convert2Int32 before the byte cast.
      int again = Convert2Int32(nFcnALSGain.Text);
      mTSL2771_Sensor.Set_ALS_xGain((byte)again);
    }

    private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
    {
      ALSTime_Changed_Functional();
    }

    void ALSTime_Changed_Functional()
    {
      // Entered milliseconds become microseconds, and the label reads the time back from the
      // sensor rather than echoing the entry.
      double t_ms = Convert2Double(nFcnALSTime.Text);
      uint t_us = (uint)(1000 * t_ms);
      mTSL2771_Sensor.Set_ALS_Time_us(t_us);
      nFcnATime.Text = mTSL2771_Sensor.Get_ALS_Time_us() / 1000.0 + " ms";
      double prox_ms = ((long)mTSL2771_Sensor.Get_Prox_Time_us() + (long)mTSL2771_Sensor.Get_Prox_Pulse_us()) / 1000.0;  // ms
      nFcnProxTime.Text = prox_ms.ToString("F2") + " ms"; // ms

      // Reset_Timer follows every time or power change in this section.
      Reset_Timer();
    }

    void WaitTime_SelectedIndexChanged(object sender, EventArgs e)
    {
      WaitTime_Changed_Functional();
    }

    void WaitTime_Changed_Functional()
    {
      double t_ms = Convert2Double(nFcnWaitTime.Text);

      uint t_us = (uint)(1000 * t_ms);
      mTSL2771_Sensor.Set_Wait_Time_us(t_us);
      nFcnWTime.Text = mTSL2771_Sensor.Get_Wait_Time_us() / 1000.0 + " ms";

      Reset_Timer();
    }

    void ProxPower_SelectedIndexChanged(object sender, EventArgs e)
    {
      ProxPower_Changed_Functional();
    }

    void ProxPower_Changed_Functional()
    {
      // Index and sensor are set together by Set_ProxPower, then the total proximity time is
      // redisplayed.
      Set_ProxPower((byte)nFcnProxPower.SelectedIndex); // simpler and less error prone this way.

      double prox_ms = ((long)mTSL2771_Sensor.Get_Prox_Time_us() + (long)mTSL2771_Sensor.Get_Prox_Pulse_us()) / 1000.0;  // ms
      nFcnProxTime.Text = prox_ms.ToString("F2") + " ms"; // ms

      Reset_Timer();
    }

    void Set_ProxPower(byte index)
    {
      // Writes the power to the sensor and mirrors the index in the combo.
      mTSL2771_Sensor.Set_Prox_Power2(index);
      nFcnProxPower.SelectedIndex = index;
    }

    private void bFcnPowerUp_Click(object sender, EventArgs e)
    {
      // Steps up by one, capped at index 11.
      byte num = (byte)(nFcnProxPower.SelectedIndex + 1);
      if (num > 11) num = 11;
      nFcnProxPower.SelectedIndex = num;
      ProxPower_Changed_Functional();
    }

    private void bFcnPowerDown_Click(object sender, EventArgs e)
    {
      byte PowerDown = (byte)nFcnProxPower.SelectedIndex;
      // Indexes 1 and 0 both step down to 0.
      if (PowerDown <= 1) PowerDown = 0; else PowerDown--;
      nFcnProxPower.SelectedIndex = PowerDown;
      ProxPower_Changed_Functional();
    }

    private void ProxDiode_SelectedIndexChanged(object sender, EventArgs e)
    {
      ProxDiode_Changed_Functional();
    }

    void ProxDiode_Changed_Functional()
    {
      mTSL2771_Sensor.Set_Prox_Diode_Type(nFcnProxDiode.Text);
    }

    #region PROX

    // Prox Thresholds
    void sldrProxRelease_Scroll(object sender, EventArgs e)
    {
      // Each slider writes its field, and Update_Prox_Thresholds clamps it and syncs labels and
      // sliders.
      m_Prox_Release_Threshold = (uint)sldrProxRelease.Value;

      Update_Prox_Thresholds();
    }

    void sldrProxDetect_Scroll(object sender, EventArgs e)
    {
      m_Prox_Detect_Threshold = (uint)sldrProxDetect.Value;

      Update_Prox_Thresholds();
    }

    void Update_Prox_Thresholds()
    {
      // Both thresholds end in the range 1 to m_Max_Prox_Threshold; detect is not forced above
      // release.
      if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = (uint)m_Max_Prox_Threshold;
      if (m_Prox_Release_Threshold > m_Max_Prox_Threshold) m_Prox_Release_Threshold = (uint)m_Max_Prox_Threshold;
      if (m_Prox_Detect_Threshold < 1) m_Prox_Detect_Threshold = 1;
      if (m_Prox_Release_Threshold < 1) m_Prox_Release_Threshold = 1;

      lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
      lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();
      sldrProxDetect.Value = (int)m_Prox_Detect_Threshold;
      sldrProxRelease.Value = (int)m_Prox_Release_Threshold;
    }

    // Set detect threshold at avg + stdev multiple, release at avg - stdev multiple
    void ProxSet_Stdev(int stdev)
    {
      // Example: Avg 500, Stdev 10 and multiple 6 give detect 560 and release 440; a deviation
      // above the average sets release to 0, which Update_Prox_Thresholds raises to 1.
      double avg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
      double dev = mTSL2771_Sensor.m_Last_ProxStats.Stdev * stdev;

      m_Prox_Detect_Threshold = (uint)(avg + dev);
      if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = (uint)m_Max_Prox_Threshold;
      if (dev > avg) m_Prox_Release_Threshold = 0;
      else m_Prox_Release_Threshold = (uint)(avg - dev);

      Update_Prox_Thresholds();
    }

    private void nFcnProxSet6Stdev_Click(object sender, EventArgs e)
    {
      // The combo index is zero-based, so item 0 means one standard deviation.
      ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
    }
    #endregion

    #endregion

    //----------------------------------------------------------------------
    #region DEMO

    void Init_Demo()
    {
      timer1.Enabled = false;
      tabInputs.SelectedTab = this.tabInputDemo;
      tabOutputs.SelectedTab = this.tabOutputDemo;

      // Unlike Init_Functional, this fixes ALS time at 50 ms and turns on automatic ALS gain and
      // proximity power; distances start in mm.
      m_Demo_Inches = false;
      mTSL2771_Sensor.Init_Sensor_Min();
      mTSL2771_Sensor.Set_ALS_Time_us(50000); // 50 ms
      mTSL2771_Sensor.m_AutoGainALS = true;
      mTSL2771_Sensor.m_AutoPowerProx = true;

      timer1.Enabled = true;
    }

    void bDemoCal_Click(object sender, EventArgs e)
    {
      CalDistance();
    }

    void CalDistance()
    {
      timer1.Enabled = false;
      // Power index 3 is set before the target is placed; the dialog blocks until closed, then the
      // latest average rescales the distance factor.
      mTSL2771_Sensor.Set_Prox_Power2(3);
      MessageBox.Show
        ("Set Target at 100 mm (4 Inches)", "Pelneza Proximity Sensor",
         MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
      AdjustDist(mTSL2771_Sensor.m_Last_ProxStats.Avg);
      timer1.Enabled = true;
    }

    void nDemoReset_Click(object sender, EventArgs e)
    {
      Init_Demo();
    }

    void InchesMM_Click(object sender, EventArgs e)
    {
      // Toggles the unit; the unit button names the unit a click would switch to, and the
      // calibration button names the distance in the chosen unit.
      if (m_Demo_Inches)
      {
        m_Demo_Inches = false;
        bDemoInchesMM.Text = "inches";
        bDemoCal.Text = "Cal to 100 mm";
      }
      else
      {
        m_Demo_Inches = true;
        bDemoInchesMM.Text = "mm";
        bDemoCal.Text = "Cal to 4 inches";
      }
    }

    double Get_Distance(uint Prox)
    {
      if (Prox == 0) return 0;
      else
      {
        // Distance is the calibration factor times the square root of the sensor's relative
        // distance, capped at 1300; a zero count returns 0.
        double distance = mTSL2771_Sensor.Calc_Relative_Distance(Prox);
        distance = m_Demo_DistScaleFactor * Math.Sqrt(distance);
        if (distance > 1300) distance = 1300;
        return distance;
      }
    }

    double CalcDistance(uint Prox)
    {
      if (Prox == 0) return 0;
      else
      {
        // The scale factor is already applied inside Get_Distance.
        return Get_Distance(Prox);
      }
    }

    void AdjustDist(double AvgProx)
    {
      // Rescales the factor so the current average maps to 100. Example: a computed 80 with factor
      // 1.0 makes the factor 1.25.
      double r_Log = Get_Distance((uint)AvgProx);
      if (r_Log > 0)
        m_Demo_DistScaleFactor = m_Demo_DistScaleFactor * 100 / r_Log;
    }

    #endregion

    //----------------------------------------------------------------------
    #region CONVERT

    // convert x.y to double
    private double Convert2Double(string text)
    {
      int[] IntValues = new int[8];
      int NumParts = 0;
      int div = 1;
      double val;
      // Splits on periods: one part is returned as an integer, two as integer plus fraction.
      // Example: "12.34" gives 34 / 100 + 12 = 12.34. Empty text gives one empty part, which
      // becomes 0 and counts as an error.
      string[] Values = text.Split('.');
      // A part that is not an integer counts as 0 and is reported in nErrorMsg rather than thrown.
      foreach (string Value in Values)
        IntValues[NumParts++] = Convert2Int32(Value);
      if (NumParts == 1) return IntValues[0];
      else if (NumParts == 2)
      {
        // The divisor comes from the length of the fractional text, so "0.05" gives 0.05.
        for (int i = 0; i < Values[1].Length; i++) div = 10 * div;
        val = IntValues[1];
        val = val / div;
        // The sign is taken from the text, because "-0.5" parses its integer part as 0.
        if (Values[0].TrimStart().StartsWith("-")) val = IntValues[0] - val;
        else val = val + IntValues[0];
        return val;
      }
      else
      {
        // Otherwise an error box is shown and 0 returned.
        MessageBox.Show("Error in Convert2Double_Period");
        return 0;
      }
    }

    private Int32 Convert2Int32(string s)
    {
      try
      {
        // Only FormatException is caught; Convert.ToInt32 reports out-of-range text with
        // OverflowException, which reaches the caller.
        return Convert.ToInt32(s);
      }
      catch (FormatException)
      {
        // The counter grows with each bad entry and prefixes the message, so repeated errors can
        // be told apart.
        Convert2_error_count++;
        nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
        return 0;
      }
    }

    private UInt16 Convert2UInt16(string s)
    {
      try
      {
        // Same handling as Convert2Int32, for 16-bit unsigned counts.
        return Convert.ToUInt16(s);
      }
      catch (FormatException)
      {
        Convert2_error_count++;
        nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2UInt16 - " + s;
        return 0;
      }
    }

    #endregion
  } // end cTSL2771_FORM
}

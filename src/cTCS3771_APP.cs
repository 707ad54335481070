/*
 * Turns raw readings from a combined color-light and proximity sensor into derived values, logs
 * them as CSV rows and steps its settings through sweeps. Poll_Light reads the channels, and
 * Get_Color then derives, in order, an IR estimate, IR-corrected RGB, RGB mixed by the
 * coefficients in mColorData, lux, color temperature, normalized RGB, saturation and hue.
 * Poll_Prox stores each proximity count in rolling arrays, optionally averages it and refreshes
 * the m_Last_Prox* statistics. Log_Data copies Device, mColorData and those statistics into
 * m_LogArr for the *_to_Text methods. Set the coefficients before polling, and poll before
 * logging, because each step reads what the step before it wrote.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LorviBex
{
    public class cTCS3771_APP : cTCS3771_HAL
    {
        /// <summary>
        /// Public Members
        /// </summary>
        public int LOGMAX { get { return (32000); } }
        /// <summary>
        /// Working limit. Log_Data refuses indexes at or above it, and Poll_Prox wraps m_Prox_Index
        /// back to SAMPLES when it reaches it.
        /// </summary>
        public int userLogMax = 32000;
        public int DEPTH = 1024;
        /// <summary>
        /// Next free slot in m_ProxPreArr and m_ProxArr. It advances only when a sample passes the
        /// saturation check, and it wraps to SAMPLES rather than 0, so there are always SAMPLES
        /// earlier slots for the statistics window.
        /// </summary>
        public int m_Prox_Index = 0;
        /// <summary>
        /// Window length used by Calc_Prox_Stats in Poll_Prox and by Gen_Prox_Arr.
        /// </summary>
        public int SAMPLES = 32;
        /// <summary>
        /// When both prefilters are set, the IIR branch is tested first and wins. IIR averages the
        /// new count with earlier filtered outputs from m_ProxArr, and FIR averages it with earlier
        /// raw counts from m_ProxPreArr.
        /// </summary>
        public bool m_Prox_PrefilterIIR = false;
        public bool m_Prox_PrefilterFIR = false;
        /// <summary>
        /// Averaging length, including the current sample: the current count plus PRE_SAMPLES-1
        /// earlier ones, divided by PRE_SAMPLES.
        /// </summary>
        public int PRE_SAMPLES = 4;

        /// <summary>
        /// When true, Poll_Prox calls AutoPowerProx after each stored sample. Init_Sensor_Min turns
        /// it on.
        /// </summary>
        public bool m_AutoPowerProx = false;
        /// <summary>
        /// AutoPowerProx sets this to true only on the call that changed the power index, and
        /// clears it on every other call.
        /// </summary>
        public bool m_ProxIndexChanged = false;

        public bool m_AutoGainALS = false;
        /// <summary>
        /// Read_Light sets this to false when Clear reads zero or reaches 80 % of full scale.
        /// </summary>
        public bool m_ALSOK = false;

        /// <summary>
        /// The m_Last_Prox* fields hold the results of the latest Calc_Prox_Stats or filter step.
        /// Log_Data copies them into each entry.
        /// </summary>
        public double m_Last_ProxStdev = 0;
        public double m_Last_ProxAvg = 0;
        public double m_Last_ProxFilter = 0;
        public int m_Last_ProxMax = 0;
        public int m_Last_ProxMin = 0;

        /// <summary>
        /// Written by Read_Caliper and copied into every log entry, so an entry carries the last
        /// caliper reading taken before it, however old that reading is.
        /// </summary>
        public double m_Last_Caliper = 0.0;
        private cUtilities m_Util;

        /// <summary>
        /// Measurement cycle length in milliseconds, from Get_Total_Time. It is computed in
        /// Init_Sensor_Min.
        /// </summary>
        public double m_TotalTime = 0;
        /// <summary>
        /// Log entries, indexed by the caller's lastcount. Entries keep their contents until the
        /// same index is logged again.
        /// </summary>
        public sLog[] m_LogArr;
        /// <summary>
        /// Proximity values after the prefilter. The IIR prefilter and the statistics read them
        /// back.
        /// </summary>
        public int[] m_ProxArr;
        /// <summary>
        /// Raw proximity counts as read. The FIR prefilter reads them back.
        /// </summary>
        public int[] m_ProxPreArr;

        /// <summary>
        /// Time of entry 0. Each entry's DTime is measured from it.
        /// </summary>
        public DateTime m_LogStart;
        /// <summary>
        /// Holds both the calibration inputs (T_*Coef, Lux_DF, CT_*) and the results Get_Color
        /// overwrites on each poll. Log_Data copies the whole struct into an entry.
        /// </summary>
        public sDeviceColor mColorData;
        /// <summary>
        /// Both matrices start as all zeros. The Set_*_Calibration methods replace the array
        /// reference, so later changes the caller makes to the passed array show up here.
        /// </summary>
        public double[,] m_XYZ_CalibrationArray = new double[3, 3];
        public double[,] m_rgb_CalibrationArray = new double[3, 3];


        /// <summary>
        /// A value type, so assigning it copies every field, including the dColor members, which
        /// are value types too.
        /// </summary>
        public struct sDeviceColor
        {

            /// <summary>
            /// IR estimate from Get_Device_IR: (R+G+B-Clear)/2, or 0.
            /// </summary>
            public int IR;
            /// <summary>
            /// Raw R, G and B minus IR. Channels can be negative, because nothing here clamps them.
            /// </summary>
            public dColor RGBi;
            /// <summary>
            /// RGBi mixed through the three coefficient rows below by Get_Device_RGBt.
            /// </summary>
            public dColor RGBt;
            /// <summary>
            /// RGBt scaled so that its three channels sum to 255.
            /// </summary>
            public dColor RGBn;
            /// <summary>
            /// RGBn with its minimum removed and then stretched so that its largest channel becomes
            /// 255.
            /// </summary>
            public dColor RGBs;
            public double Lux;
            public double CT;
            /// <summary>
            /// IR divided by Clear.
            /// </summary>
            public double Ratio;
            public double Saturation;
            /// <summary>
            /// Hue in degrees, from System.Drawing.Color.GetHue of RGBn.
            /// </summary>
            public double Hue;
            /// <summary>
            /// Each coefficient row gives the weights of RGBi's red, green and blue for one output
            /// channel of RGBt.
            /// </summary>
            public dColor T_RCoef;
            public dColor T_GCoef;
            public dColor T_BCoef;
            /// <summary>
            /// Divisor used by Get_LUX to turn gain times integration time into counts per lux.
            /// </summary>
            public double Lux_DF;
            /// <summary>
            /// Slope and offset of the linear color-temperature fit in Get_BR_CT.
            /// </summary>
            public double CT_CoefA;
            public double CT_Offset;
        };

        /// <summary>
        /// One logged sample. It is stored by value in m_LogArr, and its ColorData is a full copy
        /// of mColorData at logging time.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            /// <summary>
            /// Milliseconds since m_LogStart.
            /// </summary>
            public double DTime;

            public SensorData Device;
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            /// <summary>
            /// Calc_Relative_Distance of the proximity average.
            /// </summary>
            public double ProxDist;
            /// <summary>
            /// Status code 0 to 4, set in Log_Data and turned into text by Prox_Device_to_Text.
            /// </summary>
            public int ProxOK;

            public sDeviceColor ColorData;
            public string Text1;
            public string Text2;
            public string TestName;
            public double Caliper;
        };

        /// <summary>
        /// All three arrays are sized to LOGMAX whatever userLogMax is, so userLogMax can be
        /// lowered without reallocating them.
        /// </summary>
        public cTCS3771_APP()
        {
            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];

            m_Util = new cUtilities();
        }
        /// <summary>
        /// Control Functions
        /// </summary>
        /// <returns></returns>
        /// 
        public bool Poll_Light()
        {
            // A failed read returns false before auto-gain, so gain changes only after a good
            // read.
            if (!Read_Light())			// Read all device color registers
                return (false);

            if (m_AutoGainALS)
                AutoGainALS();			// adjust ALS gain automatically

            return (true);
        }

        public bool Read_Light()
        {

            // Reads Clear alone first, so that a zero reading can be flagged before the full color
            // pass.
            Get_Clear();                // Get Clear
            if (!Last_Status)
                return (false);

            m_ALSOK = true;
            // A zero Clear marks the reading as not usable, but the method still goes on to
            // compute the color values.
            if (Device.Clear == 0)	// something not working
                m_ALSOK = false;

            // Reads all four channels again, including Clear, then fills every derived field of
            // mColorData.
            Get_Color();				// Get RGB and all derivitives

            if (!Last_Status)
                return (false);


            // This keeps the zero-clear result above, so after a successful read m_ALSOK
            // is also false when Clear is at or above 80 % of full scale.
            if (CloseSaturation3771(80)) m_ALSOK = false;

            return (true);				// Check for valid clear and gain settings

        }

        public bool Poll_Prox()
        {
            // Wraps to SAMPLES instead of 0, so the statistics window after a wrap still has
            // SAMPLES slots behind it. Those slots hold the oldest samples of the pass before.
            if (m_Prox_Index >= userLogMax)
                m_Prox_Index = SAMPLES;

            int ProxVal = Get_Prox();
            // Full-scale count for the current prox integration setting, capped at 65535. For
            // example, Prox_xTime 1 gives 1023, and 64 gives 65535.
            int MaxProx = Math.Min((int)Device.Prox_xTime * 1024 - 1, 65535);

            // check for Prox saturation
            if (ProxVal > MaxProx)
                return (false);

            // A saturated sample returned above leaves the arrays and the index unchanged.
            m_ProxPreArr[m_Prox_Index] = ProxVal;
            Device.Prox = (ushort)ProxVal;

            int ProxFilt = ProxVal;

            // Example with PRE_SAMPLES 4 and index 10: the new count plus m_ProxArr[9], [8] and
            // [7], divided by 4 with integer truncation. Until the index passes PRE_SAMPLES,
            // samples go through unfiltered.
            if (m_Prox_PrefilterIIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                        ProxFilt += m_ProxArr[m_Prox_Index - i];
                    ProxFilt /= PRE_SAMPLES;
                }
            }
            else if (m_Prox_PrefilterFIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                        ProxFilt += m_ProxPreArr[m_Prox_Index - i];
                    ProxFilt /= PRE_SAMPLES;
                }
            }
            else
                ProxFilt = ProxVal;

            // The filtered value is stored at the current slot, and then the index moves on.
            m_Last_ProxFilter = ProxFilt;
            m_ProxArr[m_Prox_Index++] = ProxFilt;

            if (!Last_Status)
                return (false);


            // calculate prox mean and stdev
            Calc_Prox_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxAvg,
                ref m_Last_ProxStdev, ref m_Last_ProxMin, ref m_Last_ProxMax);

            // Runs after the statistics, so the power change takes effect from the next sample.
            if (m_AutoPowerProx)
                AutoPowerProx();

            return (true);
        }

        /// <summary>
        /// The order matters: IR needs the raw counts, RGBi needs IR, RGBt needs RGBi and the
        /// coefficients, and lux, color temperature and the normalized values all read RGBt.
        /// </summary>
        public void Get_Color()
        {
            Get_Red();
            Get_Green();
            Get_Blue();
            Get_Clear();

            mColorData.IR = Get_Device_IR();
            Get_Device_RGBi(mColorData.IR, ref mColorData.RGBi);
            Get_Device_RGBt(mColorData.RGBi, ref mColorData.RGBt);

            mColorData.Lux = Get_LUX(mColorData.Lux_DF, mColorData.RGBt);
            // With the TMD3782 flag set, color temperature uses IR-corrected RGB before the
            // coefficient mix. Otherwise it uses the mixed RGBt.
            if (MB2_API.Active_Device.Flags.TMD3782)
                mColorData.CT = Get_BR_CT(mColorData.RGBi);
            else
                mColorData.CT = Get_BR_CT(mColorData.RGBt);

            // Floating-point division: a zero Clear gives infinity, or NaN when IR is also zero.
            mColorData.Ratio = (double)mColorData.IR / (double)Device.Clear;

            mColorData.RGBn = Get_Normalized_RGB_255(mColorData.RGBt);
            mColorData.RGBs = Get_Saturated_RGB(mColorData.RGBn);
            mColorData.Saturation = Get_Device_Saturation(mColorData.RGBn);

            // Convert_RGB casts each channel straight to a byte. RGBn channels sum to 255, so each
            // normally fits.
            Color c = Convert_RGB(mColorData.RGBn);
            mColorData.Hue = c.GetHue();

        }

        /// <summary>
        /// (max - min) / max. Example: RGBn (150, 75, 30) gives (150 - 30) / 150 = 0.8. A gray
        /// input gives 0, and an all-zero input divides zero by zero.
        /// </summary>
        public double Get_Device_Saturation(dColor RGBn)
        {
            double max = Max_RGB(RGBn);
            double min = Min_RGB(RGBn);

            return ((max - min) / max);
        }

        /// <summary>
        /// Example: (150, 75, 30) minus 30 gives (120, 45, 0), divided by 120 gives (1, 0.375, 0),
        /// and multiplied by 255 (dividing by 1/255) gives (255, 95.6, 0). Add_RGB skips the
        /// subtraction when Clear is at full scale.
        /// </summary>
        public dColor Get_Saturated_RGB(dColor RGBn)
        {
            double min = Min_RGB(RGBn);
            dColor RGBs = Add_RGB(RGBn, -min);
            double max = Max_RGB(RGBs);
            RGBs = Divide_RGB(RGBs, max);
            RGBs = Divide_RGB(RGBs, 1.0 / 255.0);

            return (RGBs);
        }

        /// <summary>
        /// Example: RGBt (600, 300, 120) sums to 1020, and 1020 / 255 = 4, giving (150, 75, 30).
        /// </summary>
        public dColor Get_Normalized_RGB_255(dColor RGBt)
        {
            double sum = Sum_RGB(RGBt) / 255.0;
            return Divide_RGB(RGBt, sum);
        }

        /// <summary>
        /// Subtracts the same IR estimate from every raw channel, with no clamping at zero.
        /// </summary>
        public void Get_Device_RGBi(int IR, ref dColor RGBi)
        {
            RGBi.Red = Device.Red - IR;
            RGBi.Green = Device.Green - IR;
            RGBi.Blue = Device.Blue - IR;

        }

        /// <summary>
        /// A 3x3 matrix product with mColorData's coefficient rows. Until Set_Lux_Coefs runs, those
        /// coefficients are zero and every RGBt channel is 0.
        /// </summary>
        public void Get_Device_RGBt(dColor RGBi, ref dColor RGBt)
        {
            RGBt.Red = RGBi.Red * mColorData.T_RCoef.Red + RGBi.Green * mColorData.T_RCoef.Green + RGBi.Blue * mColorData.T_RCoef.Blue;
            RGBt.Green = RGBi.Red * mColorData.T_GCoef.Red + RGBi.Green * mColorData.T_GCoef.Green + RGBi.Blue * mColorData.T_GCoef.Blue;
            RGBt.Blue = RGBi.Red * mColorData.T_BCoef.Red + RGBi.Green * mColorData.T_BCoef.Green + RGBi.Blue * mColorData.T_BCoef.Blue;

        }
        #region -------------------  Getter / Setter Functions ---------------------
        // ******************  Getter Functions  *********************  $$$$$$$$$$$$$$ 

        public bool Get_ALS_Interrupt_EnableB()
        {
            // Any nonzero field value reads as true. Each *B wrapper here maps its register field
            // to and from 0/1 in the same way.
            if (Get_ALS_Interrupt_Enable() == 0) return false; else return true;
        }
        public void Set_ALS_Interrupt_EnableB(Boolean value)
        {
            if (value) Set_ALS_Interrupt_Enable(1); else Set_ALS_Interrupt_Enable(0);
        }
        public Boolean Get_Prox_Interrupt_EnableB() { if (Get_Prox_Interrupt_Enable() == 0) return false; else return true; }
        public void Set_Prox_Interrupt_EnableB(Boolean value) { if (value) Set_Prox_Interrupt_Enable(1); else Set_Prox_Interrupt_Enable(0); }

        public Boolean Get_SatDetB() { if (Get_rSatDet() == 0) return false; else return true; }
        public void Set_SatDetB(Boolean value) { if (value) Set_rSatDet(1); else Set_rSatDet(0); }

        public Boolean Get_Wait_EnableB() { if (Get_Wait_Enable() == 0) return false; else return true; }
        public void Set_Wait_EnableB(Boolean value) { if (value) Set_Wait_Enable(1); else Set_Wait_Enable(0); }

        public Boolean Get_ALS_EnableB() { if (Get_ALS_Enable() == 0) return false; else return true; }
        public void Set_ALS_EnableB(Boolean value) { if (value) Set_ALS_Enable(1); else Set_ALS_Enable(0); }
        public Boolean Get_Prox_EnableB() { if (Get_Prox_Enable() == 0) return false; else return true; }
        public void Set_Prox_EnableB(Boolean value) { if (value) Set_Prox_Enable(1); else Set_Prox_Enable(0); }
        public Boolean Get_Power_OnB() { if (Get_Power_On() == 0) return false; else return true; }
        public void Set_Power_OnB(Boolean value) { if (value) Set_Power_On(1); else Set_Power_On(0); }
        public Boolean Get_Wait_LongB() { if (Get_Wait_Long() == 0) return false; else return true; }
        public void Set_Wait_LongB(Boolean value) { if (value) Set_Wait_Long(1); else Set_Wait_Long(0); }

        /// <summary>
        /// Disables the device first, writes the lowest settings, clears pending interrupts,
        /// records the cycle time, then writes enable value 7. Get_Total_Time reads that value's
        /// bits as power, ALS and prox.
        /// </summary>
        public void Init_Sensor_Min()
        {
            m_AutoPowerProx = true;
            Set_Enable(0);
            Set_ALS_xGain(1);
            Set_ALS_Time_us((uint)1);
            Set_Wait_xTime((uint)1);
            Set_Wait_Long(0);
            Set_Prox_xTime((uint)1);
            Set_Prox_xGain(1);
            Set_Prox_rDiode(2);
            Set_Prox_Power2(0);
            Set_ALS_Threshold(65535, 0);
            Set_Prox_Threshold(65535, 0);
            Set_APers(1);
            Set_PPers(1);
            Clear_Both_Interrupt();
            m_TotalTime = Get_Total_Time();
            Set_Enable(7);
        }

        /// <summary>
        /// Adds, in microseconds, a fixed 2400 plus each enabled phase, and returns milliseconds.
        /// Example: ALS 100000 µs, and prox 2400 µs with 8 pulses (2400 + 8 × 16.33 = 2530.64),
        /// give (2400 + 100000 + 2530.64) / 1000 = 104.93 ms.
        /// </summary>
        public double Get_Total_Time()
        {
            double Ta = 0;
            double Tw = 0;
            double Tp = 0;

            // With enable bit 0 clear, the result is 1 and no phase is added.
            if ((Device.Enable & 1) == 0) return 1;

            if ((Device.Enable & 2) != 0) Ta = Device.ALS_Time_us;
            if ((Device.Enable & 4) != 0)
            {
                Tp = Device.Prox_Time_us;
                Tp += Device.Prox_Pulse * 16.33;
            }

            if ((Device.Enable & 8) != 0)
            {
                int wf = 1;
                // With Wait_Long set, the wait phase counts 12 times.
                if (Device.Wait_Long != 0) wf = 12;
                Tw = (long)Device.Wait_Time_us * wf;
            }

            double ms = (2400 + Ta + Tp + Tw) / 1000.0;
            return (ms);
        }

        public byte Get_Prox_Diode_Type()
        {
            return (Get_Prox_rDiode());
        }


        /// <summary>
        /// Writes the diode selection, then reads it back through Get_Prox_rDiode.
        /// </summary>
        public void Set_Prox_Diode_Type(byte value)
        {
            Set_Prox_rDiode(value);
            Get_Prox_Diode_Type();
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        // ************* Sensor AppFunctions ***************

        public bool Inc_ALS_xGain()
        {

            // Gain is read once into a local, so the 1→16 step does not go on to 16→60 in the same
            // call. A value other than 1, 4, 16 or 60 changes nothing but still returns true.
            byte gain;
            gain = Device.ALS_xGain;
            if (gain == 60) return (false);
            if (gain == 1) Set_ALS_xGain(16);
            if (gain == 4) Set_ALS_xGain(16);
            if (gain == 16) Set_ALS_xGain(60);
            return (true);
        }

        /// <summary>
        /// Gain falls 60 to 16, and 16 or 4 to 1; false means already at 1.
        /// </summary>
        public bool Dec_ALS_xGain()
        {
            // The local copy keeps the 60→16 step from also firing the 16→1 step.
            byte gain;
            gain = Device.ALS_xGain;
            if (gain == 1) return (false);
            if (gain == 60) Set_ALS_xGain(16);
            if (gain == 16) Set_ALS_xGain(1);
            if (gain == 4) Set_ALS_xGain(1);
            return (true);
        }

        /// <summary>
        /// Both checks use the Clear count from the last read, not a fresh one. A near-saturation
        /// decrease overrides the result of an increase, and any change is followed by a 200 ms
        /// pause before the next read.
        /// </summary>
        public bool AutoGainALS()
        {
            bool Done = false;	// 3771 version
            if (Device.Clear < 500) Done = Inc_ALS_xGain();
            if (CloseSaturation3771(75)) Done = Dec_ALS_xGain();
            if (Done) Thread.Sleep(200);
            return (Done);
        }

        /// <summary>
        /// Threshold in integer math. Example: full scale 65535 at 80 % gives 65535 × 80 / 100 =
        /// 52428, and the result is true for Clear at or above that.
        /// </summary>
        public bool CloseSaturation3771(uint percent)
        {
            uint Max = 0;

            Max = this.Get_Max_Count();
            Max = Max * percent / 100;

            if (Device.Clear < Max) return (false); else return (true);


        }

        /// <summary>
        /// Full-scale Clear count: ALS_xTime × 1024 - 1 up to 63 (4 gives 4095), and 65535 above
        /// that.
        /// </summary>
        public uint Get_Max_Count()
        {
            if (Device.ALS_xTime > 63) return (65535); else return (Device.ALS_xTime * 1024 - 1);

        }
        // $$$$$$$$$$$$$$$$$$$$$$$   Color Calculation Functions  $$$$$$$$$$$$$$$$$$$$$$$$$$$
        public void Set_Lux_Coefs(double rr, double rg, double rb,
                                    double gr, double gg, double gb,
                                    double br, double bg, double bb)
        {
            // Row R fills RGBt.Red, row G fills RGBt.Green and row B fills RGBt.Blue, each as a
            // weighted sum of RGBi.
            mColorData.T_RCoef.Red = rr;
            mColorData.T_RCoef.Green = rg;
            mColorData.T_RCoef.Blue = rb;

            mColorData.T_GCoef.Red = gr;
            mColorData.T_GCoef.Green = gg;
            mColorData.T_GCoef.Blue = gb;

            mColorData.T_BCoef.Red = br;
            mColorData.T_BCoef.Green = bg;
            mColorData.T_BCoef.Blue = bb;
        }

        public void Set_Lux_DF(double Lux_DF)
        {
            mColorData.Lux_DF = Lux_DF;
        }

        public void Set_CT_Coefs(double CT_CoefA, double CT_Offset)
        {
            mColorData.CT_CoefA = CT_CoefA;
            mColorData.CT_Offset = CT_Offset;
        }

        /// <summary>
        /// The shorter overloads fill in Lux_DF and RGBt from mColorData.
        /// </summary>
        public double Get_LUX()
        {
            return (Get_LUX(mColorData.Lux_DF));
        }
        public double Get_LUX(double DF)
        {
            return (Get_LUX(DF, mColorData.RGBt));
        }
        /// <summary>
        /// Lux = Green × 1000 / (time_us × gain / DF). Example: 100000 µs × 16 = 1.6e6, divided by
        /// DF 400 gives 4000 counts per lux, so Green 2000 gives 500 lux. Negative results clamp to
        /// 0.
        /// </summary>
        public double Get_LUX(double DF, dColor RGBt)
        {
            double ATime;
            double CPL;
            double Lux;

            ATime = Device.ALS_Time_us * Device.ALS_xGain;
            CPL = (ATime) / DF;

            Lux = RGBt.Green * 1000 / CPL;

            if (Lux < 0) Lux = 0;

            return (Lux);
        }

        /// <summary>
        /// These overloads take the slope and offset from mColorData, and the parameterless form
        /// also takes its RGBt.
        /// </summary>
        public double Get_BR_CT()
        {
            return (
            Get_BR_CT(mColorData.CT_CoefA, mColorData.CT_Offset, mColorData.RGBt));
        }

        public double Get_BR_CT(dColor RGBt)
        {
            return (
            Get_BR_CT(mColorData.CT_CoefA, mColorData.CT_Offset, RGBt));
        }

        /// <summary>
        /// Linear fit on the blue/red ratio. Example: slope 3000, offset 1500 and Blue/Red 0.5 give
        /// 3000. A zero Red makes the ratio infinite.
        /// </summary>
        public double Get_BR_CT(double CoefA, double CoefB, dColor RGBt)
        {
            double BRIR;
            double CT;

            BRIR = RGBt.Blue / RGBt.Red;
            CT = CoefA * BRIR + CoefB;

            return (CT);
        }

        public double Get_BG_CT()
        {
            return (
            Get_BG_CT(mColorData.CT_CoefA, mColorData.CT_Offset, mColorData.RGBt));
        }
        /// <summary>
        /// Same fit as Get_BR_CT but on the blue/green ratio.
        /// </summary>
        public double Get_BG_CT(double CoefA, double CoefB, dColor RGBt)
        {
            double BG;
            double CT;

            BG = RGBt.Blue / RGBt.Green;
            CT = CoefA * BG + CoefB;

            return (CT);
        }

        /// <summary>
        /// Raw RGB minus the IR estimate, clamped at zero by Add_RGB. At full-scale Clear, Add_RGB
        /// returns the raw values unchanged.
        /// </summary>
        public dColor Get_Device_RGB_IR()
        {
            dColor Result;
            double Sum;
            double IR;

            Result = Get_Device_RGB();
            Sum = Sum_RGB(Result);
            IR = Get_Device_IR();
            Result = Add_RGB(Result, -IR);

            return (Result);
        }

        /// <summary>
        /// Integer IR divided by a double, so the result is fractional. A zero channel gives
        /// infinity or NaN. Get_Ratio_IR_Clear works the same way.
        /// </summary>
        public double Get_Ratio_IR_Green()
        {
            double Green;
            double Result;
            Green = Device.Green;
            Result = Get_Device_IR() / Green;
            return (Result);

        }
        public double Get_Ratio_IR_Clear()
        {
            double Clear;
            double Result;
            Clear = Device.Clear;
            Result = Get_Device_IR() / Clear;
            return (Result);
        }
        public double Sum_RGB(dColor RGB)
        {
            double sum;
            sum = RGB.Red + RGB.Green + RGB.Blue;
            return (sum);
        }

        /// <summary>
        /// The clear channel roughly covers R+G+B plus twice the IR, so IR = (R+G+B - Clear) / 2,
        /// with integer division. Example: 400 + 500 + 300 = 1200 and Clear 1000 give IR 100. A
        /// Clear above the sum gives 0.
        /// </summary>
        public int Get_Device_IR()
        {
            int IR;
            iColor RGBC;
            int sum;
            RGBC = Get_Device_iRGBC();

            int meas = (int)(RGBC.Clear * 1.0);
            sum = RGBC.Red + RGBC.Green + RGBC.Blue;

            if (meas > sum) return (0);

            IR = (sum - meas) / 2;
            return (IR);
        }


        /// <summary>
        /// Callers pass a negative Add to subtract. When Clear is at or above full scale, the input
        /// comes back untouched. Otherwise each channel is shifted and floored at 0.
        /// </summary>
        public dColor Add_RGB(dColor RGB, double Add)
        {
            if (Device.Clear >= Get_Max_Count()) return (RGB);

            RGB.Red = RGB.Red + Add;
            RGB.Green = RGB.Green + Add;
            RGB.Blue = RGB.Blue + Add;

            if (RGB.Red < 0) RGB.Red = 0;
            if (RGB.Green < 0) RGB.Green = 0;
            if (RGB.Blue < 0) RGB.Blue = 0;

            return (RGB);
        }


        public dColor Get_Device_RGB()
        {
            dColor Result;

            Result.Red = Device.Red;
            Result.Green = Device.Green;
            Result.Blue = Device.Blue;
            return (Result);
        }

        /// <summary>
        /// Copies the four current channel counts into an integer color record, which Get_Device_IR
        /// uses.
        /// </summary>
        public iColor Get_Device_iRGBC()
        {
            iColor Result;


            Result.Red = Device.Red;
            Result.Green = Device.Green;
            Result.Blue = Device.Blue;
            Result.Clear = Device.Clear;
            return (Result);

        }

        /// <summary>
        /// IR-corrected RGB passed through m_rgb_CalibrationArray.
        /// </summary>
        public dColor Get_Cal_Device_RGB_IR()
        {
            dColor tmp = RGB_to_rgb(Get_Device_RGB_IR());
            return (tmp);
        }

        /// <summary>
        /// General RGB
        /// Color Functions
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public dColor Invert_RGB(dColor RGB)
        {
            // Reciprocal of each channel. A zero channel becomes infinity.
            RGB.Red = 1 / RGB.Red;
            RGB.Green = 1 / RGB.Green;
            RGB.Blue = 1 / RGB.Blue;

            return (RGB);
        }
        /// <summary>
        /// A zero divisor gives infinity or NaN in every channel.
        /// </summary>
        public dColor Divide_RGB(dColor RGB, double div)
        {
            dColor Result;

            Result.Red = RGB.Red / div;
            Result.Green = RGB.Green / div;
            Result.Blue = RGB.Blue / div;

            return (Result);
        }

        /// <summary>
        /// Starts at 0, so the result is never negative; an input with no positive channel returns
        /// 0.
        /// </summary>
        public double Max_RGB(dColor RGB)
        {
            double max = 0;

            if (RGB.Red > max) max = RGB.Red;
            if (RGB.Green > max) max = RGB.Green;
            if (RGB.Blue > max) max = RGB.Blue;

            return (max);
        }

        /// <summary>
        /// Starts at 255, so the result never exceeds 255, even when every channel is larger.
        /// </summary>
        public double Min_RGB(dColor RGB)
        {
            double min = 255;

            if (RGB.Red < min) min = RGB.Red;
            if (RGB.Green < min) min = RGB.Green;
            if (RGB.Blue < min) min = RGB.Blue;

            return (min);
        }

        public double Average_RGB(dColor RGB)
        {
            return ((RGB.Red + RGB.Green + RGB.Blue) / 3);
        }
        /// <summary>
        ///  General
        ///  Color System
        ///  Functions
        /// </summary>
        /// <param name="RGB"></param>
        /// <returns></returns>
        public System.Drawing.Color Convert_RGB(dColor RGB)
        {
            // Scale 1 means the channels must already be in 0..255, as RGBn is. Fractions are
            // truncated.
            byte scale = 1;
            byte rt = (byte)(RGB.Red * scale);
            byte gt = (byte)(RGB.Green * scale);
            byte bt = (byte)(RGB.Blue * scale);
            byte a = 255;

            Color y;

            y = Color.FromArgb(a, rt, gt, bt);

            return (y);
        }

        /// <summary>
        /// Clamps each channel to 0..1.
        /// </summary>
        public void Check_0to1(ref dColor RGB)
        {
            if (RGB.Red < 0) RGB.Red = 0;
            if (RGB.Green < 0) RGB.Green = 0;
            if (RGB.Blue < 0) RGB.Blue = 0;

            if (RGB.Red > 1) RGB.Red = 1;
            if (RGB.Green > 1) RGB.Green = 1;
            if (RGB.Blue > 1) RGB.Blue = 1;
        }



        /// <summary>
        /// Keeps the proximity count in a 200–900 band by moving the power index two steps at a
        /// time through Set_Prox_Power2, then pausing 15 ms. Example: index 5 with count 950 goes
        /// to 3, and index 10 with count 150 goes to 11 (capped). A zero count is left alone.
        /// </summary>
        public bool AutoPowerProx()
        {
            ushort prox = Device.Prox;

            if (prox == 0)
            {
                m_ProxIndexChanged = false;
                return (false);
            }
            else if ((prox > 900) && (Device.Prox_Power_Index > 0))
            {
                Device.Prox_Power_Index--;
                if (Device.Prox_Power_Index > 0) Device.Prox_Power_Index--;
                Set_Prox_Power2(Device.Prox_Power_Index);
                m_ProxIndexChanged = true;
                Thread.Sleep(15);
                return (true);
            }
            else
            {
                int maxP2 = 11;
                if ((prox < 200) && (Device.Prox_Power_Index < maxP2))
                {
                    Device.Prox_Power_Index++;
                    if (Device.Prox_Power_Index < 11) Device.Prox_Power_Index++;
                    Set_Prox_Power2(Device.Prox_Power_Index);
                    m_ProxIndexChanged = true;
                    Thread.Sleep(15);
                    return (true);
                }

                m_ProxIndexChanged = false;
                return (false);
            }
        }

        /// <summary>
        /// Scales the count to its value at index 11, then returns 2048 × 1024 × Prox_xTime divided
        /// by it. Example: index 11, count 512 and xTime 1 give 2097152 / 512 = 4096. A zero count
        /// gives infinity.
        /// </summary>
        public double Calc_Relative_Distance(uint Prox)
        {
            double RefPower = Calc_Ref_Power(Prox);
            double InvPower = 1.0 / RefPower;
            double RelativeDistance = InvPower * 2048.0 * 1024.0 * Device.Prox_xTime;
            return RelativeDistance;
        }

        /// <summary>
        /// Each index step in Set_Prox_Power2 doubles the drive or the pulse count, roughly, so a
        /// count taken at index i is multiplied by 2^(11 - i). Index 8 multiplies by 8.
        /// </summary>
        public uint Calc_Ref_Power(uint Prox)
        {
            uint Power = Power2(11 - Device.Prox_Power_Index);
            return Prox * Power;
        }

        /// <summary>
        /// A zero or negative exponent leaves the loop unrun and returns 1.
        /// </summary>
        private uint Power2(int exp)
        {
            uint result = 1;
            for (int i = 0; i < exp; i++)
                result *= 2;

            return (result);

        }
        /// <summary>
        /// Statistics Functions
        /// </summary>

        public void Calc_Prox_Stats(int len, int last, int[] ProxArr, ref double avg, ref double stdev, ref int min, ref int max)
        {

            // Passes the window length and end index straight to cUtilities, filling all four
            // outputs from the same window.
            avg = m_Util.Calc_Avg(len, last, ProxArr);
            stdev = m_Util.Calc_Stdev(len, last, ProxArr);
            max = m_Util.Calc_Max(len, last, ProxArr);
            min = m_Util.Calc_Min(len, last, ProxArr);
        }

        /// <summary>
        /// Replaces the caller's array with a SAMPLES-long copy. When fewer than SAMPLES values
        /// exist, the rest stay zero. Otherwise it takes the SAMPLES values just before last; with
        /// last 100 and SAMPLES 32, that is entries 68..99.
        /// </summary>
        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            Prox = new int[SAMPLES];
            for (int i = 0; i < SAMPLES; i++) Prox[i] = 0;

            if (last < SAMPLES)
            {
                for (int i = 0; i < last; i++)
                    Prox[i] = m_ProxArr[i];
            }
            else
            {
                for (int i = 0; i < SAMPLES; i++)
                    Prox[i] = m_ProxArr[last - SAMPLES + i];
            }
        }

        /// <summary>
        /// The caller chooses the index, so logging the same index twice overwrites the entry.
        /// Index 0 restarts the time base.
        /// </summary>
        public bool Log_Data(int lastcount, string text1, string text2, string testname)
        {

            if (lastcount >= userLogMax) return (false);

            DateTime Nowtime = DateTime.Now;
            if (lastcount == 0) m_LogStart = Nowtime;
            TimeSpan tmS = Nowtime - m_LogStart;
            double dt = tmS.TotalMilliseconds;


            m_LogArr[lastcount].Time = Nowtime;
            m_LogArr[lastcount].DTime = dt;

            m_LogArr[lastcount].ColorData = mColorData;
            m_LogArr[lastcount].Device = Device;

            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;

            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxAvg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStdev;

            double tmp = Calc_Relative_Distance(m_LogArr[lastcount].Device.Prox);
            // Distance is taken from the proximity average, truncated to a whole count.
            tmp = Calc_Relative_Distance((uint)m_Last_ProxAvg);
            m_LogArr[lastcount].ProxDist = tmp;
            // Tests run in order, so the first match wins. Example: average 1000 gives 3, average
            // 1023 gives 1, and average 500 with stdev 0 gives 4.
            if (m_Last_ProxAvg >= 1023) m_LogArr[lastcount].ProxOK = 1;		 // Check Prox Saturat
            else if (m_Last_ProxAvg < 50) m_LogArr[lastcount].ProxOK = 2;  // Low Prox
            else if (m_Last_ProxAvg >= 973) m_LogArr[lastcount].ProxOK = 3;  // To Close to Clip
            else if (m_Last_ProxStdev == 0) m_LogArr[lastcount].ProxOK = 4;  // Possible Lockup
            else m_LogArr[lastcount].ProxOK = 0;

            // The caliper value logged is whatever Read_Caliper left last.
            m_LogArr[lastcount].Caliper = m_Last_Caliper;

            return (true);
        }


        /// <summary>
        /// Column order here must match ALS_Prox_Log_to_Text: main, then ALS, then prox.
        /// </summary>
        public string Main_ALS_Prox_Header()
        {
            string data
                = Main_Header() + ","
                + ALS_Header() + ","
                + Prox_Header();

            return (data);
        }

        /// <summary>
        /// The index is both the array slot and the Sample column.
        /// </summary>
        public string ALS_Prox_Log_to_Text(int i)
        {

            string data = Main_Log_to_Text(i);

            data = data + "," + ALS_Device_to_Text(m_LogArr[i]);
            data = data + "," + Prox_Device_to_Text(m_LogArr[i]);

            return (data);
        }

        public string Main_ALS_Header()
        {
            string data
                = Main_Header() + ","
                + ALS_Header();
            return (data);
        }

        public string ALS_Log_to_Text(int i)
        {
            string data;

            data = Main_Log_to_Text(i);

            data = data + "," + ALS_Device_to_Text(m_LogArr[i]);

            return (data);
        }

        public string Main_Prox_Header()
        {
            string data;

            data = Main_Header() + "," + Prox_Header();

            return (data);
        }

        public string Prox_Log_to_Text(int i)
        {
            string data;

            data = Main_Log_to_Text(i);

            data = data + "," + Prox_Device_to_Text(m_LogArr[i]);

            return (data);

        }

        /// <summary>
        /// Eleven columns, in the same order Main_Log_to_Text writes them.
        /// </summary>
        public string Main_Header()
        {
            string Info;

            Info = "Sample";
            Info = Info + ",Device";
            Info = Info + ",EEPROM_ID";
            Info = Info + ",DeltaTime";
            Info = Info + ",Enable";
            Info = Info + ",WTIME_ms";
            Info = Info + ",ID";
            Info = Info + ",Rev";
            Info = Info + ",Text1";
            Info = Info + ",Text2";
            Info = Info + ",TestName";

            return (Info);
        }
        /// <summary>
        /// Enable, wait time, ID and Rev come from the current Device, not from the entry, so they
        /// show the state at export time.
        /// </summary>
        public string Main_Log_to_Text(int i)
        {
            string Info;

            Info = i.ToString();
            Info = Info + "," + Get_PartName();

            // The replacement text is stored back into the active device flags, so it stays after
            // this call.
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";          // added for testing with no eeprom
            Info = Info + "," + MB2_API.Active_Device.Flags.EEPROM_ID;                                               // added for testing with no eeprom

            Info = Info + "," + m_LogArr[i].DTime.ToString("F0");
            Info = Info + ",0x" + Device.Enable.ToString("x2");
            Info = Info + "," + ((double)Device.Wait_Time_us / 1000.0).ToString("F1");
            Info = Info + ",0x" + Device.ID.ToString("x2");
            Info = Info + ",0x" + Device.Rev.ToString("x2");

            // Text1 and Text2 pass through QuoteText; TestName is written as it is.
            Info = Info + "," + m_Util.QuoteText(m_LogArr[i].Text1);
            Info = Info + "," + m_Util.QuoteText(m_LogArr[i].Text2);
            Info = Info + "," + m_LogArr[i].TestName;

            return (Info);

        }

        /// <summary>
        /// Nineteen columns, matching ALS_Device_to_Text field for field.
        /// </summary>
        public string ALS_Header()
        {
            string Info;

            Info = "xGain";
            Info = Info + ",ATIME_ms";
            Info = Info + ",AILT";
            Info = Info + ",AIHT";
            Info = Info + ",Clear";
            Info = Info + ",Red";
            Info = Info + ",Green";
            Info = Info + ",Blue";

            Info = Info + ",Red-IR";
            Info = Info + ",Green-IR";
            Info = Info + ",Blue-IR";

            Info = Info + ",IR";
            Info = Info + ",TransRed";
            Info = Info + ",TransGreen";
            Info = Info + ",TransBlue";
            Info = Info + ",Lux";
            Info = Info + ",CT";
            Info = Info + ",Ratio";
            Info = Info + ",Saturation";


            return (Info);
        }
        /// <summary>
        /// Raw counts come from the logged Device. IR, RGBi and RGBt come from the logged
        /// ColorData.
        /// </summary>
        public string ALS_Device_to_Text(sLog Log)
        {
            string Info;

            Info = Log.Device.ALS_xGain.ToString();
            Info = Info + "," + ((double)Log.Device.ALS_Time_us / 1000.0).ToString("F1");
            Info = Info + "," + Log.Device.AILT.ToString();
            Info = Info + "," + Log.Device.AIHT.ToString();
            Info = Info + "," + (Log.Device.Clear).ToString();
            Info = Info + "," + (Log.Device.Red).ToString();
            Info = Info + "," + (Log.Device.Green).ToString();
            Info = Info + "," + (Log.Device.Blue).ToString();

            Info = Info + "," + (Log.ColorData.RGBi.Red).ToString();
            Info = Info + "," + (Log.ColorData.RGBi.Green).ToString();
            Info = Info + "," + (Log.ColorData.RGBi.Blue).ToString();

            Info = Info + "," + (Log.ColorData.IR).ToString();
            Info = Info + "," + (Log.ColorData.RGBt.Red).ToString();
            Info = Info + "," + (Log.ColorData.RGBt.Green).ToString();
            Info = Info + "," + (Log.ColorData.RGBt.Blue).ToString();
            Info = Info + "," + (Log.ColorData.Lux).ToString();
            Info = Info + "," + (Log.ColorData.CT).ToString();
            Info = Info + "," + (Log.ColorData.Ratio).ToString("F3");
            Info = Info + "," + (Log.ColorData.Saturation).ToString("F3");

            return (Info);
        }
        /// <summary>
        /// Eleven columns, matching Prox_Device_to_Text.
        /// </summary>
        public string Prox_Header()
        {
            string Info;
            Info = "PDrive";
            Info = Info + ",PPulse";
            Info = Info + ",PDiode";
            Info = Info + ",PILT";
            Info = Info + ",PIHT";
            Info = Info + ",Prox";
            Info = Info + ",ProxFilter";
            Info = Info + ",ProxAvg";
            Info = Info + ",ProxStd";
            Info = Info + ",ProxOK";
            Info = Info + ",Caliper";

            return (Info);
        }

        /// <summary>
        /// Log_Data writes only codes 0 to 4, so each row gets exactly one status column.
        /// </summary>
        public string Prox_Device_to_Text(sLog Log)
        {
            string Info;

            Info = Log.Device.Prox_Drive_mA.ToString();
            Info = Info + "," + Log.Device.Prox_Pulse.ToString();
            Info = Info + "," + Log.Device.Prox_rDiode.ToString();
            Info = Info + "," + Log.Device.PILT.ToString();
            Info = Info + "," + Log.Device.PIHT.ToString();

            Info = Info + "," + Log.Device.Prox.ToString();
            Info = Info + "," + Log.ProxFilter.ToString("F1");
            Info = Info + "," + Log.ProxAvg.ToString("F1");
            Info = Info + "," + Log.ProxStdev.ToString("F1");
            if (Log.ProxOK == 0) Info += ",ProxOK";
            else if (Log.ProxOK == 1) Info += ",ProxSaturated";
            else if (Log.ProxOK == 2) Info += ",ProxLow";
            else if (Log.ProxOK == 3) Info += ",ProxHigh";
            else if (Log.ProxOK == 4) Info += ",ProxStdev0";

            Info = Info + "," + Log.Caliper.ToString("F1");

            return (Info);
        }

        /// <summary>
        /// The header carries a LogDate stamp in round-trip ("o") format, then entries 0..count-1
        /// follow. count should not exceed the number of entries logged.
        /// </summary>
        public void ALS_Prox_Data_to_Text(int count, ref System.Collections.ArrayList Out)
        {
            int i;
            DateTime DT = DateTime.Now;
            string Info = this.Main_ALS_Prox_Header() + ",LogDate=" + DT.ToString("o");

            Out.Add(Info);

            for (i = 0; i < count; i++)
                Out.Add(ALS_Prox_Log_to_Text(i));

        }

        /// <summary>
        /// Same output as above, but keeps only entries whose TestName matches test exactly.
        /// </summary>
        public void ALS_Prox_Data_to_Text(string test, int count, ref System.Collections.ArrayList Out)
        {
            int i;
            DateTime DT = DateTime.Now;
            string Info = this.Main_ALS_Prox_Header() + ",LogDate=" + DT.ToString("o");

            Out.Add(Info);

            for (i = 0; i < count; i++)
                if (test == m_LogArr[i].TestName)
                    Out.Add(ALS_Prox_Log_to_Text(i));

        }

        /// <summary>
        /// ALS-only export, with no LogDate stamp on the header.
        /// </summary>
        public void ALS_Data_to_Text(int count, ref System.Collections.ArrayList Out)
        {
            int i;
            string Info = this.Main_ALS_Header();
            Out.Add(Info);
            for (i = 0; i < count; i++)
                Out.Add(ALS_Log_to_Text(i));
        }


        /// <summary>
        /// Steps the pulse count by 1 below 16, by 4 below 64, and by 16 above. Examples: 15→16,
        /// 16→20, 64→80, and 240 reaches 256, which becomes 255. From 255 it goes past 255, so it
        /// restarts at 1 and returns true.
        /// </summary>
        public bool Next_Prox_Pulse(bool reset)
        {

            if (reset)
            {
                Set_Prox_Pulse(1);
                return (true);
            }

            int pulse = Device.Prox_Pulse;

            if (pulse < 16) pulse += 1;
            else if (pulse < 64) pulse += 4;
            else pulse += 16;

            if (pulse == 256) pulse = 255;

            if (pulse > 255)
            {
                Set_Prox_Pulse(1);
                return (true);
            }
            else
            {
                Set_Prox_Pulse((byte)pulse);
                return (false);
            }

        }

        /// <summary>
        /// Steps through 2, 4, 6, 8, 12, 16, 24, 32, 48, 64, 96, 128, 192 and 255, then to 1, where
        /// it returns -1. Every other step returns 0.
        /// </summary>
        public int Next_Prox_PulseS2(bool reset)
        {

            if (reset)
            {
                Set_Prox_Pulse(1);
                return (16);
            }
            byte pulse = Device.Prox_Pulse;

            byte Id;

            if (pulse < 2) Id = 2;
            else if (pulse < 2) Id = 3;
            else if (pulse < 4) Id = 4;
            else if (pulse < 6) Id = 6;
            else if (pulse < 8) Id = 8;
            else if (pulse < 12) Id = 12;
            else if (pulse < 16) Id = 16;
            else if (pulse < 24) Id = 24;
            else if (pulse < 32) Id = 32;
            else if (pulse < 48) Id = 48;
            else if (pulse < 64) Id = 64;
            else if (pulse < 96) Id = 96;
            else if (pulse < 128) Id = 128;
            else if (pulse < 192) Id = 192;
            else if (pulse < 255) Id = 255;
            else Id = 1;

            Set_Prox_Pulse(Id);

            if (Id == 1) return (-1); else return (0);
        }

        /// <summary>
        /// Doubling sequence 2, 4, 8 … 128, then 255, then 1, where it returns -1.
        /// </summary>
        public int Next_Prox_Pulse2(bool reset)
        {

            if (reset)
            {
                Set_Prox_Pulse(1);
                return (11);
            }
            byte pulse = Device.Prox_Pulse;

            byte Id;

            if (pulse < 2) Id = 2;
            else if (pulse < 2) Id = 3;
            else if (pulse < 4) Id = 4;
            else if (pulse < 8) Id = 8;
            else if (pulse < 16) Id = 16;
            else if (pulse < 32) Id = 32;
            else if (pulse < 64) Id = 64;
            else if (pulse < 128) Id = 128;
            else if (pulse < 255) Id = 255;
            else Id = 1;

            Set_Prox_Pulse(Id);

            if (Id == 1) return (-1); else return (0);
        }

        /// <summary>
        /// The current index is derived from the drive and pulse settings, not taken from the
        /// stored index. Past 11 it returns to 0 and reports true.
        /// </summary>
        public bool Next_Prox_Power2(bool reset)
        {

            if (reset)
            {
                Set_Prox_Power2(0);
                return (true);
            }

            byte pwr = Get_Prox_Power_Index();

            pwr += 1;

            if (pwr <= 11)
            {
                Set_Prox_Power2(pwr);
                return (false);
            }
            else
            {
                Set_Prox_Power2(0);
                return (true);
            }

        }
        /// <summary>
        /// Cycles 12 → 25 → 50 → 100 mA. At 100 mA or more it returns to 12 and reports true.
        /// Values in between move to the next step, so 40–99 go to 100.
        /// </summary>
        public bool Next_Prox_Drive(bool reset)
        {
            int drive = Device.Prox_Drive_mA;

            if (reset)
            {
                Set_Prox_Drive_mA(12);
                return (true);
            }

            if (drive >= 100)
            {
                Set_Prox_Drive_mA(12);
                return (true);
            }

            if (drive < 20) drive = 25;
            else if (drive < 40) drive = 50;
            else drive = 100;

            Set_Prox_Drive_mA((byte)drive);
            return (false);
        }

        /// <summary>
        /// From init at 0 the steps are 1, 2, 3. After that, 3 returns to 2 with true, so later
        /// passes alternate between 2 and 3.
        /// </summary>
        public bool Next_Prox_Diode(bool init)
        {
            byte diode = Device.Prox_rDiode;

            if (init)
            {
                Set_Prox_rDiode(0);
                Get_Prox_Diode_Type();
                return (true);
            }

            if (diode == 3)
            {
                Set_Prox_rDiode(2);
                Get_Prox_Diode_Type();
                return (true);
            }
            else
            {
                diode += 1;
                Set_Prox_rDiode(diode);
                Get_Prox_Diode_Type();
                return (false);
            }

        }

        /// <summary>
        /// Integration time steps 2.4, 9.6, 50, 100, 200, 400 ms (2.4 ms cycles) and wraps to 2.4 ms
        /// with true after 400.
        /// </summary>
        public bool Next_ATime(bool reset)
        {
            // Whole milliseconds, truncated. Example: 2700 µs gives 2, which falls below 5 and
            // moves to 10000 µs. Reset and wrap both pause 500 ms.
            uint ms = Device.ALS_Time_us / 1000;

            if (reset)
            {
                Set_ALS_Time_us(2700);
                Thread.Sleep(500);
                return (true);
            }

            if (ms < 5) Set_ALS_Time_us(10000);
            else if (ms < 25) Set_ALS_Time_us(50000);
            else if (ms < 75) Set_ALS_Time_us(100000);
            else if (ms < 150) Set_ALS_Time_us(200000);
            else if (ms < 300) Set_ALS_Time_us(400000);
            else
            {
                Thread.Sleep(500);
                Set_ALS_Time_us(2700);
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Gain steps 1, 4, 16, 60; after 60 it restarts at 1 and returns true.
        /// </summary>
        public bool Next_AGain(bool reset)
        {
            // A gain of 60 or more forces the reset path. Gains between the listed steps move up
            // to the next one.
            byte gain = Device.ALS_xGain;
            if (gain >= 60) reset = true;

            if (reset)
            {
                Set_ALS_xGain(1);
                return (true);
            }

            if (gain < 4) Set_ALS_xGain(4);
            else if (gain < 16) Set_ALS_xGain(16);
            else
                Set_ALS_xGain(60);

            return (false);
        }
        /// <summary>
        /// Caliber Functions
        /// </summary>
        /// <returns></returns>
        public double Read_Caliper()	// assumes only one caliper connected
        {
            // The first four bytes form a little-endian signed 32-bit value in hundredths.
            // Example: bytes 0x39, 0x30, 0, 0 give 12345, which becomes 123.45.
            byte IFace = 2;
            byte[] MsgData = new byte[65];
            bool xtemp;
            int temp;

            xtemp = MB2_API.Read_Caliper_HID(IFace, MsgData);

            temp = (MsgData[3] << 24) + (MsgData[2] << 16) + (MsgData[1] << 8) + (MsgData[0]);

            m_Last_Caliper = temp / 100.0;

            return (m_Last_Caliper);
        }
        /// <summary>
        /// Power Functions
        /// </summary>
        /// <returns></returns>
        public byte Get_Prox_Power_Index()
        {
            // Inverse of the Set_Prox_Power2 table. Drive picks index 0–2, and at 75 mA or more
            // the pulse class is added to 2. Example: 100 mA with 16 pulses is class 5, giving
            // index 7. The result is also stored in Device.
            byte index;

            byte pulse = Device.Prox_Pulse;
            if (pulse == 255) pulse = 9;
            else if (pulse >= 128) pulse = 8;
            else if (pulse >= 64) pulse = 7;
            else if (pulse >= 32) pulse = 6;
            else if (pulse >= 16) pulse = 5;
            else if (pulse >= 8) pulse = 4;
            else if (pulse >= 4) pulse = 3;
            else if (pulse >= 2) pulse = 2;
            else pulse = 1;

            int drive = Device.Prox_Drive_mA;
            if (drive < 20) index = 0;
            else if (drive < 35) index = 1;
            else if (drive < 75) index = 2;
            else index = (byte)(2 + pulse);

            Device.Prox_Power_Index = index;
            return (index);
        }

        /// <summary>
        /// The index is stored even when it is above 11, but then the drive and pulse settings stay
        /// as they are. Indexes 0–3 double the drive from 12 to 100 mA with one pulse, and 4–11
        /// double the pulses at 100 mA up to 255.
        /// </summary>
        public void Set_Prox_Power2(byte index)
        {
            byte drive = 100;
            byte pulse = Device.Prox_Pulse;

            Device.Prox_Power_Index = index;

            if (index > 11) return;

            drive = Device.Prox_Drive_mA;
            pulse = Device.Prox_Pulse;

            switch (index)
            {
                case 0: drive = 12; pulse = 1; break;
                case 1: drive = 25; pulse = 1; break;
                case 2: drive = 50; pulse = 1; break;
                case 3: drive = 100; pulse = 1; break;
                case 4: drive = 100; pulse = 2; break;
                case 5: drive = 100; pulse = 4; break;
                case 6: drive = 100; pulse = 8; break;
                case 7: drive = 100; pulse = 16; break;
                case 8: drive = 100; pulse = 32; break;
                case 9: drive = 100; pulse = 64; break;
                case 10: drive = 100; pulse = 128; break;
                case 11: drive = 100; pulse = 255; break;
            }

            Set_Prox_Drive_mA(drive);
            Set_Prox_Pulse(pulse);

        }
        #endregion

        //=============================================================================================
        //
        //Converter Matrix properties
        //
        //=============================================================================================

        private bool XYZtoRGB(double X, double Y, double Z, int R, int G, int B)
        {

            // Multiplies the inverse of m_XYZ_CalibrationArray by the XYZ column vector and rounds
            // each result with Convert.ToInt32.
            bool success = false;

            double[,] Cal_Inv = clsMatrix.Inverse(m_XYZ_CalibrationArray);            // Calc Inverse of calibration Matrix

            double[,] Result_XYZ = new double[3, 1];
            double[,] Result_RGB;

            Result_XYZ[0, 0] = X;
            Result_XYZ[1, 0] = Y;
            Result_XYZ[2, 0] = Z;

            Result_RGB = clsMatrix.Multiply(Cal_Inv, Result_XYZ);

            R = System.Convert.ToInt32(Result_RGB[0, 0]);
            G = System.Convert.ToInt32(Result_RGB[1, 0]);
            B = System.Convert.ToInt32(Result_RGB[2, 0]);

            return (success);

        }
        public void Set_XYZ_Calibration(double[,] Cal)
        {
            m_XYZ_CalibrationArray = Cal;
        }

        /// <summary>
        /// RGB as a row vector times the XYZ matrix, so X = R·M[0,0] + G·M[1,0] + B·M[2,0].
        /// </summary>
        public dColor RGB_to_XYZ(dColor RGB)
        {
            return (RGB_Mpy_Cal(RGB, m_XYZ_CalibrationArray));
        }

        /// <summary>
        /// Expects channels in 0..1 and scales them by 255. For example, 0.5 becomes 127 after
        /// truncation.
        /// </summary>
        public Color RGB_to_Color(dColor RGB)
        {
            byte scale = 255;
            byte rt = (byte)(RGB.Red * scale);
            byte gt = (byte)(RGB.Green * scale);
            byte bt = (byte)(RGB.Blue * scale);
            byte a = 255;

            Color y = Color.FromArgb(a, rt, gt, bt);

            return (y);
        }

        public void Set_rgb_Calibration(double[,] Cal)
        {
            m_rgb_CalibrationArray = Cal;
        }

        public dColor RGB_to_rgb(dColor RGB)
        {
            return (RGB_Mpy_Cal(RGB, m_rgb_CalibrationArray));
        }

        /// <summary>
        /// Builds a 1x3 row and multiplies it by the 3x3 matrix, so output channel j is the sum
        /// over i of input[i] × Mat1[i, j].
        /// </summary>
        public dColor RGB_Mpy_Cal(dColor RGB, double[,] Mat1)
        {

            dColor temp;

            double[,] Result_rgb = new double[1, 3];
            double[,] Result_RGB = null;

            Result_rgb[0, 0] = RGB.Red;
            Result_rgb[0, 1] = RGB.Green;
            Result_rgb[0, 2] = RGB.Blue;

            Result_RGB = clsMatrix.Multiply(Result_rgb, Mat1);

            temp.Red = Result_RGB[0, 0];
            temp.Green = Result_RGB[0, 1];
            temp.Blue = Result_RGB[0, 2];

            return (temp);
        }

        /// <summary>
        /// Divides each component by the sum X+Y+Z, with the third taken as 1 minus the other two.
        /// Example: (20, 30, 50) gives (0.2, 0.3, 0.5). A zero sum gives NaN.
        /// </summary>
        public dColor XYZ_to_xyz(dColor XYZ)
        {
            dColor xyz = new dColor();

            xyz.Red = XYZ.Red / (XYZ.Red + XYZ.Green + XYZ.Blue);
            xyz.Green = XYZ.Green / (XYZ.Red + XYZ.Green + XYZ.Blue);
            xyz.Blue = 1 - xyz.Red - xyz.Green;

            return (xyz);

        }

        /// <summary>
        /// Identity matrix, under which RGB_Mpy_Cal returns its input unchanged.
        /// </summary>
        public double[,] Get_Unity()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.0;
            Cal[1, 0] = 0.0;
            Cal[2, 0] = 0.0;

            Cal[0, 1] = 0.0;
            Cal[1, 1] = 1.0;
            Cal[2, 1] = 0.0;

            Cal[0, 2] = 0.0;
            Cal[1, 2] = 0.0;
            Cal[2, 2] = 1.0;

            return (Cal);
        }
        /// <summary>
        /// Each column holds one primary's x and y, and z = 1 - x - y, so every column sums to 1.
        /// For red, 1 - 0.646 - 0.325 = 0.029. The numbered variants below use the same layout.
        /// </summary>
        public double[,] Get_Default_XYZ_Cal()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.6460;     //REDx
            Cal[1, 0] = 0.325;				    //REDy
            Cal[2, 0] = 1 - Cal[0, 0] - Cal[1, 0];	//REDz

            Cal[0, 1] = 0.2010;	            // GRN x                    
            Cal[1, 1] = 0.7110;	            // GRN y
            Cal[2, 1] = 1 - Cal[0, 1] - Cal[1, 1];	// GRN z

            Cal[0, 2] = 0.1440;	            // BLU x
            Cal[1, 2] = 0.0385;	            // BLU y
            Cal[2, 2] = 1 - Cal[0, 2] - Cal[1, 2];	// BLU z

            return (Cal);
        }
        public double[,] Get_Default_XYZ_Cal5()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.6440;     //REDx
            Cal[1, 0] = 0.333;				    //REDy
            Cal[2, 0] = 1 - Cal[0, 0] - Cal[1, 0];	//REDz

            Cal[0, 1] = 0.3010;	            // GRN x                    
            Cal[1, 1] = 0.6050;	            // GRN y
            Cal[2, 1] = 1 - Cal[0, 1] - Cal[1, 1];	// GRN z

            Cal[0, 2] = 0.1500;	            // BLU x
            Cal[1, 2] = 0.0640;	            // BLU y
            Cal[2, 2] = 1 - Cal[0, 2] - Cal[1, 2];	// BLU z

            return (Cal);
        }

        public double[,] Get_Default_XYZ_Cal3()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.9000;     //REDx
            Cal[1, 0] = 0.0000;				    //REDy
            Cal[2, 0] = 1 - Cal[0, 0] - Cal[1, 0];	//REDz

            Cal[0, 1] = 0.0;	            // GRN x                    
            Cal[1, 1] = 1.0000;	            // GRN y
            Cal[2, 1] = 1 - Cal[0, 1] - Cal[1, 1];	// GRN z

            Cal[0, 2] = 0.2000;	            // BLU x
            Cal[1, 2] = 0.0000;	            // BLU y
            Cal[2, 2] = 1 - Cal[0, 2] - Cal[1, 2];	// BLU z

            return (Cal);
        }

        public double[,] Get_Default_XYZ_Cal2()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.7347;           //REDx
            Cal[1, 0] = 0.2653;				    //REDy
            Cal[2, 0] = 1 - Cal[0, 0] - Cal[1, 0];	//REDz

            Cal[0, 1] = 0.2738;	            // GRN x                    
            Cal[1, 1] = 0.7174;	            // GRN y
            Cal[2, 1] = 1 - Cal[0, 1] - Cal[1, 1];	// GRN z

            Cal[0, 2] = 0.1666;	            // BLU x
            Cal[1, 2] = 0.0089;	            // BLU y
            Cal[2, 2] = 1 - Cal[0, 2] - Cal[1, 2];	// BLU z

            return (Cal);
        }

        public double[,] Get_Default_XYZ_Cal1()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.65;       //REDx
            Cal[1, 0] = 0.32;				    //REDy
            Cal[2, 0] = 1 - Cal[0, 0] - Cal[1, 0];	//REDz

            Cal[0, 1] = 0.2;	            // GRN x                    
            Cal[1, 1] = 0.65;	            // GRN y
            Cal[2, 1] = 1 - Cal[0, 1] - Cal[1, 1];	// GRN z

            Cal[0, 2] = 0.15;	            // BLU x
            Cal[1, 2] = 0.06;	            // BLU y
            Cal[2, 2] = 1 - Cal[0, 2] - Cal[1, 2];	// BLU z

            return (Cal);
        }

        /// <summary>
        /// Entries are set by [row, column] exactly as written. The columns are not normalized.
        /// </summary>
        public double[,] Get_XYZ_to_Adobe()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 2.04159;
            Cal[0, 1] = -0.96924;
            Cal[0, 2] = 0.01344;

            Cal[1, 0] = -0.56501;
            Cal[1, 1] = 1.87597;
            Cal[1, 2] = -0.11836;
            Cal[2, 0] = -0.34473;
            Cal[2, 1] = 0.04156;
            Cal[2, 2] = 1.01517;


            return (Cal);
        }

        /// <summary>
        /// Same nine values as Get_Yu1_Cal, transposed.
        /// </summary>
        public double[,] Get_Yu2_Cal()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.5364; Cal[0, 1] = 0.2485; Cal[0, 2] = 0.1783;
            Cal[1, 0] = 0.3652; Cal[1, 1] = 0.4607; Cal[1, 2] = 0.1742;
            Cal[2, 0] = 0.0195; Cal[2, 1] = 0.1738; Cal[2, 2] = 0.5176;


            return (Cal);
        }

        public double[,] Get_Yu1_Cal()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.5364; Cal[1, 0] = 0.2485; Cal[2, 0] = 0.1783;
            Cal[0, 1] = 0.3652; Cal[1, 1] = 0.4607; Cal[2, 1] = 0.1742;
            Cal[0, 2] = 0.0195; Cal[1, 2] = 0.1738; Cal[2, 2] = 0.5176;


            return (Cal);
        }

        /// <summary>
        /// Each source line fills one column, which under RGB_Mpy_Cal gives one output channel.
        /// Here output red = 0.70R + 0.20G + 0.05B. The Dev_Cal tables below follow the same
        /// layout.
        /// </summary>
        public double[,] Get_Default_Dev_Cal()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.70; Cal[1, 0] = 0.20; Cal[2, 0] = 0.05;
            Cal[0, 1] = 0.35; Cal[1, 1] = 1.00; Cal[2, 1] = -0.40;
            Cal[0, 2] = -0.05; Cal[1, 2] = -0.20; Cal[2, 2] = 0.80;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal7()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 0.65; Cal[1, 0] = 0.1; Cal[2, 0] = 0.30;
            Cal[0, 1] = 0.25; Cal[1, 1] = 1.00; Cal[2, 1] = -0.35;
            Cal[0, 2] = -0.05; Cal[1, 2] = -0.60; Cal[2, 2] = 2.25;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal6()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.00; Cal[1, 0] = -0.3; Cal[2, 0] = 0.15;
            Cal[0, 1] = -0.25; Cal[1, 1] = 1.40; Cal[2, 1] = -0.3;
            Cal[0, 2] = -0.05; Cal[1, 2] = -0.55; Cal[2, 2] = 1.9;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal5()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.080; Cal[1, 0] = -0.31; Cal[2, 0] = 0.10;
            Cal[0, 1] = 0.00; Cal[1, 1] = 1.200; Cal[2, 1] = -0.25;
            Cal[0, 2] = -0.060; Cal[1, 2] = -0.35; Cal[2, 2] = 1.35;
            return (Cal);
        }

        /// <summary>
        /// Holds the same values as Get_Default_Dev_Cal0.
        /// </summary>
        public double[,] Get_Default_Dev_Cal4()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1; Cal[1, 0] = 0; Cal[2, 0] = -0.15;
            Cal[0, 1] = 0; Cal[1, 1] = 1.4; Cal[2, 1] = -0.35;
            Cal[0, 2] = 0; Cal[1, 2] = -0.2; Cal[2, 2] = 1.9;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal0()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.00; Cal[1, 0] = 0; Cal[2, 0] = -0.15;
            Cal[0, 1] = 0; Cal[1, 1] = 1.40; Cal[2, 1] = -0.35;
            Cal[0, 2] = 0; Cal[1, 2] = -0.2; Cal[2, 2] = 1.9;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal3()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1; Cal[1, 0] = 0; Cal[2, 0] = -0.10;
            Cal[0, 1] = 0; Cal[1, 1] = 1.3; Cal[2, 1] = -0.3;
            Cal[0, 2] = 0; Cal[1, 2] = -0.2; Cal[2, 2] = 1.6;

            return (Cal);
        }

        public double[,] Get_Default_Dev_Cal2()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1; Cal[1, 0] = 0; Cal[2, 0] = -0.1;
            Cal[0, 1] = 0; Cal[1, 1] = 1.4; Cal[2, 1] = -0.3;
            Cal[0, 2] = 0; Cal[1, 2] = -0.2; Cal[2, 2] = 1.9;

            return (Cal);
        }

        /// <summary>
        /// Output red = 1.00R - 0.10G + 0.00B. The other two lines give green and blue the same
        /// way.
        /// </summary>
        public double[,] Get_Dev_Flat_Cal()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.00; Cal[1, 0] = -0.10; Cal[2, 0] = -0.00;
            Cal[0, 1] = -0.05; Cal[1, 1] = 1.45; Cal[2, 1] = -0.36;
            Cal[0, 2] = -0.13; Cal[1, 2] = -0.34; Cal[2, 2] = 1.6;

            return (Cal);
        }

        public double[,] Get_Dev_Flat_Cal1()
        {

            double[,] Cal = new double[3, 3];

            Cal[0, 0] = 1.0; Cal[1, 0] = -0.1; Cal[2, 0] = -0.0;
            Cal[0, 1] = -0.05; Cal[1, 1] = 1.4; Cal[2, 1] = -0.35;
            Cal[0, 2] = -0.15; Cal[1, 2] = -0.4; Cal[2, 2] = 1.9;

            return (Cal);
        }

    }
}

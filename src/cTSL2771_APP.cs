using System;
using System.Threading;

namespace LorviBex
{
    /// <summary>
    /// Application class for sensor functions
    /// </summary>
    public class cTSL2771_APP : cTSL2771_HAL
    {
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public cTSL2771_HAL.SensorData Device;
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            public double ProxDist;
            public int ProxOK;
            public double Lux;
            public double Ratio;
            public string Text1;
            public string Text2;
            public string TestName;
            public double Caliper;
        }

        public struct sStats
        {
            public double Avg;
            public double Stdev;
            public int Min;
            public int Max;
        }

        public int LOGMAX { get { return 32000; } }
        
        public int userLogMax = 32000;
        public bool m_AutoPowerProx;
        public int DEPTH = 1024;
        public int m_Prox_Index = 0;
        public int SAMPLES = 32;
        public bool m_Prox_PrefilterFIR = false;
        public bool m_Prox_PrefilterIIR = false;
        public int PRE_SAMPLES = 4;
        public bool m_ProxIndexChanged;

        public bool m_AutoGainALS;
        public bool m_ALSOK;
        public bool m_ProxDev;
        public bool m_ALSDev;
        public bool m_2772Dev;
        public double m_Last_ProxFilter = 0;
        public int m_Last_C0C1_Ratio = 2000;
        public int m_C0C1_Ratio = 2000;
        private cUtilities m_Util;
        // These can be changed see Set_LUX_Coef
        public int m_iDGF = 53;
        public int m_iCoefB = 2000;
        public int m_iCoefC = 600;
        public int m_iCoefD = 1000;
        public int c_iDGF = 53;
        public int c_iCoefB = 2000;
        public int c_iCoefC = 600;
        public int c_iCoefD = 1000;

        public sLog[] m_LogArr;
        public int[] m_ProxArr;
        public int[] m_ProxPreArr;
        public DateTime m_LogStart;
        public int[] m_CH0_Arr;
        public int[] m_CH1_Arr;
        public int m_ALS_Index;
        public sStats m_Last_ProxStats;
        public sStats m_Last_CH0_Stats;
        public sStats m_Last_CH1_Stats;
        
        public cTSL2771_APP()
        {
            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_CH0_Arr = new int[LOGMAX];
            m_CH1_Arr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];
            m_Util = new cUtilities();
            m_ProxDev = true;
            m_ALSDev = true;
            m_2772Dev = true;
        }

        /// <summary>
        /// Read all light data.  Automatically 
        /// uses large/small gain (see AutoGainALS).
        /// </summary>
        /// <returns></returns>
        public bool Poll_Light()
        {
            if(!Read_Light()) return false;
            Get_ALS_Stats();
            if(m_AutoGainALS) AutoGainALS();
            return true;
        }

        /// <summary>
        /// Adds channel values to the ALS arrays and updates their statistics.
        /// </summary>
        public void Get_ALS_Stats()
        {
            // Once the write index reaches LOGMAX it restarts at SAMPLES rather than 0, so the
            // SAMPLES slots just below the index keep holding values for the statistics window.
            // Index SAMPLES-1 is then still the last write from the previous pass.
            if(m_ALS_Index >= LOGMAX) m_ALS_Index = SAMPLES;
            m_CH0_Arr[m_ALS_Index] = Device.C0DATA;
            m_CH1_Arr[m_ALS_Index++] = Device.C1DATA;
            Calc_Stats(SAMPLES, m_ALS_Index, m_CH0_Arr, ref m_Last_CH0_Stats);
            Calc_Stats(SAMPLES, m_ALS_Index, m_CH1_Arr, ref m_Last_CH1_Stats);
        }

        /// <summary>
        /// Read CH0 and CH1.  Determine if saturation is close 
        /// so that light is valid.  Does not use Auto Gain.
        /// </summary>
        /// <returns></returns>
        public bool Read_Light()
        {
            Get_C0DATA();
            if(!Last_Status) return false;
            m_ALSOK = true;
            if(Device.C0DATA == 0) m_ALSOK = false;
            Get_C1DATA();
            if(!Last_Status) return false;
            // This keeps the zero-CH0 result from the line above. m_ALSOK is also false when C1
            // is at or above 80% of the maximum count.
            if(CloseSaturation2771(80, Device.C1DATA)) m_ALSOK = false;
            return true;
        }
        
        /// <summary>
        /// Read Prox and add statistic values
        /// </summary>
        /// <returns></returns>
        public bool Poll_Prox()
        {
            // Wraps to SAMPLES rather than 0 for the same reason as the ALS index: the prefilter
            // and the statistics read back up to SAMPLES older entries below the current index.
            if(m_Prox_Index >= LOGMAX) m_Prox_Index = SAMPLES;
            int rawProx = Get_Prox();
            // Valid prox counts top out at Prox_xTime * 1024 - 1, capped to the 16-bit register
            // range. For example, Prox_xTime 1 gives 1023 and Prox_xTime 64 gives 65535. A larger
            // reading is rejected before anything is stored, so the index does not advance.
            int limit = Math.Min((int)Device.Prox_xTime * 1024 - 1,65535);
            if (rawProx > limit)
            {
                // not valid prox data
                return false;
            }
            m_ProxPreArr[m_Prox_Index] = rawProx;

            Device.Prox = (UInt16)rawProx;
            int prox = rawProx;
            // This averages the raw sample with the PRE_SAMPLES-1 previous filtered values, so
            // earlier filter output feeds back into the result. Requiring the index to exceed
            // PRE_SAMPLES keeps the look-back inside the array. The IIR option takes priority when
            // both prefilter flags are set.
            if(m_Prox_PrefilterIIR && (m_Prox_Index > PRE_SAMPLES))
            {
                // For example, with PRE_SAMPLES 4, raw 100 and previous filtered values 80, 90 and
                // 110, the sum is 380 and the integer result is 95.
                for(int i=1; i<PRE_SAMPLES; i++) prox += m_ProxArr[m_Prox_Index-i];
                prox /= PRE_SAMPLES;
            }
            else if(m_Prox_PrefilterFIR && (m_Prox_Index > PRE_SAMPLES))
            {
                for(int i=1; i<PRE_SAMPLES; i++) prox += m_ProxPreArr[m_Prox_Index-i];
                prox /= PRE_SAMPLES;
            }
            else
            {
                prox = rawProx;
            }
            m_Last_ProxFilter = prox;
            m_ProxArr[m_Prox_Index++] = prox;
            // Last_Status is checked only after the value is stored and the index advanced. A
            // failed read therefore still takes a slot, but the statistics and auto power step are
            // skipped.
            if(!Last_Status) return false;
            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            // AutoPowerProx reads Device.Prox, which holds the raw count set above and not the
            // filtered value.
            if(m_AutoPowerProx) AutoPowerProx();
            return true;
        }

        public bool Get_ALS_Interrupt_EnableB()
        {
            if(Get_ALS_Interrupt_Enable() == 0) return false;
            else return true;
        }

        public void Set_ALS_Interrupt_EnableB(bool value)
        {
            if(value) Set_ALS_Interrupt_Enable(1);
            else Set_ALS_Interrupt_Enable(0);
        }

        public bool Get_Prox_Interrupt_EnableB()
        {
            if(Get_Prox_Interrupt_Enable() == 0) return false;
            else return true;
        }

        public void Set_Prox_Interrupt_EnableB(bool value)
        {
            if(value) Set_Prox_Interrupt_Enable(1);
            else Set_Prox_Interrupt_Enable(0);
        }

        public bool Get_Sleep_After_Interrupt_EnableB()
        {
            if(Get_Sleep_After_Interrupt_Enable()==0) return false;
            else return true;
        }

        public void Set_Sleep_After_Interrupt_EnableB(bool value)
        {
            if(value) Set_Sleep_After_Interrupt_Enable(1);
            else Set_Sleep_After_Interrupt_Enable(0);
        }

        public bool Get_Wait_EnableB()
        {
            if(Get_Wait_Enable()==0) return false;
            else return true;
        }

        public void Set_Wait_EnableB(bool value)
        {
            if(value) Set_Wait_Enable(1);
            else Set_Wait_Enable(0);
        }

        public bool Get_ALS_EnableB()
        {
            if(Get_ALS_Enable()==0) return false;
            else return true;
        }

        public void Set_ALS_EnableB(bool value)
        {
            if(value) Set_ALS_Enable(1);
            else Set_ALS_Enable(0);
        }

        public bool Get_Prox_EnableB()
        {
            if(Get_Prox_Enable()==0) return false;
            else return true;
        }

        public void Set_Prox_EnableB(bool value)
        {
            if(value) Set_Prox_Enable(1);
            else Set_Prox_Enable(0);
        }

        public bool Get_Power_OnB()
        {
            if(Get_Power_On()==0) return false;
            else return true;
        }

        public void Set_Power_OnB(bool value)
        {
            if(value) Set_Power_On(1);
            else Set_Power_On(0);
        }

        public bool Get_Wait_LongB()
        {
            if(Get_Wait_Long()==0) return false;
            else return true;
        }

        public void Set_Wait_LongB(bool value)
        {
            if(value) Set_Wait_Long(1);
            else Set_Wait_Long(0);
        }

        public bool Get_Prox_Drive_LoweredB()
        {
            if(Get_Prox_Drive_Lowered()==0) return false;
            else return true;
        }

        public void Set_Prox_Drive_LoweredB(bool value)
        {
            if(value) Set_Prox_Drive_Lowered(1);
            else Set_Prox_Drive_Lowered(0);
        }

        public bool Get_ALS_Gain_LoweredB()
        {
            if(Get_ALS_Gain_Lowered()==0) return false;
            else return true;
        }

        public void Set_ALS_Gain_LoweredB(bool value)
        {
            if(value) Set_ALS_Gain_Lowered(1);
            else Set_ALS_Gain_Lowered(0);
        }

        /// <summary>
        /// Initialize sensor to basic minimum and turn on sensor.
        /// </summary>
        public void Init_Sensor_Min()
        {
            m_AutoPowerProx = true;
            // Enable is cleared first so the timing, gain and drive registers are written while
            // the sensor is stopped.
            Set_Enable(0);
            Set_ALS_xGain(1);
            Set_ALS_Time_us(1); 
            Set_Wait_xTime(1);
            Set_Wait_Long(0);
            Set_Prox_xTime(1);
            Set_Prox_xGain(1);
            Set_Prox_rDiode(2);
            Set_Prox_Power2(0);

            // The offset register and the lowered-gain bit are written only for the part flags
            // listed here.
            if(MB2_API.Active_Device.Flags.TSL2572 ||
                MB2_API.Active_Device.Flags.TSL2672 || 
                MB2_API.Active_Device.Flags.TSL2772 ||
                MB2_API.Active_Device.Flags.TMD2572 ||
                MB2_API.Active_Device.Flags.TMD2672 ||
                MB2_API.Active_Device.Flags.TMD2772) 
            {
                Set_Prox_Offset(0);
                Set_ALS_Gain_LoweredB(false);
            }

            // these last operations done here, so that the interrupt registers
            // can be set without forcing off interrupts for some reason
            // like (Set_Enable(0) would clear the register values, first)
            Set_ALS_Threshold(65535,0);
            Set_Prox_Threshold(65535,0);
            Set_APers(1);
            Set_PPers(1);
            Clear_Both_Interrupt();

            // Enable value 5 is power on plus prox, with no ALS. These parts get that value; all
            // others get 7, which is power on plus ALS plus prox.
            if(MB2_API.Active_Device.Flags.TSL2672 || MB2_API.Active_Device.Flags.TMD2672) 
                Set_Enable(5);
            else
                Set_Enable(7);
        }

        /// <summary>
        /// Get approximate duration of measurement
        /// </summary>
        /// <returns></returns>
        public double Get_Total_Time_ms()
        {
            double meas = 0.0;
            double settle = 0.0;
            double prox = 0.0;

            // Enable bits: 1 power on, 2 ALS, 4 prox, 8 wait
            if((Device.Enable & 1) == 0) return 1.0;
            // Only the enabled stages are counted. Wait time is multiplied by 12 when Wait_Long is
            // set. The fixed 2720 us is added on top.
            if((Device.Enable & 2) != 0) meas = Device.ALS_Time_us;
            if((Device.Enable & 4) != 0) 
            {
                prox = Device.Prox_Time_us;
                // Each prox pulse adds 16.33 us. For example, 8 pulses add about 130.6 us.
                prox += (Device.Prox_Pulse * 16.33);
            }
            if((Device.Enable & 8) != 0) 
            {
                int waitmult=1;
                if(Device.Wait_Long != 0) waitmult = 12;
                settle = Device.Wait_Time_us * waitmult;
            }
            // For example, ALS 100000 us, prox 2720 us plus 1 pulse, and wait disabled give (2720
            // + 100000 + 2736.33) / 1000, which is about 105.5 ms.
            double TotalTime = (2720.0 + meas + prox + settle) / 1000.0;
            return TotalTime;
        }

        /// <summary>
        /// Get proximity diode type
        /// </summary>
        /// <returns></returns>
        public string Get_Prox_Diode_Type()
        {
            switch(Get_Prox_rDiode())
            {
                case 0: return "Neither";
                case 1: return "CH0";
                case 2: return "CH1";
                default: return "Both";
            }
        }

        /// <summary>
        /// Set the proximity diode type by string
        /// </summary>
        /// <param name="value"></param>
        public void Set_Prox_Diode_Type(string value)
        {
            switch(value)
            {
                case ("Neither"):
                    Set_Prox_rDiode(0);
                    Get_Prox_Diode_Type();
                    return;
                case ("CH0"):
                    Set_Prox_rDiode(1);
                    Get_Prox_Diode_Type();
                    return;
                case ("Both"):
                    Set_Prox_rDiode(3);
                    Get_Prox_Diode_Type();
                    return;
                // Any unrecognised string, including "CH1", selects diode value 2.
                default:
                    Set_Prox_rDiode(2);
                    Get_Prox_Diode_Type();
                    return;
            }
        }
        
        /// <summary>
        /// Turn on/off the LED.
        /// </summary>
        /// <param name="state"></param>
        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        /// <summary>
        /// Increment up ALS gain to the next gain.  Returns false
        /// if the gain is already at its maximum.
        /// </summary>
        /// <returns></returns>
        public bool Inc_ALS_xGain()
        {
            byte gain = Device.ALS_xGain;
            // The gain steps through 1, 16 and 120. A gain of 8 is folded into 16 on the way up
            // and into 1 on the way down.
            if(gain == 120) return false;
            if(gain == 1) Set_ALS_xGain(16);
            if(gain == 8) Set_ALS_xGain(16);
            if(gain == 16) Set_ALS_xGain(120);
            return true;
        }

        /// <summary>
        /// Increment down ALS gain to the next gain.  Returns false
        /// if the gain is already at its minimum.
        /// </summary>
        /// <returns></returns>
        public bool Dec_ALS_xGain()
        {
            byte gain = Device.ALS_xGain;
            if(gain == 1) return false;
            // Each test reads the gain captured at entry, so only one step is taken per call.
            if(gain == 120) Set_ALS_xGain(16);
            if(gain == 16) Set_ALS_xGain(1);
            if(gain == 8) Set_ALS_xGain(1);
            return true;
        }

        /// <summary>
        /// Simple algoritim that automatically
        /// increases or decreases the gain depending
        /// on the ALS count value and saturation.
        /// </summary>
        /// <returns></returns>
        public bool AutoGainALS()
        {
            bool retvalue = false;
            if(Device.C0DATA < 100)
            {
                retvalue = Inc_ALS_xGain();
            }
            // Saturation is checked after the low-count test and overrides its result. When the
            // gain changes, a 200 ms pause gives the sensor time before the next read.
            if(CloseSaturation2771(90, Device.C0DATA))
            {
                retvalue = Dec_ALS_xGain();
            }
            if(retvalue) Thread.Sleep(200);
            return retvalue;
        }

        /// <summary>
        /// Is the counts within a certain user defined percentage totalCount.
        /// </summary>
        /// <param name="percent">Percent [0-100]</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool CloseSaturation2771(uint percent, ushort data)
        {
            uint MaxCount;
            MaxCount = Get_Max_Count();
            // For example, a maximum count of 1023 at 90% gives 920 after integer truncation. Data
            // at or above that value counts as close to saturation.
            MaxCount = MaxCount * percent / 100;
            if(data >= MaxCount) return true;
            return false;
        }

        /// <summary>
        /// Calculate ALSTIME maximum count given ALSTIME in 1024 counts
        /// </summary>
        /// <returns></returns>
        public uint Get_Max_Count()
        {
            // Above 63 ALS steps, 64 x 1024 would exceed the 16-bit counter, so the value is
            // clamped to 65535.
            if(Device.ALS_xTime > 63) return 65535;
            // Each ALSTIME step adds 1024 counts; subtract
            // one to get the max count.
            return Device.ALS_xTime * 1024 - 1;
        }

        /// <summary>
        /// Set LUX factor and coefficients given manufacturer spec
        /// </summary>
        public void Set_LUX_Coef_Custom(double DGF)
        {
            c_iDGF =  (int)(DGF + 0.5D);
        }

        public void Set_LUX_Coef_Custom(double DGF, double CoefB, double CoefC, double CoefD)
        {
            c_iDGF =  (int)(DGF + 0.5D);
            // The coefficients are stored scaled by 1000 and truncated. For example, 0.6 becomes
            // 600. DGF is rounded to the nearest integer.
            c_iCoefB = (int)(CoefB * 1000.0D);
            c_iCoefC = (int)(CoefC * 1000.0D);
            c_iCoefD = (int)(CoefD * 1000.0D);
        }

        public void Set_LUX_Coef_Standard(double DGF, double CoefB, double CoefC, double CoefD)
        {
            m_iDGF =  (int)(DGF + 0.5D);
            m_iCoefB = (int)(CoefB * 1000.0D);
            m_iCoefC = (int)(CoefC * 1000.0D);
            m_iCoefD = (int)(CoefD * 1000.0D);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients set
        /// during initialization.  
        /// </summary>
        /// <param name="GA"></param>
        /// <returns></returns>
        public double Get_LUX_FP_Custom(double GA)
        {
            return Get_LUX_FP(GA, c_iDGF, c_iCoefB, c_iCoefC, c_iCoefD, Device.C0DATA, Device.C1DATA);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients set
        /// during initialization.  
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <returns></returns>
        public double Get_LUX_FP_Custom(double GA, ushort C0DATA, ushort C1DATA)
        {
            return Get_LUX_FP(GA, c_iDGF, c_iCoefB, c_iCoefC, c_iCoefD, C0DATA, C1DATA);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients set
        /// during initialization.  
        /// </summary>
        /// <param name="GA"></param>
        /// <returns></returns>
        public double Get_LUX_FP_Standard(double GA)
        {
            return Get_LUX_FP(GA, m_iDGF, m_iCoefB, m_iCoefC, m_iCoefD, Device.C0DATA, Device.C1DATA);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients set
        /// during initialization.  
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <returns></returns>
        public double Get_LUX_FP_Standard(double GA, ushort C0DATA, ushort C1DATA)
        {
            return Get_LUX_FP(GA, m_iDGF, m_iCoefB, m_iCoefC, m_iCoefD, C0DATA, C1DATA);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients set
        /// during initialization.  
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <param name="ALS_xGain"></param>
        /// <param name="ALS_Time_us"></param>
        /// <returns></returns>
        public double Get_LUX_FP_Standard(double GA, ushort C0DATA, ushort C1DATA, byte ALS_xGain, uint ALS_Time_us)
        {
            return Get_LUX_FP(GA, m_iDGF, m_iCoefB, m_iCoefC, m_iCoefD, C0DATA, C1DATA, ALS_xGain, ALS_Time_us);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="DF"></param>
        /// <param name="coefB"></param>
        /// <param name="coefC"></param>
        /// <param name="coefD"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <returns></returns>
        public double Get_LUX_FP(double GA, double DF, double coefB, double coefC, double coefD, 
            ushort C0DATA, ushort C1DATA)
        {
            return Get_LUX_FP(GA, DF, coefB, coefC, coefD, C0DATA, C1DATA, Device.ALS_xGain, Device.ALS_Time_us);
        }

        /// <summary>
        /// Get floating point LUX from data and gain and coefficients
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="DF"></param>
        /// <param name="coefB"></param>
        /// <param name="coefC"></param>
        /// <param name="coefD"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <param name="ALS_xGain"></param>
        /// <param name="ALS_Time_us"></param>
        /// <returns></returns>
        public double Get_LUX_FP(double GA, double DF, double coefB, double coefC, double coefD,
            ushort C0DATA, ushort C1DATA, byte ALS_xGain, uint ALS_Time_us)
        {
            if(C0DATA == 0)
            {
                return 0;
            }
            double iac1;
            double iac2;

            // Analog/Digital saturation + 
            // Fix for less than 100% saturation
            double CPL = (double)ALS_xGain * (double)ALS_Time_us / (DF * GA);
            if(CPL == 0.0) CPL = 1.0;

            // When CH0 is at 75% of full scale or more, the current ratio cannot be trusted. Lux
            // is then estimated from CH1 using the last good CH0/CH1 ratio, which is scaled by
            // 1000.
            if(CloseSaturation2771(75, C0DATA))
            {
                iac2 = (m_Last_C0C1_Ratio - coefB) * (double)C1DATA / CPL;
            }
            else
            {
                if(!CloseSaturation2771(75, C1DATA))
                {
                    // Valid ratio for new lux 
                    // values so update last ratio.
                    m_Last_C0C1_Ratio = m_C0C1_Ratio;

                    if(C1DATA > 0) 
                        m_C0C1_Ratio = (C0DATA * 1000) / C1DATA;
                    if(m_C0C1_Ratio < coefB) m_C0C1_Ratio = m_Last_C0C1_Ratio;
                }
                iac2 = ((1000.0 * (double)C0DATA) - (coefB * (double)C1DATA)) / CPL;
                iac1 = (coefC * (double)C0DATA) - (coefD * (double)C1DATA);
                iac1 = iac1 / CPL;
                // The result is the larger of the two linear fits, floored at 0.
                if(iac1 > iac2) iac2 = iac1;
            }

            if(0.0 > iac2) iac2 = 0.0;
            return iac2;
        }

        /// <summary>
        /// Get integer LUX * 10 from data and gains
        /// </summary>
        /// <returns></returns>
        public int Get_LUX_10()
        {
            return Get_LUX_Int_10(1, 53, 2000, 600, 1000, Device.C0DATA, Device.C1DATA);
        }

        /// <summary>
        /// Get integer LUX * 10 from data and gains
        /// </summary>
        /// <returns></returns>
        public int Get_LUX_TMD_10()
        {
            return Get_LUX_Int_10(1, 24, 2000, 800, 1400, Device.C0DATA, Device.C1DATA);
        }

        /// <summary>
        /// Get integer LUX * 10 from data and gains
        /// </summary>
        /// <param name="GA"></param>
        /// <param name="DF"></param>
        /// <param name="coefB"></param>
        /// <param name="coefC"></param>
        /// <param name="coefD"></param>
        /// <param name="C0DATA"></param>
        /// <param name="C1DATA"></param>
        /// <returns></returns>
        public int Get_LUX_Int_10(int GA, int DF, int coefB, int coefC, int coefD, ushort C0DATA, ushort C1DATA)
        {
            if(C0DATA == 0)
            {
                return 0;
            }
            double iac1;
            double iac2;

            // Analog/Digital saturation + 
            // Fix for less than 100% saturation
            int CPL = (int)(Device.ALS_xGain * Device.ALS_Time_us) / (DF * GA * 10);
            if(CPL == 0) CPL = 1;

            if(CloseSaturation2771(75, C0DATA))
            {
                iac2 = (m_Last_C0C1_Ratio - coefB) * (double)C1DATA / CPL;
            }
            else
            {
                if(!CloseSaturation2771(75, C1DATA))
                {
                    // Valid ratio for new lux 
                    // values so update last ratio.
                    m_Last_C0C1_Ratio = m_C0C1_Ratio;

                    if(C1DATA > 0) 
                        m_C0C1_Ratio = (C0DATA * 1000) / C1DATA;
                    if(m_C0C1_Ratio < coefB) m_C0C1_Ratio = m_Last_C0C1_Ratio;
                }
                iac2 = ((1000.0 * (double)C0DATA) - (coefB * (double)C1DATA)) / (double)CPL;
                iac1 = (coefC * (double)C0DATA) - (coefD * (double)C1DATA);
                iac1 = iac1 / (double)CPL;
                if(iac1 > iac2) iac2 = iac1;
            }

            if(0 > iac2) iac2 = 0;
            return (int)iac2;
        }

        /// <summary>
        /// Integer LUX * 10 with fixed coefficients; also switches
        /// the ALS gain between 1 and 16 depending on the CH0 count.
        /// </summary>
        /// <returns></returns>
        public int Get_LUX_TMD_FP_SS()
        {
            if(Device.C0DATA == 0)
            {
                return 0;
            }
            // Here the CH0 saturation test uses a fixed threshold of 65280 in place of
            // CloseSaturation2771.
            int cpl = (int)(Device.ALS_xGain * Device.ALS_Time_us / 24);
            if(cpl == 0) cpl = 1;
            int iac1 = 0;
            if(Device.C0DATA > 65280) // CloseToSaturation2771
            {
                iac1 = (m_Last_C0C1_Ratio - 2000) * (int)Device.C1DATA / cpl;
            }
            else
            {
                iac1 = (1000 * (int)Device.C0DATA) - (2000 * (int)Device.C1DATA);
                iac1 = iac1 / cpl;
                if(Device.C1DATA > 0) 
                    m_C0C1_Ratio = (1000 * (int)Device.C0DATA) / (int)Device.C1DATA;
                // Unlike Get_LUX_FP, this stores the ratio as the last ratio only when it falls
                // below 2000.
                if(m_C0C1_Ratio < 2000) m_Last_C0C1_Ratio = m_C0C1_Ratio;
            }
            if(iac1 < 0) iac1 = 0;

            // The gain is switched between 1 and 16 as a side effect, after lux has already been
            // computed with the old gain.
            if(Device.C0DATA < 100)
            {
                if(Device.ALS_xGain == 1)
                {
                    Set_ALS_xGain(16);
                }
            }
            else if(Device.C0DATA > 5000)
            {
                if(Device.ALS_xGain == 16)
                {
                    Set_ALS_xGain(1);
                }
            }

            return iac1;
        }

        public int Get_LUX10_Min(int count)
        {
            return Get_LUX10_Min(count, 1);
        }

        public int Get_LUX10_Min(int count, int GA)
        {
            int[] C0DATAArr = null;
            Gen_C0DATA_Arr(count, ref C0DATAArr);
            // The minimum is taken over 8 entries of the SAMPLES-length array built from the log.
            ushort C0DATA = (ushort)m_Util.Calc_Min(8, C0DATAArr);

            int[] C1DATAArr = null;
            Gen_C1DATA_Arr(count, ref C1DATAArr);
            ushort C1DATA = (ushort)m_Util.Calc_Min(8, C1DATAArr);

            return Get_LUX_Int_10(GA, 53, 2000, 600, 1000, C0DATA, C1DATA);
        }

        /// <summary>
        /// Speculative lux
        /// </summary>
        /// <param name="GA"></param>
        /// <returns></returns>
        public double Get_LUX_Shift(double GA)
        {
            if(Device.C0DATA == 0)
            {
                return 0;
            }
            int ch0satcount;
            int LUX_CH_SCALE = 14;
            int CH_SCALE = 10;
            int RATIO_SCALE = 9;
            
            // ch0satcount is 1 << 14, which is 16384. Each channel is scaled by 16384 >> 10, a
            // factor of 16, so C0 1000 becomes 16000.
            ch0satcount = 1 << CH_SCALE;
            ch0satcount = ch0satcount << 4;

            int ch0 = ((int)Device.C0DATA * ch0satcount) >> CH_SCALE;
            int ch1 = ((int)Device.C1DATA * ch0satcount) >> CH_SCALE;

            int ratio1 = 0;
            if (ch0 != 0) ratio1 = (ch1 << (RATIO_SCALE+1)) / ch0;
            
            // round the ratio value (up)
            int ratio = (ratio1 + 1) >> 1;

            // coefficients used to calculate lux
            int iCoefB = 624;
            int iCoefC = 1022;

            int luxval = (ch0 * iCoefB) - (ch1 * iCoefC);
            if(luxval < 0) luxval = 0;
            // Half of 2^14 is added before the shift by 14 so the lux rounds to the nearest
            // integer.
            luxval += (1<<(LUX_CH_SCALE-1));
            double lux = luxval >> LUX_CH_SCALE;

            return lux;
        }

        /// <summary>
        /// Steps the prox power index down when the prox count is high
        /// and up when it is low.  Returns true if the index changed.
        /// </summary>
        /// <returns></returns>
        public bool AutoPowerProx()
        {
            ushort prox = Device.Prox;
            if(prox == 0)
            {
                m_ProxIndexChanged = false;
                return false;
            }
            byte PowerIndex = Get_Prox_Power_Index();
            // Above 900 counts the power index steps down one; below 200 it steps up one, with a
            // ceiling of 9. The 15 ms pause follows each change.
            if(prox > 900 && PowerIndex > 0)
            {
                PowerIndex--;
                Set_Prox_Power2(PowerIndex);
                m_ProxIndexChanged = true;
                Thread.Sleep(15);
                return true;
            }
            int maxIndex = 9;
            if(prox < 200 && PowerIndex < maxIndex)
            {
                PowerIndex++;
                Set_Prox_Power2(PowerIndex);
                m_ProxIndexChanged = true;
                Thread.Sleep(15);
                return true;
            }
            m_ProxIndexChanged = false;
            return false;
        }

        /// <summary>
        /// Increments pulse by 1 below 16, by 4 below 64 and
        /// by 16 above, and returns true after resetting back
        /// to 1 once the pulse count passes 255
        /// </summary>
        /// <param name="reset"></param>
        /// <returns></returns>
        public bool Next_Prox_Pulse(bool reset)
        {
            if(reset)
            {
                Set_Prox_Pulse((byte)1);
                return true;
            }
            int pulse = Device.Prox_Pulse;
            if(pulse < 16) pulse += 1;
            else if(pulse < 64) pulse += 4;
            else pulse += 16;
            // 240 + 16 gives 256, which is clamped to 255 so the top pulse count is still used
            // once before wrapping back to 1.
            if(pulse == 256) pulse = 255;
            if(pulse > 255)
            {
                Set_Prox_Pulse((byte)1);
                return true;
            }
            Set_Prox_Pulse((byte)pulse);
            return false;
        }

        /// <summary>
        /// Steps the pulse count through 2, 4, 6, 8, 12, 16 ... 192, 255
        /// and returns -1 after wrapping back to 1
        /// </summary>
        /// <param name="reset"></param>
        /// <returns></returns>
        public int Next_Prox_PulseS2(bool reset)
        {
            if(reset)
            {
                Set_Prox_Pulse((byte)1);
                return 16;
            }
            byte pulse = (byte)Device.Prox_Pulse;
            byte Next;

            if(pulse < 2) Next = 2;
            else if(pulse < 4) Next = 4;
            else if(pulse < 6) Next = 6;
            else if(pulse < 8) Next = 8;
            else if(pulse < 12) Next = 12;
            else if(pulse < 16) Next = 16;
            else if(pulse < 24) Next = 24;
            else if(pulse < 32) Next = 32;
            else if(pulse < 48) Next = 48;
            else if(pulse < 64) Next = 64;
            else if(pulse < 96) Next = 96;
            else if(pulse < 128) Next = 128;
            else if(pulse < 192) Next = 192;
            else if(pulse < 255) Next = 255;
            else Next = 1;

            Set_Prox_Pulse(Next);
            if ( Next == 1 ) return -1;
            return 0;
        }

        /// <summary>
        /// Steps the pulse count through powers of two up to 255
        /// and returns -1 after wrapping back to 1
        /// </summary>
        /// <param name="reset"></param>
        /// <returns></returns>
        public int Next_Prox_Pulse2(bool reset)
        {
            if(reset)
            {
                Set_Prox_Pulse((byte)1);
                return 9;
            }
            byte pulse = (byte)Device.Prox_Pulse;
            byte Next;

            if(pulse < 2) Next = 2;
            else if(pulse < 4) Next = 4;
            else if(pulse < 8) Next = 8;
            else if(pulse < 16) Next = 16;
            else if(pulse < 32) Next = 32;
            else if(pulse < 64) Next = 64;
            else if(pulse < 128) Next = 128;
            else if(pulse < 255) Next = 255;
            else Next = 1;

            Set_Prox_Pulse(Next);
            if ( Next == 1 ) return -1;
            return 0;
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_Prox_Offset15(bool reset)
        {
            byte offset = (byte)Device.Prox_rOffset;
            // A value of 255 is the end of the sequence, so the next call resets to 0. Values that
            // are not in the table also jump to 255.
            if (offset == 255) reset = true;
            if(reset)
            {
                Set_Prox_Offset((byte)0);
                return true;
            }
            if (offset == 0 )
                offset = 1;
            else if (offset == 1)
                offset = 2;
            else if (offset == 2 )
                offset = 3;
            else if ( offset == 3 )
                offset = 4;
            else if (offset == 4 )
                offset = 6;
            else if (offset == 6)
                offset = 8 ;
            else if ( offset == 8 )
                offset = 12 ;
            else if ( offset == 12 )
                offset = 16 ;
            else if ( offset == 16 )
                offset = 24 ;
            else if ( offset == 24 )
                offset = 32 ;
            else if ( offset == 32)
                offset = 64 ;
            else if (offset == 64 )
                offset = 127 ;
            else if ( offset == 127 )
                offset = 128 ;
            else if ( offset ==  128 )
                offset = 129 ;
            else if (offset == 129 )
                offset =  130;
            else if (offset ==  130 )
                offset = 131 ;
            else if ( offset == 131 )
                offset = 132 ;
            else if ( offset == 132 )
                offset = 134 ;
            else if ( offset == 134 )
                offset = 136 ;
            else if ( offset ==  136 )
                offset = 140 ;
            else if ( offset == 140 )
                offset = 144 ;
            else if ( offset ==  144 )
                offset = 152 ;
            else if ( offset == 152 )
                offset =  160 ;
            else if ( offset ==  160  )
                offset = 192 ;
            else
                offset = 255;
            Set_Prox_Offset((byte)offset);
            return false;
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_Prox_Offset2(bool reset)
        {
            byte offset = (byte)Device.Prox_rOffset;
            if (offset == 255 ) reset = true;
            if(reset)
            {
                Set_Prox_Offset((byte)0);
                return true;
            }
            if (offset == 0 )
                offset = 1;
            else if (offset == 1)
                offset = 2;
            else if (offset == 2 )
                offset = 4;
            else if (offset == 4 )
                offset = 8 ;
            else if (offset == 8 )
                offset = 16 ;
            else if ( offset == 16 )
                offset = 32 ;
            else if ( offset == 32)
                offset = 64 ;
            else if (offset == 64 )
                offset = 127 ;
            else if ( offset == 127 )
                offset = 128 ;
             else if ( offset ==  128 )
                offset = 129 ;
            else if (offset == 129 )
                offset =  130;
            else if ( offset == 130 )
                offset = 132 ;
            else if ( offset == 132 )
                offset = 136 ;
            else if ( offset == 136 )
                offset = 144 ;
            else if ( offset == 144 )
                offset =  160 ;
            else if ( offset ==  160  )
                offset = 192 ;
            else
                offset = 255;
            Set_Prox_Offset((byte)offset);
            return false;
        }

        /// <summary>
        /// Steps to the next prox power index, wrapping back to 0.
        /// </summary>
        /// <param name="reset"></param>
        /// <returns></returns>
        public bool Next_Prox_Power2(bool reset)
        {
            if(reset)
            {
                Set_Prox_Power2((byte)0);
                return true;
            }
            byte PowerIndex = Get_Prox_Power_Index();
            PowerIndex++;
            // Valid indices are 0 through 9 in this cycle; stepping past 9 wraps to 0.
            if(PowerIndex < 10)
            {
                Set_Prox_Power2(PowerIndex);
                return false;
            }
            else
            {
                Set_Prox_Power2((byte)0);
                return true;
            }
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_Prox_Drive(bool reset)
        {
            if(reset)
            {
                Set_Prox_Drive_mA(12);
                return true;
            }
            int pdrive = Device.Prox_Drive_mA;
            if(pdrive >= 100)
            {
                Set_Prox_Drive_mA(12);
                return true;
            }
            // The drive steps 12, 25, 50 and 100 mA. At 100 mA or above the cycle returns to 12 mA
            // and reports the wrap.
            if(pdrive < 20) pdrive = 25;
            else if(pdrive < 40)  pdrive = 50;
            else pdrive = 100;
            Set_Prox_Drive_mA((byte)pdrive);
            return false;
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_Prox_Diode(bool init)
        {
            byte diode = Device.Prox_rDiode;
            if(init)
            {
                Set_Prox_rDiode(0);
                Get_Prox_Diode_Type();
                return true;
            }
            // When the diode value is 3 it goes back to 2 rather than 0, and true is returned to
            // mark the end of the cycle.
            if(diode == 3) 
            {
                Set_Prox_rDiode(2);
                Get_Prox_Diode_Type();
                return true;
            }
            diode++;
            Set_Prox_rDiode(diode);
            Get_Prox_Diode_Type();
            return false;
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_ATime(bool reset)
        {
            // The integration time is compared in whole milliseconds. The steps run 2.7, 10, 50,
            // 100, 200 and 400 ms, then return to 2.7 ms after a 500 ms pause.
            uint atime = Device.ALS_Time_us / 1000;
            if(reset)
            {
                Set_ALS_Time_us(2700); 
                Thread.Sleep(500);
                return true;
            }
            if(atime < 10) Set_ALS_Time_us((int)10000);
            else if(atime < 25) Set_ALS_Time_us((int)50000);
            else if(atime < 75) Set_ALS_Time_us((int)100000);
            else if(atime < 150) Set_ALS_Time_us((int)200000);
            else if(atime < 300) Set_ALS_Time_us((int)400000);
            else
            {
                Thread.Sleep(500);
                Set_ALS_Time_us((int)2700);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cascades through AGAIN, ATIME, PDRIVE and PPULSE settings.
        /// </summary>
        public bool Next_AGain(bool reset)
        {
            byte again = Device.ALS_xGain;
            // A gain above 64 means 120 is reached, so the cycle resets to 1. The sequence runs 1,
            // 8, 16, 120.
            if (again > 64)
                reset = true;
            if(reset)
            {
                Set_ALS_xGain(1);
                return true;
            }
            if(again <= 4) Set_ALS_xGain(8);
            else if(again <= 9) Set_ALS_xGain(16);
            else if(again == 16)  Set_ALS_xGain(120);
            else Set_ALS_xGain(120);
            return false;
        }


        /// <summary>
        /// Calculate the power at prox_power index and 
        /// prox value return so that we can calculate 
        /// distance at a later time.
        /// </summary>
        /// <param name="Prox"></param>
        /// <returns></returns>
        public double Calc_Relative_Distance(UInt32 Prox)
        {
            double ref_power = Calc_Ref_Power(Prox);
            double dist = (1.0 / ref_power);
            // The relative distance is 2048 * 1024 * Prox_xTime / (2 * Prox * 2^(11 - index)). A
            // zero count makes ref_power 0, and the division then gives infinity.
            double gd = dist * 2048.0 * 1024.0 * (double)Device.Prox_xTime;
            gd = gd / 2.0;
            return gd;
        }

        /// <summary>
        /// Ref power calc
        /// </summary>
        /// <param name="Prox"></param>
        /// <returns></returns>
        public UInt32 Calc_Ref_Power(UInt32 Prox)
        {
            byte PowerIndex = Get_Prox_Power_Index();
            // Each power index step halves the scale factor. For example, index 0 gives 2048 and
            // index 9 gives 4.
            UInt32 tmp = Power2((11 - PowerIndex));
            return Prox * tmp;
        }

        /// <summary>
        /// Get power of 2
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        private UInt32 Power2(int exp)
        {
            UInt32 val = 1;
            for(int i=0; i<exp; i++) val *= 2;
            return val;
        }
        
        /// <summary>
        /// Calculate prox power index given drive and pulse
        /// </summary>
        public byte Get_Prox_Power_Index()
        {
            int driveIndex = Device.Prox_Drive_mA;
            // Below 100 mA the index comes from the drive alone. At the high drive level the pulse
            // count adds 1 to 9, giving indices 3 to 11.
            if(driveIndex < 20) return 0;
            if(driveIndex < 35) return 1;
            if(driveIndex < 75) return 2;

            byte PulseIndex = Device.Prox_Pulse;
            if(PulseIndex == 255) PulseIndex = 9; 
            else if(PulseIndex >= 128) PulseIndex = 8; 
            else if(PulseIndex >= 64) PulseIndex = 7; 
            else if(PulseIndex >= 32) PulseIndex = 6; 
            else if(PulseIndex >= 16) PulseIndex = 5; 
            else if(PulseIndex >= 8) PulseIndex = 4; 
            else if(PulseIndex >= 4) PulseIndex = 3; 
            else if(PulseIndex >= 2) PulseIndex = 2;
            else PulseIndex = 1;
            return (byte)(PulseIndex + 2);
        }

        /// <summary>
        /// Set prox power given power index
        /// </summary>
        public void Set_Prox_Power2(byte index)
        {
            byte drive_hi = (byte)100; 
            // Indices of 12 and above are ignored with no register write. Drive is written before
            // pulse.
            if(index >= 12) return;
            byte drive = Device.Prox_Drive_mA;
            byte pulse = Device.Prox_Pulse;
            if(index == 0)
            {
                drive = 12;
                pulse = 1;
            }
            else if(index == 1)
            {
                drive = 25;
                pulse = 1;
            }
            else if(index == 2)
            {
                drive = 50;
                pulse = 1;
            }
            else if(index == 3)
            {
                drive = drive_hi;
                pulse = 1;
            }
            else if(index == 4)
            {
                drive = drive_hi;
                pulse = 2;
            }
            else if(index == 5)
            {
                drive = drive_hi;
                pulse = 4;
            }
            else if(index == 6)
            {
                drive = drive_hi;
                pulse = 8;
            }
            else if(index == 7)
            {
                drive = drive_hi;
                pulse = 16;
            }
            else if(index == 8)
            {
                drive = drive_hi;
                pulse = 32;
            }
            else if(index == 9)
            {
                drive = drive_hi;
                pulse = 64;
            }
            else if(index == 10)
            {
                drive = drive_hi;
                pulse = 128;
            }
            else // index == 11
            {
                drive = drive_hi;
                pulse = 255;
            }
            Set_Prox_Drive_mA(drive);
            Set_Prox_Pulse(pulse);
        }

        /// <summary>
        /// Get statistics of the last len values up to last within the array
        /// </summary>
        /// <param name="len"></param>
        /// <param name="last"></param>
        /// <param name="Arr"></param>
        /// <param name="Stats"></param>
        public void Calc_Stats(int len, int last, int[] Arr, ref sStats Stats)
        {
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
        }

        /// <summary>
        /// Get SAMPLES size array
        /// </summary>
        /// <param name="last"></param>
        /// <param name="Prox"></param>
        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            Prox = new int[SAMPLES];
            int i;
            for(i = 0; i < SAMPLES; i++) Prox[i] = 0;
            // With fewer than SAMPLES entries, the values are copied from the start and the rest
            // stay zero. Otherwise the SAMPLES entries ending just before `last` are copied.
            if(last < SAMPLES)
            {
                for(i = 0; i < last; i++) Prox[i] = m_ProxArr[i];
            }
            else
            {
                for(i = 0; i < SAMPLES; i++) Prox[i] = m_ProxArr[last - SAMPLES + i];
            }
        }

        /// <summary>
        /// Get SAMPLES size array
        /// </summary>
        /// <param name="count"></param>
        /// <param name="C0DATA"></param>
        public void Gen_C0DATA_Arr(int count, ref int[] C0DATA)
        {
            Gen_C0DATA_Arr(SAMPLES, count, m_LogArr, ref C0DATA);
        }

        public void Gen_C0DATA_Arr(int len, int last, sLog[] log, ref int[] C0DATA)
        {
            C0DATA = new int[len];
            int i;
            for(i = 0; i < len; i++) C0DATA[i] = 0;
            if(last < len)
            {
                for(i = 0; i < last; i++) C0DATA[i] = log[i].Device.C0DATA;
            }
            else
            {
                for(i = 0; i < len; i++) C0DATA[i] = log[last - len + i].Device.C0DATA;
            }
        }

        /// <summary>
        /// Get SAMPLES size array
        /// </summary>
        /// <param name="count"></param>
        /// <param name="C1DATA"></param>
        public void Gen_C1DATA_Arr(int count, ref int[] C1DATA)
        {
            Gen_C1DATA_Arr(SAMPLES, count, m_LogArr, ref C1DATA);
        }
        
        public void Gen_C1DATA_Arr(int len, int last, sLog[] log, ref int[] C1DATA)
        {
            C1DATA = new int[len];
            int i;
            for(i = 0; i < len; i++) C1DATA[i] = 0;
            if(last < len)
            {
                for(i = 0; i < last; i++) C1DATA[i] = log[i].Device.C1DATA;
            }
            else
            {
                for(i = 0; i < len; i++) C1DATA[i] = log[last - len + i].Device.C1DATA;
            }
        }

        /// <summary>
        /// Logs data and performs post analysis.
        /// </summary>
        /// <param name="lastcount"></param>
        public bool Log_Data(int lastcount, string text1, string text2, string testname)
        {
            // Entries at or above userLogMax are refused. userLogMax must not exceed LOGMAX, which
            // is the size of the array.
            if(lastcount >= userLogMax) return false;
            DateTime dt = DateTime.Now;
            // The first entry sets the time origin, so DTime is the number of milliseconds since
            // sample 0.
            if(lastcount == 0) m_LogStart = dt;
            TimeSpan ts = dt - m_LogStart;
            double TotalMS = ts.TotalMilliseconds;
            // The config is read before Device is copied into the entry so that the logged AGL bit
            // is current.
            Device.Config = Get_Config();

            m_LogArr[lastcount].Time = dt;
            m_LogArr[lastcount].DTime = TotalMS;
            m_LogArr[lastcount].Lux = Get_LUX_FP_Standard(1.0);
            // When CH0 is 0 this double division gives infinity or NaN rather than throwing.
            m_LogArr[lastcount].Ratio = (double)Device.C1DATA / (double)Device.C0DATA;
            m_LogArr[lastcount].Device = Device;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;

            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;
            double dd = Calc_Relative_Distance(m_LogArr[lastcount].Device.Prox);
            // The distance is taken from the averaged prox count, which replaces the value from
            // the raw count on the line above.
            dd = Calc_Relative_Distance((UInt32)m_Last_ProxStats.Avg);
            m_LogArr[lastcount].ProxDist = dd;

            // The order matters here. Saturation at or above 1023 is tested before low (below 50),
            // then high (973 and above), then a stuck reading with zero spread.
            if(m_Last_ProxStats.Avg >= 1023.0) m_LogArr[lastcount].ProxOK = 1;
            else if(m_Last_ProxStats.Avg < 50.0) m_LogArr[lastcount].ProxOK = 2;
            else if(m_Last_ProxStats.Avg >= 973.0) m_LogArr[lastcount].ProxOK = 3;
            else if(m_Last_ProxStats.Stdev == 0.0) m_LogArr[lastcount].ProxOK = 4;
            else m_LogArr[lastcount].ProxOK = 0;

            m_LogArr[lastcount].Caliper = m_Last_Caliper;

            return true;
        }

        public string Main_ALS_Prox_Header()
        {
            return Main_Header()+","+ALS_Header()+","+Prox_Header();
        }

        public string ALS_Prox_Log_to_Text(int i)
        {
            string txt = Main_Log_to_Text(i);
            txt += ","+ALS_Device_to_Text(m_LogArr[i]);
            txt += ","+Prox_Device_to_Text(m_LogArr[i]);
            return txt;
        }

        public string Main_ALS_Header()
        {
            return Main_Header()+","+ALS_Header();
        }

        public string ALS_Log_to_Text(int i)
        {
            string txt = Main_Log_to_Text(i);
            txt += ","+ALS_Device_to_Text(m_LogArr[i]);
            return txt;
        }

        public string Main_Prox_Header()
        {
            return Main_Header()+","+Prox_Header();
        }

        public string Prox_Log_to_Text(int i)
        {
            string txt = Main_Log_to_Text(i);
            txt += ","+Prox_Device_to_Text(m_LogArr[i]);
            return txt;
        }

        public string Main_Header()
        {
            return "Sample,Device,EEPROM_ID,DeltaTime,Ratio,CalLux,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
        }

        /// <summary>
        /// Log data main header
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string Main_Log_to_Text(int i)
        {
            string txt = i.ToString();
            txt += ","+Get_PartName();
            // An empty EEPROM ID is replaced by "None" on the shared device flags, so the column
            // is never blank.
            if(MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            txt += ","+MB2_API.Active_Device.Flags.EEPROM_ID;
            txt += ","+m_LogArr[i].DTime.ToString("F0");
            txt += ","+m_LogArr[i].Ratio.ToString("F3");
            txt += ","+m_LogArr[i].Lux.ToString();
            // The Enable, Wait, ID and Rev fields come from the live Device and not from the
            // logged entry, so every row shows current values.
            txt += ",0x"+Device.Enable.ToString("x2");
            txt += ","+ (((double)Device.Wait_Time_us) / 1000.0).ToString("F1");
            txt += ",0x"+Device.ID.ToString("x2");
            txt += ",0x"+Device.Rev.ToString("x2");
            txt += ","+m_Util.QuoteText(m_LogArr[i].Text1);
            txt += ","+m_Util.QuoteText(m_LogArr[i].Text2);
            txt += ","+m_LogArr[i].TestName;
            return txt;
        }

        public string ALS_Header()
        {
            var str = "xGain,ATIME_ms,AILT,AIHT,C0DATA,C1DATA";
            // The header gains extra columns only when m_2772Dev is set. The row builders must add
            // matching fields under the same flag.
            if(m_2772Dev) str += ",SAI,AGL";
            return str;
        }

        /// <summary>
        /// Log data ALS part
        /// </summary>
        /// <param name="Log"></param>
        /// <returns></returns>
        public string ALS_Device_to_Text(sLog Log)
        {
            string txt = Log.Device.ALS_xGain.ToString();
            txt += ","+ (((double)Log.Device.ALS_Time_us) / 1000.0).ToString("F1");
            txt += ","+Log.Device.AILT.ToString();
            txt += ","+Log.Device.AIHT.ToString();
            txt += ","+Log.Device.C0DATA.ToString();
            txt += ","+Log.Device.C1DATA.ToString();
            if(m_2772Dev)
            {
                txt += ","+((Log.Device.Enable & 0x40) >> 6).ToString();
                txt += ","+((Log.Device.Config & 0x04) >> 2).ToString();
            }
            return txt;
        }

        public string Prox_Header()
        {
            var str = "PDrive";
            if(m_2772Dev) str += ",PGain,PValid,PSat,PDL,OPP";
            str += ",PPulse,PDiode,POffset,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK,Caliper";
            return str;
        }

        /// <summary>
        /// Return a device class Log converted to text with commas
        /// to be logged in a file line.
        /// </summary>
        /// <param name="Log"></param>
        /// <returns></returns>
        public string Prox_Device_to_Text(sLog Log)
        {
            string txt = Log.Device.Prox_Drive_mA.ToString();
            if(m_2772Dev)
            {
                txt += ","+Log.Device.Prox_xGain.ToString();
                txt += ","+((Log.Device.Status & 0x02) >> 1).ToString();
                txt += ","+((Log.Device.Status & 0x04) >> 2).ToString();
                txt += ","+((Log.Device.Status & 0x40) >> 6).ToString();
                // Bit 7 of the offset register is written as its own column; the remaining 7 bits
                // follow under POffset.
                txt += ","+((Log.Device.Prox_rOffset & 0x80) >> 7).ToString();
            }
            txt += ","+Log.Device.Prox_Pulse.ToString();
            txt += ","+Log.Device.Prox_rDiode.ToString();
            txt += ","+(Log.Device.Prox_rOffset & 0x7f).ToString();
            txt += ","+Log.Device.PILT.ToString();
            txt += ","+Log.Device.PIHT.ToString();
            txt += ","+Log.Device.Prox.ToString();
            txt += ","+ Log.ProxFilter.ToString("F1");
            txt += ","+Log.ProxAvg.ToString("F1");
            txt += ","+Log.ProxStdev.ToString("F1");
            // A ProxOK value outside 0 to 4 adds no field, which would shift the Caliper column to
            // the left.
            if(Log.ProxOK == 0) txt += ",ProxOK";
            else if(Log.ProxOK == 1) txt += ",ProxSaturated";
            else if(Log.ProxOK == 2) txt += ",ProxLow";
            else if(Log.ProxOK == 3) txt += ",ProxHigh"; 
            else if(Log.ProxOK == 4) txt += ",ProxStdev0";
            txt += ","+Log.Caliper.ToString("F1");
            return txt;
        }

        /// <summary>
        /// Adds the sLog array converted to text lines to Out, with a
        /// header and commas.  The header can include the current date.
        /// </summary>
        /// <param name="count">Last count within Log</param>
        public void ALS_Prox_Data_to_Text(int count, ref System.Collections.ArrayList Out, bool includeDate = true)
        {
            int i;
            var str = Main_ALS_Prox_Header();
            if(includeDate) str += ",LogDate="+DateTime.Now.ToString("o");
            Out.Add(str);
            for(i = 0; i < count; i++) Out.Add(ALS_Prox_Log_to_Text(i));
        }

        /// <summary>
        /// Adds the sLog entries of one test converted to text lines to Out,
        /// with a header and commas.  The header can include the current date.
        /// </summary>
        /// <param name="count">Last count within Log</param>
        public void ALS_Prox_Data_to_Text(string test, int count, ref System.Collections.ArrayList Out, bool includeDate = true)
        {
            int i;
            var str = Main_ALS_Prox_Header();
            if(includeDate) str += ",LogDate="+DateTime.Now.ToString("o");
            Out.Add(str);
            // Only entries whose TestName matches are written, but the scan covers all count
            // entries.
            for(i = 0; i < count; i++) 
                if(test == m_LogArr[i].TestName)
                    Out.Add(ALS_Prox_Log_to_Text(i));
        }


        /// <summary>
        /// Adds the sLog array converted to text lines to Out, with a
        /// header and commas.  The header can include the current date.
        /// </summary>
        /// <param name="count">Last count within Log</param>
        public void ALS_Data_to_Text(int count, ref System.Collections.ArrayList Out, bool includeDate = true)
        {
            int i;
            var str = Main_ALS_Header();
            if(includeDate) str += ",LogDate="+DateTime.Now.ToString("o");
            Out.Add(str);
            for(i = 0; i < count; i++) Out.Add(ALS_Log_to_Text(i));
        }

        /// <summary>
        /// Adds the sLog array converted to text lines to Out, with a
        /// header and commas.  The header can include the current date.
        /// </summary>
        /// <param name="count">Last count within Log</param>
        public void Prox_Data_to_Text(int count, ref System.Collections.ArrayList Out, bool includeDate = true)
        {
            int i;
            var str = Main_Prox_Header();
            if(includeDate) str += ",LogDate="+DateTime.Now.ToString("o");
            Out.Add(str);
            for(i = 0; i < count; i++) Out.Add(Prox_Log_to_Text(i));
        }

    }
}

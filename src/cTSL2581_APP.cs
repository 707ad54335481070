/*
 * Adds sensor behaviour on top of cTSL2581_HAL. It reads the two light channels, flags unusable
 * samples, steps gain and integration time, converts counts to lux with several formulas, and
 * formats logged samples as comma-separated text. Poll_Light calls Read_Light to fill
 * Device.C0DATA and C1DATA, then AutoGainALS may move ALS_xGain according to those same counts.
 * Every lux and saturation method reads the shared Device fields (counts, gain, time), so a read
 * must come first. Log_Data stores one sample per caller-supplied index in m_LogData, and
 * ALS_Data_to_Text turns the first count entries into a header line plus one row each.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace LorviBex
{
    public class cTSL2581_APP : cTSL2581_HAL
    {
        public bool m_AutoGainALS;
        /// <summary>
        /// Set by Read_Light: false when C0DATA is zero or at or above 80% of Get_Max_Count.
        /// </summary>
        public bool m_ALSOK;
        private cUtilities m_Util;
        public double m_TotalTime;
        public sLog[] m_LogData;
        public DateTime m_LogStart;

        public int LOGMAX { get { return 32000; } }
        /// <summary>
        /// Log_Data refuses any index at or above this value; m_LogData holds 32767 entries.
        /// </summary>
        public int userLogMax = 32000;
        /// <summary>
        /// One logged sample: wall-clock time, milliseconds since the first entry, a Device
        /// snapshot, the computed lux, the C1/C0 ratio and caller text.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            public Double DTime;
            public SensorData Device;
            public Double Lux;
            public Double Ratio;
            public String Text1;
            public String Text2;
            public String TestName;
        }

        public int DEPTH = 1024;
        public int m_Samples = 32;
        public cTSL2581_APP()
        {
            m_LogData = new sLog[32767];
            m_Util = new cUtilities();
        }

        /// <summary>
        /// The gain decision uses the counts Read_Light has just stored in Device.
        /// </summary>
        public void Poll_Light()
        {
            Read_Light();
            
            if (m_AutoGainALS)
                AutoGainALS();
        }

        public void Read_Light()
        {
            // C0 is read and tested for zero before C1 is fetched. The saturation test below also
            // uses C0DATA.
            Get_C0Data();

            m_ALSOK = true;
            if (Device.C0DATA == 0)
                m_ALSOK = false;

            Get_C1Data();
            if (CloseSaturation2581(80))
                m_ALSOK = false;
        }

        public Boolean Get_ALS_Interrupt_EnableB()
        {
            // Any nonzero register value counts as true.
            if (Get_ALS_Interrupt_Enable() == 0)
                return false;
            else
                return true;
        }

        public void Set_ALS_Interrupt_EnableB(Boolean value)
        {
            if (value)
                Set_ALS_Interrupt_Enable(1);
            else
                Set_ALS_Interrupt_Enable(0);

        }

        public Boolean Get_ALS_StopB()
        {
            if (Get_ALS_Stop() == 0)
                return false;
            else
                return true;

        }
        public void Set_ALS_StopB(Boolean value)
        {
            if (value)
                Set_ALS_Stop(1);
            else
                Set_ALS_Stop(0);

        }
        public Boolean Get_ALS_EnableB()
        {
            if (Get_ALS_Enable() == 0)
                return false;
            else
                return true;

        }
        public void Set_ALS_EnableB(Boolean value)
        {
            if (value)
                Set_ALS_Enable(1);
            else
                Set_ALS_Enable(0);
        }


        public Boolean Get_Power_OnB()
        {
            // Reads bit 0 of Device.Enable directly rather than calling a HAL getter.
            if ((Device.Enable & 0x01) == 0)
                return false;
            else
                return true;
        }

        public void Set_Power_OnB(Boolean value)
        {
            if (value)
                Set_Power_On(1);
            else
                Set_Power_On(0);
        }

        public void Init_Sensor_Min()
        {
            // Leaves the sensor powered with gain 1, interrupts off, stop off and a 1 µs time
            // request.
            Disable_All_Off();
            Clear_ALS_Interrupt();
            Set_ALS_xGain(1);

            Set_ALS_Interrupt_EnableB(false);
            Set_ALS_StopB(false);
            Set_ALS_Time_us(1);
            Enable_All_On();
            // Get_Total_Time reads the Enable bits, so it runs last, after Enable_All_On.
            m_TotalTime = Get_Total_Time();
        }

        public double Get_Total_Time()
        {
            // Returns milliseconds. With power off it returns 1. With ALS off only the 2720 µs
            // base counts. For example, ALS on with 100000 µs gives (2720 + 100000) / 1000 =
            // 102.72.
            Double time = 0;

            if ((Device.Enable & 0x01) == 0)
                return 1;

            if ((Device.Enable & 0x02) != 0)
                time = Device.ALS_Time_us;

            Double Ret = (2720.0 + (Double)time) / 1000.0;
            return Ret;
        }

        public void LedState(Boolean state)
        {
            SetLEDState(state);
        }

        /***********************************************************
         Name:		Inc_ALS_xGain

         Description:	If xGain is lower than 120, increment xGain.
          
        ************************************************************/

        public Boolean Inc_ALS_xGain()
        {
            // Steps 1 or 8 to 16, and 16 to 120. Returns false only at 120. Any other value
            // returns true without a write. Branches test the local copy, so one call moves at
            // most one step.
            Byte Gain = Device.ALS_xGain;
            if (Gain == 120) return (false);

            if (Gain == 1)
                Set_ALS_xGain(16);

            if (Gain == 8)
                Set_ALS_xGain(16);

            if (Gain == 16)
                Set_ALS_xGain(120);

            return (true);
        }

        /***********************************************************
         Name:		Dec_ALS_xGain

         Description:	xGain is 120 and the sample is saturated, so 
            set xGain to 16. If xGain is 16 and the sample is 
            saturated, change xGain to 1.
          
        ************************************************************/
        public bool Dec_ALS_xGain()
        {
            // Steps 120 to 16, and 16 or 8 to 1. Returns false only at 1. Other values return true
            // unchanged.
            Byte Gain = Device.ALS_xGain;
            if (Gain == 1) return (false);

            if (Gain == 120)
                Set_ALS_xGain(16);

            if (Gain == 16)
                Set_ALS_xGain(1);

            if(Gain == 8)
                Set_ALS_xGain(1);

            return (true);
        }


        public Boolean AutoGainALS()
        {
            Boolean GainChanged = false;

            // Both tests are evaluated in turn, so a saturation result overrides the increment's
            // return value.
            if (Device.C0DATA < 500)
                GainChanged = Inc_ALS_xGain();
            if (CloseSaturation2581(75))
                GainChanged = Dec_ALS_xGain();

            // Blocks the calling thread for 200 ms whenever the gain changed.
            if (GainChanged)
                Thread.Sleep(200);

            return GainChanged;
        }

        /*********************************************************
         Name:		CloseSaturation2581

         Description:	Test for closeness to saturation. Anything 
            at or above the given percent of full counts is too close.
          
        *********************************************************/

        public bool CloseSaturation2581(uint percent)
        {
            uint Max = 0;

            Max = Get_Max_Count();
            // The arithmetic is unsigned and truncates. With ALS_xTime 1, Max is 1023, so 80%
            // gives 81840 / 100 = 818, and C0DATA of 818 or more reports true.
            Max = Max * percent / 100;
            if (Device.C0DATA < Max) return (false);

            return (true);
        }

        public uint Get_Max_Count()
        {
            // Times above 0x3f use the full 16-bit range. Lower values give xTime*1024-1, for
            // example 10 gives 10239.
            if (Device.ALS_xTime > 0x3f)
                return (0xffff);

            return (uint)(Device.ALS_xTime * 1024 - 1);
        }


        /******************************************************
            Get_LUX_DS calculates lux from the 16-bit C0DATA and 
            16-bit C1DATA values. If Data is zero, then exit.

            Default GA Device is 1.0 in this API.

	    **************************************************/
        public double Get_LUX_DS_FP()
        {
            return Get_LUX_DS_FP(1.0);
        }
        public double Get_LUX_DS_FP(double GA)
        {
            double Ret = 0;

            if (Device.C0DATA == 0)
                return 0;

            // Uses the integer Calc_IAC_DSx1000, not the floating-point variant below.
            double IAC = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);
            double dGain = (double)Device.ALS_xGain;
            double dTime = (double)Device.ALS_Time_us;
            // For example, gain 1, 100000 µs and GA 1 give Div ≈ 1923.08. Clr 1000 and IR 200 give
            // IAC 630800, so lux ≈ 328.0.
            double Div = dGain * dTime / (52.0 * GA);

            // Only a zero gain or time makes Div zero. It is replaced by 1 to avoid dividing by
            // zero.
            if (Div == 0)
                Div = 1;

            Ret = IAC / Div;

            return Ret;
        }
        public double Calc_IAC_DSx1000_FP(int Clr, int IR)
        {
            // Same banded formula as Calc_IAC_DSx1000, but the ratio is not truncated to an
            // integer.
            if (Clr == 0)
                return 0;

            double ratio = (double)IR * 100 / Clr;
            double IAC1;

            if (ratio < 30)
                IAC1 = 1000.0 * Clr - 1846.0 * IR;
            else
                if (ratio < 38)
                    IAC1 = 1268.0 * Clr - 2740.0 * IR;
                else
                    if (ratio < 45)
                        IAC1 = 749.0 * Clr - 1374.0 * IR;
                    else
                        if (ratio < 60)
                            IAC1 = 477.0 * Clr - 769.0 * IR;
                        else
                            IAC1 = 0;

            return IAC1;
        }

        /******************************************************
            Get_LUX10_DS calculates lux from the C0DATA and 
            C1DATA values. If Clr is zero or close to saturation,
            then exit with Ret as zero. Makes calculations on
            integer only.

            Default GA for this API is 1.0

 	    **************************************************/
        public int Get_LUX10_DS()
        {
            return Get_LUX10_DS(1.0);
        }

        public int Get_LUX10_DS(double GA)
        {
            // 520 is ten times the 52 used in Get_LUX_DS_FP, so the result is about ten times the
            // lux, truncated.
            int DF = (int)(520.0 * GA);

            if (Device.C0DATA == 0)
                return 0;
            // Unlike the floating-point version, this one also returns 0 at or above 90% of full
            // count.
            if (CloseSaturation2581(90))
                return 0;

            int IAC = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);
            // Integer division. Gain 1 at 100000 µs gives Div 192, and IAC 630800 / 192 = 3285,
            // about 10 × 328.5. A product below DF gives 0, which the next check replaces with 1.
            int Div = (int)(Device.ALS_xGain * Device.ALS_Time_us) / DF;

            if (Div == 0)
                Div = 1;

            int Ret = (int)IAC / Div;

            return Ret;
        }

        public int Calc_IAC_DSx1000(int Clr, int IR)
        {
            if (Clr == 0)
                return 0;

            // The ratio is the IR percentage of Clr, truncated. For Clr > 0 and IR ≥ 0, each
            // band's coefficients keep IAC1 non-negative. For example, in the first band IR <
            // 0.3·Clr, so 1846·IR < 1000·Clr. At 60% or more the result is 0.
            int ratio = IR * 100 / Clr;
            int IAC1;

            if (ratio < 30)
                IAC1 = 1000 * Clr - 1846 * IR;
            else
                if (ratio < 38)
                    IAC1 = 1268 * Clr - 2740 * IR;
                else
                    if (ratio < 45)
                        IAC1 = 749 * Clr - 1374 * IR;
                    else
                        if (ratio < 60)
                            IAC1 = 477 * Clr - 769 * IR;
                        else
                            IAC1 = 0;

            return IAC1;
        }

        /******************************************************
         Get_LUX_DG calculates lux from the 16-bit C0DATA and 16-bit 
            C1DATA values using Dither Gaussian. If Data is equal to 
            zero, then exit.

	     **************************************************/
        public double Get_LUX_DG(double GA, double CoefB)
        {
            return Get_LUX_DG(GA, CoefB, 0.0, 0.0);
        }
        public double Get_LUX_DG(double GA, double CoefB, double CoefC, double CoefD)
        {
            double Lux1000;

            Lux1000 = Get_LUX_DG1000((uint)(GA*1000.0),(uint)(CoefB*1000.0),(uint)(CoefC*1000.0),(uint)(CoefD*1000.0));
            return (double)Lux1000 / 1000.0;
        }

        public uint Get_LUX_DG1000(uint GA, uint CoefB)
        {
            return Get_LUX_DG1000(GA, CoefB, 0, 0);
        }
        public uint Get_LUX_DG1000(uint GA, uint CoefB, uint CoefC, uint CoefD)
        {
            uint Ret = 0;
            Ret = ConvertLux2581_DGx1000(GA);
            return Ret;
        }

        public uint ConvertLux2581_DGx1000(uint GA1000)
        {
            UInt64 ccx;
            UInt64 lux;

            uint Clr = Device.C0DATA;
            uint IR = Device.C1DATA;

            if (Clr == 0)
                return (0);

            // Near-saturated samples give 0, the same as empty ones.
            if (CloseSaturation2581(90))
                return (0);

            ccx = Calc_IAC_DGx1000(Clr, IR);
            // Integer math: gain 1 and xTime 1 give 1000 / 19 = 52.
            uint den = Device.ALS_xGain * Device.ALS_xTime * 1000 / 19;

            if (den == 0)
                den = 1;

            // The product is taken in 64 bits. GA1000 1000, ccx 620000 and den 52 give 11923076,
            // which Get_LUX_DG divides by 1000 to 11923.076.
            lux = (UInt64)(GA1000) * ccx / den;

            return (uint)lux;
        }

        /******************************************************
         Calc_IAC_DGx1000 calculates the light:
            lux = GA * CloudyClearRatio(IR,Clr)*[Clr/GTxATX]) 

	     **************************************************/
        public uint Calc_IAC_DGx1000(uint Clr, uint IR)
        {
            if (Clr == 0)
                return 0;

            int xClr = (int)Clr;
            int xIR = (int)IR;

            // The larger of the two weightings wins. CloudyTotal wins once IR/Clr exceeds 900/1750
            // ≈ 0.514. For example, Clr 1000 and IR 600 give CCTotal −140000 and CloudyTotal
            // 10000, so 10000 is returned. A negative result is clamped to 0 before the unsigned
            // cast.
            int CCTotal = 1000 * xClr - 1900 * xIR;  //Clr less IR

            int CloudyTotal = 100 * xClr - 150 * xIR;  //Clr less IR

            if (CloudyTotal > CCTotal)
                CCTotal = CloudyTotal;

            if (CCTotal < 0) CCTotal = 0;

            return (uint)CCTotal;
        }

 

        public bool Log_Data(int count, String text1, String text2, String testname)
        {
            // Returns false without writing when the index is past the user limit.
            if (count >= userLogMax) return false;

            DateTime Now = DateTime.Now;

            // Index 0 restarts the time base, so DTime is only relative when logging begins at 0.
            if (count == 0)
                m_LogStart = Now;

            TimeSpan ts = Now - m_LogStart;
            Double dTime = ts.TotalMilliseconds;

            m_LogData[count].Time = Now;
            m_LogData[count].DTime = dTime;
            m_LogData[count].Lux = Get_LUX_DS_FP();
            // Double division, so a zero C0DATA gives infinity or NaN rather than an exception.
            m_LogData[count].Ratio = (double)Device.C1DATA / (double)Device.C0DATA;
            m_LogData[count].Device = Device;
            m_LogData[count].Text1 = text1;
            m_LogData[count].Text2 = text2;
            m_LogData[count].TestName = testname;

            return true;
        }
        public string Main_ALS_Header()
        {
            String Line;

            Line = Main_Header();
            Line += "," + ALS_Header();

            return Line;
        }

        public string ALS_Log_to_Text(int i)
        {
            String Line = Main_Log_to_Text(i);
            Line += "," + ALS_Device_to_Text(m_LogData[i]);

            return Line;
        }

        /// <summary>
        /// Its 11 columns must stay in the same order as the 11 fields Main_Log_to_Text writes.
        /// </summary>
        public String Main_Header()
        {
            String Line;
            Line = "Sample,Device,DeltaTime,Ratio,CalLux,Enable,ID,Rev,Text1,Text2,TestName";
            return Line;
        }

        public string Main_Log_to_Text(int i)
        {
            String Line = ((Int32)i).ToString();

            Line += "," + Get_PartName();
            Line += "," + m_LogData[i].DTime.ToString("F0");
            Line += "," + m_LogData[i].Ratio.ToString("F3");
            Line += "," + m_LogData[i].Lux.ToString();
            // Enable, ID and Rev are read from the live Device fields when formatting, while the
            // other columns come from the log entry.
            Line += ",0x" + (Device.Enable).ToString("x2");
            Line += ",0x" + (Device.ID).ToString("x2");
            Line += ",0x" + (Device.Rev).ToString("x2");
            // Only Text1 and Text2 go through QuoteText; TestName is appended as is.
            Line += "," + m_Util.QuoteText(m_LogData[i].Text1);
            Line += "," + m_Util.QuoteText(m_LogData[i].Text2);
            Line += "," + m_LogData[i].TestName;


            return Line;
        }

        /// <summary>
        /// Its six columns match the six fields written by ALS_Device_to_Text.
        /// </summary>
        public string ALS_Header()
        {
            String Line;
            Line = "xGain,ATIME_ms,AILT,AIHT,CH0,CH1";
            return Line;
        }

        public string ALS_Device_to_Text(sLog Log)
        {
            String Line = Log.Device.ALS_xGain.ToString();

            // Converts µs to ms with one decimal, for example 2700 gives "2.7".
            Line += "," + (Log.Device.ALS_Time_us/1000.0).ToString("F1");
            Line += "," + Log.Device.AILT.ToString();
            Line += "," + Log.Device.AIHT.ToString();
            Line += "," + Log.Device.C0DATA.ToString();
            Line += "," + Log.Device.C1DATA.ToString();

            return Line;
        }

        public void ALS_Data_to_Text(int count, ref ArrayList Out)
        {
            int i;
            String Line;
            // The "o" format appends the round-trip ISO 8601 time of the export, not of the
            // samples.
            Line = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Line);

            for (i = 0; i < count; i++)
                Out.Add(ALS_Log_to_Text(i));
        }

        public void ALS_Data_to_Text(String test, int count, ref ArrayList Out)
        {
            int i;
            String Line;
            Line = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Line);

            for (i = 0; i < count; i++)
            {
                // Ordinal string equality. Matching rows keep their original index in the Sample
                // column.
                if (test == m_LogData[i].TestName)
                    Out.Add(ALS_Log_to_Text(i));
            }
        }


        /// <summary>
        /// Steps the time request through 2.7, 10, 50, 100, 200, 400 and 700 ms, then wraps to 2.7
        /// and returns false. Returns true on reset and on every other step. This sequence holds
        /// only when the stored time matches each request.
        /// </summary>
        public Boolean Next_ATime(Boolean reset)
        {
            if (reset)
            {
                Set_ALS_Time_us(2700);
                return true;
            }

            // Whole milliseconds, so 2700 µs becomes 2 and falls in the first band.
            uint time = Device.ALS_Time_us / 1000;

            if (time < 10)
            {
                Set_ALS_Time_us(10000);
                return true;
            }

            if (time < 25)
            {
                Set_ALS_Time_us(50000);
                return true;
            }

            if (time < 75)
            {
                Set_ALS_Time_us(100000);
                return true;
            }

            if (time < 150)
            {
                Set_ALS_Time_us(200000);
                return true;
            }

            if (time < 300)
            {
                Set_ALS_Time_us(400000);
                return true;
            }

            if (time < 500)
            {
                Set_ALS_Time_us(700000);
                return true;
            }

            Set_ALS_Time_us(2700);
            return false;               
        }


        /// <summary>
        /// Steps gain through 1, 8, 16 and 120. Reaching 120 returns true, and the next call wraps
        /// to 1 and returns false. A loop that runs while this returns true therefore visits each
        /// gain once. The ranges let nearby values such as 2 or 12 join the sequence.
        /// </summary>
        public Boolean Next_AGain(Boolean reset)
        {
            if (reset)
            {
                Set_ALS_xGain(1);
                return true;
            }

            Byte gain = Device.ALS_xGain;

            if (gain <= 2)
            {
                Set_ALS_xGain(8);
                return true;
            }
            if (gain <= 12)
            {
                Set_ALS_xGain(16);
                return true;
            }
            if (gain <= 16)
            {
                Set_ALS_xGain(120);
                return true;
            }

            Set_ALS_xGain(1);
            return false;
        }
    }
}

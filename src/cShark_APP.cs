using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;


namespace LorviBex
{  
    /// <summary>
    /// Application layer over cShark_HAL: wraps register access in bool helpers, steps gain and
    /// integration time, computes lux from the Device snapshot and keeps the sample log.
    /// </summary>
    public class cShark_APP : cShark_HAL
    {
        // ******  Public Variables  *****************************************************************************
        public int LOGMAX { get { return 32000; } }
        /// <summary>
        /// When true, Poll_Light follows every read with one AutoGainALS step.
        /// </summary>
        public bool m_AutoGainALS = false;
        /// <summary>
        /// Set by Read_Light; after a read it is false when channel 0 is zero or at or above 80% of
        /// full scale.
        /// </summary>
        public bool m_ALSOK; // Used with AGC to indicate when sensor is saturating

        /// <summary>
        /// Log_Data refuses indexes at or above this; it must not exceed the length of m_LogData
        /// (Int16.MaxValue, 32767) or logging will index past the array.
        /// </summary>
        public int userLogMax = 32000;      // maximum number of log data points
        public int DEPTH = 1024;            // Number of data blocks to read to upload FIFO 
        public int m_Samples = 32;          // depth of arrays used for max, min, avg, etc to evaluate multiple data point results

        cUtilities m_Util;
        public double m_TotalTime; // accumuluate each test ms time from ATIME and Interrupt_Counter

        // Public structure used to save raw data and date time for each ALS data sample taken when logging enabled.
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public double Lux;
            public double Ratio; // IR/Clr;
            public string Text1;
            public string Text2;
            public string TestName;
        }
        // this is the structure array that is reallocated, with current data added, each time logging enabled.
        public sLog[] m_LogData = new sLog[Int16.MaxValue];
        public DateTime m_LogStart;


        // ******  Construction Area  ************************************************************************
        public cShark_APP() : base()
        {
            m_Util = new cUtilities(); // limited random utilities for statistics and file handling.
        }

        // ******  Sensor Control and Monitor Routines  ********************************************************
        public void Poll_Light()
        {
            // The read must come first so AutoGainALS judges the counts just taken, not the
            // previous sample.
            Read_Light();
            if (m_AutoGainALS)
                AutoGainALS();

        }

        public void Read_Light()
        {
            // Channel 0 is read before channel 1; a zero count marks the sample invalid before the
            // saturation test.
            Get_C0DATA(); // C0DATA***************************
            m_ALSOK = true;
            if (Device.C0DATA == 0)
                m_ALSOK = false;

            Get_C1DATA(); // C1DATA*************************** 

            // This keeps the zero-count result above; m_ALSOK is also false near saturation.
            if (CloseSaturation2581(80)) m_ALSOK = false;
        } 

        public bool Get_ALS_Interrupt_EnableB()
        {
            if (Get_ALS_Interrupt_Enable() == 0)
                return false;
            return true;
        }

        public void Set_ALS_Interrupt_EnableB(bool value)
        {
            if (value) 
                Set_ALS_Interrupt_Enable(1);
            else 
                Set_ALS_Interrupt_Enable(0);
        }

        public bool Get_ALS_UInterrupt_EnableB()
        {
            if (Get_ALS_UInterrupt_Enable() == 0)
                return false;
            return true;
        }

        public void Set_ALS_UInterrupt_EnableB(bool value)
        {
            if (value) 
                Set_ALS_UInterrupt_Enable(1);
            else 
                Set_ALS_UInterrupt_Enable(0);
        }

        public bool Get_Interrupt_PDB()
        {
            if (Get_Interrupt_PD() == 0)
                return false;
            return true;
        }

        public void Set_Interrupt_PDB(bool value)
        {
            if (value) 
                Set_Interrupt_PD(1);
            else 
                Set_Interrupt_PD(0);
        }

        public bool Get_ALS_EnableB()
        {
            if (Get_ALS_Enable() == 0)
                return false;
            return true;
        }

        public void Set_ALS_EnableB(bool value)
        {
            if (value) 
                Set_ALS_Enable(1);
            else 
                Set_ALS_Enable(0);
        }


        public bool Get_Power_OnB()
        {
            if ((Device.Enable & (byte)Sensor_EN.PON) == 0)
                return false;
            return true;
        }

        public void Set_Power_OnB(bool value)
        {
            if (value) 
                Set_Power_On(1);
            else 
                Set_Power_On(0);
        }

        // Defines parameters for autoranging gain startup with minimum test time. When AGC is enabled, gain will
        // start over at 1x a'Gain and 1ms a'Time. Actual gain and time used demonstrated below, GUI display may differ.
        public void Init_Sensor_Min()
        {
            Disable_All_Off();
            Clear_ALS_Interrupt();
            Set_ALS_xGain(1);
            Set_ALS_Interrupt_EnableB(false);
            Set_ALS_Time_ms(1);
            // Read back after the time is set so m_TotalTime reflects the new 1 ms setting rather
            // than the old one.
            m_TotalTime = Get_Total_Time();
            Enable_All_On();
        }

        public double Get_Total_Time()
        {
            double total = 0;
            // Count calc must be in this order due to possible interrupt events
            if ((Device.Enable & (byte)Sensor_EN.PON) == 0)
                return 1;       // don't return 0 since it is used as a divider

            // With power on but ALS disabled the total is 0, so callers must not divide by it in
            // that state.
            if ((Device.Enable & (byte)Sensor_EN.AEN) != 0)
            {
                total = Device.ALS_Time_ms;
            }
            return total;
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }



        // ******  ALS Support Routines  *************************************************************************
        public bool Inc_ALS_xGain()
        {
            uint gain = Device.ALS_xGain;

            // Gain steps only through 1, 24, 384, 9216; any other value returns true without
            // writing a new gain.
            if (gain == 9216) // max gain, can't increment
                return false;

            // These tests are not chained with else; each compares the gain captured before the
            // write, so only one step is taken per call.
            if (gain == 1)
                Set_ALS_xGain(24);
            if (gain == 24)
                Set_ALS_xGain(384);
            if (gain == 384)
                Set_ALS_xGain(9216);
            return true;
        }

        public bool Dec_ALS_xGain()
        {
            uint gain = Device.ALS_xGain;

            if (gain == 1) // min gain, can't decrement
                return false;

            if (gain == 9216)
                Set_ALS_xGain(384);
            if (gain == 384)
                Set_ALS_xGain(24);
            if (gain == 24)
                Set_ALS_xGain(1);
            return true;
        }

        // this should run immediately after a succesful autolux call
        public bool AutoGainALS() 
        {
            bool toGgle = false;
            // Below 500 counts the gain is raised; the saturation test below reads the same
            // C0DATA, so for a small full scale both can fire and the decrement result wins.
            if (Device.C0DATA < 500)
            {
                toGgle = Inc_ALS_xGain();
            }

            // 75% threshold sits below the 80% used by Read_Light, so gain drops before a sample
            // is flagged as saturating.
            if (CloseSaturation2581(75))
            {
                toGgle = Dec_ALS_xGain();
            }
            // A change of gain waits 200 ms so the next reading is taken with the new setting; no
            // change means no delay.
            if (toGgle)
                Thread.Sleep(200);

            return toGgle;
        }

        /// <summary>
        /// True when channel 0 is at or above percent of full scale, e.g. 80% of 65535 is 52428
        /// counts. The uint product stays in range for percent up to 100.
        /// </summary>
        public bool CloseSaturation2581(uint percent)
        {
            uint count = 0;
            count = Get_Max_Count();
            count = (count * percent) / 100;
            if (Device.C0DATA >= count)
                return true;
            return false;
        }

        public uint Get_Max_Count()
        {
            uint MaxCount = 0;

            // Every integration time, including unlisted ones through default, gives a full scale
            // of 65535, so only the count ceiling matters here.
            switch (Device.ALS_Time_ms)
            {
                default:
                case 101: MaxCount = 65535; break;
                case 202: MaxCount = 65535; break;
                case 303: MaxCount = 65535; break;
                case 404: MaxCount = 65535; break;
                case 505: MaxCount = 65535; break;
                case 606: MaxCount = 65535; break;
            }

            return MaxCount;
        }



        // ******  Lux Calculation Routines  ****************************************************************
        public double Get_LUX_DS_FP() { return Get_LUX_DS_FP(1); } // Glass Attenuation of 1.0, no attenuation
        public double Get_LUX_DS_FP(double GA)
        {
            // Zero clear counts give zero lux rather than a ratio with a zero divisor.
            if (Device.C0DATA == 0) return 0;
            double iac = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);
            // Counts per lux: gain times time in µs divided by 52 times glass attenuation.
            // Example: 24x at 100 ms with GA 1 gives 2400000 / 52, about 46154, so an IAC of
            // 466000 reads about 10.
            double cpl = ((double)Device.ALS_xGain * Device.ALS_Time_ms * 1000) / (52 * GA);
            // Guards the division below when gain or time reads as zero.
            if (cpl == 0) cpl = 1;
            double lux = iac / cpl;

            return lux;
        }

        // This is a floating point version of the Calc_IAC_DSx1000() routine that calculates Lux using IAC equation
        public double Calc_IAC_DSx1000_FP(int Clr, int IR)
        {
            if (Clr == 0) return 0;
            // Example: IR 300 with clear 1000 gives 30, which falls into the second segment, since
            // each bound is exclusive.
            double lpl = IR * 100.0 / Clr;
            double iac;
            if (lpl < 30)
            {
                // Can go negative when IR is large within a segment; no clamp is applied.
                iac = (1000.0 * Clr) - (1846.0 * IR);
            }
            else if (lpl < 38)
            {
                iac = (1268.0 * Clr) - (2740.0 * IR);
            }
            else if (lpl < 45)
            {
                iac = (749.0 * Clr) - (1374.0 * IR);
            }
            else if (lpl < 60)
            {
                iac = (477.0 * Clr) - (769.0 * IR);
            }
            else
            {
                iac = 0;
            }
            return ((double)iac);
        }

        public int Get_LUX10_DS() { return Get_LUX10_DS(1); }  // Glass Attenuation of 1.0, no attenuation
        public int Get_LUX10_DS(double GA)
        {
            // set Glass Attenuation factor, 1.0 means no attenuation
            // this value is times 1000 for fixed point decimal math
            int GAx1000 = (int)(520 * GA);  // count per lux
            if (Device.C0DATA == 0) return 0;

            // early exit if saturation
            if (CloseSaturation2581(90)) return 0;

            int iac = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);
            // Integer division: e.g. gain 1 with 101 ms gives 101 / 520 = 0, which the next check
            // turns into 1.
            int cpl = (int)(Device.ALS_xGain * Device.ALS_Time_ms) / GAx1000;

            if (cpl == 0) cpl = 1;
            int lux = iac / cpl;

            return lux;
        }

        /// <summary>
        /// Integer twin of Calc_IAC_DSx1000_FP with the same segment bounds; the ratio is
        /// truncated, so 29.9% counts as 29.
        /// </summary>
        public int Calc_IAC_DSx1000(int Clr, int IR)
        {
            if (Clr == 0) return 0;
            int lpl = IR * 100 / Clr;
            int iac;
            if (lpl < 30)
            {
                // Products are int; 1000 * Clr stays in range for 16-bit counts (65535000).
                iac = (1000 * Clr) - (1846 * IR);
            }
            else if (lpl < 38)
            {
                iac = (1268 * Clr) - (2740 * IR);
            }
            else if (lpl < 45)
            {
                iac = (749 * Clr) - (1374 * IR);
            }
            else if (lpl < 60)
            {
                iac = (477 * Clr) - (769 * IR);
            }
            else
            {
                iac = 0;
            }
            return iac;
        }

        // this function returns fractional lux value
        public double Get_LUX_DG(double GA, double CoefB)
        {
            return Get_LUX_DG(GA, CoefB, 0, 0);
        }

        public double Get_LUX_DG(double GA, double CoefB, double CoefC ,double CoefD)
        {
            double returnLux;

            // Coefficients are converted to thousandths and negative inputs cannot be represented
            // in uint. The x1000 result is divided back to lux below.
            returnLux = (double)Get_LUX_DG1000((uint)(GA * 1000), (uint)(CoefB * 1000), (uint)(CoefC * 1000), (uint)(CoefD * 1000));
            returnLux /= 1000; 
            return returnLux;
        }

        public uint Get_LUX_DG1000(uint GA, uint CoefB)
        {
            return Get_LUX_DG1000(GA, CoefB, 0, 0);
        }

        public uint Get_LUX_DG1000( uint GA, uint CoefB, uint CoefC, uint CoefD)
        {
            uint returnLux; 
            // Only GA is used here; CoefB, CoefC and CoefD are accepted and ignored.
            returnLux = ConvertLux2581_DGx1000(GA); 
            return returnLux;
        }


        // this function returns lux values times 1000, returns a uint
        public uint ConvertLux2581_DGx1000(uint GA1000)
        {
            ulong lpl, iac;
            // Get Data from Device struct, so save time and write efficient code
            uint clr = Device.C0DATA;
            uint ir = Device.C1DATA;

            // early exit if no increment or CH0 saturation
            if (clr == 0) return 0;
            if (CloseSaturation2581(90)) return 0;

            iac = Calc_IAC_DGx1000(clr, ir);

            // Gain times time times 1000 is taken in 64 bits: at high gain, e.g. 9216 * 600 * 1000,
            // it exceeds the uint range, while the quotient fits.
            uint Next = (uint)((ulong)Device.ALS_xGain * Device.ALS_Time_ms * 1000 / 19);
            if (Next == 0) Next = 1;
            // GA1000 times iac is done in ulong, so the product itself does not overflow before
            // the division.
            lpl = (GA1000 * iac) / Next;

            // lux / 1000
            return (uint)lpl;
        }


        // this function returns a uint counts
        public uint Calc_IAC_DGx1000(uint Clr, uint IR)
        {
            //Convert values to signed integer
            if (Clr == 0) return 0;
            // Ratio computed and not used below.
            uint lpl = IR * 100 / Clr;      // lpl*100, since values taken from lpl table are also multiplied by 100
            int iac1, iac0, d;

            int C = (int)Clr;
            int I = (int)IR;
            // Two linear fits are taken and the larger kept; a negative result is clamped to 0
            // before the uint cast.
            iac1 = (1000 * C) - (1900 * I);
            iac0 = (100 * C) - (150 * I);
            d = (iac0 > iac1) ? iac0 : iac1;
            if (d < 0) d = 0;
            return (uint)d;
        }




        // ******  Register Logging Support Routines  ************************************************************

        // called when logging enabled for each ALS data sample recorded
        public bool Log_Data(int count, string text1, string text2, string testname) // for ALS
        {
            // Returns false once count reaches userLogMax, leaving the sample unlogged; callers
            // must pass consecutive indexes starting at 0.
            if (count < userLogMax)
            {
                DateTime tag = DateTime.Now;
                // Index 0 sets the start time, so DTime is milliseconds since the first sample of
                // this run.
                if (count == 0)
                {
                    m_LogStart = tag;
                }
                TimeSpan test = tag - m_LogStart;
                double dtag = test.TotalMilliseconds;

                m_LogData[count].Time = tag;
                m_LogData[count].DTime = dtag;
                m_LogData[count].Lux = Get_LUX_DS_FP();
                // Ratio is IR over clear; a zero clear count gives a double NaN or infinity rather
                // than an exception.
                m_LogData[count].Ratio = ((double)Device.C1DATA / (double)Device.C0DATA);
                // Device is a SensorData value copied into the log as it was at this moment.
                m_LogData[count].Device = Device;
                m_LogData[count].Text1 = text1;
                m_LogData[count].Text2 = text2;
                m_LogData[count].TestName = testname;

                return true;
            }
            return false;
        }

        // Called after all sensor data has been acquired, and is called by GUI routine to save results
        public string Main_ALS_Header()
        {
            // Column order here must match the row built by ALS_Log_to_Text: main columns first,
            // then ALS columns.
            return (Main_Header() + "," + ALS_Header());
        }

        // One line per log data point recorded
        public string ALS_Log_to_Text(int i) // for ALS
        {
            string output;
            output = ( Main_Log_to_Text(i) );
            output = (output + "," + ALS_Device_to_Text(m_LogData[i])); 
            return (output);
        }

        // columns, same for all device types
        public string Main_Header()
        {
            return "Sample,Device,DeltaTime,Ratio,CalLux,Enable,ID,Rev,Text1,Text2,TestName";
        }

        // columns, same for all device types
        public string Main_Log_to_Text(int i)
        {
            string output;
            output = i.ToString();
            // Part name, Enable, ID and Rev are taken from the current Device, not the logged
            // copy, so every row shows today's register values.
            output = (output + "," + Get_PartName() ); // No hex string for these registers yet
            output = (output + "," + m_LogData[i].DTime.ToString("F0"));
            output = (output + "," + m_LogData[i].Ratio.ToString("F3"));
            output = (output + "," + m_LogData[i].Lux.ToString());
            output = (output + ",0x" + Device.Enable.ToString("x2"));
            output = (output + ",0x" + Device.ID.ToString("x2"));
            output = (output + ",0x" + Device.Rev.ToString("x2"));
            // Free text is quoted so commas or quotes inside it do not split the CSV row; TestName
            // below is written unquoted.
            output = (output + "," + m_Util.QuoteText(m_LogData[i].Text1));
            output = (output + "," + m_Util.QuoteText(m_LogData[i].Text2));
            output = (output + "," + (m_LogData[i].TestName));

            return output;
        }

        // columns
        public string ALS_Header()
        {
            return "xGain,ATIME_ms,AILT,AIHT,CH0,CH1";
        }

        // columns
        public string ALS_Device_to_Text(sLog Log) // ALS data to row
        {
            string output;
            output = Log.Device.ALS_xGain.ToString();
            output = (output + "," + Log.Device.ALS_Time_ms.ToString("F1"));
            output = (output + "," + Log.Device.AILT.ToString());
            output = (output + "," + Log.Device.AIHT.ToString());
            output = (output + "," + Log.Device.C0DATA.ToString());
            output = (output + "," + Log.Device.C1DATA.ToString());

            return output;
        }

        // this routine will handle all of the logged data. 
        // Each new ALS reading not transmitted to the GUI will also be saved (if logging is enabled)
        // in the m_LogData up to a predefined MAXLOG count. The logged data is saved for record taking in EXCEL.
        public void ALS_Data_to_Text(int count, ref ArrayList Out) // for ALS
        {
            string output;
            output = Main_ALS_Header();
            // Round-trip ISO 8601 timestamp appended to the header line as an extra field.
            output += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(output);

            for (int i = 0; i < count; i++)
            {
                Out.Add(ALS_Log_to_Text(i));
            }
            return;
        }

        // this routine will handle subset of data with the test string added to each line
        public void ALS_Data_to_Text(string test, int count, ref ArrayList Out) // for ALS
        {
            string output;
            output = Main_ALS_Header();
            output += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(output);

            for (int i = 0; i < count; i++)
            {
                // Rows are filtered by exact, case-sensitive TestName; the Sample column keeps the
                // original log index, so numbers may skip.
                if (test == m_LogData[i].TestName)
                    Out.Add(ALS_Log_to_Text(i));
            }
            return;
        }

        // ******  Support Routines  *************************************************************************
        public bool Next_ATime(bool reset)
        { 
            // Reset sets 100 ms; stepping goes 100 to 300, 400, 500, 600, then back to 100 with
            // false to mark the wrap.
            if (reset)      // reset to default and exit if true
            {
                Set_ALS_Time_ms(100);
                return true;
            }

            uint next = Device.ALS_Time_ms;
            // Anything below 300, including 100, jumps to 300; 200 itself is never chosen.
            if (next < 300)
            {
                Set_ALS_Time_ms(300);
                return true;
            }
            if (next < 400)
            {
                Set_ALS_Time_ms(400);
                return true;
            }
            if (next < 500)
            {
                Set_ALS_Time_ms(500);
                return true;
            }
            if (next < 600)
            {
                Set_ALS_Time_ms(600);
                return true;
            }

            Set_ALS_Time_ms(100);
            return false;
        }


        // false when the gain wraps back to the first setting
        public bool Next_AGain(bool reset) 
        {
            if (reset)      // reset to default and exit if true
            {
                Set_ALS_xGain(1);
                return true;
            }

            uint next = Device.ALS_xGain;
            // Ranges rather than exact values, so a gain outside the ladder still lands on the
            // next ladder step.
            if (next <= 10)
            {
                Set_ALS_xGain(24);
                return true;
            }
            if (next <= 100)
            {
                Set_ALS_xGain(384);
                return true;
            }
            if (next <= 1000)
            {
                Set_ALS_xGain(9216);
                return true;
            }
            Set_ALS_xGain(1);
            return false;
        }


    }

}

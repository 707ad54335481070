/*
 * Records snapshots of the sensor state held in the inherited Device field into a fixed array and
 * exports them as CSV text. Log_Data fills the slot index the caller passes. Slot 0 resets the
 * start time that later DeltaTime values are measured from. Log_to_Text formats one slot. The
 * Data_to_Text overloads add a header line, then one row per slot, either for every slot below
 * count or only for slots with a matching test name. Callers must log slots 0..n-1 before
 * exporting n rows.
 */
using System;
using System.Linq;

namespace LorviBex
{
    public class cCM36651_App : cCM36651_Hal
    {
        
        /// <summary>
        /// Capacity of m_LogArr, fixed when the constructor allocates it. Log_Data checks
        /// userLogMax instead, so userLogMax must stay at or below this value.
        /// </summary>
        public int LOGMAX { get { return 32000; } }
        public int userLogMax = 32000;
        public double m_TotalTime;

        public cCM36651_App()
        {
            m_LogArr = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }

        #region public variables
        #region structure
        /// <summary>
        /// One log row: wall-clock time, milliseconds since slot 0 was logged, the Device value at
        /// logging time, two free texts, and the label the filtered export matches on.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public string Text1;
            public string Text2;
            public string TestName;
        }

        public sLog[] m_LogArr;
        public DateTime m_LogStart;
        cUtilities m_Util;
        #endregion
        #endregion

        #region Private Functions
        public double Get_Total_Time()
        {
            // Picks the largest of the four integration-time register codes and converts just that
            // one to milliseconds.
            int m_RQ = Math.Max(Device.R_IT, Math.Max(Device.ALS_IT, Math.Max(Device.B_IT, Device.W_IT)));
            return ALS_IntegTime2ms(m_RQ);
        }

        public bool Log_Data(int count, string text1, string text2, string testname)
        {
            if (count >= userLogMax)
                return false;

            DateTime ltime = DateTime.Now;

            // Any call with count 0 restarts the clock, so DTime is relative to the latest such
            // call. For example, calls at t and t + 1.25 s give DTime 0 and 1250.
            if (count == 0)
                m_LogStart = ltime;

            TimeSpan t2 = ltime - m_LogStart;            
            double ms = t2.TotalMilliseconds;
            m_LogArr[count].Time = ltime;
            m_LogArr[count].DTime = ms;
            m_LogArr[count].Device = Device;
            m_LogArr[count].Text1 = text1;
            m_LogArr[count].Text2 = text2;
            m_LogArr[count].TestName = testname;

            return true;
        }

        public string Log_to_Text(int i)
        {
            string retstring;

            // Builds 36 comma-separated fields in header order. Time is ISO 8601 round-trip text,
            // and Lux and CT are rounded to whole numbers. The four integration times appear as
            // milliseconds rather than codes. Only Text1 and Text2 pass through QuoteText.
            retstring = i + "," + Get_PartName() + "," +
                    m_LogArr[i].Time.ToString("o") +
                    "," + m_LogArr[i].DTime.ToString("F0") +
                    "," + m_LogArr[i].Device.CS_SD + 
                    "," + m_LogArr[i].Device.ALS_INT_EN + 
                    "," + m_LogArr[i].Device.ALS_PERS + 
                    "," + m_LogArr[i].Device.CS_Mode +
                    "," + m_LogArr[i].Device.CS_CH + 
                    "," + m_LogArr[i].Device.ALS_WH + 
                    "," + m_LogArr[i].Device.ALS_WL +
                    "," + ALS_IntegTime2ms(m_LogArr[i].Device.R_IT) +
                    "," + ALS_IntegTime2ms(m_LogArr[i].Device.ALS_IT) +
                    "," + ALS_IntegTime2ms(m_LogArr[i].Device.B_IT) +
                    "," + ALS_IntegTime2ms(m_LogArr[i].Device.W_IT) +
                    "," + m_LogArr[i].Device.PS_DR + 
                    "," + m_LogArr[i].Device.PS_IT + 
                    "," + m_LogArr[i].Device.PS_PERS +
                    "," + m_LogArr[i].Device.PS_INT_EN + 
                    "," + m_LogArr[i].Device.PS_SD + 
                    "," + m_LogArr[i].Device.PS_TH +
                    "," + m_LogArr[i].Device.PS_CAN + 
                    "," + m_LogArr[i].Device.PS_MS + 
                    "," + m_LogArr[i].Device.PS_DIR_INT +
                    "," + m_LogArr[i].Device.PS_SMART_PERS + 
                    "," + m_LogArr[i].Device.PS_HYS + 
                    
                    "," + m_LogArr[i].Device.DataR + 
                    "," + m_LogArr[i].Device.DataG +             
                    "," + m_LogArr[i].Device.DataB +             
                    "," + m_LogArr[i].Device.DataW +             
                    "," + m_LogArr[i].Device.Lux.ToString("F0") +
                    "," + m_LogArr[i].Device.CT.ToString("F0") +
                    "," + m_LogArr[i].Device.DataPS +

                    "," + m_Util.QuoteText(m_LogArr[i].Text1) +
                    "," + m_Util.QuoteText(m_LogArr[i].Text2) +
                    "," + m_LogArr[i].TestName;
            return retstring;
        }

        public void Data_to_Text(int count, ref System.Collections.ArrayList Out)
        {
            // The header names 36 columns. The appended LogDate entry is an extra cell on this
            // line only, stamped at export time.
            string retstring = "Sample,PartName,Time,DeltaTime,CS_SD,ALS_INT_EN,ALS_PERS,CS_Mode,CS_CH,ALS_WH,ALS_WL,R_IT,ALS_IT,B_IT,W_IT,PS_DR,PS_IT,PS_PERS,PS_INT_EN,PS_SD,PS_TH,PS_CAN,PS_MS,PS_DIR_INT,PS_SMART_PERS,PS_HYS,DataR,DataG,DataB,DataW,Lux,CT,DataPS,Text1,Text2,TestName";
            retstring = retstring + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(retstring);

            // Appends to Out without clearing it. count must not exceed the slots filled by
            // Log_Data, or rows come from entries never logged.
            for (int i = 0; i < count; i++ )
                Out.Add(Log_to_Text(i));
        }


        /// <summary>
        /// Same export filtered by exact TestName match; this header names Lux and CT as
        /// Log_to_Text writes them, so columns after DataW line up.
        /// </summary>
        public void Data_to_Text(string test, int count, ref System.Collections.ArrayList Out)
        {
            string retstring = "Sample,PartName,Time,DeltaTime,CS_SD,ALS_INT_EN,ALS_PERS,CS_Mode,CS_CH,ALS_WH,ALS_WL,R_IT,ALS_IT,B_IT,W_IT,PS_DR,PS_IT,PS_PERS,PS_INT_EN,PS_SD,PS_TH,PS_CAN,PS_MS,PS_DIR_INT,PS_SMART_PERS,PS_HYS,DataR,DataG,DataB,DataW,Lux,CT,DataPS,Text1,Text2,TestName";
            retstring = retstring + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(retstring);

            // Rows keep their original slot index in the Sample column. Filtering slots 0..4 where
            // only 1 and 3 match yields Sample values 1 and 3.
            for (int i = 0; i < count; i++)
                if(test == m_LogArr[i].TestName)
                    Out.Add(Log_to_Text(i));
        }


        #endregion
    }
}

/*
 * Builds on the sensor HAL to read light data, work out integration time and lux, and record timed
 * samples in a fixed 32,000-entry log. Log_Data stores a copy of the current Device readings in
 * each entry. Data_to_Text and Log_to_Text turn the log into CSV lines with one header row.
 * Next_ATime steps the integration time through 100, 200 and 400 ms.
 */
using System;
using System.Collections;

namespace LorviBex
{
    public class cTSL4531_App : cTSL4531_Hal
    {
        public int LOGMAX
        {
            get { return 32000; }
        }
        /// <summary>
        /// Limit checked by Log_Data; m_LogData itself is sized by LOGMAX.
        /// </summary>
        public int userLogMax = 32000;
        public int DEPTH = 1024;
        public int m_Samples = 32;
        public double m_TotalTime = 0.0;
        public sLog[] m_LogData;
        public DateTime m_LogStart;

        private cUtilities m_Util;

        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public double Lux;
            public String Text1;
            public String Text2;
            public String TestName;
        }

        public cTSL4531_App()
        {
            m_LogData = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }
        public void Poll_All()
        {
            Get_Data();
        }
        public void Read_Light()
        {
            Get_Data();
        }


        public double Get_Total_Time()
        {

            // Returns the integration time in ms. It adds 60/ALS_xTime only when PSaveSkip is off
            // and ALS_xTime is not zero; the zero check avoids dividing by it.
            if (Device.PSaveSkip || Device.ALS_xTime == 0)
                return (double) (Device.ALS_Time_us / 1000);

            return (double)(Device.ALS_Time_us / 1000) + (60/Device.ALS_xTime);
        }

        public double Get_LUX()
        {
            return (Device.Data * Device.ALS_xTime);
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        /// <summary>
        /// Call with count 0 first: that call sets m_LogStart, and DTime for later entries is
        /// milliseconds since it. Counts at or above userLogMax are refused and return false.
        /// </summary>
        public bool Log_Data(int count, String text1, String text2, String testname)
        {
            if (count >= userLogMax)
                return false;

            DateTime currentDate = System.DateTime.Now;
            if (count == 0)
                m_LogStart = currentDate;

            TimeSpan TD = currentDate - m_LogStart;
            double double_timediff = TD.TotalMilliseconds;

            m_LogData[count].Time = currentDate;
            m_LogData[count].DTime = double_timediff;
            m_LogData[count].Lux = Device.Lux;
            m_LogData[count].Device = Device;
            m_LogData[count].Text1 = text1;
            m_LogData[count].Text2 = text2;
            m_LogData[count].TestName = testname;
            return true;
        }
        public String Log_to_Text(int i)
        {
            String zTmp =  i.ToString();
            zTmp = zTmp + "," + Get_PartName();
            // The "o" format is ISO 8601 round-trip. DeltaTime is written in whole ms and Atime_ms
            // to one decimal place.
            zTmp = zTmp + "," + m_LogData[i].Time.ToString("o");
            zTmp = zTmp + "," + m_LogData[i].DTime.ToString("F0");
            zTmp = zTmp + "," + m_LogData[i].Device.Data.ToString();
            zTmp = zTmp + "," + (m_LogData[i].Device.ALS_Time_us/1000.0).ToString("F1");
            zTmp = zTmp + "," + m_LogData[i].Lux.ToString();
            zTmp = zTmp + "," + m_Util.QuoteText(m_LogData[i].Text1);
            zTmp = zTmp + "," + m_Util.QuoteText(m_LogData[i].Text2);
            zTmp = zTmp + "," + m_LogData[i].TestName;
            return(zTmp);
        }

        public void Data_to_Text(int count, ref ArrayList Out)
        {
            int i;

            String zHeader = "Sample,Device,Time,DeltaTime,Data,Atime_ms,Lux,Text1,Text2,TestName";
            // The log date is appended to the header as an extra field, so the header has one more
            // field than each data row.
            zHeader = zHeader + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(zHeader);

            for(i = 0; i < count; i++)
            {
                Out.Add(Log_to_Text(i));
            }
       }

        public void Data_to_Text(String test, int count, ref ArrayList Out )
        {
            int i;

            String zHeader = "Sample,Device,Time,DeltaTime,Data,Atime_ms,Lux,Text1,Text2,TestName";
            zHeader = zHeader + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(zHeader);

            for (i = 0; i < count; i++)
            {
                // Uses exact string equality. The Sample column keeps each row's original log
                // index, so filtered output can have gaps in it.
                if( test == m_LogData[i].TestName )
                    Out.Add(Log_to_Text(i));
            }
        }

        /// <summary>
        /// Steps through 100, 200 and 400 ms and back to 100 ms, returning true when the cycle
        /// starts over. For example, from 200,000 µs it sets 400,000 and returns false; from
        /// 400,000 µs it sets 100,000 and returns true.
        /// </summary>
        public bool Next_ATime(bool reset)
        {
            if (reset)
            {
                Set_ALS_Time_us(100000);
                return true;
            }

            if(Device.ALS_Time_us < 150000)
            {
                Set_ALS_Time_us(200000);
                return false;
            }

            if (Device.ALS_Time_us < 300000)
            {
                Set_ALS_Time_us(400000);
                return false;
            }

            Set_ALS_Time_us(100000);
            return true;
        }
    }
}

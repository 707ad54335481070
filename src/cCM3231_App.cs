/*
 * Keeps an in-memory log of sensor readings and steps sensor settings through their ranges, on top
 * of cCM3231_Hal. Log_Data writes one reading into a caller-chosen slot of m_LogArr, timing it
 * from the moment slot 0 was written. Log_to_Text and Data_to_Text turn the first count slots into
 * comma-separated lines under a header. The Next_ methods each advance one setting and report when
 * it wraps, so callers can nest them to sweep every combination.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorviBex
{
    public class cCM3231_App : cCM3231_Hal
    {
        public int LOGMAX { get { return 32000; } }
        /// <summary>
        /// Log_Data rejects any index at or above this value, while m_LogArr itself has LOGMAX
        /// slots.
        /// </summary>
        public int userLogMax = 32000;

        public double m_TotalTime;
        
        [Serializable]
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public double Lux;
			public cCM3231_Hal.SensorData Device;
            public string Text1;
            public string Text2;
            public string TestName;
        };

        public sLog[] m_LogArr;
        public DateTime m_LogStart;
        private cUtilities m_Util;
        // ***** constructor *****
        public cCM3231_App()
        {
            m_LogArr = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }
        // ***** Get Sensor Total Time *****
        public double Get_Total_Time()
        {
            // Total time is integration time multiplied by the multiplier, e.g. 50 × 4 gives 200.
            return Device.FT_ITms * Device.FT_MPYx;
        }

        public void LedState(bool state)
        {
            SetLEDState (state);
        }

        // ***** Save Current Sensor Data To Log At Index Count *****
        public bool Log_Data(int count,string text1, string text2, string testname)
        {
            if(count >= userLogMax) return false;

            DateTime now = DateTime.Now;

            // The start time is reset only when slot 0 is written, so DTime is milliseconds since
            // slot 0; logging that starts at a nonzero count measures from the previous start.
            if (count == 0)
                m_LogStart = now;

            TimeSpan ts = now - m_LogStart;

            double deltat = ts.TotalMilliseconds;

            m_LogArr[count].Time = now;
            m_LogArr[count].DTime = deltat;
            m_LogArr[count].Lux = Device.Lux;
			m_LogArr[count].Device = this.Device; 
            m_LogArr[count].Text1 = text1;
            m_LogArr[count].Text2 = text2;
            m_LogArr[count].TestName = testname;

            return true;
        }
        // ***** Convert Log to String *****
        public string Log_to_Text(int i)
        {
            string txt = i.ToString();

            txt += "," + Get_PartName();
            // The "o" format gives a round-trip ISO 8601 timestamp, and "F0" prints DTime as whole
            // milliseconds.
            txt += "," + m_LogArr[i].Time.ToString("o");
            txt += "," + m_LogArr[i].DTime.ToString("F0");
            txt += "," + m_LogArr[i].Device.FT_ITms.ToString();
            txt += "," + m_LogArr[i].Device.FT_MPYx.ToString();
            txt += "," + m_LogArr[i].Device.AGAINx.ToString();
            txt += "," + m_LogArr[i].Device.Data.ToString();
            txt += "," + m_LogArr[i].Lux.ToString();
            // Only the two free-text fields pass through QuoteText; TestName is written as is.
            txt += "," + m_Util.QuoteText(m_LogArr[i].Text1);
            txt += "," + m_Util.QuoteText(m_LogArr[i].Text2);
            txt += "," + m_LogArr[i].TestName;

            return txt;
        }
        // ***** Convert Log to String Array List *****
        public void Data_to_Text(int count, ref ArrayList Out)
        {
            int i;

            string hdr = "Sample,PartName,Time,DeltaTime,FT_ITms,FT_MPYx,AGAINx,Data,Lux,Text1,Text2,TextName";
            // LogDate records when the export ran, not when logging began.
            hdr+=(",LogDate=" + DateTime.Now.ToString("o"));
            Out.Add(hdr);

            for (i = 0; i < count; i++)
            {
                Out.Add(Log_to_Text(i));
            }
        }

        // ***** Convert Log to String Array List that is Matching test name *****
        public void Data_to_Text(string test,int count, ref ArrayList Out)
        {
            int i;

            string hdr = "Sample,PartName,Time,DeltaTime,FT_ITms,FT_MPYx,AGAINx,Data,Lux,Text1,Text2,TextName";
            hdr += (",LogDate=" + DateTime.Now.ToString("o"));
            Out.Add(hdr);

            for (i = 0; i < count; i++)
            {
                // Exact, case-sensitive string match; slots with a different or null TestName are
                // skipped.
                if (test == m_LogArr[i].TestName)
                {
                    Out.Add(Log_to_Text(i));
                }
            }
        }

        /// <summary>
        /// Returning true means the setting was reset or wrapped to 0, letting a caller advance the
        /// next outer setting.
        /// </summary>
        public bool Next_FT_IT(bool reset)
        {
            if (reset)
            {
                Set_FT_ITr(0);
                return true;
            }
            else
            {
                // Bits 4 to 6 hold the index 0–7, e.g. 0x35 gives 3, which is written back as 4;
                // at 7 it wraps to 0.
                uint itr = (uint)((Device.FT_ITr10 >> 4) & 0x07);
                if (itr >= 0x07)
                {
                    Set_FT_ITr(0);
                    return true;
                }
                itr++;
                Set_FT_ITr(itr);
                return false;
            }
        }
        public bool Next_FT_MPY(bool reset)
        {
            if (reset)
            {
                Set_FT_MPYr(0);
                return true;
            }
            else
            {
                // The index is FT_MPYr12 shifted right by 2 and runs 0–3, wrapping to 0 after 3.
                uint mpyR = (uint)(Device.FT_MPYr12 >> 2);
                if (mpyR >= 0x03)
                {
                    Set_FT_MPYr(0);
                    return true;
                }
                mpyR++;
                Set_FT_MPYr(mpyR);
                return false;
            }
        }
        public bool Next_HiSense(bool reset)
        {
            if (reset)
            {
                Set_HiSense(false);
                return true;
            }
            else
            {
                // HiSense toggles, so off to on returns false and on to off returns true,
                // completing a cycle in two calls.
                byte hs = (byte)Device.HiSense;
                if (hs > 0)
                {
                    Set_HiSense(false);
                    return true;
                }
                Set_HiSense(true);
                return false;
            }
        }
    }
}

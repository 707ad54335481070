/*
 * Builds on a color-sensor layer: Read_Light reads the clear, red, green and blue channels and
 * stops at the first failed read, while Init_Sensor_Min writes a fixed register setup and records
 * the integration time. Log_Data stores timestamped snapshots of Device with caller-given text in
 * a fixed array. Full_Log_to_Text turns the first count entries into comma-separated lines under
 * one header. Each header builder pairs with a row builder, so their columns must stay in the same
 * order.
 */
using System;
using LorviBex;

namespace LorviBex
{
    class cTCS3414_APP : cTCS3414_HAL
    {
        public struct sDeviceColor
        {
            public int IR;
            public dColor RGBi;
            public dColor RGBt;
            public dColor RGBn;
            public dColor RGBs;
            public double Lux;
            public double CT;
            public double Ratio;
            public double Saturation;
            public double Hue;

            public dColor T_RCoef;
            public dColor T_GCoef;
            public dColor T_BCoef;
            public double Lux_DF;
            public double CT_CoefA;
            public double CT_Offset;
        }
        /// <summary>
        /// Set by Read_Light: false when the first clear reading is zero.
        /// </summary>
        public bool m_ALSOK;
        private cUtilities m_Util;
        public int LOGMAX{ get { return 32000; } }
        /// <summary>
        /// Cap checked by Log_Data; m_LogArr has LOGMAX slots, so this must stay at or below
        /// LOGMAX.
        /// </summary>
        public int userLogMax = 32000;
        /// <summary>
        /// Integration time in ms from Get_Total_Time, refreshed by Init_Sensor_Min.
        /// </summary>
        public double m_TotalTime;
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public cTCS3414_HAL.SensorData Device;
            public cTCS3414_APP.sDeviceColor ColorData;
            public string Text1;
            public string Text2;
            public string TestName;
        }
        public cTCS3414_APP.sLog[] m_LogArr;
        public DateTime m_LogStart;
        public cTCS3414_APP.sDeviceColor ColorData;
       
        public cTCS3414_APP()
        {
            m_LogArr = new cTCS3414_APP.sLog[LOGMAX];
            m_Util = new cUtilities();
        }
        public bool Poll_Light()
        {
            if (!Read_Light()) return false;
            return true;
        }
        public void Get_Color()
        {
            Get_Red();
            Get_Green();
            Get_Blue();
            Get_Clear();
        }
        public bool Read_Light()
        {
            // Clear is read twice: the first read decides m_ALSOK, and the last leaves
            // Device.Clear from after the color reads. Each read's Last_Status is checked, and the
            // first failure returns false with the later channels left unread.
            Get_Clear();
            if (!Last_Status) return false;
            m_ALSOK = true;
            if (Device.Clear == 0) m_ALSOK = false;
            Get_Red();
            if (!Last_Status) return false;
            Get_Green();
            if (!Last_Status) return false;
            Get_Blue();
            if (!Last_Status) return false;
            Get_Clear();
            if (!Last_Status) return false;
            return true;
        }

        public void Init_Sensor_Min()
        {
            // Control goes to 0 before the other registers are set and to 0x03 only after them, so
            // the sensor starts running with the whole new setup in place.
            Set_Control((byte)0x00);

            Set_GainReg(0x00);
            Set_Timing(0x0);
            Set_Interrupt(0x00);
            Set_IntrSource(0x00);
            Set_ALS_Threshold(0, 0); 

            Set_Control((byte)0x03); //turn on all systems, sensor is active too
            m_TotalTime = Get_Total_Time();
        }
        public double Get_Total_Time()
        {
            double Total = 0;
              // Bit 0 clear returns 1, not 0; bit 0 set with bit 1 clear returns 0; both set
              // converts ALS_Time_us to ms, e.g. 12000 us gives 12.0.
              if ((Device.ControlReg & 0x01) == 0) return 1;

              if ((Device.ControlReg & 0x02) != 0)
              {
                  Total = ALS_Time_us()/1000.0;
              }
              return Total;
        }
        public void Set_Power_OnB(bool value)
        {
            Set_Power_On((byte)(value ? 1 : 0));
        }
        public void Set_ADC_EnableB(bool value)
        {
            Set_ADC_Enable((byte)(value ? 1 : 0));
        }
        public void Set_ControlB(bool Power, bool ADC)
        {
            Set_Control((byte)(Power ? 1 : 0), (byte)(ADC ? 1 : 0));
        }
        public void Set_StopOnIntrB(bool stop)
        {
            Set_StopOnIntr((byte)(stop ? 1 : 0));
        }

        public int Get_Max_Count()
        {
            return (65535);
        }
        public bool Log_Data(int lastcount, string text1, string text2, string testname)
        {
            // The caller owns the count: this fills slot lastcount and returns false once it
            // reaches userLogMax, without advancing anything itself.
            if (lastcount >= userLogMax) return false;
            DateTime now = DateTime.Now;
            // Sample 0 restarts the clock, so DTime is the ms elapsed since the first sample of
            // the run.
            if (lastcount == 0) m_LogStart = now;
            TimeSpan span = now - m_LogStart;
            double ms = span.TotalMilliseconds;

            m_LogArr[lastcount].Time = now;
            m_LogArr[lastcount].DTime = ms;
            m_LogArr[lastcount].Device = this.Device;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            return true;
        }
        public void Full_Log_to_Text(int count, ref System.Collections.ArrayList Out)
        {
            // The "o" format appends a round-trip ISO 8601 timestamp to the header line; count
            // must not exceed the number of slots filled.
            string text = Full_Header() + ",LogDate=" +  DateTime.Now.ToString("o");
            Out.Add(text);
            for (int i = 0; i < count; i++)
            {
                Out.Add(Full_Data_to_Text(i));
            }
        }
        public string Full_Header()
        {
            // Calculated_Header is empty, so the header holds an empty column between the register
            // and info columns; Full_Data_to_Text adds the same empty field, which keeps rows
            // aligned with the header.
            string text = Base_Header() + ',' + Reg_Header() + ',' + Calculated_Header() + ',' + Info_Header();
            return text;

        }
        public string Full_Data_to_Text(int i)
        {
            string text = Base_Data_to_Text(i) + ',' + Reg_Data_to_Text(i) + ',' + Calculated_Data_to_Text(i) + ',' +
                Info_Data_to_Text(i);
            return text;
         }
        public string Base_Header()
        {
            return "Sample,DeltaTime";
        }
        public string Base_Data_to_Text(int i)
        {
            string text = i.ToString();
            text = text + "," + m_LogArr[i].DTime.ToString("F0");
           return text;
        }
        public string Reg_Header()
        {
          return  "ADC_VALID,ADC_EN,Power,SyncEdge,IntegMode,Param,IntrStop,IntrType,Persist,IntrSource,Intr,ID,Gain,Prescale,ILT,IHT,Green,Red,Blue,Clear";
        }
        public string Reg_Data_to_Text(int i) 
        {
            // The wrapper classes split each raw register byte into the fields printed below, in
            // exactly Reg_Header's order; Intr comes from the control register yet is placed after
            // IntrSource.
            LorviBex.cTCS3414_HAL.cControlReg C = new LorviBex.cTCS3414_HAL.cControlReg(m_LogArr[i].Device.ControlReg);
            LorviBex.cTCS3414_HAL.cTimingReg T = new LorviBex.cTCS3414_HAL.cTimingReg(m_LogArr[i].Device.Timing);
            LorviBex.cTCS3414_HAL.cInterruptReg Int = new LorviBex.cTCS3414_HAL.cInterruptReg(m_LogArr[i].Device.Interrupt);
            LorviBex.cTCS3414_HAL.cIntrSourceReg Src = new LorviBex.cTCS3414_HAL.cIntrSourceReg(m_LogArr[i].Device.IntrSource);
            LorviBex.cTCS3414_HAL.cGainReg G = new LorviBex.cTCS3414_HAL.cGainReg(m_LogArr[i].Device.GainReg);

            string text = C.ADC_Valid.ToString();
            text = text + "," + C.ADC_EN.ToString();
            text = text + "," + C.Power.ToString();

            text = text + "," + T.Sync_Edge.ToString();
            text = text + "," + T.Integ_Mode.ToString();
            text = text + "," + T.Param.ToString();

            text = text + "," + Int.Intr_Stop.ToString();
            text = text + "," + Int.Intr_Type.ToString();
            text = text + "," + Int.Persist.ToString();

            text = text + "," + Src.Int_Source.ToString();
            text = text + "," + C.Intr.ToString();

            text = text + "," + m_LogArr[i].Device.ID.ToString();

            text = text + "," + G.Gain.ToString();
            text = text + "," + G.Prescale.ToString();

            // AILT and AIHT fill the ILT and IHT columns.
            text = text + "," + m_LogArr[i].Device.AILT.ToString();
            text = text + "," + m_LogArr[i].Device.AIHT.ToString();
            text = text + "," + m_LogArr[i].Device.Green.ToString();
            text = text + "," + m_LogArr[i].Device.Red.ToString();
            text = text + "," + m_LogArr[i].Device.Blue.ToString();
            text = text + "," + m_LogArr[i].Device.Clear.ToString();

            return text;
         }
        public string Calculated_Header()
        {
            return "";
        }
        public string Calculated_Data_to_Text(int i)
        {
            return "";
        }
        public string Info_Header()
        {
            return "Device,EEPROM_ID,Text1,Text2,TestName";
        }
        public string Info_Data_to_Text(int i)
        {
            string text = Get_PartName();
            // An empty EEPROM_ID is replaced with "None" on the shared active device record
            // itself, not only in this row.
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";
             text = text + "," + MB2_API.Active_Device.Flags.EEPROM_ID;
             // Only the two free-text fields go through QuoteText; TestName is written as given.
             text = text + "," + m_Util.QuoteText(m_LogArr[i].Text1);
             text = text + "," + m_Util.QuoteText(m_LogArr[i].Text2);
             text = text + "," + m_LogArr[i].TestName;
            return text;
        }

    }
}

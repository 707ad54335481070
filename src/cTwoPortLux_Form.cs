/*
 * Drives two light sensors on one evaluation board from a single form: it opens both sensors,
 * checks the part type, picks lux coefficients and starts one polling timer. Every tick measures
 * the real interval, polls both sensors when sensor 1's enable bits allow it, refreshes whichever
 * output tab is visible and, while logging is on, writes one row per sensor. Sensor 1 sets the
 * timer period, decides part validity and whether a log row succeeded, and is the only one shown
 * on the register tabs. The enable check boxes write to both sensors, and most of them re-run
 * Reset_Timer so the tick period follows the new settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LorviBex
{
    public partial class cTwoPortLux_FORM : Form, IChildClosing
    {
        #region Private Variables
        /// <summary>
        /// The two sensors share one board handle but have different device ids; sensor 1 is the
        /// reference for timing, part checks, register display and log success, while sensor 2 only
        /// mirrors writes and logs.
        /// </summary>
        private cTSL2771_APP mTSL2771_Sensor1 = null;
        private cTSL2771_APP mTSL2771_Sensor2 = null;
        private cUtilities m_Util = null;
        /// <summary>
        /// Time of the previous tick; Do_Interval subtracts it from now to show the measured
        /// period, then overwrites it.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        public int m_Log_Index=0;
        /// <summary>
        /// Gate for Do_Log; it is re-derived from the start/stop button text after every logged
        /// row, so a single row can be logged without staying on.
        /// </summary>
        bool m_Log_Enable=false;
        /// <summary>
        /// Prepended to the comments text on every logged row of both sensors; empty by default.
        /// </summary>
        private string mCommentPrefix = "";
        

        int[] mRefSamples = new int[5];
        int mRefSampleIndex = 0;

        int mMaxAvgRefSample = 0;

        Boolean mDoorClosed = false;

        enum AutoStates { IDLE, DOOR_OPEN, DUT_OUT, DUT_IN, DOOR_CLOSED, SAMPLE_TRIGGERED };

        AutoStates AutoState = AutoStates.IDLE;

        /// <summary>
        /// While positive, each tick that would log only decrements this instead; with 3, the first
        /// three eligible ticks are skipped and the fourth writes a row.
        /// </summary>
        int m_SkipCount = 0;

        private int Convert2_error_count = 0;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Controls
        private System.Windows.Forms.TabControl tabInputsRegister;
        private System.Windows.Forms.TabPage tabInputsRegisterControl;
        internal System.Windows.Forms.CheckBox nRegWEN;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.Label label2;
        internal System.Windows.Forms.CheckBox nRegAIEN;
        private System.Windows.Forms.GroupBox gConfig;
        internal System.Windows.Forms.CheckBox nRegWLONG;
        public System.Windows.Forms.Label nConfigTitle;
        internal System.Windows.Forms.ComboBox nRegEnable;
        private System.Windows.Forms.TabPage tabInputsRegisterALS;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.NumericUpDown nRegAGAIN;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nRegATIME;
        internal System.Windows.Forms.ComboBox nRegATIME_ms;
        public System.Windows.Forms.Label tRegATIME_ms;
        public System.Windows.Forms.Label tReg_ALS_GAIN;
        private System.Windows.Forms.TabPage tabInputsRegisterALSInt;
        internal System.Windows.Forms.ComboBox nRegAGAIN_X;
        private System.Windows.Forms.TabControl tabInputs;
        private System.Windows.Forms.TabPage tabInputRegister;
        private System.Windows.Forms.TabPage tabInputFunctional;
        public System.Windows.Forms.GroupBox fraWTIME;
        public System.Windows.Forms.Label label26;
        internal System.Windows.Forms.ComboBox nFcnWaitTime;
        public System.Windows.Forms.Label nFcnWTime;
        private System.Windows.Forms.GroupBox gFunctALSSensor;
        public System.Windows.Forms.Label label27;
        internal System.Windows.Forms.ComboBox nFcnALSGain;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label nFcnATime;
        internal System.Windows.Forms.ComboBox nFcnALSTime;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        public System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label nPartName;
        internal System.Windows.Forms.Label nLogCount;
        public System.Windows.Forms.Button bLog;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nRegAILTH;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nRegAILTL;
        private System.Windows.Forms.NumericUpDown nRegAIHTH;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nRegAIHTL;
        public System.Windows.Forms.Label tAILT;
        public System.Windows.Forms.Button bALS_T20;
        public System.Windows.Forms.Label tAIHT;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown nRegAPERS;
        private System.Windows.Forms.Label label45;
        internal System.Windows.Forms.CheckBox nRegPON;
        internal System.Windows.Forms.CheckBox nRegAEN;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox10;
        internal System.Windows.Forms.ComboBox comboBox3;
        public System.Windows.Forms.Label label19;
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage tabPage4;
        internal System.Windows.Forms.Label nTimeSpan;
        internal System.Windows.Forms.ComboBox cbLogSamples;
        public System.Windows.Forms.Button bClearLog;
        public System.Windows.Forms.Button bLED;
        private System.Windows.Forms.TextBox nComments;
        internal System.Windows.Forms.Label nAutoProx;
        internal System.Windows.Forms.Label nAutoGain;
        public System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.ComboBox cbProxSamples;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox nData;
        public System.Windows.Forms.Label nTargetInterval;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label nActualInterval;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button button4;
        public System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.Label label48;
        public System.Windows.Forms.Label label49;
        public System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.Label label51;
        public System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.Label label53;
        private System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox6;
        public System.Windows.Forms.Label label55;
        public System.Windows.Forms.Label label56;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox textBox7;
        public System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox8;
        public System.Windows.Forms.Label label58;
        public System.Windows.Forms.Label label59;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.Label label60;
        internal System.Windows.Forms.Label label61;
        public System.Windows.Forms.Label label62;
        internal System.Windows.Forms.ComboBox comboBox2;
        internal System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox9;
        public System.Windows.Forms.Label label64;
        public System.Windows.Forms.Button button5;
        public System.Windows.Forms.Label label65;
        public System.Windows.Forms.Label label66;
        public System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.Label label68;
        public System.Windows.Forms.Label label69;
        public System.Windows.Forms.Label txtFcnProx;
        public System.Windows.Forms.Label label70;
        public System.Windows.Forms.Label label71;
        public System.Windows.Forms.Label label72;
        public System.Windows.Forms.Label label73;
        public System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.Label nDemoIR;
        public System.Windows.Forms.Label nDemoClear;
        public System.Windows.Forms.Label nDemoProxCount;
        public System.Windows.Forms.Label nDemoPulses;
        public System.Windows.Forms.Label nDemoDrive;
        public System.Windows.Forms.Label nDemoLux;
        public System.Windows.Forms.Label nDemoDistance;
        private System.Windows.Forms.TabPage tabPage6;
        public System.Windows.Forms.Button button7;
        public System.Windows.Forms.Button button8;
        internal System.Windows.Forms.Label label74;
        internal System.Windows.Forms.Label label75;
        internal System.Windows.Forms.Label label76;
        internal System.Windows.Forms.Label label77;
        internal System.Windows.Forms.Label label78;
        internal System.Windows.Forms.Label label79;
        private System.Windows.Forms.TabPage tabPage7;
        internal System.Windows.Forms.ComboBox comboBox5;
        internal System.Windows.Forms.ComboBox comboBox6;
        internal System.Windows.Forms.ComboBox comboBox7;
        internal System.Windows.Forms.ComboBox comboBox8;
        internal System.Windows.Forms.Label tRegReadRaw1;
        private System.Windows.Forms.Button bRegReadRaw;
        internal System.Windows.Forms.CheckBox cbRegALS_AGL;
        internal System.Windows.Forms.CheckBox nRegSAI;
        internal System.Windows.Forms.Label label88;
        internal System.Windows.Forms.Label label89;
        private System.Windows.Forms.GroupBox gWTIME;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nRegWTIME;
        internal System.Windows.Forms.ComboBox nRegWTIME_ms;
        public System.Windows.Forms.Label tRegWTIME_ms;
        private System.Windows.Forms.Label nErrorMsg;
        public System.Windows.Forms.Button bPause;
        private System.Windows.Forms.TabPage tabOutputFunctional;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label nFcnLUX2;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label nFcnCh1Value2;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label nFcnCH1_CH0_Port2;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label nFcnCh0Value2;
        private System.Windows.Forms.GroupBox gOutFunctALS;
        public System.Windows.Forms.Label nFcnLUX1;
        public System.Windows.Forms.Label txtFcnChR;
        public System.Windows.Forms.Label nFcnCh1Value1;
        public System.Windows.Forms.Label txtFcnChC;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label nFcnCH1_CH0_Port1;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label nFcnCh0Value1;
        private System.Windows.Forms.TabPage tabOutputRegister;
        private System.Windows.Forms.GroupBox gInterrupt;
        private System.Windows.Forms.Button bRegCtlClearBothInt;
        private System.Windows.Forms.Button bRegCtlClearALSInt;
        public System.Windows.Forms.Label tAINT;
        private System.Windows.Forms.TextBox tRegID;
        public System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox gRegOutALS;
        private System.Windows.Forms.TextBox tRegC1DATAH;
        private System.Windows.Forms.TextBox tRegC1DATAL;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label nRegCh1DATA;
        private System.Windows.Forms.TextBox tRegC0DATAH;
        public System.Windows.Forms.Label nRegCh0DATA;
        private System.Windows.Forms.TextBox tRegC0DATAL;
        public System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox gStatus;
        private System.Windows.Forms.TextBox tRegStatus;
        public System.Windows.Forms.Label tALS_Valid;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabControl tabOutputs;
        private System.Windows.Forms.Button bSyncPort1_2;
        private System.Windows.Forms.Button bSyncPort2_1;
        internal System.Windows.Forms.Label tRegReadRaw2;
        private System.Windows.Forms.Button bInitPort12;
        internal System.Windows.Forms.Label nFinished;
        private System.Windows.Forms.Button bLogLED;
        private System.Windows.Forms.Button bIncandescent;
        private System.Windows.Forms.Button bFluorescent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labFcnSaturation;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbAutoLED;
        private System.Windows.Forms.RadioButton rbAutoIncan;
        private System.Windows.Forms.RadioButton rbAutoFluor;
        private System.Windows.Forms.RadioButton rbAutoOff;
        private System.Windows.Forms.Label labAutoState;
        #endregion


        /// <summary>
        /// Handlers registered through SetChildClosingNotifier accumulate on this event.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            // Uses +=, so passing the same notifier twice subscribes it twice.
            CloseNotifier += notifier;
        }

        /// <summary>
        /// The offset moves the form by the same amount on both axes; setup order matters, because
        /// the part name is rewritten before it is displayed and the timer starts only after the
        /// functional inputs are initialised.
        /// </summary>
        public cTwoPortLux_FORM(sSensor_ID device_id1, sSensor_ID device_id2, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            InitializeComponent();
            Location = new System.Drawing.Point(Location.X + off, Location.Y + off);   // Avoid child stacking upon one another


            mTSL2771_Sensor1 = new cTSL2771_APP();
            mTSL2771_Sensor2 = new cTSL2771_APP();
            m_Util = new cUtilities();

            // Both sensors are opened on the same board id and told apart only by their device id;
            // each then reads its chip ID into its cached Device.ID.
            mTSL2771_Sensor1.MB2_API.Init_HID( evm_id  );  // Copy the vital information from the old one
            mTSL2771_Sensor1.MB2_API.Set_Device_ID(device_id1);
            mTSL2771_Sensor1.Device.ID = mTSL2771_Sensor1.Get_ID();                 //For this determine the part code

            mTSL2771_Sensor2.MB2_API.Init_HID(evm_id);  // Copy the vital information from the old one
            mTSL2771_Sensor2.MB2_API.Set_Device_ID(device_id2);
            mTSL2771_Sensor2.Device.ID = mTSL2771_Sensor2.Get_ID();                 //For this determine the part code

            // Done before the header and part-name label are built so that both show the rewritten
            // name.
            Change_to_2772_Module(mTSL2771_Sensor1);
            Change_to_2772_Module(mTSL2771_Sensor2);


            // Sensor 1 supplies the first name and sensor 2 is appended after a comma, e.g.
            // TMD2772 on port 1 and TMD2572 on port 2 give "TMD2772, TMD2572"; other part types
            // add nothing.
            String HeaderString = "";
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2572)
            {
                HeaderString = "TMD2572";
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772)
            {
                HeaderString = "TMD2772";
            }
            if (mTSL2771_Sensor2.MB2_API.Active_Device.Flags.TMD2572)
            {
                HeaderString += ", TMD2572";
            }
            if (mTSL2771_Sensor2.MB2_API.Active_Device.Flags.TMD2772)
            {
                HeaderString += ", TMD2772";
            }

            this.Text = HeaderString;
     
            
            nPartName.Text = mTSL2771_Sensor1.MB2_API.Active_Device.PartName + " " + mTSL2771_Sensor2.MB2_API.Active_Device.PartName ;

            LED_On(false);

            nErrorMsg.Text = "";

            nFinished.Text = "";

            labAutoState.Text = "Door Open";

	        // Both sensors get a log start time, but the elapsed-time label in Do_Log is computed
	        // from sensor 1's only.
	        mTSL2771_Sensor1.m_LogStart = DateTime.Now;
            mTSL2771_Sensor2.m_LogStart = DateTime.Now;

            // An unsupported part only raises a modal warning; construction carries on and the
            // form still opens.
            Boolean valid_part = Do_Parts();
            if (valid_part == false) MessageBox.Show("Invalid Part");
            // Coefficients are chosen per sensor, so the two ports can carry different part types.
            Do_Parts_SetLuxEq(mTSL2771_Sensor1);
            Do_Parts_SetLuxEq(mTSL2771_Sensor2);
            

            Init_Functional();

            nComments.Text = "TwoPortLux";
            // Called last so the first tick cannot fire before the sensors and controls are set
            // up.
            Reset_Timer();
        }

        /// <summary>
        /// Renames a TMD2772 part only when character 6 of its name is '2', replacing characters 1
        /// and 2 with 'M' and 'D'; e.g. a name "TSL2772" becomes "TMD2772". Returns true only when
        /// the name was changed.
        /// </summary>
        private Boolean Change_to_2772_Module(cTSL2771_APP Sensor)
        {
            if (Sensor.MB2_API.Active_Device.Flags.TMD2772 == false) return false;

            char[] MyChar = Sensor.MB2_API.Active_Device.PartName.ToCharArray();
            // The name must be at least seven characters long, or this index throws before any
            // check on the text.
            if (MyChar[6] != '2') return false;
            MyChar[1] = 'M';
            MyChar[2] = 'D';
            string newString = new string(MyChar);
            Sensor.MB2_API.Active_Device.PartName = newString;  // set the name to a tmd272
            return true;
        }
        /// <summary>
        /// Judges validity from sensor 1 alone: TSL2671, TMD2671, TMD2672 and TSL2672 return false
        /// at once, while TSL2771 and TMD2771 stay valid but lose their 2772-only features through
        /// Dispose_2772.
        /// </summary>
        private Boolean Do_Parts()
        {
            Boolean checkOk = true;
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671) return false;
            
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771)
            {
                // A part that already returned false above never reaches this call, so its
                // 2772-only controls are left in place.
                Dispose_2772();
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671) return false;

            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771)
            {
                Dispose_2772();
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672) return false;
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672) return false;
            return checkOk;
        }

        /// <summary>
        /// The first matching flag wins and returns; there are four coefficient sets, one each for
        /// TSL25/26/2771, TMD25/26/2771, TSL2x72 and TMD2x72. A part with none of these flags keeps
        /// whatever coefficients it had.
        /// </summary>
        private void Do_Parts_SetLuxEq(cTSL2771_APP Sensor)
        {
            //This is a TSL2571
            if (Sensor.MB2_API.Active_Device.Flags.TSL2571)
            {
                Sensor.Set_LUX_Coef_Standard(53.0, 2.00, 0.6, 1.0);
                return;
            }

            //This is a TSL2671
            if (Sensor.MB2_API.Active_Device.Flags.TSL2671)
            {
                Sensor.Set_LUX_Coef_Standard(53.0, 2.00, 0.6, 1.0 );
                return;
            }
            //This is a TSL2771
            if (Sensor.MB2_API.Active_Device.Flags.TSL2771)
            {
                Sensor.Set_LUX_Coef_Standard(53.0, 2.00, 0.6, 1.0);
                return;
            }

            //This is a TMD2571
            if (Sensor.MB2_API.Active_Device.Flags.TMD2571)
            {
                Sensor.Set_LUX_Coef_Standard(24.0, 2.00, 0.6, 1.0);
                return;
            }
            //This is a TMD2671
            if (Sensor.MB2_API.Active_Device.Flags.TMD2671)
            {
                Sensor.Set_LUX_Coef_Standard(24.0, 2.00, 0.6, 1.0 );
                return;
            }
            //This is a TMD2771
            if (Sensor.MB2_API.Active_Device.Flags.TMD2771)
            {
                Sensor.Set_LUX_Coef_Standard(24.0, 2.00, 0.6, 1.0 );
                return;
            }

              //This is a TSL2572
            if (Sensor.MB2_API.Active_Device.Flags.TSL2572)
            {
                // The 2x72 groups differ from the 2x71 groups in all of the first three arguments,
                // not only the first.
                Sensor.Set_LUX_Coef_Standard(60.0, 1.87, 0.63, 1.0);
                return;
            }

            //This is a TSL2672
            if (Sensor.MB2_API.Active_Device.Flags.TSL2672)
            {
                Sensor.Set_LUX_Coef_Standard(60.0, 1.87, 0.63, 1.0);
                return;
            }

            //This is a TSL2772
            if (Sensor.MB2_API.Active_Device.Flags.TSL2772)
            {
                Sensor.Set_LUX_Coef_Standard(60.0, 1.87, 0.63, 1.0);
                return;
            }


            //This is a TMD2572
            if (Sensor.MB2_API.Active_Device.Flags.TMD2572)
            {
                Sensor.Set_LUX_Coef_Standard(20.0, 1.75, 0.63, 1.0); 
                return;
            }

            //This is a TMD2672
            if (Sensor.MB2_API.Active_Device.Flags.TMD2672)
            {
                Sensor.Set_LUX_Coef_Standard(20.0, 1.75, 0.63, 1.0);
                return;               
            }
            //This is a TMD2772
            if (Sensor.MB2_API.Active_Device.Flags.TMD2772)
            {
                Sensor.Set_LUX_Coef_Standard(20.0, 1.75, 0.63, 1.0);
                return;
            }
        }

        /// <summary>
        /// Clears the 2772 flag on both sensors even though only sensor 1's part was checked, and
        /// disposes the two 2772-only check boxes; later code reaches them only behind the 2x72
        /// checks in Update_Registers.
        /// </summary>
        private void Dispose_2772()
        {
            mTSL2771_Sensor1.m_2772Dev = false;
            mTSL2771_Sensor2.m_2772Dev = false;
            cbRegALS_AGL.Dispose();
            nRegSAI.Dispose();
        }
        /// <summary>
        /// Stops the timer, takes the total cycle time from sensor 1 only and uses it as the tick
        /// period; fractions are dropped by the int cast.
        /// </summary>
        private void Reset_Timer()
        {
            timer1.Enabled = false;
            double Tot = mTSL2771_Sensor1.Get_Total_Time_ms();
            // Example: 101.7 ms gives an interval of 101 and the label "102 ms" (F0 rounds), while
            // 8 ms is raised to 15.
            if (Tot < 15.0) Tot = 15.0; // Do not let windows get hung too fast
            timer1.Interval = (int)Tot;
            nTargetInterval.Text = Tot.ToString("F0") + " ms";
            // Blocks the UI thread for two periods before ticks resume, e.g. 30 ms at the 15 ms
            // floor; the form does not respond during this wait.
            System.Threading.Thread.Sleep((int)(Tot * 2.0));
            timer1.Enabled = true;
        }

        /// <summary>
        /// The timer is off for the whole handler so a slow poll or log cannot overlap the next
        /// tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;    //This will be left off if there is an error in cUtilities or here.
            Do_Interval();
            bool PON = (mTSL2771_Sensor1.Device.Enable & 0x01) == 0x01;
            // The mask needs both bit 0 and bit 1 of sensor 1's cached Enable value; if sensor 1
            // is off, neither sensor is polled, even if sensor 2 is enabled.
            bool AEN = (mTSL2771_Sensor1.Device.Enable & 0x03) == 0x03;
            if (AEN)
            {
                mTSL2771_Sensor1.Poll_Light();
                mTSL2771_Sensor2.Poll_Light();
            }
            // Display and logging run even when nothing was polled, so they show and record the
            // last cached readings.
            Do_Tabs();
            Do_Log();
            timer1.Enabled = true;
        }


        /// <summary>
        /// Reports the time between ticks in whole milliseconds: TimeSpan(10000) is 10000 ticks of
        /// 100 ns, i.e. 1 ms, so a gap of 1,254,000 ticks shows "125 ms" after integer division.
        /// </summary>
        public void Do_Interval()
        {
            long lt = m_Last_Time.Ticks;
            long mynow = DateTime.Now.Ticks;
            
            long span = ((mynow - lt)/(new System.TimeSpan(10000)).Ticks); //Get ms not ticks
            nActualInterval.Text = span.ToString() + " ms";  // what is my freq
            m_Last_Time = System.DateTime.Now;
        }

        /// <summary>
        /// Only the output tab page currently on screen is refreshed, which avoids register reads
        /// for hidden pages.
        /// </summary>
        public void Do_Tabs()
        {
            
            if (tabOutputRegister.Visible) Do_Register_Display_All();
            if (tabOutputFunctional.Visible) 
            {
                Do_ALS_Functional();
            }

        }

        /// <summary>
        /// Writes one row per sensor under the same index and with the same data and comment text,
        /// so the two logs line up row for row.
        /// </summary>
        public void Do_Log()
        {
            if (m_Log_Enable == false) return;
            // Skipping consumes the tick without advancing the index or touching the labels.
            if (m_SkipCount > 0) { m_SkipCount--; return; }

            // Only sensor 1's result is checked; sensor 2's return value is not used.
            Boolean OK = mTSL2771_Sensor1.Log_Data(m_Log_Index, nData.Text, mCommentPrefix + nComments.Text, "Log");
            mTSL2771_Sensor2.Log_Data(m_Log_Index, nData.Text, mCommentPrefix + nComments.Text, "Log");

            // A false result ends logging: the data is saved under a name built from the current
            // index, the log is reset and the start/stop button is toggled.
            if (OK == false)
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
                return;
            }
            // Elapsed time is measured from sensor 1's log start, e.g. 90 seconds shows "1.500
            // Minutes".
            TimeSpan span = System.DateTime.Now - mTSL2771_Sensor1.m_LogStart;
            nTimeSpan.Text = span.TotalMinutes.ToString("F3")+" Minutes";
            
            m_Log_Index++;
            nLogCount.Text = m_Log_Index.ToString();
            nFinished.Text = "Finished";
            // A light-source button logs a single row; with the start/stop button on, logging goes
            // on until the log is full.
            m_Log_Enable = bStartStopLog.Text == "Stop";
        }


        #region Input-Register Controls


        /// <summary>
        /// Reloads only the input tab that has just become visible, so it shows the current
        /// settings.
        /// </summary>
        private void tabInputsChanged(object sender, EventArgs e)
        {
            if (tabInputRegister.Visible) Update_Registers();
            if (tabInputFunctional.Visible) Update_Functional();
        }

        /// <summary>
        /// Pushes every input control's value into the given sensor, one sensor per call, and
        /// refreshes each dependent label right after its setting is written. The byte casts drop
        /// any fractional part of a NumericUpDown value.
        /// </summary>
        private void Init_Registers(cTSL2771_APP Sensor)
        {
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;
                Sensor.Set_Power_OnB(nRegPON.Checked);
                Sensor.Set_ALS_EnableB(nRegAEN.Checked);
                Sensor.Set_Wait_EnableB(nRegWEN.Checked);
                Sensor.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
                Sensor.Set_Wait_rTime((uint) nRegWTIME.Value);
                WaitTime_Changed();
                Sensor.Set_ALS_rTime ((uint) nRegATIME.Value);
                ALSTime_Changed();

                // The thresholds are written as four separate bytes, low and high halves of each
                // threshold, before one combined label update.
                Sensor.Set_AILTL((byte)nRegAILTL.Value);
                Sensor.Set_AILTH((byte)nRegAILTH.Value);
                Sensor.Set_AIHTL((byte)nRegAIHTL.Value);
                Sensor.Set_AIHTH((byte)nRegAIHTH.Value);
                nRegAIT_TextChanged();
                Sensor.Set_APers((byte)nRegAPERS.Value);
                Sensor.Set_Wait_LongB(nRegWLONG.Checked);
                Sensor.Set_ALS_rGain((byte)nRegAGAIN.Value);
                Reg_ALSGain_Changed();
            
        }

        /// <summary>
        /// Reads sensor 1's enable register and other settings back into the input controls; sensor
        /// 2 is not read, so the controls show port 1 only.
        /// </summary>
        private void Update_Registers()
        {
            mTSL2771_Sensor1.Get_Enable();
            // Bit 0x01 maps to PON, 0x02 to AEN, 0x08 to WEN and 0x10 to AIEN. Setting Checked
            // raises CheckedChanged only when the value changes, which would run the handlers
            // below and write to both sensors.
            nRegPON.Checked = (mTSL2771_Sensor1.Device.Enable & 0x01) == 0x01;
            nRegAEN.Checked = (mTSL2771_Sensor1.Device.Enable & 0x02) == 0x02;
            nRegWEN.Checked = (mTSL2771_Sensor1.Device.Enable & 0x08) == 0x08;
            nRegAIEN.Checked = (mTSL2771_Sensor1.Device.Enable & 0x10) == 0x10;

            // NumericUpDown.Value throws ArgumentOutOfRangeException if the sensor returns a value
            // outside the control's Minimum and Maximum.
            nRegWTIME.Value = mTSL2771_Sensor1.Get_Wait_rTime();
            nRegATIME.Value = mTSL2771_Sensor1.Get_ALS_rTime();

            nRegAILTL.Value = mTSL2771_Sensor1.Get_AILTL();
            nRegAILTH.Value = mTSL2771_Sensor1.Get_AILTH();
            nRegAIHTL.Value = mTSL2771_Sensor1.Get_AIHTL();
            nRegAIHTH.Value = mTSL2771_Sensor1.Get_AIHTH();

            nRegAPERS.Value = mTSL2771_Sensor1.Get_APers();

            nRegWLONG.Checked = mTSL2771_Sensor1.Get_Wait_LongB();
            nRegAGAIN.Value = mTSL2771_Sensor1.Get_ALS_rGain();
            //Of interest only for TSL2x72
            if (Check_TSL2x72() || Check_TMD2x72())
            {
                //This is only used for just TSL2x72-TMD2x72
                if (Check_TSL2x7x_ALS() || Check_TMD2x7x_ALS())
                {
                    // Reached only for 2572 and 2772 parts, the ones in both the 2x72 and the ALS
                    // sets.
                    cbRegALS_AGL.Checked = mTSL2771_Sensor1.Get_ALS_Gain_LoweredB();
                }
                // The outer 2x72 guard keeps this from touching the check boxes that Dispose_2772
                // removes for TSL2771 and TMD2771 parts.
                nRegSAI.Checked = mTSL2771_Sensor1.Get_Sleep_After_Interrupt_EnableB();
            }
        }

        /// <summary>
        /// These checks test sensor 1's flags only and combine them with a non-short-circuit OR,
        /// which gives the same result as || for bool values.
        /// </summary>
        private Boolean Check_TMD2x71()
        {
           return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2571 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771);
        
        }

        private Boolean Check_TSL2x71()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2571 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771);

        }

        private Boolean Check_TMD2x72()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2572 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772);
        }

        private Boolean Check_TSL2x72()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2572 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772);
        }

        /// <summary>
        /// The Prox sets hold the 26xx and 27xx parts, while the ALS sets below hold the 25xx and
        /// 27xx parts; the 27xx parts are in both.
        /// </summary>
        private Boolean Check_TSL2x7x_Prox()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771);
        }
        private Boolean Check_TMD2x7x_Prox()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771);
 
        }

        private Boolean Check_TSL2x7x_ALS()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2572 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2571 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771);
        }
        private Boolean Check_TMD2x7x_ALS()
        {
            return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2572 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2571 | mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771);
        }

        /// <summary>
        /// Shows the cached channel counts in decimal and as high and low bytes in lowercase hex
        /// without padding, e.g. 6699 (0x1A2B) gives "x1a" and "x2b", and 0x0305 gives "x3" and
        /// "x5".
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCh0DATA.Text = mTSL2771_Sensor1.Device.C0DATA.ToString();
            tRegC0DATAH.Text = "x" + (mTSL2771_Sensor1.Device.C0DATA >> 8).ToString("x");
            tRegC0DATAL.Text = "x" + (mTSL2771_Sensor1.Device.C0DATA & 0x00ff).ToString("x");

            nRegCh1DATA.Text = mTSL2771_Sensor1.Device.C1DATA.ToString();
            tRegC1DATAH.Text = "x" + (mTSL2771_Sensor1.Device.C1DATA >> 8).ToString("x");
            tRegC1DATAL.Text = "x" + (mTSL2771_Sensor1.Device.C1DATA & 0x00ff).ToString("x");

            tRegID.Text = "x" + mTSL2771_Sensor1.Device.ID.ToString("x");
            //Added for 2672
            tAIHT.Text = mTSL2771_Sensor1.Device.AIHT.ToString();
            tAILT.Text = mTSL2771_Sensor1.Device.AILT.ToString();

            // Status is the only value re-read from the chip here; every other field shows what
            // sensor 1's Device last held.
            mTSL2771_Sensor1.Get_Status();
            tRegStatus.Text = "x" + mTSL2771_Sensor1.Device.Status.ToString("x");
            // Status bit 0x01 sets the ALS valid label and bit 0x10 the ALS interrupt label; e.g.
            // status 0x11 shows "ALS OK" and "AINT True".
            if ((mTSL2771_Sensor1.Device.Status & 0x0001) == 0x00) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if ((mTSL2771_Sensor1.Device.Status & 0x0010) == 0x00) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
        }

        
        /// <summary>
        /// Each enable box writes the same bit to both sensors; PON, AEN and WEN then re-run
        /// Reset_Timer so the tick period is recomputed from sensor 1's total time.
        /// </summary>
        private void nPON_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor1.Set_Power_OnB(nRegPON.Checked);
            mTSL2771_Sensor2.Set_Power_OnB(nRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor1.Set_ALS_EnableB(nRegAEN.Checked);
            mTSL2771_Sensor2.Set_ALS_EnableB(nRegAEN.Checked);
            Reset_Timer();
        }
        private void nWEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor1.Set_Wait_EnableB(nRegWEN.Checked);
            mTSL2771_Sensor2.Set_Wait_EnableB(nRegWEN.Checked);
            Reset_Timer();
        }
        /// <summary>
        /// Unlike the other enable boxes, this one does not call Reset_Timer, so the tick period is
        /// left unchanged.
        /// </summary>
        private void nAIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor1.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
            mTSL2771_Sensor2.Set_ALS_Interrupt_EnableB(nRegAIEN.Checked);
        }

        #endregion





    }
}

/*
 * Runs a Windows Forms panel for a colour, light and proximity sensor board, built on a sensor
 * object (mTCS3771_Sensor) that owns the hardware link, the device registers and the computed
 * colour data. The constructor opens the board, tags its EEPROM with an ID, removes controls the
 * detected part or the demo flags do not use, loads per-part lux coefficients and starts timer1.
 * Each tick polls the sensor, refreshes only the visible output tabs, appends a log record and
 * mirrors any automatic gain or power change back into the controls. Tab-change handlers switch
 * the sensor's automatic gain and proximity power on or off depending on which tab is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    public partial class cTCS3771_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Subscribers to this event are added through SetChildClosingNotifier.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        /// <summary>
        /// Adds the handler with +=, so passing the same delegate twice makes it run twice when the
        /// event fires.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }

        /// <summary>
        /// Time of the previous tick, used by Do_Interval; it starts at construction, so the first
        /// measured interval also includes the rest of the form's startup.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;

        /// <summary>
        /// Index of the next log record; Do_Log writes at this index and then increments it, and
        /// Do_Plot reads the record just below it.
        /// </summary>
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;       

        /// <summary>
        /// Per-channel multipliers that Do_Plot applies to each sample before writing it into its
        /// wave.
        /// </summary>
        private bool mHisto_Mode = true;
        private double m_Plot_Clear_Scale = 1.0;
        private double m_Plot_RGB_Scale = 1.0;
        private double m_Plot_Prox_Scale = 1.0;
        private double m_Plot_Lux_Scale = 1.0;

        /// <summary>
        /// Default proximity thresholds and the highest threshold value.
        /// </summary>
        private uint m_Prox_Detect_Threshold = 600;
        private uint m_Prox_Release_Threshold = 400;
        private uint m_Max_Prox_Threshold = 1023;
        private int hProx_Min = 0;
        private int hProx_Max = 0;

        private double m_Distance_Set = 5;
        public bool ZeroFlag = false;

        private int m_Lux_Set = 1;
        private bool m_Lux_Flag = true;

        public bool m_Caliper_On = false;

        /// <summary>
        /// Fixed coefficients used by Do_LuxOutputTab: mGPrimeFactor scales the polynomial lux
        /// estimate, and mLuxConst scales the weighted sum of the clear, red, green and blue
        /// counts.
        /// </summary>
        cLuxFactor_FORM LuxAsker = new cLuxFactor_FORM();
        double mLuxConst = 94.1;
        double mClearFactor = 0.76;
        double mRedFactor = -0.48;
        double mGreenFactor = 0.76;
        double mBlueFactor = -1.19;
        double mGPrimeFactor = 39.7;

        bool m_Demo_Inches = false;
        double m_Demo_DistScaleFactor = 17d;

        int SkipCount = 0;


        bool m_Pulse_Distance_Test = false;
        bool m_Prox_ManyPulse_Test = false;
        bool m_Prox_Power_Test = false;
        bool m_Prox_AllPulse_Test = false;
        byte m_Prox_AllPulse_Count = 0;

        bool m_Monitor_Spot_Test = false;
        Bitmap m_OffScreenMonitor = null;
        bool m_Log_LuxMeter = false;

        int m_Square_Size = 200;
        int m_Spot_Size = 20;
        bool Center = true;

        bool m_Inc_All_States_LuxMeter = false;

        bool m_Inc_All_States_Lux = false;

        bool m_Inc_All_States = false;

        bool m_Angular_Test = false;
        int m_Angle = 0;
        bool m_Aperture_Test = false;

        bool m_Blink_Test = false;
        bool m_Blink_On = false;
        int m_Blinks = 2;
        int m_Blink_Count = 0;

        bool m_LightBox_Test = false;
        int m_LightBox = 0;
        int Convert2_error_count = 0;

        bool m_TestA_Scan_Test = false;
        int m_TestA_Scan_First = 0;
        int m_TestA_Scan_Last = 15;
        int m_TestA_Scan_Samples = 8;
        int m_TestA_Scan_Count = 0;
        int m_TestA_Sample_Count = 0;

        private System.ComponentModel.IContainer components = null;

        // Application
        private cUtilities m_Util;
        /// <summary>
        /// Drawing helpers; the CIE and HSV plots are bound to their picture boxes in the
        /// constructor, and the scope is created in Init_Plot.
        /// </summary>
        private cHistogram m_Histo;
        private cDraw_Scope m_Scope;
        private cDraw_CIE_Plot m_CIE_Plot;
        private cDraw_HSV_Plot m_HSV_Plot;

        // Plot variables
        Bitmap m_OffScreenPlotBM;           // empty bitmap to build plot image
        Graphics m_PlotScreen;              // Graphics object to put data on bitmap
        int m_Plot_Width;
        /// <summary>
        /// Handles returned by m_Scope.Gen_Add_Blank_Wave; Do_Plot passes them back to choose which
        /// wave a point replaces.
        /// </summary>
        int m_Plot_Clear_Wave, m_Plot_Red_Wave, m_Plot_Green_Wave, m_Plot_Blue_Wave;
        int m_Plot_Prox_Wave, m_Plot_ProxStdev_Wave, m_Plot_ProxDist_Wave;
        int m_Plot_Lux_Wave;

        Bitmap m_OffScreenHistoBM;           // empty bitmap to build histogram image
        Graphics m_HistoScreen;              // Graphics object to put data on bitmap

        // Colour calibration: white and black levels
        dColor m_White, m_Black;

        // Bench tests
        cMonitor2 Monitor2;
        double[] LuxMeter_Log;
        cLux_Meter m_Lux_Meter;
        private int m_MX, m_MY, m_Diameter;
        private System.Collections.ArrayList Spot_Array_Clear, Spot_Array_Red, Spot_Array_Green, Spot_Array_Blue;
        private string Spot_Clear, Spot_Red, Spot_Green, Spot_Blue;

        /// <summary>
        /// Order matters: controls must exist before they are positioned or disposed, and the HID
        /// link and device ID must be set before Get_ID reads the part. Check_EEPROM_Init runs
        /// before Do_Parts because Do_Parts reads the part-name entry that it may write.
        /// Reset_Timer runs last, so polling starts only after setup is complete.
        /// </summary>
        public cTCS3771_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            InitializeComponent();
            // Moves the form right and down by off pixels each, e.g. off = 30 places it 30 px
            // lower and 30 px further right than its designer location.
            this.Location = new System.Drawing.Point(this.Location.X + off, this.Location.Y + off);
            
            mDemo_Flags = flags;
            mTCS3771_Sensor = new cTCS3771_APP();
            m_Util = new cUtilities();
            m_Histo = new cHistogram();

            m_CIE_Plot = new cDraw_CIE_Plot(this.pbCIE_Plot_Canvas);
            m_HSV_Plot = new cDraw_HSV_Plot(this.pbHSV_Plot_Canvas);


            mTCS3771_Sensor.MB2_API.Init_HID(evm_id);
            mTCS3771_Sensor.MB2_API.Set_Device_ID(device_id);
            mTCS3771_Sensor.Device.ID = mTCS3771_Sensor.Get_ID();
            

            // White reference starts at full scale, 0xffff on each channel, and black at zero.
            m_White.Red = 0xffff;
            m_White.Green = 0xffff;
            m_White.Blue = 0xffff;

            m_Black.Red = 0x0;
            m_Black.Green = 0x0;
            m_Black.Blue = 0x0;

            Check_EEPROM_Init();

            // Turns the LED off and fills the functional controls before any tab is built or
            // disposed.
            LED_On(false);
            Init_Functional();
            nErrorMsg.Text = "";

            // The histogram is drawn into an off-screen bitmap sized to the tab, then copied to
            // the screen.
            // The output tab control gets its window before the pages do: under Mono a page whose
            // window is made first (CreateGraphics below) hides its controls.
            IntPtr tabs_handle = this.tabOutput.Handle;
            // The histogram is drawn into an off-screen bitmap the size of the histogram tab, then
            // copied to the screen through this Graphics.
            m_HistoScreen = this.tabOutputHisto.CreateGraphics();
            m_OffScreenHistoBM = new Bitmap(this.tabOutputHisto.Width, this.tabOutputHisto.Height);
            this.m_Histo.InitHisto(this.BackColor, 32);

            mTCS3771_Sensor.m_LogStart = DateTime.Now;

            Init_Plot();

            // Test tabs are set up when the flags ask for them or when the board reports the test
            // variant of the part.
            if (flags.Test_Tabs_Enabled || mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771t) Init_Tests();
            Do_Demo_Flags();
            Do_Parts();
            Do_Parts_SetLuxEq();
            UpdateInputLuxCoefs();

            // Shows the part name together with the EEPROM ID that Check_EEPROM_Init read or
            // wrote.
            nPartName.Text = mTCS3771_Sensor.MB2_API.Active_Device.PartName + " ID" + mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;


            Set_Default_Device_Cal();
            Set_Default_XYZ_Cal();


            Update_Functional();
            
            Reset_Timer();

            

        }
        /// <summary>
        /// Reads the EEPROM linked list. If the list is empty, it writes a new ID and reads it
        /// back. If the list then holds exactly one entry, it appends the part name as a second
        /// entry. Returns false if the read fails or List_Start or List_Count comes back as 0xFF.
        /// Otherwise it returns the result of the last read or write.
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte List_Start = 0;
            byte List_Count = 0;
            bool good = mTCS3771_Sensor.Read_Device_LinkedList(ref List_Start, ref List_Count, ref mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            // A read that leaves the ID empty is shown as "None" rather than as a blank.
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "") mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (!good) return false;
            if (List_Start == 0xFF) return false;
            if (List_Count == 0xFF) return false;






            // Empty list: the new ID is the number of milliseconds from a fixed reference moment
            // to now (ticks are 100 ns, so dividing by 10000 gives ms). Its decimal text is stored
            // as entry 0.
            if (List_Count == 0x00)
            {
                //initialize string
                DateTime now = System.DateTime.Now;
                DateTime last = new DateTime(2011, 4, 1, 0, 0, 0);
                Int64 diff = (now.Ticks - last.Ticks) / 10000;

                mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = diff.ToString();
                good = mTCS3771_Sensor.Write_Device_LinkedList(ref List_Start, mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);

                //reload and check (the write left the entry count in List_Start; the ID is entry 0)
                List_Start = 0;
                // The reread updates List_Count; if it now reports one entry, the next block also
                // runs and writes the part name in the same call.
                good = mTCS3771_Sensor.Read_Device_LinkedList(ref List_Start, ref List_Count, ref mTCS3771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);



            }


            // Exactly one entry, which is the ID: the user may first be asked to correct the part
            // name, then that name is written after the ID.
            if (List_Count == 0x01)
            {
                Ask_3772_CT705("Check Device");

                good = mTCS3771_Sensor.Write_Device_LinkedList(ref List_Start, mTCS3771_Sensor.MB2_API.Active_Device.PartName);
            }

            return good;
        }
        /// <summary>
        /// Only asks when the part's Check_PartName flag is set; any answer but No renames the
        /// active part so later writes and titles use the new name.
        /// </summary>
        private void Ask_3772_CT705(string title)
        {
            if (!mTCS3771_Sensor.MB2_API.Active_Device.Flags.Check_PartName) return;
            DialogResult result = MessageBox.Show("Is this a CT705?", title, MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            mTCS3771_Sensor.MB2_API.Active_Device.PartName = "CT705";
        }


        /// <summary>
        /// Applies the demo flags: sets the sequence number and debug output, then disposes tabs
        /// and controls that the flags do not enable, so they disappear from the form.
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();

            mTCS3771_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTCS3771_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            if (!mDemo_Flags.Demo_Enabled)
            {
                tabInputDemo.Dispose();
                tabOutputDemo.Dispose();
            }

            if (!mDemo_Flags.Test_Tabs_Enabled)
            {
                // The input test tab is kept for the test variant of the part even when the test
                // tabs are turned off.
                if (!mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771t) tabInputTest.Dispose();

                bRegReadRaw.Dispose(); tRegReadRaw.Dispose();

               

                cbLuxScale.Dispose();

                tabInputColorMatrix.Dispose();
                tabOutputLuxMatrix.Dispose();

                tabInputLux.Dispose();
                tabOutputLux.Dispose();

               
                // Without test tabs, this part hides the lux-matrix tab and the proximity diode,
                // gain and PTIME controls, and shows the DGF panel instead.
                if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TMD3782)
                {
                    tabInputLuxMatrix.Dispose();
                    pLuxDGF.Visible = true;

                    pRegProxDiode.Dispose();
                    nFcnProxDiode.Dispose();
                    chSatDet.Dispose();
                    gbPTIME.Dispose();

                    pRegProxGain.Dispose();
                }

                tabOutputCIE.Dispose();
                tabOutputHSV.Dispose();

                cbProxPrefilterFIR.Dispose();
                cbProxPrefilterIIR.Dispose();
                cbProxPrefilterSamples.Dispose();
                nFcnMotionDetect.Dispose();
                nFcnProxTrunc.Dispose();
                cbProxTrunc.Dispose();

                lAccuracyBits.Dispose();

            }
            else
            {
                // With test tabs on, the linear actuator is created once on the same EVM and kept
                // if it already exists.
                if (LinAct == null) LinAct = new cLinearActuator_APP(mTCS3771_Sensor.MB2_API.MB2_HID.EVM_ID);

                pLuxDGF.Dispose();
            }

        }
        /// <summary>
        /// Removes controls that the detected part does not support and sets the window title. Each
        /// flag is tested separately, so if several are set the last matching block sets the title.
        /// A stored part-name entry can then override the title and remove the colour-lux group.
        /// </summary>
        private void Do_Parts()
        {
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3471 || mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771)
            {
                gbColorLux.Dispose();
                tabInputLuxMatrix.Dispose();
            }

            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3471)
            {
                Dispose_Prox();
                this.Text = "TCS3471";
            }
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3472)
            {
                Dispose_Prox();
                this.Text = "TCS3472";
            }
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771)
            {
                pRegProxGain.Dispose();
                this.Text = "TCS3771";
            }
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3772)
            {
                Dispose_Diodes();
                this.Text = "TCS3772";
            }

            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                this.Text = "TMD3782";
            }

            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771t)
            {
                this.Text = "TCS3771Test";
                gbColorLux.Dispose();
            }
            else
                tabInputNano.Dispose();


            // Reads list entry 1, the slot after the ID at entry 0 that Check_EEPROM_Init fills
            // with the part name; the read result is not checked, only the text.
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.Check_PartName)
            {
                string part_check = "";
                byte List_Start = 1;
                byte List_Count = 0;
                bool good = mTCS3771_Sensor.Read_Device_LinkedList(ref List_Start, ref List_Count, ref part_check);
                if (part_check == "CT705")
                {
                    mTCS3771_Sensor.MB2_API.Active_Device.PartName = "CT705";
                    this.Text = "CT705";
                    gbColorLux.Dispose();
                    tabInputLuxMatrix.Dispose();
                }
            }

            // This part's PDIODE field is reduced to a two-state Off/On choice with maximum 1,
            // while the diode selectors are set to On. Other parts instead lose the extra lux
            // controls.
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                labRegPDIODE.Text = "PDIODE (5)";
                nRegPDIODE.Value = 0;
                nRegPDIODE.Maximum = 1;
                nRegPDIODE_X.Items.Clear();
                nRegPDIODE_X.Items.Add("Off");
                nRegPDIODE_X.Items.Add("On");
                nRegPDIODE_X.SelectedIndex = 1;
                tRegPDIODE.Text = "On";
                nFcnProxDiode.Items.Clear();
                nFcnProxDiode.Items.Add("Off");
                nFcnProxDiode.Items.Add("On");
                nFcnProxDiode.SelectedIndex = 1;
                

            }
            else
            {
                lNewLux3.Dispose();
                flpNewLux.Dispose();
                bLoadNewLuxCoef.Dispose();
                bSaveNewLuxCoef.Dispose();
            }
            








        }
        /// <summary>
        /// Loads lux coefficients, the lux DF and the CT coefficients for the part family. If both
        /// conditions are true, the second block runs last and its values stay.
        /// </summary>
        private void Do_Parts_SetLuxEq()
        {
            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3471 ||
                mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3472 ||
                mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3771 ||
                mTCS3771_Sensor.MB2_API.Active_Device.Flags.TCS3772
                )
            {
                mTCS3771_Sensor.Set_Lux_Coefs(0.90, 0.0, 0.0, 0.10, 1.0, -0.2, -0.15, -0.2, 1.35);
                mTCS3771_Sensor.Set_Lux_DF(245);
                mTCS3771_Sensor.Set_CT_Coefs(3025, 2135);
            }

            if (mTCS3771_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                mTCS3771_Sensor.Set_Lux_Coefs(0.7, 0.1, 0.0, 0.15, 1.0, -0.33, -0.1, -0.25, 1.4);
                mTCS3771_Sensor.Set_Lux_DF(300);
                mTCS3771_Sensor.Set_CT_Coefs(5250, 1300);
            }
        }



        /// <summary>
        /// Removes the proximity diode and gain controls for parts that use neither.
        /// </summary>
        private void Dispose_Diodes()
        {
            nFcnProxDiode.Dispose();
            pRegProxDiode.Dispose();
            pRegProxGain.Dispose();
        }

        /// <summary>
        /// Removes every proximity register, interrupt, output, demo and scale control, for parts
        /// without proximity sensing.
        /// </summary>
        private void Dispose_Prox()
        {
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();
            tabInputDemo.Dispose();
            tabOutputHisto.Dispose();

            nRegPIEN.Dispose();
            nRegPEN.Dispose();

            tProx_Valid.Dispose();
            bRegCtlClearBothInt.Dispose(); bRegCtlClearProxInt.Dispose(); tPINT.Dispose();

            gRegOutProx.Dispose();

            gFunctProxSensor.Dispose();
            gOutFunctProx.Dispose();

            nDemoProxCount.Dispose();
            nDemoProxDistance.Dispose();
            nDemoProxDrive.Dispose();
            nDemoProxPulses.Dispose();

            cbProxScale.Dispose();
        }

        /// <summary>
        /// Builds the scope plot in an off-screen bitmap the size of the plot tab. Each wave holds
        /// one point per plot column. For example, a 640 px bitmap with margins of 40 and 20 gives
        /// 580 columns, and the Y range is 0 to 1024.
        /// </summary>
        private void Init_Plot()
        {

            m_PlotScreen = this.tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(this.tabOutputPlot.Width, this.tabOutputPlot.Height);




            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);





            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            m_Scope.Set_Scale(0, m_Plot_Width, 0, 1024);


            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Red_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Green_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Blue_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            m_Plot_Prox_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxDist_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);


            // The lux wave exists only when m_Lux_Flag is set, and Do_Plot writes to it only under
            // the same flag, so both must change together.
            if (m_Lux_Flag) m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            Check_Clear_Scale();
            Check_RGB_Scale();
            Check_Prox_Scale();
            Check_Lux_Scale();
        }
        /// <summary>
        /// Stops the timer, then sets the tick interval to the device's total cycle time, never
        /// below 15 ms. For example, 101.2 becomes 101 ms and 4 becomes 15 ms. It then blocks this
        /// thread for two intervals before restarting, so the next tick comes at least that late.
        /// </summary>
        private void Reset_Timer()
        {
            timer1.Enabled = false;
            double interval_target = mTCS3771_Sensor.Get_Total_Time();
            if (interval_target < 15.0) interval_target = 15.0;
            timer1.Interval = (int)interval_target;
            nTargetInterval.Text = interval_target.ToString("F0") + " ms";
            System.Threading.Thread.Sleep((int)(interval_target * 2.0));
            timer1.Enabled = true;
        }
        /// <summary>
        /// The timer is off while a tick runs, so a slow USB poll cannot start overlapping ticks.
        /// When a poll fails and Check_No_Error closes the form, the early return leaves the timer
        /// off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Do_Interval();

            bool bALS = ((mTCS3771_Sensor.Device.Enable & cTCS3771_DEVICE.cENABLE.PON) == cTCS3771_DEVICE.cENABLE.PON);
            // Light is polled only when both the PON and AEN enable bits are set, and proximity
            // only when both PON and PEN are set.
            bool bALS_On = ((mTCS3771_Sensor.Device.Enable & (cTCS3771_DEVICE.cENABLE.PON | cTCS3771_DEVICE.cENABLE.AEN)) == (cTCS3771_DEVICE.cENABLE.PON | cTCS3771_DEVICE.cENABLE.AEN));
            bool bALS_Prox_On = ((mTCS3771_Sensor.Device.Enable & (cTCS3771_DEVICE.cENABLE.PON | cTCS3771_DEVICE.cENABLE.PEN)) == (cTCS3771_DEVICE.cENABLE.PON | cTCS3771_DEVICE.cENABLE.PEN));

            

            if (bALS_On)
                if (!mTCS3771_Sensor.Poll_Light())
                    if (!Check_No_Error()) return;
            if (bALS_Prox_On)
                if (!mTCS3771_Sensor.Poll_Prox())
                    if (!Check_No_Error()) return;

            
            if (m_Caliper_On)
            {
                nCaliper.Text = mTCS3771_Sensor.Read_Caliper().ToString();
            }

            // Tabs are refreshed before Do_Log, so Do_Plot in this tick sees the record logged in
            // the previous tick at index m_Log_Index - 1.
            Do_Tabs();
            nSampleCount.Text = mTCS3771_Sensor.m_Prox_Index.ToString();
            nSampleCountHisto.Text = nSampleCount.Text;
            
            Do_Log();
            Do_Tests();

            Check_Auto();



            timer1.Enabled = true;

        }
        /// <summary>
        /// Closes the form and returns false when the sensor reports a communication error; returns
        /// true otherwise.
        /// </summary>
        public bool Check_No_Error()
        {
            // Failed to talk to Nano. Stop talking to it.
            if (!mTCS3771_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }


            return true;
        }
        /// <summary>
        /// Shows the milliseconds since the previous call, e.g. 1,010,000 ticks / 10000 = 101 ms,
        /// then restarts the measurement from now.
        /// </summary>
        public void Do_Interval()
        {
            Int64 ticksPast = m_Last_Time.Ticks;
            Int64 ticksNow = System.DateTime.Now.Ticks;
            Int64 ticksDiff = (ticksNow - ticksPast) / 10000;

            nActualInterval.Text = ticksDiff.ToString() + " ms";
            m_Last_Time = System.DateTime.Now;
        }




        /// <summary>
        /// When automatic ALS gain is on, shows the gain the sensor code chose and runs the
        /// gain-changed handler so the register controls match. When automatic proximity power is
        /// on, it selects the current power index.
        /// </summary>
        public void Check_Auto()
        {
            if (mTCS3771_Sensor.m_AutoGainALS)
            {
                nAutoGain.Text = "AutoGainALS";
                nFcnALSGain.Text = mTCS3771_Sensor.Device.ALS_xGain.ToString();
                Reg_ALSGain_Changed();
            }
            else
                nAutoGain.Text = "";

            if (mTCS3771_Sensor.m_AutoPowerProx)
            {
                nFcnProxPower.SelectedIndex = (int)mTCS3771_Sensor.Device.Prox_Power_Index;
                nAutoProx.Text = "AutoPowerProx";
                
            }
            else
                nAutoProx.Text = "";
        }

        /// <summary>
        /// Only visible tabs are refreshed, so hidden tabs cost no work on a tick.
        /// </summary>
        public void Do_Tabs()
        {
           


            
            if (this.tabOutputRegister.Visible) Do_Register_Display_All();
            if (this.tabOutputFunctional.Visible)
            {
                Do_ALS_Functional();
                Do_Prox_Functional();
            }
            if (this.tabOutputLux.Visible) Do_LuxOutputTab();
            if (this.tabOutputDemo.Visible)
            {
                Do_Demo_Lux();
                Do_Demo_Prox();
            }
            if (this.tabOutputHisto.Visible) Do_Histogram();
            if (this.tabOutputPlot.Visible) Do_Plot();
            if (this.tabOutputCIE.Visible) Do_CIE();
            if (this.tabOutputHSV.Visible) Do_HSV();
            if (this.tabOutputLuxMatrix.Visible) Do_Lux();
            if (this.tabInputLuxMatrix.Visible) Do_LuxMat();
        }
        /// <summary>
        /// Copies raw counts and computed colour values into the lux-matrix input tab.
        /// </summary>
        public void Do_LuxMat()
        {
            nLuxMat_rR.Text = mTCS3771_Sensor.Device.Red.ToString();
            nLuxMat_rG.Text = mTCS3771_Sensor.Device.Green.ToString();
            nLuxMat_rB.Text = mTCS3771_Sensor.Device.Blue.ToString();
            nLuxMat_rC.Text = mTCS3771_Sensor.Device.Clear.ToString();

            nLuxMat_iR.Text = mTCS3771_Sensor.mColorData.RGBi.Red.ToString();
            nLuxMat_iG.Text = mTCS3771_Sensor.mColorData.RGBi.Green.ToString();
            nLuxMat_iB.Text = mTCS3771_Sensor.mColorData.RGBi.Blue.ToString();
            nLuxMat_RGBC_IR.Text = mTCS3771_Sensor.mColorData.IR.ToString();
            nLuxMat_Ratio.Text = mTCS3771_Sensor.mColorData.Ratio.ToString("F3");
            
            nLuxMat_tR.Text = mTCS3771_Sensor.mColorData.RGBt.Red.ToString("F0");
            nLuxMat_tG.Text = mTCS3771_Sensor.mColorData.RGBt.Green.ToString("F0");
            nLuxMat_tB.Text = mTCS3771_Sensor.mColorData.RGBt.Blue.ToString("F0");


            // RGBn is shown as a fraction of 255, e.g. 128 / 255.0 gives 0.502.
            nLuxMat_pR.Text = (mTCS3771_Sensor.mColorData.RGBn.Red/255.0).ToString("F3");
            nLuxMat_pG.Text = (mTCS3771_Sensor.mColorData.RGBn.Green/255.0).ToString("F3");
            nLuxMat_pB.Text = (mTCS3771_Sensor.mColorData.RGBn.Blue/255.0).ToString("F3");
           
            
            nLuxMat_Lux.Text = mTCS3771_Sensor.mColorData.Lux.ToString("F0");
            nLuxMat_CT.Text = mTCS3771_Sensor.mColorData.CT.ToString("F0");
            nLuxMat_Sat.Text = mTCS3771_Sensor.mColorData.Saturation.ToString("F2");
           


        }
        /// <summary>
        /// Shows two lux estimates side by side. The first is a quadratic in the blue/red ratio
        /// times green, scaled by mGPrimeFactor. The second is a weighted sum of the raw counts
        /// scaled by mLuxConst. Both are divided by ALS gain times time.
        /// </summary>
        public void Do_LuxOutputTab()
        {
            double BRratio = mTCS3771_Sensor.mColorData.RGBi.Blue / mTCS3771_Sensor.mColorData.RGBi.Red;
            double BRratio2 = BRratio * BRratio;
            // With a ratio of 1, the polynomial gives 4.394 - 0.5481 + 0.3742 = 4.2201, which is
            // then multiplied by green.
            double newLuxC = (4.394 - (0.5481 * BRratio) + (0.3742 * BRratio2)) * mTCS3771_Sensor.mColorData.RGBi.Green;

            newLuxC = newLuxC * mGPrimeFactor;
            newLuxC = newLuxC / (double)(mTCS3771_Sensor.Device.ALS_xGain * mTCS3771_Sensor.Device.ALS_xTime);
            lNewLux1.Text = newLuxC.ToString("F0");
            lNewLux2.Text = mTCS3771_Sensor.mColorData.Lux.ToString("F0");

            // For example, Clear 1000, Red 400, Green 500 and Blue 300 give 760 - 192 + 380 - 357
            // = 591, then 591 × 94.1 = 55613.1. With a gain times time product of 100 the display
            // shows 556.
            double newluxa = mLuxConst * (mClearFactor * mTCS3771_Sensor.Device.Clear + mRedFactor * mTCS3771_Sensor.Device.Red + mGreenFactor * mTCS3771_Sensor.Device.Green + mBlueFactor * mTCS3771_Sensor.Device.Blue);
            newluxa = newluxa / (double)(mTCS3771_Sensor.Device.ALS_xGain * mTCS3771_Sensor.Device.ALS_xTime);
            lNewLux3.Text = newluxa.ToString("F0");


            lNewCCT.Text = mTCS3771_Sensor.mColorData.CT.ToString("F0");

            lNewClear.Text = mTCS3771_Sensor.Device.Clear.ToString();
            lNewRed.Text = mTCS3771_Sensor.Device.Red.ToString();
            lNewGreen.Text = mTCS3771_Sensor.Device.Green.ToString();
            lNewBlue.Text = mTCS3771_Sensor.Device.Blue.ToString();

            lNewRedT.Text = mTCS3771_Sensor.mColorData.RGBi.Red.ToString();
            lNewGreenT.Text = mTCS3771_Sensor.mColorData.RGBi.Green.ToString();
            lNewBlueT.Text = mTCS3771_Sensor.mColorData.RGBi.Blue.ToString();
            lBRratio.Text = BRratio.ToString("F4");


            
        }
        /// <summary>
        /// Fills the lux output tab from the colour data; the blue/red ratio uses the RGBt values.
        /// </summary>
        public void Do_Lux()
        {
            nLux_Red.Text = mTCS3771_Sensor.mColorData.RGBi.Red.ToString();
            nLux_Green.Text = mTCS3771_Sensor.mColorData.RGBi.Green.ToString();
            nLux_Blue.Text = mTCS3771_Sensor.mColorData.RGBi.Blue.ToString();
            nLux_IR.Text = mTCS3771_Sensor.mColorData.IR.ToString();
            nLux_IR_C_Ratio.Text = mTCS3771_Sensor.mColorData.Ratio.ToString("F3");

            nLux_Red_IR.Text = mTCS3771_Sensor.mColorData.RGBt.Red.ToString("F0");
            nLux_Green_IR.Text = mTCS3771_Sensor.mColorData.RGBt.Green.ToString("F0");
            nLux_Blue_IR.Text = mTCS3771_Sensor.mColorData.RGBt.Blue.ToString("F0");

            double ratio = mTCS3771_Sensor.mColorData.RGBt.Blue / mTCS3771_Sensor.mColorData.RGBt.Red;
            nLux_BR_IR_Ratio.Text = ratio.ToString("F3");


            nLux_ColorTemp_BR.Text = mTCS3771_Sensor.mColorData.CT.ToString("F0");

            double alsTime = mTCS3771_Sensor.Device.ALS_Time_us * mTCS3771_Sensor.Device.ALS_xGain;

            nLux_GreenLux.Text = mTCS3771_Sensor.mColorData.Lux.ToString("F0");


        }

        private void bLuxEq_Set_Click(object sender, EventArgs e)
        {
            Get_Lux_Coef();
        }


        /// <summary>
        /// Only the DGF text is parsed; the result goes into Lux_DF, which the sensor's lux
        /// calculation uses.
        /// </summary>
        private void Get_Lux_Coef()
        {
           
           
            mTCS3771_Sensor.mColorData.Lux_DF = Convert2Double(tLuxMat_DGF.Text);
        }

        private void bCCTEq_Set_Click(object sender, EventArgs e)
        {
            Get_CCT_Coef();
        }

        /// <summary>
        /// CoefB text is stored as CT_Offset, not as a second coefficient.
        /// </summary>
        private void Get_CCT_Coef()
        {
            mTCS3771_Sensor.mColorData.CT_CoefA = Convert2Double(tLuxMat_CCT_CoefA.Text);
            mTCS3771_Sensor.mColorData.CT_Offset = Convert2Double(tLuxMat_CCT_CoefB.Text);
        }
        

        /// <summary>
        /// Fills the hue swatch from RGBs and redraws the HSV plot from RGBn.
        /// </summary>
        public void Do_HSV()
        {
            Color color = mTCS3771_Sensor.Convert_RGB(mTCS3771_Sensor.mColorData.RGBs);
            bHSV_HueColor.BackColor = color;

            m_HSV_Plot.Draw2(false, mTCS3771_Sensor.mColorData.RGBn);
        }

        /// <summary>
        /// Chains the colour conversions: device RGB, divided by its sum, then rgb, XYZ and xyz
        /// chromaticity, then CCT, and plots the point. dColor's Red, Green and Blue fields carry
        /// X, Y and Z once converted.
        /// </summary>
        public void Do_CIE()
        {
            dColor rgb_c = mTCS3771_Sensor.Get_Device_RGB_IR();
            dColor rgb;
            dColor XYZ;
            dColor xyz;

            double sumrgb = mTCS3771_Sensor.Sum_RGB(rgb_c);
            // Each channel is divided by the sum, e.g. 200, 300 and 500 become 0.200, 0.300 and
            // 0.500.
            rgb_c = mTCS3771_Sensor.Divide_RGB(rgb_c, sumrgb);

            String s = "F3";
            nCIE_Red_Clear.Text = rgb_c.Red.ToString(s);
            nCIE_Green_Clear.Text = rgb_c.Green.ToString(s);
            nCIE_Blue_Clear.Text = rgb_c.Blue.ToString(s);

            rgb = mTCS3771_Sensor.RGB_to_rgb(rgb_c);
            nCIE_Red.Text = rgb.Red.ToString(s);
            nCIE_Green.Text = rgb.Green.ToString(s);
            nCIE_Blue.Text = rgb.Blue.ToString(s);
            
            XYZ = mTCS3771_Sensor.RGB_to_XYZ(rgb);
            nCIE_X.Text = XYZ.Red.ToString(s);
            nCIE_Y.Text = XYZ.Green.ToString(s);
            nCIE_Z.Text = XYZ.Blue.ToString(s);
            
            xyz = mTCS3771_Sensor.XYZ_to_xyz(XYZ);
            nCIE_xc.Text = xyz.Red.ToString("F3");
            nCIE_yc.Text = xyz.Green.ToString("F3");
            nCIE_zc.Text = xyz.Blue.ToString("F3");

            double CCT = m_CIE_Plot.xyz_to_CCT(xyz);

            nCIE_CCT.Text = CCT.ToString("F0");
            m_CIE_Plot.Draw(xyz);
        }

        /// <summary>
        /// Needs logging on and at least two records. It writes the newest logged sample into
        /// column m_Log_Index % m_Plot_Width, so the trace wraps around and overwrites old columns.
        /// For example, with 580 columns, index 583 replaces column 3 with record 582.
        /// </summary>
        public void Do_Plot()
        {
            if (!m_Log_Enable) return;
            if (m_Log_Index < 2) return;

            int i = m_Log_Index % m_Plot_Width;


            double db_clear = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].Device.Clear;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, i, db_clear * m_Plot_Clear_Scale);

            double db_red = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].Device.Red;
            m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, i, db_red * m_Plot_RGB_Scale);
            double db_green = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].Device.Green;
            m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, i, db_green * m_Plot_RGB_Scale);
            double db_blue = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].Device.Blue;
            m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, i, db_blue * m_Plot_RGB_Scale);

            double db_cal = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].Device.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, i, db_cal * m_Plot_Prox_Scale);

            double db_stdev = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].ProxStdev;
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, i, db_stdev * m_Plot_Prox_Scale);

            double db_dist = mTCS3771_Sensor.m_LogArr[m_Log_Index - 1].ProxDist;
            m_Scope.Replace_Point_Wave(m_Plot_ProxDist_Wave, i, db_dist * m_Plot_Prox_Scale);


            if (m_Lux_Flag)
            {
                // Lux is taken from the current colour data, not from the log record used for the
                // other waves.
                double db_lux = mTCS3771_Sensor.mColorData.Lux;
                m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, db_lux * m_Plot_Lux_Scale);
            }




            // The scope paints into the off-screen bitmap, which is then copied to the tab in one
            // call.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }

        /// <summary>
        /// Appends a record at m_Log_Index while logging is on. When Log_Data returns false, it
        /// saves under "Log" plus the index, resets the log and flips the start/stop button.
        /// Otherwise it advances the index and shows the elapsed minutes.
        /// </summary>
        public void Do_Log()
        {
            if (!m_Log_Enable) return;
            bool OK = mTCS3771_Sensor.Log_Data(m_Log_Index, nData.Text, nComments.Text,"Log");
            
            if (!OK)
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            }
            else
            {
                TimeSpan elapsed = DateTime.Now - mTCS3771_Sensor.m_LogStart;
                nTimeSpan.Text = elapsed.TotalMinutes.ToString("F3") + " Minutes";
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }


        /// <summary>
        /// Refreshes the input tab that became visible. Showing the demo input tab turns automatic
        /// gain and power on; they are turned off only when neither demo tab is visible.
        /// </summary>
        private void tabInputsChanged(object sender, EventArgs e)
        {
            if (this.tabInputRegister.Visible) Update_Registers();
            if(this.tabInputFunctional.Visible) Update_Functional();

            if (this.tabInputDemo.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = true;
                mTCS3771_Sensor.m_AutoPowerProx = true;
            }
            else if (!this.tabOutputDemo.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = false;
                mTCS3771_Sensor.m_AutoPowerProx = false;
            }

            if (this.tabALSTest.Visible) Update_States_Display();

            if (this.tabInputNano.Visible)
            {
                Sync_TestA_Data();
            }
            if (this.tabInputLuxMatrix.Visible)
            {
                UpdateInputLuxCoefs();
            }
            if (this.tabInputLux.Visible)
            {
                Update_Lux_Input_Tab();
            }
        }
        /// <summary>
        /// ATIME is shown in ms, using integer division of the microsecond value if ALS_Time_us is
        /// an integer type.
        /// </summary>
        private void Update_States_Display()
        {
            nTestATime.Text = "ATIME " + (mTCS3771_Sensor.Device.ALS_Time_us / 1000).ToString();
            nTestAGain.Text = "AGain " + mTCS3771_Sensor.Device.ALS_xGain.ToString();
        }
        /// <summary>
        /// Turns automatic gain and proximity power off for the register, functional and histogram
        /// tabs, and on for the demo tab; switching to the plot tab reloads the plot data.
        /// </summary>
        private void tabOutputsChanged(object sender, EventArgs e)
        {
            if(this.tabOutputRegister.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = false;
                mTCS3771_Sensor.m_AutoPowerProx = false;
            }
            if (this.tabOutputFunctional.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = false;
                mTCS3771_Sensor.m_AutoPowerProx = false;
            }
            if (this.tabOutputDemo.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = true;
                mTCS3771_Sensor.m_AutoPowerProx = true;
            }
            if (this.tabOutputHisto.Visible)
            {
                mTCS3771_Sensor.m_AutoGainALS = false;
                mTCS3771_Sensor.m_AutoPowerProx = false;
            }

            if (this.tabOutputPlot.Visible)
            {
              
                Update_Plot_Data();
            }
        }
    }
}

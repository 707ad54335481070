/*
 * Declares a Windows Forms window class, split across partial declarations, that implements
 * IChildClosing and keeps its state in instance fields shared by every part of the class. Most
 * fields are controls: tab controls and tab pages, group boxes, labels, buttons, check boxes,
 * combo boxes, numeric up-downs, text boxes, track bars, picture boxes, a rich text box, two
 * timers and two controls from the draderex.Controls library. The other fields hold references to
 * helper objects, off-screen bitmaps paired with Graphics objects for drawing, arrays, untyped
 * lists, strings and small integer and byte values. Dispose releases the components container only
 * when called with disposing true and the container exists, then always hands off to the base
 * form's Dispose.
 */
namespace LorviBex
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;
    using System.Threading;

    public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Like every reference field in this class, this control field is null until something
        /// assigns it, so reading a member through any control field before the form's controls are
        /// created throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabControl tabInputsRegister;
        private System.Windows.Forms.TabPage tabInputsRegisterControl;
        /// <summary>
        /// Access levels differ between control fields. Internal ones can be reached from any code
        /// in the same assembly, public ones from any assembly, and private ones only inside this
        /// class. Narrowing an internal or public field can break callers outside the class.
        /// </summary>
        internal System.Windows.Forms.CheckBox nRegPEN;
        internal System.Windows.Forms.CheckBox nRegWEN;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Public label fields can be written by code outside the form, but Windows Forms controls
        /// may only be touched on the thread that created them. Other threads must go through
        /// Invoke or BeginInvoke, and under the debugger a direct cross-thread call throws
        /// InvalidOperationException.
        /// </summary>
        public System.Windows.Forms.Label label2;
        internal System.Windows.Forms.CheckBox nRegPIEN;
        internal System.Windows.Forms.CheckBox nRegAIEN;
        private System.Windows.Forms.GroupBox gConfig;
        /// <summary>
        /// CheckBox.Checked is a bool. When ThreeState is on, the Indeterminate state also reports
        /// Checked as true, so code that must tell three states apart reads CheckState instead.
        /// </summary>
        internal System.Windows.Forms.CheckBox nRegWLONG;
        public System.Windows.Forms.Label nConfigTitle;
        /// <summary>
        /// ComboBox reports SelectedIndex as -1 when nothing is selected, so code that turns the
        /// selection into a value must handle -1 before using it as an index into any table or
        /// list.
        /// </summary>
        internal System.Windows.Forms.ComboBox nRegEnable;
        private System.Windows.Forms.TabPage tabInputsRegisterALS;
        private System.Windows.Forms.GroupBox groupBox24;
        /// <summary>
        /// NumericUpDown keeps its Value as decimal, so it has to be converted before use as an int
        /// or byte. Assigning a Value outside Minimum to Maximum throws ArgumentOutOfRangeException
        /// rather than clamping, so computed values need range checks before being written back.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nRegAGAIN;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nRegATIME;
        internal System.Windows.Forms.ComboBox nRegATIME_ms;
        public System.Windows.Forms.Label tRegATIME_ms;
        public System.Windows.Forms.Label tReg_ALS_GAIN;
        /// <summary>
        /// A TabPage field does not record which TabControl holds it. The page shows only while it
        /// sits in some TabControl's TabPages collection, and removing it from that collection
        /// hides it without disposing it.
        /// </summary>
        private System.Windows.Forms.TabPage tabInputsRegisterALSInt;
        private System.Windows.Forms.TabPage tabInputsRegisterProximity;
        internal System.Windows.Forms.ComboBox nRegAGAIN_X;
        private System.Windows.Forms.TabControl tabInputs;
        private System.Windows.Forms.TabPage tabInputRegister;
        private System.Windows.Forms.TabPage tabInputFunctional;
        private System.Windows.Forms.TabPage tabInputDemo;
        public System.Windows.Forms.Label lProxDetectThreshLabel;
        /// <summary>
        /// TrackBar.Value is an int limited to Minimum through Maximum. Assigning anything outside
        /// that range throws ArgumentOutOfRangeException, so a value computed elsewhere, for
        /// example a threshold, must be clamped before it is written to this public slider.
        /// </summary>
        public System.Windows.Forms.TrackBar sldrProxDetect;
        public System.Windows.Forms.GroupBox gFunctProxSensor;
        public System.Windows.Forms.Label nFcnProxTime;
        internal System.Windows.Forms.ComboBox nFcnProxDiode;
        internal System.Windows.Forms.ComboBox nFcnProxPower;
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
        internal System.Windows.Forms.Button bDemoInchesMM;
        internal System.Windows.Forms.Button bDemoCal;
        internal System.Windows.Forms.Label nLogCount;
        public System.Windows.Forms.Button bLog;
        internal System.Windows.Forms.ComboBox nRegPDIODE_X;
        internal System.Windows.Forms.ComboBox nRegPDRIVE_mA;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nRegPTIME;
        public System.Windows.Forms.Label tRegPTIME_ms;
        private System.Windows.Forms.NumericUpDown nRegPPULSE;
        public System.Windows.Forms.Label label21;
        /// <summary>
        /// Unlike nRegATIME_ms and nRegWTIME_ms, which are ComboBox fields, this field is a Button.
        /// Code written against the ComboBox members of those two cannot be applied to it
        /// unchanged.
        /// </summary>
        public System.Windows.Forms.Button nRegPTIME_ms;
        internal System.Windows.Forms.ComboBox nRegPPULSE_X;
        public System.Windows.Forms.Label nRegPPULSE_us;
        private System.Windows.Forms.GroupBox groupBox18;
        public System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown nRegPDIODE;
        public System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown nRegPDRIVE;
        public System.Windows.Forms.Label tRegPDRIVE_mA;
        public System.Windows.Forms.Label tRegPDIODE;
        private System.Windows.Forms.TabPage tabInputsRegisterProxInt;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.NumericUpDown nRegPPERS;
        private System.Windows.Forms.Label label44;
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
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nRegPIHTL;
        private System.Windows.Forms.NumericUpDown nRegPIHTH;
        private System.Windows.Forms.NumericUpDown nRegPILTH;
        private System.Windows.Forms.NumericUpDown nRegPILTL;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label tPILT;
        public System.Windows.Forms.Button bProx_T20;
        public System.Windows.Forms.Label tPIHT;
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
        private System.Windows.Forms.TabPage tabOutputHisto;
        private System.Windows.Forms.TabPage tabOutputDemo;
        public System.Windows.Forms.Label nALSDemoIR;
        public System.Windows.Forms.Label nALSDemoClear;
        public System.Windows.Forms.Label nProxDemoCount;
        public System.Windows.Forms.Label nProxDemoPulses;
        public System.Windows.Forms.Label nProxDemoDrive;
        public System.Windows.Forms.Label nALSDemoLux;
        public System.Windows.Forms.Label nProxDemoDistance;
        private System.Windows.Forms.TabPage tabOutputFunctional;
        public System.Windows.Forms.Button nFcnProxDetect;
        public System.Windows.Forms.Label nFcnLUX1;
        public System.Windows.Forms.Label nFcnIR_Clear;
        public System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox gOutFunctALS;
        public System.Windows.Forms.Label txtFcnChR;
        public System.Windows.Forms.Label nFcnProxValue;
        public System.Windows.Forms.Label nFcnChRValue;
        public System.Windows.Forms.Label txtFcnChC;
        public System.Windows.Forms.Label nFcnChCValue;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Button bBacklight;
        private System.Windows.Forms.TabPage tabOutputRegister;
        private System.Windows.Forms.GroupBox gInterrupt;
        private System.Windows.Forms.Button bRegCtlClearProxInt;
        private System.Windows.Forms.Button bRegCtlClearBothInt;
        public System.Windows.Forms.Label tPINT;
        private System.Windows.Forms.Button bRegCtlClearALSInt;
        public System.Windows.Forms.Label tAINT;
        /// <summary>
        /// TextBox content is always a string, so turning it into a number needs parsing. int.Parse
        /// throws FormatException on non-numeric text, while int.TryParse returns false instead,
        /// and that choice decides how bad input shows up.
        /// </summary>
        private System.Windows.Forms.TextBox tRegID;
        public System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox gRegOutALS;
        private System.Windows.Forms.TextBox tRegC1DATAH;
        private System.Windows.Forms.TextBox tRegC1DATAL;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label nRegIRDATA;
        private System.Windows.Forms.TextBox tRegC0DATAH;
        public System.Windows.Forms.Label nRegCDATA;
        private System.Windows.Forms.TextBox tRegC0DATAL;
        public System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox gStatus;
        public System.Windows.Forms.Label tProx_Valid;
        private System.Windows.Forms.TextBox tRegStatus;
        public System.Windows.Forms.Label tALS_Valid;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox gRegOutProx;
        private System.Windows.Forms.TextBox tRegPDATAH;
        private System.Windows.Forms.TextBox tRegPDATA;
        public System.Windows.Forms.Label tPDATA;
        public System.Windows.Forms.Label nRegPDATA;
        private System.Windows.Forms.TabControl tabOutputs;
        private System.Windows.Forms.TabPage tabOutputPlot;
        public System.Windows.Forms.Label nFcnLUX2;
        public System.Windows.Forms.Button bClearLog;
        /// <summary>
        /// The cb prefix is used both for ComboBox fields, like this one, and for CheckBox fields
        /// such as cbRegProxPDL, cbEmbeddedPoll and cbGangEnable. The declared type, not the
        /// prefix, decides whether code reads SelectedIndex or Checked.
        /// </summary>
        internal System.Windows.Forms.ComboBox cbLuxScale;
        internal System.Windows.Forms.ComboBox cbProxScale;
        internal System.Windows.Forms.ComboBox cbIRScale;
        internal System.Windows.Forms.ComboBox cbClearScale;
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
        public System.Windows.Forms.Label label18;
        internal System.Windows.Forms.ComboBox cbTestProxSamples;
        internal System.Windows.Forms.Label nSampleCount;
        public System.Windows.Forms.Button bMode;
        public System.Windows.Forms.Button bHistoClear;
        internal System.Windows.Forms.Label nHistoNumStdev;
        internal System.Windows.Forms.Label nHistoMaxMin;
        internal System.Windows.Forms.Label nHistoProx;
        internal System.Windows.Forms.Label nStdev;
        internal System.Windows.Forms.Label nHistoMax;
        internal System.Windows.Forms.Label nHistoMin;
        public System.Windows.Forms.Button bDistTest;
        private System.Windows.Forms.TextBox nData;
        public System.Windows.Forms.Label nProxTestText;
        public System.Windows.Forms.Label nTargetInterval;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label nActualInterval;
        internal System.Windows.Forms.Label nFcnProxAvg;
        internal System.Windows.Forms.Label nFcnStdev;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so a
        /// Tick handler may update these controls directly. While a handler runs, no other UI event
        /// is processed and later ticks wait, so slow work in a handler freezes the window.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Button bStartStopLog;
        public System.Windows.Forms.Label nFcnSaturation;
        private System.Windows.Forms.GroupBox gOutFunctProx;
        private System.Windows.Forms.TabPage tabOutputOpticalSwitch8;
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
        /// <summary>
        /// Eight labels, eight buttons and eight track bars follow, numbered 0 to 7. Because they
        /// are separate fields rather than an array, code that acts on channel n must pick the
        /// field by name or first gather the fields into a collection indexed 0 to 7.
        /// </summary>
        public System.Windows.Forms.Label nProx7;
        public System.Windows.Forms.Label nProx6;
        public System.Windows.Forms.Label nProx5;
        public System.Windows.Forms.Label nProx4;
        public System.Windows.Forms.Label nProx3;
        public System.Windows.Forms.Label nProx2;
        public System.Windows.Forms.Label nProx1;
        public System.Windows.Forms.Label nProx0;
        public System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button Switch7;
        private System.Windows.Forms.Button Switch6;
        private System.Windows.Forms.Button Switch5;
        private System.Windows.Forms.Button Switch4;
        private System.Windows.Forms.Button Switch3;
        private System.Windows.Forms.Button Switch2;
        private System.Windows.Forms.Button Switch1;
        private System.Windows.Forms.Button Switch0;
        private System.Windows.Forms.TrackBar trackBar7;
        private System.Windows.Forms.TrackBar trackBar6;
        private System.Windows.Forms.TrackBar trackBar5;
        private System.Windows.Forms.TrackBar trackBar4;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TrackBar trackBar0;
        public System.Windows.Forms.Button bInit_OpSw_All;
        public System.Windows.Forms.Button bDisable_OpSw_All;

        private System.Windows.Forms.NumericUpDown nRegProxGainR;
        public System.Windows.Forms.Label lRegProxGain;
        internal System.Windows.Forms.ComboBox nRegProxGainX;
        public System.Windows.Forms.Label tRegProxGainX;
        internal System.Windows.Forms.CheckBox cbRegProxPDL;
        internal System.Windows.Forms.Label tRegReadRaw;
        private System.Windows.Forms.Button bRegReadRaw;
        public System.Windows.Forms.Label tProx_Saturated;
        internal System.Windows.Forms.CheckBox cbRegALS_AGL;
        internal System.Windows.Forms.CheckBox nRegSAI;
        private System.Windows.Forms.NumericUpDown nRegProxOffset;
        public System.Windows.Forms.Label lRegProxOffset;
        private System.Windows.Forms.TabPage tabInputLuxEq;
        private System.Windows.Forms.TextBox tD_C0DATA;
        private System.Windows.Forms.TextBox tI_C0DATA;
        private System.Windows.Forms.TextBox tF_C0DATA;
        private System.Windows.Forms.TextBox tD_Lux;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox tI_Lux;
        private System.Windows.Forms.TextBox tF_C1DATA;
        internal System.Windows.Forms.CheckBox cbRegProxOPP;
        public System.Windows.Forms.Button bProxPowerTest;
        public System.Windows.Forms.Button bProxOffsetTest;
        public System.Windows.Forms.Button bProxPulseTest;
        public System.Windows.Forms.Button bAllStates;
        public System.Windows.Forms.Button bLightBoxTest;
        public System.Windows.Forms.Button bCenterPoint;
        public System.Windows.Forms.Button bAngularTest;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbAttenuation;
        public System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cbLightSource;
        public System.Windows.Forms.Button bBlinkTest;
        public System.Windows.Forms.Button bApertureTest;
        public System.Windows.Forms.Button bPointLightTest;
        private System.Windows.Forms.Label nTestAGain;
        private System.Windows.Forms.Label nTestATime;
        public System.Windows.Forms.Label nLuxMeter;
        public System.Windows.Forms.Button bLogLuxMeter;
        public System.Windows.Forms.Label nRunning;
        public System.Windows.Forms.Button nAllStatesLuxMeter;
        public System.Windows.Forms.Button bAllStatesLux;
        public System.Windows.Forms.TrackBar sldrProxRelease;
        public System.Windows.Forms.Label label86;
        public System.Windows.Forms.Button bHistoProxEvent;
        private System.Windows.Forms.Button nFcnProxSet6Stdev;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.Label label88;
        internal System.Windows.Forms.Label label89;
        private System.Windows.Forms.GroupBox gWTIME;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nRegWTIME;
        internal System.Windows.Forms.ComboBox nRegWTIME_ms;
        public System.Windows.Forms.Label tRegWTIME_ms;
        internal System.Windows.Forms.Label nPressStartToBegin;
        internal System.Windows.Forms.Label label90;
        public System.Windows.Forms.Label label92;
        internal System.Windows.Forms.CheckBox cb_OpSw_Add29;
        internal System.Windows.Forms.ComboBox cbGangSelect;
        internal System.Windows.Forms.CheckBox cbGangEnable;
        public System.Windows.Forms.Button bAllPulseTest;
        private System.Windows.Forms.Label nCaliper;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Label nSampleCountHisto;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.ComboBox cbHistBuckets;
        internal System.Windows.Forms.Label Lux;
        internal System.Windows.Forms.Label label96;
        internal System.Windows.Forms.Label label95;
        internal System.Windows.Forms.Label nDimmedTitle;
        private System.Windows.Forms.TextBox tD_C1DATA;
        private System.Windows.Forms.TextBox tI_C1DATA;
        internal System.Windows.Forms.Label label102;
        public System.Windows.Forms.Label nLuxEq_CalcLux;
        internal System.Windows.Forms.Label label100;
        public System.Windows.Forms.Label nLuxEq_CalcLux2;
        internal System.Windows.Forms.Label label99;
        public System.Windows.Forms.Label nLuxEq_CalcLux1;
        internal System.Windows.Forms.Label label101;
        public System.Windows.Forms.Label nLuxEq_CPL;
        private System.Windows.Forms.Button bLuxEq_DimmedSet;
        private System.Windows.Forms.Button bLuxEq_IncandSet;
        private System.Windows.Forms.Button bLuxEq_FluorSet;
        private System.Windows.Forms.Button bLuxEq_DimmedLux;
        private System.Windows.Forms.Button bLuxEq_IncandLux;
        private System.Windows.Forms.Button bLuxEq_FluorLux;
        private System.Windows.Forms.Button bDimmedEnable;
        private System.Windows.Forms.TabPage tabOutputLuxEqPlot;
        public System.Windows.Forms.Label nFcnCustomLuxValue;
        internal System.Windows.Forms.Label nLED_Ratio;
        internal System.Windows.Forms.Label nLEI_Ratio;
        internal System.Windows.Forms.Label nLEF_Ratio;
        internal System.Windows.Forms.Label label93;
        internal System.Windows.Forms.Label nLuxEqSaturation;
        internal System.Windows.Forms.Label nLuxEq_C1DATA;
        internal System.Windows.Forms.Label nLuxEq_C0DATA;
        internal System.Windows.Forms.Label label103;
        internal System.Windows.Forms.Label label94;
        internal System.Windows.Forms.Label label106;
        internal System.Windows.Forms.Label nLuxEq_Ratio;
        internal System.Windows.Forms.Label label104;
        internal System.Windows.Forms.Label nLuxEq_IRF;
        private System.Windows.Forms.TextBox nLuxEq_AGAINx;
        private System.Windows.Forms.TextBox nLuxEq_ATIMEms;
        private System.Windows.Forms.Button bLuxEq_Reset;
        private System.Windows.Forms.Button bLuxEq_Set;
        private System.Windows.Forms.Button bLuxEq_Calculate;
        private System.Windows.Forms.TextBox tLuxEq_CoefD;
        private System.Windows.Forms.TextBox tLuxEq_CoefC;
        private System.Windows.Forms.TextBox tLuxEq_CoefB;
        private System.Windows.Forms.TextBox tLuxEq_DGF;
        internal System.Windows.Forms.Label label98;
        internal System.Windows.Forms.Label label97;
        internal System.Windows.Forms.Label label85;
        internal System.Windows.Forms.Label label82;
        internal System.Windows.Forms.Label label83;
        internal System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox tF_Lux;
        public System.Windows.Forms.Label nFcnCustomLux;
        internal System.Windows.Forms.Label labD_Lux;
        internal System.Windows.Forms.Label label107;
        internal System.Windows.Forms.Label label105;
        internal System.Windows.Forms.Label nCalcMsg;
        internal System.Windows.Forms.ComboBox cbOpticalSwitchAlgorithm;
        private System.Windows.Forms.TabPage tabOutputGesture4;
        internal System.Windows.Forms.Label tMux_Data;
        public System.Windows.Forms.Button bGesture_ReadMux;
        /// <summary>
        /// A PictureBox shows whatever Image is assigned to it. Drawing into a Bitmap that is
        /// already assigned does not repaint the box until it is invalidated or its Image is
        /// assigned again.
        /// </summary>
        private System.Windows.Forms.PictureBox pbGesture_Canvas;
        private System.Windows.Forms.Label nErrorMsg;
        private System.Windows.Forms.TabPage tabInputsTest;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabInputsTest_ALSTest;
        private System.Windows.Forms.TabPage tabInputsTest_ProxTest;
        private System.Windows.Forms.TabPage tabInputsTest_EEPROM;
        public System.Windows.Forms.Label tDevicePasswords;
        private System.Windows.Forms.Button bRead_EEPROM;
        private System.Windows.Forms.Button bClearPasswords;
        private System.Windows.Forms.Button bClearAll;
        private System.Windows.Forms.Button bChange_2772_TMD;
        private System.Windows.Forms.GroupBox gbGang;
        private System.Windows.Forms.Button bChange_2772_TMD_Lux;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button bLAStop;
        public System.Windows.Forms.Label nLATestText;
        public System.Windows.Forms.Button bLAAutoTest;
        private System.Windows.Forms.TextBox txtProx_Test2;
        private System.Windows.Forms.Button bManualStep;
        private System.Windows.Forms.TextBox txtProx_Test;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button bStopCaliper;
        private System.Windows.Forms.ComboBox cbCaliperPortSelect;
        private System.Windows.Forms.Button bStartCaliper;
        public System.Windows.Forms.Button bPause;
        internal System.Windows.Forms.CheckBox cbEmbeddedPoll;
        private System.Windows.Forms.TabPage tabOutputTrack5;
        public System.Windows.Forms.Label nLux7;
        public System.Windows.Forms.Label nLux0;
        public System.Windows.Forms.Label nLux1;
        public System.Windows.Forms.Label nLux2;
        public System.Windows.Forms.Label nLux3;
        public System.Windows.Forms.Label nLux4;
        public System.Windows.Forms.Label nLux5;
        public System.Windows.Forms.Label nLux6;
        public System.Windows.Forms.Label label111;
        public System.Windows.Forms.Label label110;
        public System.Windows.Forms.Label label109;
        public System.Windows.Forms.Label nAvgLux;
        public System.Windows.Forms.Label nElevation;
        public System.Windows.Forms.Label nAzimuth;
        private System.Windows.Forms.PictureBox pbTrack_Canvas;
        private System.Windows.Forms.Button bFcnPowerDown;
        private System.Windows.Forms.Button bFcnPowerUp;
        /// <summary>
        /// Only indexes 7, 6 and 1 have these G-prefixed label and track bar fields, unlike the
        /// full 0 to 7 sets declared for the switch panel. Code written for eight channels cannot
        /// assume matching fields exist here.
        /// </summary>
        public System.Windows.Forms.Label nGProx7;
        public System.Windows.Forms.Label nGProx6;
        public System.Windows.Forms.Label nGProx1;
        private System.Windows.Forms.TrackBar GtrackBar6;
        private System.Windows.Forms.TrackBar GtrackBar7;
        private System.Windows.Forms.TrackBar GtrackBar1;
        internal System.Windows.Forms.ComboBox cbGestureAlgorithm;
        internal System.Windows.Forms.CheckBox cb_Gesture_Add29;
        public System.Windows.Forms.Button bInit_Gesture_All;
        public System.Windows.Forms.Button bDisable_Gesture_All;
        /// <summary>
        /// RichTextBox text only grows when appended to: AppendText keeps the existing content,
        /// while assigning Text replaces all of it. Long-running appends keep enlarging the
        /// control's contents until it is cleared.
        /// </summary>
        private System.Windows.Forms.RichTextBox nGesText;
        public System.Windows.Forms.Button bClearText;
        private System.Windows.Forms.ComboBox cbStdevSelect;
        private System.Windows.Forms.TabPage tabInputLongDist;
        internal System.Windows.Forms.Label lAccuracyBits;
        public System.Windows.Forms.Label nFcnProxTrunc;
        internal System.Windows.Forms.ComboBox cbProxTrunc;
        public System.Windows.Forms.Button nFcnMotionDetect;
        internal System.Windows.Forms.Label nOffsetCal;
        private System.Windows.Forms.Button bLD_OffsetCal;
        private System.Windows.Forms.CheckBox cbProxPrefilterIIR;
        internal System.Windows.Forms.ComboBox cbProxPrefilterSamples;
        private System.Windows.Forms.CheckBox cbProxPrefilterFIR;
        private System.Windows.Forms.Button bLD_OptimizeInit;
        private System.Windows.Forms.Button bInputLongDist_SetStdev;
        private System.Windows.Forms.Button b8P_OptimizeInit;
        private System.Windows.Forms.Button b8P_OffsetCal;
        internal System.Windows.Forms.ComboBox cbProxOffsetCalSamples;
        internal System.Windows.Forms.Label nProxCalText;
        private System.Windows.Forms.Label lProxDetectThresh;
        private System.Windows.Forms.Label lProxReleaseThresh;
        /// <summary>
        /// These two controls come from the draderex.Controls library rather than
        /// System.Windows.Forms. Their parsing and validation follow that library's rules, not
        /// those of the standard TextBox and ComboBox.
        /// </summary>
        private draderex.Controls.draderexNumericTextBox tGA;
        private System.Windows.Forms.CheckBox cbIRR;
        private draderex.Controls.draderexNumericComboBox cbLogSamples;

        // Application
        private cTSL2771_APP mTSL2771_Sensor;

        /// <summary>
        /// Helper object references follow, none created at its declaration. Each stays null until
        /// assigned, so every use depends on that assignment having already run.
        /// </summary>
        private cUtilities m_Util;

        private Demo_sFlags mDemo_Flags;

        private cHistogram m_Histo;

        /// <summary>
        /// m_Scope and m_LuxEqScope, declared below, are separate fields of the same cDraw_Scope
        /// type. The main plot and the LuxEq plot can therefore each hold their own object, and
        /// assigning one field does not change the other.
        /// </summary>
        private cDraw_Scope m_Scope;

        // Plot variables
        Bitmap m_OffScreenPlotBM;           // empty bitmap to build plot image
        /// <summary>
        /// The Graphics object paired with the off-screen bitmap above lets a plot be drawn fully
        /// into memory before it is shown. The Graphics depends on its bitmap, so it must be
        /// disposed before or together with it and never used after the bitmap is disposed.
        /// </summary>
        Graphics m_PlotScreen;              // Graphics object to put data on bitmap

        /// <summary>
        /// Int fields without initializers start at zero. Until they are assigned, a read sees 0
        /// rather than raising an error, so a width or count taken from them before setup quietly
        /// yields empty results.
        /// </summary>
        int m_Plot_Width;
        int m_Plot_Clear_Wave, m_Plot_IR_Wave;
        int m_Plot_Prox_Wave, m_Plot_ProxStdev_Wave, m_Plot_ProxDist_Wave;
        int m_Plot_Lux_Wave;

        /// <summary>
        /// A second bitmap and Graphics pair, separate from the plot pair above. Drawing through
        /// m_HistoScreen affects only m_OffScreenHistoBM and leaves the plot bitmap untouched.
        /// </summary>
        Bitmap m_OffScreenHistoBM;           // empty bitmap to build plot image
        Graphics m_HistoScreen;              // Graphics object to put data on bitmap

        /// <summary>
        /// The LuxEq plot has its own bitmap and Graphics pair and its own cDraw_Scope field, so it
        /// can be drawn independently of the main plot and the histogram bitmaps.
        /// </summary>
        private cDraw_Scope m_LuxEqScope;
        Bitmap m_OffScreenLuxEqPlotBM;           // empty bitmap to build LuxEq plot image
        Graphics m_LuxEqPlotScreen;              // Graphics object to put LuxEq data on bitmap

        int m_Seg1_Line_LuxEq1;
        int m_Seg2_Line_LuxEq1;

        int m_Seg1_Line_LuxEq2;
        int m_Seg2_Line_LuxEq2;

        int m_LuxEq_Point;

        int m_LuxEq2_FPoint;
        int m_LuxEq2_IPoint;
        int m_LuxEq2_DPoint;

        /// <summary>
        /// This field has no access modifier, so it is private, the C# default for class members.
        /// The same holds for every other field in this class declared without one.
        /// </summary>
        cLinearActuator_APP LinAct;
        /// <summary>
        /// Array fields start as null. Indexing this one before an array is assigned throws
        /// NullReferenceException, and an index at or beyond the assigned array's Length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int[] m_Prox_Demo_Power;

        private ChildClosingNotifier ai;

        cMonitor2 Monitor2;
        /// <summary>
        /// LuxMeter_Log is null until an array is assigned. Once assigned, its Length is fixed, so
        /// any code that stores more readings than that must allocate a larger array rather than
        /// append.
        /// </summary>
        double[] LuxMeter_Log;
        cLux_Meter m_Lux_Meter;
        /// <summary>
        /// These start at zero, so any size or position derived from m_MX, m_MY or m_Diameter is
        /// zero until they are assigned. For example, a circle drawn with m_Diameter still 0 has no
        /// visible size.
        /// </summary>
        private int m_MX, m_MY, m_Diameter;
        /// <summary>
        /// ArrayList stores every element as object. Reading an element back needs a cast, value
        /// types are boxed on insert, and a cast to the wrong type throws InvalidCastException at
        /// run time rather than failing at compile time.
        /// </summary>
        private ArrayList Spot_Array_Clear;
        private ArrayList Spot_Array_IR;
        /// <summary>
        /// String fields start as null. Concatenation treats null as empty, so "a" + m_ClearLine
        /// gives "a", but calling a member such as Length on the null field throws
        /// NullReferenceException.
        /// </summary>
        private string m_ClearLine;
        private string m_IRLine;
        /// <summary>
        /// Bitmap is IDisposable and holds GDI+ memory. Assigning a new bitmap to this field
        /// without disposing the previous one leaves the old one's memory to be freed only when the
        /// garbage collector finalizes it.
        /// </summary>
        private Bitmap CanvasBitmap;
        private cGestureDisplay mGesture3_Display;
        cGesture3 mGesture3_Process;
        sGesture3_Events m_Gesture3_Events;
        sGesData Gmap4;
        /// <summary>
        /// Byte fields hold 0 to 255. In C#, arithmetic and bitwise operators on bytes produce int,
        /// so combining a mask with another byte, as in Gmask4 | 0x80, needs a cast back to byte
        /// before the result can be stored in a byte field.
        /// </summary>
        Byte Gmask4;
        Byte Gmask3;
        sSwitchStates OSB;
        /// <summary>
        /// In the default unchecked context, byte arithmetic that passes 255 wraps around rather
        /// than failing. For example, m_offset_value 250 plus m_offset_change 10, cast to byte,
        /// gives 4. Code that steps an offset must therefore bound it itself.
        /// </summary>
        Byte m_offset_value, m_offset_change;
        /// <summary>
        /// m_offset_cal_array is null until allocated. m_offset_count and m_offset_iter start at
        /// zero, so a count read before any samples are recorded is 0.
        /// </summary>
        private int[] m_offset_cal_array;
        private int m_offset_count, m_offset_iter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Managed objects are released only when disposing is true, that is, when called
            // through Dispose rather than from a finalizer, where referenced objects may already
            // be finalized. The null check covers the case where no components container was ever
            // created.
            if( disposing && (components != null) )
            {
                // Disposing the container disposes every component that was added to it, such as
                // timers registered there, so those need no separate release here.
                components.Dispose();
            }
            // The base call always runs, whatever the value of disposing, so the form's own
            // cleanup happens even on the finalizer path. Disposing a control also disposes the
            // child controls it contains.
            base.Dispose( disposing );
        }
    }
}

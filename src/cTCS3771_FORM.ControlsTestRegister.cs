/*
 * Connects the window's controls to a sensor application object, in both directions. Coefficient
 * handlers copy text boxes and labels into the sensor's colour data and write them back for
 * display. Test-register handlers put the sensor in test mode, read or mask-write register 0, and
 * return it to user mode. They then mirror that byte into eight bit checkboxes and two combo
 * boxes: the top three bits are the function and the low five are the structure. A scan test steps
 * the structure field from a first to a last value, holding each value for a set number of scan
 * calls. Lux factors can be edited in a dialog, saved to an XML file in the working directory and
 * loaded back, and the DGF box is checked on every edit before it commits to Lux_DF.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
namespace LorviBex
{
	public partial class cTCS3771_FORM : Form, IChildClosing
	{
		/// <summary>
		/// Sensor application object behind every handler here: register access, test/user mode
		/// switching and the mColorData coefficients the lux and colour fields edit.
		/// </summary>
		private cTCS3771_APP mTCS3771_Sensor;

		/// <summary>
		/// Its Seq_Num is shown in nComments when the automated distance test starts.
		/// </summary>
		private Demo_sFlags mDemo_Flags;

		/// <summary>
		/// Linear actuator driver, stepped once when the automated distance test starts.
		/// </summary>
		private cLinearActuator_APP LinAct;

		private ChildClosingNotifier aj;

		/// <summary>
		/// Receives the demo sequence number at the start of the automated distance test.
		/// </summary>
		private TextBox nComments;

		/// <summary>
		/// Shows the current scan structure index during a TestA scan, or the distance setting
		/// during the distance test.
		/// </summary>
		private TextBox nData;

		/// <summary>
		/// Its selected index is the proximity power level; the power-up button raises it but never
		/// past 11.
		/// </summary>
		internal ComboBox nFcnProxPower;

		/// <summary>
		/// Status line for the automated distance test.
		/// </summary>
		private TextBox txtProx_Test2;

		/// <summary>
		/// Shows the current distance, reset to "0mm" when the automated test starts.
		/// </summary>
		private TextBox txtProx_Test;

		/// <summary>
		/// Shows and feeds CT_Offset, not a second CCT coefficient.
		/// </summary>
		private TextBox tLuxMat_CCT_CoefB;

		private TextBox tLuxMat_CCT_CoefA;

		/// <summary>
		/// Shows Lux_DF.
		/// </summary>
		private TextBox tLuxMat_DGF;

		/// <summary>
		/// The nine tb{row}Coef_{column} boxes form a 3x3 transform; tbBCoef_G, for example, maps
		/// to T_BCoef.Green in Calc_Transform_Set and UpdateInputLuxCoefs.
		/// </summary>
		private TextBox tbBCoef_G;

		private TextBox tbBCoef_B;

		private TextBox tbGCoef_B;

		private TextBox tbRCoef_B;

		private TextBox tbGCoef_G;

		private TextBox tbRCoef_G;

		private TextBox tbBCoef_R;

		private TextBox tbGCoef_R;

		private TextBox tbRCoef_R;

		/// <summary>
		/// Filled with the device password text when the EEPROM read button is clicked.
		/// </summary>
		public Label tDevicePasswords;

		/// <summary>
		/// Last structure value of a TestA scan; the scan stops once it passes this value.
		/// </summary>
		private ComboBox cbTestA_Last;

		/// <summary>
		/// First structure value of a TestA scan.
		/// </summary>
		private ComboBox cbTestA_First;

		public Label nTestA_Running;

		/// <summary>
		/// Number of scan calls each structure value is held for.
		/// </summary>
		private ComboBox cbTestA_Samples;

		/// <summary>
		/// Shows register 0 in lowercase hex, for example "0xa5".
		/// </summary>
		public Label nTestA_Data;

		/// <summary>
		/// Selected index equals the low five bits of register 0 (0 to 31).
		/// </summary>
		internal System.Windows.Forms.ComboBox cbNanoStructure;

		/// <summary>
		/// Selected index equals the top three bits of register 0 (0 to 7).
		/// </summary>
		internal System.Windows.Forms.ComboBox cbNanoFunction;

		/// <summary>
		/// cbTestA_B0 to cbTestA_B7 mirror bits 0 to 7 of register 0 in test mode; changing one
		/// sets or clears that single bit through TestA_Mask.
		/// </summary>
		internal CheckBox cbTestA_B0;

		internal CheckBox cbTestA_B1;

		internal CheckBox cbTestA_B2;

		internal CheckBox cbTestA_B3;

		internal CheckBox cbTestA_B4;

		internal CheckBox cbTestA_B5;

		internal CheckBox cbTestA_B6;

		internal CheckBox cbTestA_B7;

		private CheckBox chSatDet;

		/// <summary>
		/// This label and the four factor labels below are edited by double-click through
		/// GetLuxFactor; each label's Tag holds the prompt text.
		/// </summary>
		private Label lLuxConst;

		private Label lClrFactor;

		private Label lRedFactor;

		private Label lGreenFactor;

		private Label lBlueFactor;

		private Label lNewLux3;

		/// <summary>
		/// lLux2DGF and the three lLux2 coefficient labels show Lux_DF and the T_GCoef row, and
		/// write straight back into them when edited.
		/// </summary>
		private Label lLux2DGF;

		private Label lLux2RCoef;

		private Label lLux2GCoef;

		private Label lLux2BCoef;

		private Label lGPrimeFactor;

		private Label lNewLux2;

		private Label lNewCCT_CoefA;

		private Label lNewCCT_CoefB;

		private Label lNewCCT;

		/// <summary>
		/// Shows the ALS gain multiplier times the time multiplier.
		/// </summary>
		private Label lGainTime;

		/// <summary>
		/// Edits Lux_DF; bad or negative text turns it yellow and is not committed.
		/// </summary>
		private TextBox tFcnDGF;

		private Timer timer1;
		private TabControl tabInputsRegister;
		private TabPage tabInputsRegisterControl;
		private GroupBox gWTIME;
		private Label label7;
		private NumericUpDown nRegWTIME;
		private ComboBox nRegWTIME_ms;
		private Label tRegWTIME_ms;
		private Label tRegReadRaw;
		private Button bRegReadRaw;
		private GroupBox groupBox4;
		private CheckBox nRegPON;
		private CheckBox nRegAEN;
		private ComboBox nRegEnable;
		private Label label2;
		private CheckBox nRegPEN;
		private CheckBox nRegPIEN;
		private CheckBox nRegWEN;
		private CheckBox nRegAIEN;
		private GroupBox gConfig;
		private CheckBox nRegWLONG;
		private Label nConfigTitle;
		private TabPage tabInputsRegisterALS;
		private ComboBox nRegAGAIN_X;
		private GroupBox groupBox24;
		private NumericUpDown nRegAGAIN;
		private Label label25;
		private Label label4;
		private GroupBox groupBox5;
		private Label label3;
		private NumericUpDown nRegATIME;
		private ComboBox nRegATIME_ms;
		private Label tRegATIME_ms;
		private Label tAGAIN;
		private TabPage tabInputsRegisterALSInt;
		private GroupBox groupBox8;
		private NumericUpDown nRegAPERS;
		private Label label45;
		private Label label8;
		private NumericUpDown nRegAILTH;
		private Label label1;
		private NumericUpDown nRegAILTL;
		private NumericUpDown nRegAIHTH;
		private Label label10;
		private Label label9;
		private NumericUpDown nRegAIHTL;
		private Label tAILT;
		private Button bALS_T20;
		private Label tAIHT;
		private TabPage tabInputsRegisterProximity;
		private GroupBox groupBox6;
		private Panel pRegProxGain;
		private NumericUpDown nRegPGAIN;
		private Label label22;
		private Panel pRegProxDiode;
		private Label tRegPDIODE;
		private ComboBox nRegPDIODE_X;
		private Label labRegPDIODE;
		private NumericUpDown nRegPDIODE;
		private Label label23;
		private NumericUpDown nRegPDRIVE;
		private ComboBox nRegPDRIVE_mA;
		private Label tRegPDRIVE_mA;
		private GroupBox gbPTIME;
		private Label tRegPTIME_ms;
		private Button nRegPTIME_ms;
		private Label label6;
		private NumericUpDown nRegPTIME;
		private GroupBox groupBox17;
		private ComboBox nRegPPULSE_X;
		private Label nRegPPULSE_us;
		private NumericUpDown nRegPPULSE;
		private Label label21;
		private TabPage tabInputsRegisterProxInt;
		private Label label13;
		private Label label14;
		private Label label11;
		private NumericUpDown nRegPIHTL;
		private NumericUpDown nRegPIHTH;
		private NumericUpDown nRegPILTH;
		private NumericUpDown nRegPILTL;
		private Label label12;
		private GroupBox groupBox25;
		private NumericUpDown nRegPPERS;
		private Label label44;
		private Label tPILT;
		private Button bProx_T20;
		private Label tPIHT;
		private TabControl Tabs;
		private TabPage tabInputRegister;
		private TabPage tabInputFunctional;
		private Panel pLuxDGF;
		private Label label102;
		private GroupBox gFunctProxSensor;
		private ComboBox nFcnProxDiode;
		private ComboBox cbStdevSelect;
		private Button bFcnPowerDown;
		private Button bFcnPowerUp;
		private CheckBox cbProxPrefilterFIR;
		private Button nFcnProxSet;
		private Label tProxDetectThresh;
		private Label label86;
		private ComboBox cbProxPrefilterSamples;
		private CheckBox cbProxPrefilterIIR;
		private ComboBox cbTestProxSamples;
		private Label label48;
		private TrackBar sldrProxRelease;
		private Label nFcnProxTime;
		private TrackBar sldrProxDetect;
		private GroupBox fraWTIME;
		private Label label26;
		private ComboBox nFcnWaitTime;
		private Label nFcnWTime;
		private GroupBox gFunctALSSensor;
		private ComboBox nFcnALSTime;
		private Label label27;
		private ComboBox nFcnALSGain;
		private Label label30;
		private Label nFcnATime;
		private TabPage tabInputDemo;
		private Button bDemoInchesMM;
		private Button bDemoCal;
		private TabPage tabInputLux;
		private Label label97;
		private FlowLayoutPanel flowLayoutPanel3;
		private Label label109;
		private Label label126;
		private FlowLayoutPanel flowLayoutPanel2;
		private Label label124;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label label106;
		private Label label111;
		private Label label113;
		private Label label115;
		private FlowLayoutPanel flpNewLux;
		private Label label91;
		private Label label100;
		private Label label105;
		private Label label107;
		private Label label110;
		private Label label119;
		private Label label118;
		private Label label117;
		private TabPage tabInputLuxMatrix;
		private Button bSaveNewLuxCoef;
		private Button bLoadNewLuxCoef;
		private Button bDB_LED;
		private Button bCalc_Transform_Set;
		private Label nLuxMat_pR;
		private Label nLuxMat_pG;
		private Label nLuxMat_pB;
		private Label label99;
		private Label nLuxMat_Ratio;
		private Label label108;
		private Label nLuxMat_tR;
		private Label nLuxMat_tG;
		private Label nLuxMat_tB;
		private Label label103;
		private Label label104;
		private Label nLuxMat_iR;
		private Label nLuxMat_iG;
		private Label nLuxMat_iB;
		private Label label98;
		private Label nLuxMat_RGBC_IR;
		private Label label101;
		private Label label96;
		private Label nLuxMat_rR;
		private Label nLuxMat_rG;
		private Label nLuxMat_rB;
		private Label label82;
		private Label nLuxMat_rC;
		private GroupBox groupBox3;
		private Label nLuxMat_CT;
		private Button bCalc_CCTEq_Set;
		private Label label83;
		private Label label84;
		private Label label85;
		private Label nLuxMat_Sat;
		private GroupBox groupBox2;
		private Label label95;
		private Button bCalc_LuxEq_Set;
		private Label nLuxMat_Lux;
		private TabPage tabInputColorMatrix;
		private Button bWhiteLevel;
		private Button bSetDeviceFlatCalMatrix;
		private Button bBlackLevel;
		private Button bWhiteCal;
		private Button bInvert_A_Matrix;
		private Button bSet_B_Unity;
		private Button bSet_Yu_Cal;
		private Button bInvert_B_Matrix;
		private Button bCMatrix_Cap_White;
		private Label label49;
		private Label nCIE_CCT;
		private Button bSetXYZ_Cal;
		private Button bSet_A_Unity;
		private Button bCMatrix_SetDevCalMatrix;
		private Button bSetDeviceCalMatrix;
		private Button bCMatrix_SetXYZCalMatrix;
		private Button bCMatrix_GetCalMatrix;
		private Button bCMatrix_Calculate;
		private Label label55;
		private Label label50;
		private TextBox nCMatrix_C22;
		private TextBox nCMatrix_C12;
		private TextBox nCMatrix_C02;
		private TextBox nCMatrix_C21;
		private TextBox nCMatrix_C11;
		private TextBox nCMatrix_C01;
		private TextBox nCMatrix_C20;
		private TextBox nCMatrix_C10;
		private TextBox nCMatrix_C00;
		private TextBox nCMatrix_A22;
		private TextBox nCMatrix_A21;
		private TextBox nCMatrix_A20;
		private TextBox nCMatrix_A12;
		private TextBox nCMatrix_A11;
		private TextBox nCMatrix_A10;
		private TextBox nCMatrix_A02;
		private TextBox nCMatrix_A01;
		private TextBox nCMatrix_A00;
		private TextBox nCMatrix_B22;
		private TextBox nCMatrix_B12;
		private TextBox nCMatrix_B02;
		private TextBox nCMatrix_B21;
		private TextBox nCMatrix_B11;
		private TextBox nCMatrix_B01;
		private Button bCMatrix_Cap_Blue;
		private TextBox nCMatrix_B20;
		private Button bCMatrix_Cap_Green;
		private TextBox nCMatrix_B10;
		private Button bCMatrix_Cap_Red;
		private TextBox nCMatrix_B00;
		private TabPage tabInputTest;
		private TabControl tabsInputTest;
		private TabPage tabALSTest;
		private ComboBox cbSquareSize;
		private ComboBox cbSpotSize;
		private Button bLightBoxTest;
		private Button nAllStates;
		private Button bApertureTest;
		private Button bCenterPoint;
		private Button bBlinkTest;
		private Label nRunning;
		private Button bPointLightTest;
		private Button bAngularTest;
		private ComboBox cbLightSource;
		private Button bLogLuxMeter;
		private Label nTestAGain;
		private Label label32;
		private Label label40;
		private Label nLuxMeter;
		private Label nTestATime;
		private ComboBox cbAttenuation;
		private TabPage tabPage6;
		private Button bAllPulseTest;
		private Button bProxPowerTest;
		private Button bProxPulseTest;
		private Label nCaliper;
		private Button bDistTest;
		private Label nProxTestText;
		private Button bStartCaliper2;
		private TabPage tabPage7;
		private Button bClearAll;
		private Button bClearPasswords;
		private Button bRead_EEPROM;
		private TabPage tabInputsLinAct;
		private Button bLAStop;
		private Label nLATestText;
		private Button bLAAutoTest;
		private Button bManualStep;
		private TabPage tabInputNano;
		private Label label94;
		private Label label93;
		private Button bTestA_Start;
		private Label label73;
		private Label label72;
		private Label label33;
		private Label label31;
		private Label nFcnLUX1;
		private NumericUpDown numericUpDown1;
		private Label label41;
		private Label label42;
		private NumericUpDown numericUpDown2;
		private Label label43;
		private Label label15;
		private Label label16;
		private Label nPartName;
		private Label nLogCount;
		private Button bLog;
		private Label nAutoGain;
		private Label nAutoProx;
		private TabPage tabPage3;
		private Button button2;
		private GroupBox groupBox10;
		private ComboBox comboBox3;
		private Label label19;
		private CheckBox checkBox1;
		private ComboBox comboBox4;
		private GroupBox groupBox11;
		private Label label34;
		private TabPage tabPage4;
		private Label nTimeSpan;
		private ComboBox cbLogSamples;
		private TabPage tabOutputHisto;
		private Label label36;
		private Label nSampleCountHisto;
		private Label label5;
		private ComboBox cbHistBuckets;
		private Button bHistoProxEvent;
		private Button bMode;
		private Button bHistoClear;
		private Label nHistoNumStdev;
		private Label nHistoMaxMin;
		private Label nHistoProx;
		private Label nStdev;
		private Label nHistoMax;
		private Label nHistoMin;
		private TabPage tabOutputDemo;
		private Label nDemoBlue;
		private Label nDemoGreen;
		private Label nDemoRed;
		private Label nDemoClear;
		private Label nDemoProxCount;
		private Label nDemoProxPulses;
		private Label nDemoProxDrive;
		private Label nDemoLux;
		private Label nDemoProxDistance;
		private TabPage tabOutputFunctional;
		private GroupBox gOutFunctProx;
		private Button nFcnMotionDetect;
		private Label label87;
		private Label label90;
		private Label lAccuracyBits;
		private Label nFcnProxTrunc;
		private ComboBox cbProxTrunc;
		private Label nSampleCount;
		private Label nFcnProxValue;
		private Label nFcnProxAvg;
		private Label nFcnStdev;
		private Button nFcnProxDetect;
		private GroupBox gbColorLux;
		private Label nFcnSat;
		private Label label92;
		private Label nFcnRatio;
		private Label label56;
		private Label nFcnCCT;
		private Label label18;
		private Button btnLUX;
		private GroupBox gOutFunctALS;
		private Label txtFcnChR;
		private Label txtFcnGreen;
		private Label nFcnChRValue;
		private Label txtFcnBlue;
		private Label nFcnGreen;
		private Label nFcnBlue;
		private Label txtFcnChC;
		private Label nFcnChCValue;
		private TabPage tabOutputRegister;
		private GroupBox groupBox1;
		private TextBox tRegBDATAH;
		private TextBox tRegBDATAL;
		private Label label47;
		private Label nRegBDATA;
		private TextBox tRegGDATAH;
		private TextBox tRegGDATAL;
		private Label label20;
		private Label nRegGDATA;
		private TextBox tRegRDATAH;
		private TextBox tRegRDATAL;
		private Label label37;
		private Label nRegRDATA;
		private TextBox tRegCDATAH;
		private TextBox tRegCDATAL;
		private Label nRegCDATA;
		private Label label35;
		private GroupBox gInterrupt;
		private Button bRegCtlClearProxInt;
		private Button bRegCtlClearBothInt;
		private Label tPINT;
		private Button bRegCtlClearALSInt;
		private Label tAINT;
		private TextBox tRegID;
		private Label label28;
		private GroupBox gStatus;
		private Label tProx_Valid;
		private TextBox tRegStatus;
		private Label tALS_Valid;
		private Label label29;
		private GroupBox gRegOutProx;
		private TextBox tRegPDATA;
		private Label tPDATA;
		private TextBox tRegPDATAH;
		private Label nRegPDATA;
		private Label tPDATAH;
		private TabControl tabOutput;
		private TabPage tabOutputLux;
		private Label label114;
		private Label lBRratio;
		private Label lNewClear;
		private Label lNewRedT;
		private Label lNewGreenT;
		private Label lNewBlueT;
		private Label label121;
		private Label lNewRed;
		private Label lNewGreen;
		private Label lNewBlue;
		private Label label120;
		private Label label112;
		private Label lNewLux1;
		private Label label74;
		private Label label116;
		private Label label24;
		private TabPage tabOutputLuxMatrix;
		private Label nLux_IR_C_Ratio;
		private Label nLux_RGB_Sum;
		private Label label79;
		private Label nLux_BG_IR_Ratio;
		private Label label78;
		private Label label76;
		private Label nLux_ColorTemp_BG;
		private Label nLux_ColorTemp_BR;
		private Label nLux_BR_IR_Ratio;
		private Label nLux_Red_IR;
		private Label nLux_Green_IR;
		private Label nLux_Blue_IR;
		private Label nLux_Clear_IR;
		private Label nLux_GreenLux;
		private Label label81;
		private Label nLux_CT_Green_LuxFactor;
		private Label label80;
		private Label nLux_HP_Green_CTLux;
		private Label label65;
		private Label nLux_HP_Clear_CTLux;
		private Label nLux_CT_Clear_LuxFactor;
		private Label label77;
		private Label label68;
		private CheckBox cbLux_Transform;
		private Label label66;
		private Label label63;
		private Label label57;
		private Label label75;
		private Label nLux_Avg;
		private Label label51;
		private Label nLux_IR;
		private Label label61;
		private Label label62;
		private Label nLux_Red;
		private Label label64;
		private Label nLux_Green;
		private Label nLux_Blue;
		private Label label67;
		private Label nLux_Clear;
		private TabPage tabOutputPlot;
		private Label nPressStartToBegin;
		private ComboBox cbClearScale;
		private ComboBox cbRGBScale;
		private ComboBox cbProxScale;
		private ComboBox cbLuxScale;
		private TabPage tabOutputCIE;
		private Button bCal_Gamut_Outline;
		private Button bLoad_PELNEZA_Gamut;
		private Button bLoad_Adobe_Gamut;
		private Button bLoad_sRGB_Gamut;
		private Button bLoad_CIE_Gamut;
		private Label nCIE_Red_Clear;
		private Label nCIE_Blue_Clear;
		private Label nCIE_Green_Clear;
		private Label label69;
		private Label label70;
		private Label label71;
		private Label nCIE_xc;
		private Label nCIE_zc;
		private Label nCIE_yc;
		private Label label58;
		private Label label59;
		private Label label60;
		private Label nCIE_X;
		private Label nCIE_Z;
		private Label nCIE_Y;
		private Label label52;
		private Label label53;
		private Label label54;
		private Label nCIE_Red;
		private Label nCIE_Blue;
		private Label nCIE_Green;
		private Label label38;
		private Label label46;
		private Label label39;
		private PictureBox pbCIE_Plot_Canvas;
		private TabPage tabOutputHSV;
		private PictureBox pbHSV_Plot_Canvas;
		private Button bHSV_HueColor;
		private Button bClearLog;
		private Button bLED;
		private Label nTargetInterval;
		private Label label17;
		private Label nActualInterval;
		private Button bStartStopLog;
		private Timer timer2;
		private Label label89;
		private Label label88;
		private Label nErrorMsg;
		private Label lProxReleaseThresh;
		private Label lProxDetectThresh;
		private Button bReset;
		private Button bFcnReset;
		private Button nDemoReset;
		private Button bAllStatesLux;
		private Button nAllStatesLuxMeter;

		/// <summary>
		/// Moves the power selection up one step and clamps at 11, so index 11 stays 11. With
		/// nothing selected, SelectedIndex -1 casts to byte 255, and adding 1 wraps to 0, so index
		/// 0 is selected. The new level is then handed to ProxPower_Changed_Functional.
		/// </summary>
		private void bFcnPowerUp_Click(object sender, EventArgs e)
		{
			byte num;
			num = (byte)this.nFcnProxPower.SelectedIndex;
			num = (byte)(num + 1);
			if (num > 11)
			{
				num = 11;
			}
			this.nFcnProxPower.SelectedIndex = (int)num;
			this.ProxPower_Changed_Functional();
		}

		private void bCalc_Transform_Set_Click(object sender, EventArgs e)
		{
			this.Calc_Transform_Set();
		}

		/// <summary>
		/// Parses the nine transform boxes into the three coefficient rows, row letter from the box
		/// name's first colour, column from its suffix.
		/// </summary>
		private void Calc_Transform_Set()
		{
			this.mTCS3771_Sensor.mColorData.T_RCoef.Red = Convert2Double(this.tbRCoef_R.Text);
			this.mTCS3771_Sensor.mColorData.T_RCoef.Green = Convert2Double(this.tbRCoef_G.Text);
			this.mTCS3771_Sensor.mColorData.T_RCoef.Blue = Convert2Double(this.tbRCoef_B.Text);
			this.mTCS3771_Sensor.mColorData.T_GCoef.Red = Convert2Double(this.tbGCoef_R.Text);
			this.mTCS3771_Sensor.mColorData.T_GCoef.Green = Convert2Double(this.tbGCoef_G.Text);
			this.mTCS3771_Sensor.mColorData.T_GCoef.Blue = Convert2Double(this.tbGCoef_B.Text);
			this.mTCS3771_Sensor.mColorData.T_BCoef.Red = Convert2Double(this.tbBCoef_R.Text);
			this.mTCS3771_Sensor.mColorData.T_BCoef.Green = Convert2Double(this.tbBCoef_G.Text);
			this.mTCS3771_Sensor.mColorData.T_BCoef.Blue = Convert2Double(this.tbBCoef_B.Text);
		}

		/// <summary>
		/// Reverse of Calc_Transform_Set: writes the current transform rows back into the nine
		/// boxes, and also fills the DGF, CCT coefficient and CCT offset boxes.
		/// </summary>
		private void UpdateInputLuxCoefs()
		{
			this.tbRCoef_R.Text = this.mTCS3771_Sensor.mColorData.T_RCoef.Red.ToString();
			this.tbRCoef_G.Text = this.mTCS3771_Sensor.mColorData.T_RCoef.Green.ToString();
			this.tbRCoef_B.Text = this.mTCS3771_Sensor.mColorData.T_RCoef.Blue.ToString();
			this.tbGCoef_R.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Red.ToString();
			this.tbGCoef_G.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Green.ToString();
			this.tbGCoef_B.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Blue.ToString();
			this.tbBCoef_R.Text = this.mTCS3771_Sensor.mColorData.T_BCoef.Red.ToString();
			this.tbBCoef_G.Text = this.mTCS3771_Sensor.mColorData.T_BCoef.Green.ToString();
			this.tbBCoef_B.Text = this.mTCS3771_Sensor.mColorData.T_BCoef.Blue.ToString();
			this.tLuxMat_DGF.Text = this.mTCS3771_Sensor.mColorData.Lux_DF.ToString();
			this.tLuxMat_CCT_CoefA.Text = this.mTCS3771_Sensor.mColorData.CT_CoefA.ToString();
			this.tLuxMat_CCT_CoefB.Text = this.mTCS3771_Sensor.mColorData.CT_Offset.ToString();
		}

		/// <summary>
		/// Refreshes the lux input tab with the current factors and the G-prime transform row. The
		/// three computed-result labels are reset to "0" rather than recalculated.
		/// </summary>
		private void Update_Lux_Input_Tab()
		{
			this.lGPrimeFactor.Text = this.mGPrimeFactor.ToString();
			this.lLux2DGF.Text = this.mTCS3771_Sensor.mColorData.Lux_DF.ToString();
			this.lLux2RCoef.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Red.ToString();
			this.lLux2GCoef.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Green.ToString();
			this.lLux2BCoef.Text = this.mTCS3771_Sensor.mColorData.T_GCoef.Blue.ToString();
			this.lNewLux2.Text = "0";
			this.lLuxConst.Text = this.mLuxConst.ToString();
			this.lRedFactor.Text = this.mRedFactor.ToString();
			this.lGreenFactor.Text = this.mGreenFactor.ToString();
			this.lBlueFactor.Text = this.mBlueFactor.ToString();
			this.lNewLux3.Text = "0";
			this.lNewCCT_CoefA.Text = this.mTCS3771_Sensor.mColorData.CT_CoefA.ToString();
			this.lNewCCT_CoefB.Text = this.mTCS3771_Sensor.mColorData.CT_Offset.ToString();
			this.lNewCCT.Text = "0";
			double num;
			// Gain and time multipliers are multiplied and shown with two decimals; for example,
			// 16 and 2.5 show as "40.00".
			num = this.mTCS3771_Sensor.Device.ALS_xGain * this.mTCS3771_Sensor.Device.ALS_xTime;
			this.lGainTime.Text = num.ToString("F2");
		}

		private void bClearPasswords_Click(object sender, EventArgs e)
		{
			this.mTCS3771_Sensor.LinkedList_Erase_Device_Passwords();
		}

		private void bClearAll_Click(object sender, EventArgs e)
		{
			this.mTCS3771_Sensor.LinkedList_Erase_Device_All();
		}

		private void bRead_EEPROM_Click(object sender, EventArgs e)
		{
			this.tDevicePasswords.Text = this.mTCS3771_Sensor.LinkedList_Get_Device_Passwords();
		}

		/// <summary>
		/// Reads register 0 in test mode and returns the sensor to user mode before touching any
		/// control. Any handler on the controls' change events, such as the bit checkbox handlers
		/// that enter test mode themselves, then starts from user mode.
		/// </summary>
		private void Sync_TestA_Data()
		{
			this.mTCS3771_Sensor.Set_Test_Mode();
			byte data;
			data = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_CB(data);
			this.Sync_TestA_Bits(data);
		}

		/// <summary>
		/// Each checkbox is assigned only when its state differs from its bit. For 0xA5
		/// (128+32+4+1), B7, B5, B2 and B0 end up checked and the rest cleared. If the checkbox
		/// handlers below are attached, a change here reaches TestA_Mask. TestA_Mask then finds the
		/// bit already matching and skips the write.
		/// </summary>
		private void Sync_TestA_Bits(byte data)
		{
			this.nTestA_Data.Text = string.Concat("0x", data.ToString("x2"));
			if ((data & 128) == 128)
			{
				if (!this.cbTestA_B7.Checked)
				{
					this.cbTestA_B7.Checked = true;
				}
			}
			else if (this.cbTestA_B7.Checked)
			{
				this.cbTestA_B7.Checked = false;
			}
			if ((data & 64) == 64)
			{
				if (!this.cbTestA_B6.Checked)
				{
					this.cbTestA_B6.Checked = true;
				}
			}
			else if (this.cbTestA_B6.Checked)
			{
				this.cbTestA_B6.Checked = false;
			}
			if ((data & 32) == 32)
			{
				if (!this.cbTestA_B5.Checked)
				{
					this.cbTestA_B5.Checked = true;
				}
			}
			else if (this.cbTestA_B5.Checked)
			{
				this.cbTestA_B5.Checked = false;
			}
			if ((data & 16) == 16)
			{
				if (!this.cbTestA_B4.Checked)
				{
					this.cbTestA_B4.Checked = true;
				}
			}
			else if (this.cbTestA_B4.Checked)
			{
				this.cbTestA_B4.Checked = false;
			}
			if ((data & 8) == 8)
			{
				if (!this.cbTestA_B3.Checked)
				{
					this.cbTestA_B3.Checked = true;
				}
			}
			else if (this.cbTestA_B3.Checked)
			{
				this.cbTestA_B3.Checked = false;
			}
			if ((data & 4) == 4)
			{
				if (!this.cbTestA_B2.Checked)
				{
					this.cbTestA_B2.Checked = true;
				}
			}
			else if (this.cbTestA_B2.Checked)
			{
				this.cbTestA_B2.Checked = false;
			}
			if ((data & 2) == 2)
			{
				if (!this.cbTestA_B1.Checked)
				{
					this.cbTestA_B1.Checked = true;
				}
			}
			else if (this.cbTestA_B1.Checked)
			{
				this.cbTestA_B1.Checked = false;
			}
			if ((data & 1) == 1)
			{
				if (!this.cbTestA_B0.Checked)
				{
					this.cbTestA_B0.Checked = true;
				}
			}
			else if (this.cbTestA_B0.Checked)
			{
				this.cbTestA_B0.Checked = false;
			}
		}

		/// <summary>
		/// Splits the byte into the two combo selections. For 0xA5 (165), function is 165&gt;&gt;5
		/// = 5 and structure is 165&amp;31 = 5. The function box needs at least 8 items and the
		/// structure box at least 32, or setting SelectedIndex throws ArgumentOutOfRangeException.
		/// </summary>
		private void Sync_TestA_CB(byte data)
		{
			this.nTestA_Data.Text = string.Concat("0x", data.ToString("x2"));
			this.cbNanoFunction.SelectedIndex = (int)(data >> 5);
			this.cbNanoStructure.SelectedIndex = data & 31;
		}

		/// <summary>
		/// Sets (check true) or clears (check false) the masked bits of register 0, writing only
		/// when the register disagrees. The bits count as set only when all of them are set, which
		/// for the single-bit masks the handlers pass is just that bit. Example: register 0x21, B7
		/// checked: 0x21&amp;0x80 = 0, not 0x80, so the write goes out with 0x80 as both mask and
		/// value. The register is then re-read and only the combo boxes are refreshed, which keeps
		/// the checkbox events from being raised again.
		/// </summary>
		private void TestA_Mask(bool check, byte data)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			byte num1;
			byte data1;
			byte num2;
			num1 = this.mTCS3771_Sensor.ReadRegByte(0);
			data1 = (byte)(num1 & data);
			num = 0;
			if (check)
			{
				if ((int)data1 != data)
				{
					num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, data, data);
				}
			}
			else if ((int)data1 == data)
			{
				num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, data, 0);
			}
			num2 = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_CB(num2);
		}

		/// <summary>
		/// Each bit handler passes its bit weight, from 128 for B7 down to 1 for B0.
		/// </summary>
		private void cbTestA_B7_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B7.Checked, 128);
		}

		private void cbTestA_B6_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B6.Checked, 64);
		}

		private void cbTestA_B5_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B5.Checked, 32);
		}

		private void cbTestA_B4_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B4.Checked, 16);
		}

		private void cbTestA_B3_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B3.Checked, 8);
		}

		private void cbTestA_B2_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B2.Checked, 4);
		}

		private void cbTestA_B1_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B1.Checked, 2);
		}

		private void cbTestA_B0_CheckedChanged(object sender, EventArgs e)
		{
			this.TestA_Mask(this.cbTestA_B0.Checked, 1);
		}

		private void cbNanoFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Set_NanoFunction((byte)this.cbNanoFunction.SelectedIndex);
		}

		/// <summary>
		/// Shifts the function into bits 7 to 5 and writes it under mask 224 (0xE0), so the low
		/// five structure bits are kept; function 3 becomes 0x60. The byte WriteRegByte_Mask
		/// returns refreshes the bit checkboxes. A function above 7 loses its high bits in the byte
		/// cast: 9&lt;&lt;5 = 288 becomes 32, which is function 1.
		/// </summary>
		private void Set_NanoFunction(byte function)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			num = (byte)(function << 5);
			num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, 224, num);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_Bits(num);
		}

		private void cbNanoStructure_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Set_NanoStructure((byte)this.cbNanoStructure.SelectedIndex);
		}

		/// <summary>
		/// Keeps only the low five bits and writes them under mask 31, leaving the function bits
		/// alone; structure 33 becomes 1. The byte WriteRegByte_Mask returns refreshes the bit
		/// checkboxes.
		/// </summary>
		private void Set_NanoStructure(byte structure)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			num = (byte)(structure & 31);
			num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, 31, num);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_Bits(num);
		}

		/// <summary>
		/// Reads register 0, bracketed by test and user mode, with no UI update.
		/// </summary>
		private byte Get_TestA()
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			num = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			return num;
		}

		/// <summary>
		/// Toggles the TestA scan: a second click while it runs only calls Clear_All_Tests.
		/// Starting reads the scan limits and sample count, and turns logging on if it is off. If
		/// the function field (top three bits) is 0 it is set to 1 first, so the scan never runs
		/// with function 0. The scan then resets to the first structure.
		/// </summary>
		private void bTestA_Start_Click(object sender, EventArgs e)
		{
			byte num;
			if (!this.m_TestA_Scan_Test)
			{
				this.Clear_All_Tests();
				this.m_TestA_Scan_First = this.Convert2Int32(this.cbTestA_First.Text);
				this.m_TestA_Scan_Last = this.Convert2Int32(this.cbTestA_Last.Text);
				this.m_TestA_Scan_Samples = this.Convert2Int32(this.cbTestA_Samples.Text);
				if (!this.m_Log_Enable)
				{
					this.toggleStartStopBtn();
				}
				num = this.Get_TestA();
				if (num >> 5 == 0)
				{
					this.Set_NanoFunction(1);
				}
				this.Next_TestA_Test(true);
				this.m_TestA_Scan_Test = true;
				this.nTestA_Running.Text = "Running";
				this.nData.Text = this.m_TestA_Scan_Count.ToString();
			}
			else
			{
				this.Clear_All_Tests();
			}
		}

		/// <summary>
		/// Advances the running scan by one call. When Next_TestA_Test reports the end, logging and
		/// the scan flag are cleared, and the status asks the user to save the log.
		/// </summary>
		private void Do_TestA_Scan()
		{
			if (!this.Next_TestA_Test(false))
			{
				this.m_Log_Enable = false;
				this.m_TestA_Scan_Test = false;
				this.nTestA_Running.Text = "Click Log to Save Data";
			}
		}

		/// <summary>
		/// reset=true selects the first structure and zeroes the sample count. Otherwise each call
		/// counts a sample and moves to the next structure after m_TestA_Scan_Samples calls.
		/// Example with first 2, last 4, samples 3: structures 2, 3 and 4 are each held for 3
		/// calls, and the ninth call pushes the count to 5 &gt; 4 and returns false. Samples of 0
		/// or 1 advance on every call. Counts above 31 wrap through the byte cast and the 31 mask,
		/// so 32 selects structure 0.
		/// </summary>
		private bool Next_TestA_Test(bool reset)
		{
			bool flag;
			if (!reset)
			{
				this.m_TestA_Sample_Count++;
				if (this.m_TestA_Sample_Count >= this.m_TestA_Scan_Samples)
				{
					this.m_TestA_Sample_Count = 0;
					this.m_TestA_Scan_Count++;
					if (this.m_TestA_Scan_Count > this.m_TestA_Scan_Last)
					{
						flag = false;
						return flag;
					}
					this.nData.Text = this.m_TestA_Scan_Count.ToString();
					this.Set_NanoStructure((byte)this.m_TestA_Scan_Count);
				}
				flag = true;
				return flag;
			}
			else
			{
				this.m_TestA_Scan_Count = this.m_TestA_Scan_First;
				this.m_TestA_Sample_Count = 0;
				this.Set_NanoStructure((byte)this.m_TestA_Scan_Count);
				flag = true;
				return flag;
			}
		}

		private void chSatDet_CheckedChanged(object sender, EventArgs e)
		{
			this.mTCS3771_Sensor.Set_SatDetB(this.chSatDet.Checked);
		}

		/// <summary>
		/// Tells the CloseNotifier subscriber which form closed; with no subscriber, nothing is
		/// called.
		/// </summary>
		private void cTCS3771_FORM_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.CloseNotifier != null)
			{
				this.CloseNotifier(this);
			}
		}

		/// <summary>
		/// Toggles the automated distance test: while it runs, a click only clears all tests.
		/// Starting sets the ALS time to 1, zeroes the distance, and steps the actuator once. It
		/// also marks the test running, turns off automatic proximity power, restarts the power
		/// sequence with reset, selects proximity diode 0 and resets the log.
		/// </summary>
		private void bLAAutoTest_Click(object sender, EventArgs e)
		{
			if (this.m_Pulse_Distance_Test)
			{
				this.Clear_All_Tests();
				return;
			}
			this.mTCS3771_Sensor.Set_ALS_Time_us(1);
			this.m_Distance_Set = 0;
			this.txtProx_Test.Text = "0mm";
			this.txtProx_Test2.Text = "Automation commencing...";
			// The window is repainted at once so the status text shows before the actuator
			// starts moving.
			this.Update();   // this window (Form.ActiveForm is null under Mono without a window manager)
			this.LinAct.StepLinearActuator();
			this.nComments.Text = this.mDemo_Flags.Seq_Num.ToString();
			this.m_Pulse_Distance_Test = true;
			this.mTCS3771_Sensor.m_AutoPowerProx = false;
			this.nData.Text = this.m_Distance_Set.ToString();
			this.mTCS3771_Sensor.Next_Prox_Power2(true);
			this.mTCS3771_Sensor.Set_Prox_rDiode(0);
			this.Reset_Log(false);
		}

		/// <summary>
		/// Forces the distance setting to 150 and passes it to Next_Distance with reset set.
		/// </summary>
		private void bLAStop_Click(object sender, EventArgs e)
		{
			this.m_Distance_Set = 150;
			this.Next_Distance(true);
		}

		/// <summary>
		/// Opens the LuxAsker dialog with the label's Tag as the prompt and its current text as the
		/// starting answer. A non-string Tag makes the cast throw. Only OK plus text that
		/// double.TryParse accepts updates the target and the label. Cancel, or text like "abc",
		/// leaves both unchanged. The label shows the value in general format, not the two decimals
		/// the load button uses.
		/// </summary>
		private void GetLuxFactor(Label lab, ref double result)
		{
			double num;
			this.LuxAsker.Description = (string)lab.Tag;
			this.LuxAsker.Result = lab.Text;
			DialogResult dialogResult = this.LuxAsker.ShowDialog();
			if (dialogResult == DialogResult.OK && double.TryParse(this.LuxAsker.Result, out num))
			{
				result = num;
				lab.Text = result.ToString();
			}
		}

		/// <summary>
		/// Each factor label double-click edits the form field of the same name through
		/// GetLuxFactor.
		/// </summary>
		private void lLuxConst_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lLuxConst, ref this.mLuxConst);
		}

		private void lClrFactor_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lClrFactor, ref this.mClearFactor);
		}

		private void lRedFactor_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lRedFactor, ref this.mRedFactor);
		}

		private void lGreenFactor_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lGreenFactor, ref this.mGreenFactor);
		}

		private void lBlueFactor_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lBlueFactor, ref this.mBlueFactor);
		}

		/// <summary>
		/// Writes the five lux factors as child elements of a root element to newxml.xml in the
		/// current working directory, replacing any existing file. F2 rounds to two decimals, so
		/// 1.234 is saved as "1.23". The text uses the current culture's decimal separator, which
		/// matches what double.Parse expects on load under the same culture.
		/// </summary>
		private void bSaveNewLuxCoef_Click(object sender, EventArgs e)
		{
			XElement xElement;
			XName xName = "root";
			object[] objArray = new object[] { new XElement("LuxConstant", this.mLuxConst.ToString("F2")), new XElement("ClearFactor", this.mClearFactor.ToString("F2")), new XElement("RedFactor", this.mRedFactor.ToString("F2")), new XElement("GreenFactor", this.mGreenFactor.ToString("F2")), null };
			objArray[4] = new XElement("BlueFactor", this.mBlueFactor.ToString("F2"));
			xElement = new XElement(xName, objArray);
			xElement.Save("newxml.xml");
		}

		/// <summary>
		/// Reads newxml.xml back into the five factors and their labels. A missing file throws; a
		/// missing element makes Element return null and .Value throw. Fields are assigned one by
		/// one, so a failure part-way leaves earlier factors changed and every label showing old
		/// values.
		/// </summary>
		private void bLoadNewLuxCoef_Click(object sender, EventArgs e)
		{
			XElement xElement = XElement.Load("newxml.xml");
			this.mLuxConst = double.Parse(xElement.Element("LuxConstant").Value);
			this.mClearFactor = double.Parse(xElement.Element("ClearFactor").Value);
			this.mRedFactor = double.Parse(xElement.Element("RedFactor").Value);
			this.mGreenFactor = double.Parse(xElement.Element("GreenFactor").Value);
			this.mBlueFactor = double.Parse(xElement.Element("BlueFactor").Value);
			this.lLuxConst.Text = this.mLuxConst.ToString("F2");
			this.lClrFactor.Text = this.mClearFactor.ToString("F2");
			this.lRedFactor.Text = this.mRedFactor.ToString("F2");
			this.lGreenFactor.Text = this.mGreenFactor.ToString("F2");
			this.lBlueFactor.Text = this.mBlueFactor.ToString("F2");
		}

		/// <summary>
		/// These double-click edits write straight into the sensor's colour data, so a change takes
		/// effect in the sensor's calculations without a separate apply step.
		/// </summary>
		private void lLux2RCoef_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lLux2RCoef, ref this.mTCS3771_Sensor.mColorData.T_GCoef.Red);
		}

		private void lLux2GCoef_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lLux2GCoef, ref this.mTCS3771_Sensor.mColorData.T_GCoef.Green);
		}

		private void lLux2BCoef_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lLux2BCoef, ref this.mTCS3771_Sensor.mColorData.T_GCoef.Blue);
		}

		private void lLux2DGF_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lLux2DGF, ref this.mTCS3771_Sensor.mColorData.Lux_DF);
		}

		private void lNewCCT_CoefA_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lNewCCT_CoefA, ref this.mTCS3771_Sensor.mColorData.CT_CoefA);
		}

		private void lNewCCT_CoefB_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lNewCCT_CoefB, ref this.mTCS3771_Sensor.mColorData.CT_Offset);
		}

		private void lGPrimeFactor_DoubleClick(object sender, EventArgs e)
		{
			this.GetLuxFactor(this.lGPrimeFactor, ref this.mGPrimeFactor);
		}

		/// <summary>
		/// Returns the parsed DGF, or -1 for text that is negative or will not parse; in the -1
		/// cases the box turns yellow, otherwise it gets the normal window colour. Examples: "2.5"
		/// gives 2.5, "-3" gives -1, and "" or "abc" throw FormatException and give -1. Zero is
		/// accepted.
		/// </summary>
		private double ValidateDGF()
		{
			double num;
			Color window = SystemColors.Window;
			try
			{
				num = Convert.ToDouble(this.tFcnDGF.Text);
				if (num < 0)
				{
					num = -1;
					window = Color.Yellow;
				}
			}
			catch
			{
				num = -1;
				window = Color.Yellow;
			}
			this.tFcnDGF.BackColor = window;
			return num;
		}

		/// <summary>
		/// Only recolours the box on each edit; Lux_DF is not touched until validation or Return.
		/// </summary>
		private void tFcnDGF2_TextChanged(object sender, EventArgs e)
		{
			double num = this.ValidateDGF();
		}

		/// <summary>
		/// A bad value cancels validation, so focus stays in the box until the text is fixed or
		/// Escape restores it; a good value commits to Lux_DF.
		/// </summary>
		private void tFcnDGF2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double num = this.ValidateDGF();
			if (num >= 0)
			{
				this.mTCS3771_Sensor.mColorData.Lux_DF = num;
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Return commits a valid value without leaving the box; invalid text stays yellow and
		/// Lux_DF keeps its value.
		/// </summary>
		private void tFcnDGF_KeyDown(object sender, KeyEventArgs e)
		{
			double num;
			if (e.KeyCode == Keys.Return)
			{
				num = this.ValidateDGF();
				if (num >= 0)
				{
					this.mTCS3771_Sensor.mColorData.Lux_DF = num;
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Marks the Return key-up handled, matching KeyDown.
		/// </summary>
		private void tFcnDGF_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Marks the Enter character handled so it is not passed on as input. Escape puts back the
		/// committed Lux_DF text and selects it all, so typing replaces it.
		/// </summary>
		private void tFcnDGF_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\x1B')
			{
				this.tFcnDGF.Text = this.mTCS3771_Sensor.mColorData.Lux_DF.ToString();
				this.tFcnDGF.SelectAll();
			}
		}

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form
		/// cleans up its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

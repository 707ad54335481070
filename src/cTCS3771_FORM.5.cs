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
		private cTCS3771_APP mTCS3771_Sensor;

		private Demo_sFlags mDemo_Flags;

		private cLinearActuator_APP LinAct;

		private ChildClosingNotifier aj;

		private TextBox nComments;

		private TextBox nData;

		internal ComboBox nFcnProxPower;

		private TextBox txtProx_Test2;

		private TextBox txtProx_Test;

		private TextBox tLuxMat_CCT_CoefB;

		private TextBox tLuxMat_CCT_CoefA;

		private TextBox tLuxMat_DGF;

		private TextBox tbBCoef_G;

		private TextBox tbBCoef_B;

		private TextBox tbGCoef_B;

		private TextBox tbRCoef_B;

		private TextBox tbGCoef_G;

		private TextBox tbRCoef_G;

		private TextBox tbBCoef_R;

		private TextBox tbGCoef_R;

		private TextBox tbRCoef_R;

		public Label tDevicePasswords;

		private ComboBox cbTestA_Last;

		private ComboBox cbTestA_First;

		public Label nTestA_Running;

		private ComboBox cbTestA_Samples;

		public Label nTestA_Data;

		internal System.Windows.Forms.ComboBox cbNanoStructure;

		internal System.Windows.Forms.ComboBox cbNanoFunction;

		internal CheckBox cbTestA_B0;

		internal CheckBox cbTestA_B1;

		internal CheckBox cbTestA_B2;

		internal CheckBox cbTestA_B3;

		internal CheckBox cbTestA_B4;

		internal CheckBox cbTestA_B5;

		internal CheckBox cbTestA_B6;

		internal CheckBox cbTestA_B7;

		private CheckBox chSatDet;

		private Label lLuxConst;

		private Label lClrFactor;

		private Label lRedFactor;

		private Label lGreenFactor;

		private Label lBlueFactor;

		private Label lNewLux3;

		private Label lLux2DGF;

		private Label lLux2RCoef;

		private Label lLux2GCoef;

		private Label lLux2BCoef;

		private Label lGPrimeFactor;

		private Label lNewLux2;

		private Label lNewCCT_CoefA;

		private Label lNewCCT_CoefB;

		private Label lNewCCT;

		private Label lGainTime;

		private TextBox tFcnDGF;

		private bool m_Log_Enable;

		private double m_Distance_Set;

		private cLuxFactor_FORM LuxAsker;

		private double mLuxConst;

		private double mClearFactor;

		private double mRedFactor;

		private double mGreenFactor;

		private double mBlueFactor;

		private double mGPrimeFactor;

		private bool m_Pulse_Distance_Test;

		private bool m_TestA_Scan_Test;

		private int m_TestA_Scan_First;

		private int m_TestA_Scan_Last;

		private int m_TestA_Scan_Samples;

		private int m_TestA_Scan_Count;

		private int m_TestA_Sample_Count;

		private IContainer components;

		private void bFcnPowerUp_Click(object sender, EventArgs e)
		{
			byte num;
			num = (byte)this.nFcnProxPower.SelectedIndex;
			num = (byte)(num + 1);
			// Prox power index 11 is the top of the range; the up button stops there instead of
			// going past the end of the list.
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

		private void Calc_Transform_Set()
		{
			// Convert2Double is applied to each box in turn, so all nine coefficients are written
			// in one pass with no check that they form a consistent set.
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

		private void Update_Lux_Input_Tab()
		{
			this.lGPrimeFactor.Text = this.mGPrimeFactor.ToString();
			this.lLux2DGF.Text = this.mTCS3771_Sensor.mColorData.Lux_DF.ToString();
			// The Lux2 labels show the green-row transform coefficients. Editing them by
			// double-click writes straight into T_GCoef.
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
			// The gain-time product is shown with two decimals. Example: gain 16 and time 2.5
			// shows 40.00.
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

		private void Sync_TestA_Data()
		{
			// Register 0 is only reachable in test mode, so every access is wrapped between
			// Set_Test_Mode and Set_User_Mode; dropping the switch back would leave the device in
			// test mode.
			this.mTCS3771_Sensor.Set_Test_Mode();
			byte data;
			data = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_CB(data);
			this.Sync_TestA_Bits(data);
		}

		private void Sync_TestA_Bits(byte data)
		{
			this.nTestA_Data.Text = string.Concat("0x", data.ToString("x2"));
			// Each box is only touched when its state differs from the bit, because setting
			// Checked raises CheckedChanged, which calls TestA_Mask and writes the register again.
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

		private void Sync_TestA_CB(byte data)
		{
			this.nTestA_Data.Text = string.Concat("0x", data.ToString("x2"));
			// Test register 0 holds two fields: bits 7..5 are the function index and bits 4..0 the
			// structure index. Example: 0x47 gives function 2 and structure 7. The combo boxes
			// must have 8 and 32 items, or setting SelectedIndex throws.
			this.cbNanoFunction.SelectedIndex = (int)(data >> 5);
			this.cbNanoStructure.SelectedIndex = data & 31;
		}

		private void TestA_Mask(bool check, byte data)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			byte num1;
			byte data1;
			byte num2;
			num1 = this.mTCS3771_Sensor.ReadRegByte(0);
			// The bit counts as set only when every bit of the mask is set; a write happens only
			// when the stored state differs from the requested one.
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
			// The register is read back after the write so the combo boxes show what the device
			// really holds, not what was requested.
			num2 = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			// Only the combo boxes are refreshed here; refreshing the check boxes would re-raise
			// CheckedChanged from inside this handler.
			this.Sync_TestA_CB(num2);
		}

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

		private void Set_NanoFunction(byte function)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			// The function index is shifted into bits 7..5; values above 7 lose their high bits in
			// the byte cast.
			num = (byte)(function << 5);
			num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, 224, num);
			this.mTCS3771_Sensor.Set_User_Mode();
			// Only the check boxes are refreshed from the written value, so the combo box that
			// caused this call is not re-triggered.
			this.Sync_TestA_Bits(num);
		}

		private void cbNanoStructure_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Set_NanoStructure((byte)this.cbNanoStructure.SelectedIndex);
		}

		private void Set_NanoStructure(byte structure)
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			// The structure index is limited to bits 4..0, so scan counts above 31 wrap. Example:
			// 33 writes structure 1.
			num = (byte)(structure & 31);
			num = this.mTCS3771_Sensor.WriteRegByte_Mask(0, 31, num);
			this.mTCS3771_Sensor.Set_User_Mode();
			this.Sync_TestA_Bits(num);
		}

		private byte Get_TestA()
		{
			byte num;
			this.mTCS3771_Sensor.Set_Test_Mode();
			num = this.mTCS3771_Sensor.ReadRegByte(0);
			this.mTCS3771_Sensor.Set_User_Mode();
			return num;
		}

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
				// A function field of 0 is moved to 1 before scanning, so the scan never runs with
				// function 0.
				if (num >> 5 == 0)
				{
					this.Set_NanoFunction(1);
				}
				// The reset call writes the first structure and clears the sample count before the
				// running flag is set.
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

		private void Do_TestA_Scan()
		{
			if (!this.Next_TestA_Test(false))
			{
				// Logging stops here so the collected data stays in place until the user saves it.
				this.m_Log_Enable = false;
				this.m_TestA_Scan_Test = false;
				this.nTestA_Running.Text = "Click Log to Save Data";
			}
		}

		/// <summary>
		/// Steps the test-register scan. Each call without reset counts one sample; after the set
		/// number of samples it moves to the next structure. It returns false once the count passes
		/// the last index. Example: first 2, last 4 and 3 samples gives 9 calls over structures 2,
		/// 3 and 4.
		/// </summary>
		private bool Next_TestA_Test(bool reset)
		{
			bool flag;
			if (!reset)
			{
				this.m_TestA_Sample_Count++;
				// With zero or fewer samples this is true on every call, so each call moves
				// straight to the next structure.
				if (this.m_TestA_Sample_Count >= this.m_TestA_Scan_Samples)
				{
					this.m_TestA_Sample_Count = 0;
					this.m_TestA_Scan_Count++;
					// The check comes before the write, so the last structure gets its full
					// samples and no structure past the last one is ever written.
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

		private void cTCS3771_FORM_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Tells the owner that this child closed, but only when a handler is set.
			if (this.aj != null)
			{
				this.aj(this);
			}
		}

		private void bLAAutoTest_Click(object sender, EventArgs e)
		{
			if (this.m_Pulse_Distance_Test)
			{
				this.Clear_All_Tests();
			}
			// The ALS time is cut to its minimum during the distance test, and automatic prox
			// power is turned off so the test controls the power steps itself.
			this.mTCS3771_Sensor.Set_ALS_Time_us(1);
			this.m_Distance_Set = 0;
			this.txtProx_Test.Text = "0mm";
			this.txtProx_Test2.Text = "Automation commencing...";
			// The active form is repainted at once so the status text shows before the actuator
			// starts moving.
			Form.ActiveForm.Update();
			this.LinAct.StepLinearActuator();
			this.nComments.Text = this.mDemo_Flags.Seq_Num.ToString();
			this.m_Pulse_Distance_Test = true;
			this.mTCS3771_Sensor.m_AutoPowerProx = false;
			this.nData.Text = this.m_Distance_Set.ToString();
			this.mTCS3771_Sensor.Next_Prox_Power2(true);
			this.mTCS3771_Sensor.Set_Prox_rDiode(0);
			this.Reset_Log(false);
		}

		private void bLAStop_Click(object sender, EventArgs e)
		{
			// Setting the distance to 150 and calling Next_Distance ends the distance run.
			this.m_Distance_Set = 150;
			this.Next_Distance(true);
		}

		/// <summary>
		/// Opens the value dialog with the label's Tag as its description. The target value and the
		/// label change only when the user presses OK and the text parses as a double; otherwise
		/// both stay as they were.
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

		private void bSaveNewLuxCoef_Click(object sender, EventArgs e)
		{
			XElement xElement;
			XName xName = "root";
			// The factors are saved with two decimals, so any finer precision is lost when they
			// are reloaded.
			object[] objArray = new object[] { new XElement("LuxConstant", this.mLuxConst.ToString("F2")), new XElement("ClearFactor", this.mClearFactor.ToString("F2")), new XElement("RedFactor", this.mRedFactor.ToString("F2")), new XElement("GreenFactor", this.mGreenFactor.ToString("F2")), null };
			objArray[4] = new XElement("BlueFactor", this.mBlueFactor.ToString("F2"));
			xElement = new XElement(xName, objArray);
			xElement.Save("newxml.xml");
		}

		private void bLoadNewLuxCoef_Click(object sender, EventArgs e)
		{
			// Loading expects all five elements in newxml.xml in the working folder. A missing
			// file, a missing element or text that does not parse throws an exception.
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
		/// Returns -1 and turns the box yellow for text that does not parse or is negative; any
		/// value of zero or more is accepted.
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

		private void tFcnDGF2_TextChanged(object sender, EventArgs e)
		{
			double num = this.ValidateDGF();
		}

		private void tFcnDGF2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double num = this.ValidateDGF();
			if (num >= 0)
			{
				this.mTCS3771_Sensor.mColorData.Lux_DF = num;
			}
			else
			{
				// Cancelling keeps focus in the box until a value of zero or more is entered.
				e.Cancel = true;
			}
		}

		private void tFcnDGF_KeyDown(object sender, KeyEventArgs e)
		{
			double num;
			// Enter commits the value at once; Handled is set in KeyDown, KeyPress and KeyUp so
			// the key is not passed on to the form.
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

		private void tFcnDGF_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
			}
		}

		private void tFcnDGF_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
			// Escape restores the box to the stored Lux_DF value and selects it for retyping.
			if (e.KeyChar == '\x1B')
			{
				this.tFcnDGF.Text = this.mTCS3771_Sensor.mColorData.Lux_DF.ToString();
				this.tFcnDGF.SelectAll();
			}
		}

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

/*
 * Lays out the register and functional tabs for the ALS and proximity controls, wiring each
 * control's change events to handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorviBex
{
	public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
	{
		#region Windows Form Designer generated code

        #region "Update UI"
        /// <summary>
        /// Hex spinners cap most register bytes at 255 and the two-bit control fields at 3.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // label8
            //
            label8.BackColor = System.Drawing.SystemColors.Control;
            label8.Cursor = System.Windows.Forms.Cursors.Default;
            label8.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label8.ForeColor = System.Drawing.SystemColors.ControlText;
            label8.Location = new System.Drawing.Point(14, 11);
            label8.Name = "label8";
            label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label8.Size = new System.Drawing.Size(94, 21);
            label8.TabIndex = 302;
            label8.Text = "AILTH (0x05)";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegAILTH
            //
            this.nRegAILTH.Hexadecimal = true;
            this.nRegAILTH.Location = new System.Drawing.Point(109, 12);
            this.nRegAILTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegAILTH.Name = "nRegAILTH";
            this.nRegAILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTH.TabIndex = 303;
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);
            //
            // label1
            //
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.Cursor = System.Windows.Forms.Cursors.Default;
            label1.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label1.Location = new System.Drawing.Point(213, 13);
            label1.Name = "label1";
            label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label1.Size = new System.Drawing.Size(89, 21);
            label1.TabIndex = 300;
            label1.Text = "AILTL (0x04)";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegAILTL
            //
            this.nRegAILTL.Hexadecimal = true;
            this.nRegAILTL.Location = new System.Drawing.Point(163, 12);
            this.nRegAILTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegAILTL.Name = "nRegAILTL";
            this.nRegAILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTL.TabIndex = 301;
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);
            //
            // nRegAIHTH
            //
            this.nRegAIHTH.Hexadecimal = true;
            this.nRegAIHTH.Location = new System.Drawing.Point(109, 40);
            this.nRegAIHTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegAIHTH.Name = "nRegAIHTH";
            this.nRegAIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTH.TabIndex = 299;
            this.nRegAIHTH.Value = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);
            //
            // label10
            //
            label10.BackColor = System.Drawing.SystemColors.Control;
            label10.Cursor = System.Windows.Forms.Cursors.Default;
            label10.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label10.ForeColor = System.Drawing.SystemColors.ControlText;
            label10.Location = new System.Drawing.Point(14, 39);
            label10.Name = "label10";
            label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label10.Size = new System.Drawing.Size(94, 21);
            label10.TabIndex = 298;
            label10.Text = "AIHTH (0x07)";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label9
            //
            label9.BackColor = System.Drawing.SystemColors.Control;
            label9.Cursor = System.Windows.Forms.Cursors.Default;
            label9.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(213, 40);
            label9.Name = "label9";
            label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label9.Size = new System.Drawing.Size(89, 21);
            label9.TabIndex = 293;
            label9.Text = "AIHTL (0x06)";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegAIHTL
            //
            this.nRegAIHTL.Hexadecimal = true;
            this.nRegAIHTL.Location = new System.Drawing.Point(163, 40);
            this.nRegAIHTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegAIHTL.Name = "nRegAIHTL";
            this.nRegAIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTL.TabIndex = 294;
            this.nRegAIHTL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);
            //
            // tAILT
            //
            tAILT.BackColor = System.Drawing.Color.Transparent;
            tAILT.Cursor = System.Windows.Forms.Cursors.Default;
            tAILT.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tAILT.ForeColor = System.Drawing.SystemColors.ControlText;
            tAILT.Location = new System.Drawing.Point(312, 6);
            tAILT.Name = "tAILT";
            tAILT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tAILT.Size = new System.Drawing.Size(52, 19);
            tAILT.TabIndex = 296;
            tAILT.Text = "0";
            tAILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bALS_T20
            //
            bALS_T20.BackColor = System.Drawing.SystemColors.Control;
            bALS_T20.Cursor = System.Windows.Forms.Cursors.Default;
            bALS_T20.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            bALS_T20.ForeColor = System.Drawing.SystemColors.ControlText;
            bALS_T20.Location = new System.Drawing.Point(312, 26);
            bALS_T20.Name = "bALS_T20";
            bALS_T20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            bALS_T20.Size = new System.Drawing.Size(55, 25);
            bALS_T20.TabIndex = 297;
            bALS_T20.Text = "+/-25%";
            bALS_T20.UseVisualStyleBackColor = false;
            bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);
            //
            // tAIHT
            //
            tAIHT.BackColor = System.Drawing.Color.Transparent;
            tAIHT.Cursor = System.Windows.Forms.Cursors.Default;
            tAIHT.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tAIHT.ForeColor = System.Drawing.SystemColors.ControlText;
            tAIHT.Location = new System.Drawing.Point(304, 52);
            tAIHT.Name = "tAIHT";
            tAIHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tAIHT.Size = new System.Drawing.Size(61, 19);
            tAIHT.TabIndex = 295;
            tAIHT.Text = "0";
            tAIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // tabInputsRegisterProximity
            //
            this.tabInputsRegisterProximity.Controls.Add(this.cbRegProxOPP);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegProxOffset);
            this.tabInputsRegisterProximity.Controls.Add(this.lRegProxOffset);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE);
            this.tabInputsRegisterProximity.Controls.Add(this.label21);
            this.tabInputsRegisterProximity.Controls.Add(this.label6);
            this.tabInputsRegisterProximity.Controls.Add(this.cbRegProxPDL);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPTIME);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegProxGainX);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegProxGainX);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPDIODE_X);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPDRIVE_mA);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegPTIME_ms);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPTIME_ms);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE_X);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE_us);
            this.tabInputsRegisterProximity.Controls.Add(this.groupBox18);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegPDRIVE_mA);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegPDIODE);
            this.tabInputsRegisterProximity.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProximity.Name = "tabInputsRegisterProximity";
            this.tabInputsRegisterProximity.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProximity.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProximity.TabIndex = 3;
            this.tabInputsRegisterProximity.Text = "Proximity";
            this.tabInputsRegisterProximity.UseVisualStyleBackColor = true;
            //
            // cbRegProxOPP
            //
            this.cbRegProxOPP.AutoSize = true;
            this.cbRegProxOPP.Location = new System.Drawing.Point(206, 162);
            this.cbRegProxOPP.Name = "cbRegProxOPP";
            this.cbRegProxOPP.Size = new System.Drawing.Size(131, 17);
            this.cbRegProxOPP.TabIndex = 280;
            this.cbRegProxOPP.Text = "Offset Positive Polarity";
            this.cbRegProxOPP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRegProxOPP.UseVisualStyleBackColor = true;
            this.cbRegProxOPP.CheckedChanged += new System.EventHandler(this.cbRegProxOPP_CheckedChanged);
            //
            // nRegProxOffset
            //
            this.nRegProxOffset.Hexadecimal = true;
            this.nRegProxOffset.Location = new System.Drawing.Point(127, 158);
            this.nRegProxOffset.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nRegProxOffset.Name = "nRegProxOffset";
            this.nRegProxOffset.Size = new System.Drawing.Size(50, 20);
            this.nRegProxOffset.TabIndex = 279;
            this.nRegProxOffset.ValueChanged += new System.EventHandler(this.nRegProxOffset_ValueChanged);
            //
            // lRegProxOffset
            //
            lRegProxOffset.BackColor = System.Drawing.SystemColors.Control;
            lRegProxOffset.Cursor = System.Windows.Forms.Cursors.Default;
            lRegProxOffset.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            lRegProxOffset.ForeColor = System.Drawing.SystemColors.ControlText;
            lRegProxOffset.Location = new System.Drawing.Point(14, 157);
            lRegProxOffset.Name = "lRegProxOffset";
            lRegProxOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lRegProxOffset.Size = new System.Drawing.Size(98, 21);
            lRegProxOffset.TabIndex = 252;
            lRegProxOffset.Text = "POFFSET(0x1E)";
            lRegProxOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nRegPPULSE
            //
            this.nRegPPULSE.Hexadecimal = true;
            this.nRegPPULSE.Location = new System.Drawing.Point(127, 31);
            this.nRegPPULSE.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPPULSE.Name = "nRegPPULSE";
            this.nRegPPULSE.Size = new System.Drawing.Size(48, 20);
            this.nRegPPULSE.TabIndex = 249;
            this.nRegPPULSE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nRegPPULSE.ValueChanged += new System.EventHandler(this.nRegPPULSE_ValueChanged);
            //
            // label21
            //
            label21.BackColor = System.Drawing.SystemColors.Control;
            label21.Cursor = System.Windows.Forms.Cursors.Default;
            label21.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label21.ForeColor = System.Drawing.SystemColors.ControlText;
            label21.Location = new System.Drawing.Point(15, 30);
            label21.Name = "label21";
            label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label21.Size = new System.Drawing.Size(97, 21);
            label21.TabIndex = 225;
            label21.Text = "PPULSE (0x0E)";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label6
            //
            label6.BackColor = System.Drawing.SystemColors.Control;
            label6.Cursor = System.Windows.Forms.Cursors.Default;
            label6.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label6.ForeColor = System.Drawing.SystemColors.ControlText;
            label6.Location = new System.Drawing.Point(16, 8);
            label6.Name = "label6";
            label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label6.Size = new System.Drawing.Size(96, 21);
            label6.TabIndex = 225;
            label6.Text = "PTIME (0x02)";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cbRegProxPDL
            //
            this.cbRegProxPDL.AutoSize = true;
            this.cbRegProxPDL.Location = new System.Drawing.Point(206, 143);
            this.cbRegProxPDL.Name = "cbRegProxPDL";
            this.cbRegProxPDL.Size = new System.Drawing.Size(141, 17);
            this.cbRegProxPDL.TabIndex = 278;
            this.cbRegProxPDL.Text = "PDL (LED Drive Normal)";
            this.cbRegProxPDL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRegProxPDL.UseVisualStyleBackColor = true;
            this.cbRegProxPDL.CheckedChanged += new System.EventHandler(this.cbRegProxPDL_CheckedChanged);
            //
            // nRegPTIME
            //
            this.nRegPTIME.Hexadecimal = true;
            this.nRegPTIME.Location = new System.Drawing.Point(127, 9);
            this.nRegPTIME.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPTIME.Name = "nRegPTIME";
            this.nRegPTIME.Size = new System.Drawing.Size(50, 20);
            this.nRegPTIME.TabIndex = 225;
            this.nRegPTIME.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPTIME.ValueChanged += new System.EventHandler(this.nRegPTIME_ValueChanged);
            //
            // tRegProxGainX
            //
            tRegProxGainX.BackColor = System.Drawing.Color.Transparent;
            tRegProxGainX.Cursor = System.Windows.Forms.Cursors.Default;
            tRegProxGainX.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tRegProxGainX.ForeColor = System.Drawing.SystemColors.ControlText;
            tRegProxGainX.Location = new System.Drawing.Point(297, 119);
            tRegProxGainX.Name = "tRegProxGainX";
            tRegProxGainX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tRegProxGainX.Size = new System.Drawing.Size(61, 17);
            tRegProxGainX.TabIndex = 277;
            tRegProxGainX.Text = "4X";
            tRegProxGainX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegProxGainX
            //
            this.nRegProxGainX.DropDownHeight = 130;
            this.nRegProxGainX.FormattingEnabled = true;
            this.nRegProxGainX.IntegralHeight = false;
            this.nRegProxGainX.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x",
            "8x"});
            this.nRegProxGainX.Location = new System.Drawing.Point(206, 117);
            this.nRegProxGainX.Name = "nRegProxGainX";
            this.nRegProxGainX.Size = new System.Drawing.Size(74, 21);
            this.nRegProxGainX.TabIndex = 276;
            this.nRegProxGainX.SelectedIndexChanged += new System.EventHandler(this.nRegProxGainX_SelectedIndexChanged);
            //
            // nRegPDIODE_X
            //
            this.nRegPDIODE_X.DropDownHeight = 130;
            this.nRegPDIODE_X.FormattingEnabled = true;
            this.nRegPDIODE_X.IntegralHeight = false;
            this.nRegPDIODE_X.Items.AddRange(new object[] {
            "Neither",
            "CH0",
            "CH1",
            "Both"});
            this.nRegPDIODE_X.Location = new System.Drawing.Point(206, 93);
            this.nRegPDIODE_X.Name = "nRegPDIODE_X";
            this.nRegPDIODE_X.Size = new System.Drawing.Size(74, 21);
            this.nRegPDIODE_X.TabIndex = 275;
            this.nRegPDIODE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPDIODE_X_SelectedIndexChanged);
            //
            // nRegPDRIVE_mA
            //
            this.nRegPDRIVE_mA.DropDownHeight = 130;
            this.nRegPDRIVE_mA.FormattingEnabled = true;
            this.nRegPDRIVE_mA.IntegralHeight = false;
            this.nRegPDRIVE_mA.Items.AddRange(new object[] {
            "100",
            "50",
            "25",
            "12"});
            this.nRegPDRIVE_mA.Location = new System.Drawing.Point(206, 69);
            this.nRegPDRIVE_mA.Name = "nRegPDRIVE_mA";
            this.nRegPDRIVE_mA.Size = new System.Drawing.Size(74, 21);
            this.nRegPDRIVE_mA.TabIndex = 274;
            this.nRegPDRIVE_mA.SelectedIndexChanged += new System.EventHandler(this.nRegPDRIVE_mA_SelectedIndexChanged);
            //
            // tRegPTIME_ms
            //
            tRegPTIME_ms.BackColor = System.Drawing.Color.Transparent;
            tRegPTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
            tRegPTIME_ms.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tRegPTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            tRegPTIME_ms.Location = new System.Drawing.Point(286, 9);
            tRegPTIME_ms.Name = "tRegPTIME_ms";
            tRegPTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tRegPTIME_ms.Size = new System.Drawing.Size(79, 19);
            tRegPTIME_ms.TabIndex = 265;
            tRegPTIME_ms.Text = "2.72 ms";
            tRegPTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // nRegPTIME_ms
            //
            nRegPTIME_ms.BackColor = System.Drawing.SystemColors.Control;
            nRegPTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
            nRegPTIME_ms.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            nRegPTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            nRegPTIME_ms.Location = new System.Drawing.Point(206, 6);
            nRegPTIME_ms.Name = "nRegPTIME_ms";
            nRegPTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            nRegPTIME_ms.Size = new System.Drawing.Size(74, 25);
            nRegPTIME_ms.TabIndex = 268;
            nRegPTIME_ms.Text = "2.7 ms";
            nRegPTIME_ms.UseVisualStyleBackColor = false;
            nRegPTIME_ms.Click += new System.EventHandler(this.nRegPTIME_ms_Click);
            //
            // nRegPPULSE_X
            //
            this.nRegPPULSE_X.DropDownHeight = 130;
            this.nRegPPULSE_X.FormattingEnabled = true;
            this.nRegPPULSE_X.IntegralHeight = false;
            this.nRegPPULSE_X.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "255"});
            this.nRegPPULSE_X.Location = new System.Drawing.Point(205, 32);
            this.nRegPPULSE_X.Name = "nRegPPULSE_X";
            this.nRegPPULSE_X.Size = new System.Drawing.Size(74, 21);
            this.nRegPPULSE_X.TabIndex = 272;
            this.nRegPPULSE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPPULSE_X_SelectedIndexChanged);
            //
            // nRegPPULSE_us
            //
            nRegPPULSE_us.BackColor = System.Drawing.SystemColors.Control;
            nRegPPULSE_us.Cursor = System.Windows.Forms.Cursors.Default;
            nRegPPULSE_us.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            nRegPPULSE_us.ForeColor = System.Drawing.SystemColors.ControlText;
            nRegPPULSE_us.Location = new System.Drawing.Point(293, 34);
            nRegPPULSE_us.Name = "nRegPPULSE_us";
            nRegPPULSE_us.RightToLeft = System.Windows.Forms.RightToLeft.No;
            nRegPPULSE_us.Size = new System.Drawing.Size(65, 16);
            nRegPPULSE_us.TabIndex = 273;
            nRegPPULSE_us.Text = "16 us";
            nRegPPULSE_us.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // groupBox18
            //
            this.groupBox18.Controls.Add(this.nRegProxGainR);
            this.groupBox18.Controls.Add(this.label24);
            this.groupBox18.Controls.Add(this.lRegProxGain);
            this.groupBox18.Controls.Add(this.nRegPDIODE);
            this.groupBox18.Controls.Add(this.label23);
            this.groupBox18.Controls.Add(this.nRegPDRIVE);
            this.groupBox18.Location = new System.Drawing.Point(10, 57);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(183, 85);
            this.groupBox18.TabIndex = 270;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Control (0x0F)";
            //
            // nRegProxGainR
            //
            this.nRegProxGainR.Hexadecimal = true;
            this.nRegProxGainR.Location = new System.Drawing.Point(117, 59);
            this.nRegProxGainR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nRegProxGainR.Name = "nRegProxGainR";
            this.nRegProxGainR.Size = new System.Drawing.Size(48, 20);
            this.nRegProxGainR.TabIndex = 249;
            this.nRegProxGainR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nRegProxGainR.ValueChanged += new System.EventHandler(this.nRegProxGainR_ValueChanged);
            //
            // label24
            //
            label24.BackColor = System.Drawing.SystemColors.Control;
            label24.Cursor = System.Windows.Forms.Cursors.Default;
            label24.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label24.ForeColor = System.Drawing.SystemColors.ControlText;
            label24.Location = new System.Drawing.Point(4, 38);
            label24.Name = "label24";
            label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label24.Size = new System.Drawing.Size(98, 21);
            label24.TabIndex = 250;
            label24.Text = "PDIODE (5:4)";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lRegProxGain
            //
            lRegProxGain.BackColor = System.Drawing.SystemColors.Control;
            lRegProxGain.Cursor = System.Windows.Forms.Cursors.Default;
            lRegProxGain.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            lRegProxGain.ForeColor = System.Drawing.SystemColors.ControlText;
            lRegProxGain.Location = new System.Drawing.Point(4, 59);
            lRegProxGain.Name = "lRegProxGain";
            lRegProxGain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lRegProxGain.Size = new System.Drawing.Size(98, 21);
            lRegProxGain.TabIndex = 225;
            lRegProxGain.Text = "PGAIN (3:2)";
            lRegProxGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nRegPDIODE
            //
            this.nRegPDIODE.Hexadecimal = true;
            this.nRegPDIODE.Location = new System.Drawing.Point(117, 38);
            this.nRegPDIODE.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nRegPDIODE.Name = "nRegPDIODE";
            this.nRegPDIODE.Size = new System.Drawing.Size(48, 20);
            this.nRegPDIODE.TabIndex = 251;
            this.nRegPDIODE.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nRegPDIODE.ValueChanged += new System.EventHandler(this.nRegPDIODE_ValueChanged);
            //
            // label23
            //
            label23.BackColor = System.Drawing.SystemColors.Control;
            label23.Cursor = System.Windows.Forms.Cursors.Default;
            label23.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label23.ForeColor = System.Drawing.SystemColors.ControlText;
            label23.Location = new System.Drawing.Point(4, 17);
            label23.Name = "label23";
            label23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label23.Size = new System.Drawing.Size(98, 21);
            label23.TabIndex = 248;
            label23.Text = "PDRIVE (7:6)";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nRegPDRIVE
            //
            this.nRegPDRIVE.Hexadecimal = true;
            this.nRegPDRIVE.Location = new System.Drawing.Point(117, 17);
            this.nRegPDRIVE.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nRegPDRIVE.Name = "nRegPDRIVE";
            this.nRegPDRIVE.Size = new System.Drawing.Size(48, 20);
            this.nRegPDRIVE.TabIndex = 249;
            this.nRegPDRIVE.ValueChanged += new System.EventHandler(this.nRegPDRIVE_ValueChanged);
            //
            // tRegPDRIVE_mA
            //
            tRegPDRIVE_mA.BackColor = System.Drawing.Color.Transparent;
            tRegPDRIVE_mA.Cursor = System.Windows.Forms.Cursors.Default;
            tRegPDRIVE_mA.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tRegPDRIVE_mA.ForeColor = System.Drawing.SystemColors.ControlText;
            tRegPDRIVE_mA.Location = new System.Drawing.Point(304, 69);
            tRegPDRIVE_mA.Name = "tRegPDRIVE_mA";
            tRegPDRIVE_mA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tRegPDRIVE_mA.Size = new System.Drawing.Size(61, 17);
            tRegPDRIVE_mA.TabIndex = 266;
            tRegPDRIVE_mA.Text = "100 mA";
            tRegPDRIVE_mA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tRegPDIODE
            //
            tRegPDIODE.BackColor = System.Drawing.Color.Transparent;
            tRegPDIODE.Cursor = System.Windows.Forms.Cursors.Default;
            tRegPDIODE.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tRegPDIODE.ForeColor = System.Drawing.SystemColors.ControlText;
            tRegPDIODE.Location = new System.Drawing.Point(297, 97);
            tRegPDIODE.Name = "tRegPDIODE";
            tRegPDIODE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tRegPDIODE.Size = new System.Drawing.Size(61, 17);
            tRegPDIODE.TabIndex = 271;
            tRegPDIODE.Text = "CH1";
            tRegPDIODE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tabInputsRegisterProxInt
            //
            this.tabInputsRegisterProxInt.Controls.Add(this.label13);
            this.tabInputsRegisterProxInt.Controls.Add(this.label14);
            this.tabInputsRegisterProxInt.Controls.Add(this.label11);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.label12);
            this.tabInputsRegisterProxInt.Controls.Add(this.groupBox25);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPILT);
            this.tabInputsRegisterProxInt.Controls.Add(this.bProx_T20);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPIHT);
            this.tabInputsRegisterProxInt.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProxInt.Name = "tabInputsRegisterProxInt";
            this.tabInputsRegisterProxInt.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProxInt.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProxInt.TabIndex = 4;
            this.tabInputsRegisterProxInt.Text = "Prox Interrupt";
            this.tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
            //
            // label13
            //
            label13.BackColor = System.Drawing.SystemColors.Control;
            label13.Cursor = System.Windows.Forms.Cursors.Default;
            label13.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label13.ForeColor = System.Drawing.SystemColors.ControlText;
            label13.Location = new System.Drawing.Point(13, 11);
            label13.Name = "label13";
            label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label13.Size = new System.Drawing.Size(96, 21);
            label13.TabIndex = 295;
            label13.Text = "PILTH (0x09)";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label14
            //
            label14.BackColor = System.Drawing.SystemColors.Control;
            label14.Cursor = System.Windows.Forms.Cursors.Default;
            label14.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label14.ForeColor = System.Drawing.SystemColors.ControlText;
            label14.Location = new System.Drawing.Point(213, 11);
            label14.Name = "label14";
            label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label14.Size = new System.Drawing.Size(89, 21);
            label14.TabIndex = 296;
            label14.Text = "PILTL (0x08)";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label11
            //
            label11.BackColor = System.Drawing.SystemColors.Control;
            label11.Cursor = System.Windows.Forms.Cursors.Default;
            label11.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label11.ForeColor = System.Drawing.SystemColors.ControlText;
            label11.Location = new System.Drawing.Point(14, 39);
            label11.Name = "label11";
            label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label11.Size = new System.Drawing.Size(94, 21);
            label11.TabIndex = 293;
            label11.Text = "PIHTH (0x0B)";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegPIHTL
            //
            this.nRegPIHTL.Hexadecimal = true;
            this.nRegPIHTL.Location = new System.Drawing.Point(163, 40);
            this.nRegPIHTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPIHTL.Name = "nRegPIHTL";
            this.nRegPIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTL.TabIndex = 298;
            this.nRegPIHTL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPIHTL.ValueChanged += new System.EventHandler(this.nRegPIHTL_ValueChanged);
            //
            // nRegPIHTH
            //
            this.nRegPIHTH.Hexadecimal = true;
            this.nRegPIHTH.Location = new System.Drawing.Point(109, 40);
            this.nRegPIHTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPIHTH.Name = "nRegPIHTH";
            this.nRegPIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTH.TabIndex = 299;
            this.nRegPIHTH.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nRegPIHTH.ValueChanged += new System.EventHandler(this.nRegPIHTH_ValueChanged);
            //
            // nRegPILTH
            //
            this.nRegPILTH.Hexadecimal = true;
            this.nRegPILTH.Location = new System.Drawing.Point(109, 12);
            this.nRegPILTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPILTH.Name = "nRegPILTH";
            this.nRegPILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTH.TabIndex = 297;
            this.nRegPILTH.ValueChanged += new System.EventHandler(this.nRegPILTH_ValueChanged);
            //
            // nRegPILTL
            //
            this.nRegPILTL.Hexadecimal = true;
            this.nRegPILTL.Location = new System.Drawing.Point(163, 12);
            this.nRegPILTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegPILTL.Name = "nRegPILTL";
            this.nRegPILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTL.TabIndex = 300;
            this.nRegPILTL.ValueChanged += new System.EventHandler(this.nRegPILTL_ValueChanged);
            //
            // label12
            //
            label12.BackColor = System.Drawing.SystemColors.Control;
            label12.Cursor = System.Windows.Forms.Cursors.Default;
            label12.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label12.ForeColor = System.Drawing.SystemColors.ControlText;
            label12.Location = new System.Drawing.Point(211, 39);
            label12.Name = "label12";
            label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label12.Size = new System.Drawing.Size(91, 21);
            label12.TabIndex = 294;
            label12.Text = "PIHTL (0x0A)";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // groupBox25
            //
            this.groupBox25.Controls.Add(this.nRegPPERS);
            this.groupBox25.Controls.Add(this.label44);
            this.groupBox25.Location = new System.Drawing.Point(9, 69);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(166, 48);
            this.groupBox25.TabIndex = 286;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "PERS (0x0C)";
            //
            // nRegPPERS
            //
            this.nRegPPERS.Hexadecimal = true;
            this.nRegPPERS.Location = new System.Drawing.Point(100, 19);
            this.nRegPPERS.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nRegPPERS.Name = "nRegPPERS";
            this.nRegPPERS.Size = new System.Drawing.Size(48, 20);
            this.nRegPPERS.TabIndex = 5;
            this.nRegPPERS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(17, 22);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(64, 13);
            this.label44.TabIndex = 5;
            this.label44.Text = "PPERS(7:4)";
            //
            // tPILT
            //
            tPILT.BackColor = System.Drawing.Color.Transparent;
            tPILT.Cursor = System.Windows.Forms.Cursors.Default;
            tPILT.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tPILT.ForeColor = System.Drawing.SystemColors.ControlText;
            tPILT.Location = new System.Drawing.Point(312, 6);
            tPILT.Name = "tPILT";
            tPILT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tPILT.Size = new System.Drawing.Size(52, 19);
            tPILT.TabIndex = 283;
            tPILT.Text = "0";
            tPILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bProx_T20
            //
            bProx_T20.BackColor = System.Drawing.SystemColors.Control;
            bProx_T20.Cursor = System.Windows.Forms.Cursors.Default;
            bProx_T20.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            bProx_T20.ForeColor = System.Drawing.SystemColors.ControlText;
            bProx_T20.Location = new System.Drawing.Point(307, 24);
            bProx_T20.Name = "bProx_T20";
            bProx_T20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            bProx_T20.Size = new System.Drawing.Size(64, 25);
            bProx_T20.TabIndex = 285;
            bProx_T20.Text = "+/-3Stdev";
            bProx_T20.UseVisualStyleBackColor = false;
            bProx_T20.Click += new System.EventHandler(this.bProx_T20_Click);
            //
            // tPIHT
            //
            tPIHT.BackColor = System.Drawing.Color.Transparent;
            tPIHT.Cursor = System.Windows.Forms.Cursors.Default;
            tPIHT.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            tPIHT.ForeColor = System.Drawing.SystemColors.ControlText;
            tPIHT.Location = new System.Drawing.Point(314, 53);
            tPIHT.Name = "tPIHT";
            tPIHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tPIHT.Size = new System.Drawing.Size(52, 19);
            tPIHT.TabIndex = 282;
            tPIHT.Text = "0";
            tPIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            //
            // tabInputs
            //
            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabInputFunctional);
            this.tabInputs.Controls.Add(this.tabInputDemo);
            this.tabInputs.Controls.Add(this.tabInputLuxEq);
            this.tabInputs.Controls.Add(this.tabInputsTest);
            this.tabInputs.Controls.Add(this.tabInputLongDist);
            this.tabInputs.Location = new System.Drawing.Point(4, 33);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.SelectedIndex = 0;
            this.tabInputs.Size = new System.Drawing.Size(395, 244);
            this.tabInputs.TabIndex = 266;
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            //
            // tabInputRegister
            //
            this.tabInputRegister.Controls.Add(this.tabInputsRegister);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegister.Size = new System.Drawing.Size(387, 218);
            this.tabInputRegister.TabIndex = 0;
            this.tabInputRegister.Text = "Register";
            this.tabInputRegister.UseVisualStyleBackColor = true;
            //
            // tabInputFunctional
            //
            this.tabInputFunctional.Controls.Add(this.gFunctProxSensor);
            this.tabInputFunctional.Controls.Add(this.fraWTIME);
            this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
            this.tabInputFunctional.Controls.Add(this.gbGang);
            this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabInputFunctional.Name = "tabInputFunctional";
            this.tabInputFunctional.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputFunctional.Size = new System.Drawing.Size(387, 218);
            this.tabInputFunctional.TabIndex = 1;
            this.tabInputFunctional.Text = "Functional";
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            //
            // gFunctProxSensor
            //
            gFunctProxSensor.BackColor = System.Drawing.SystemColors.Control;
            gFunctProxSensor.Controls.Add(this.lProxReleaseThresh);
            gFunctProxSensor.Controls.Add(this.lProxDetectThresh);
            gFunctProxSensor.Controls.Add(this.cbStdevSelect);
            gFunctProxSensor.Controls.Add(this.bFcnPowerDown);
            gFunctProxSensor.Controls.Add(this.bFcnPowerUp);
            gFunctProxSensor.Controls.Add(this.nFcnProxSet6Stdev);
            gFunctProxSensor.Controls.Add(this.lProxDetectThreshLabel);
            gFunctProxSensor.Controls.Add(this.label86);
            gFunctProxSensor.Controls.Add(this.cbTestProxSamples);
            gFunctProxSensor.Controls.Add(this.label18);
            gFunctProxSensor.Controls.Add(this.sldrProxRelease);
            gFunctProxSensor.Controls.Add(this.nFcnProxDiode);
            gFunctProxSensor.Controls.Add(this.nFcnProxTime);
            gFunctProxSensor.Controls.Add(this.sldrProxDetect);
            gFunctProxSensor.Controls.Add(this.nFcnProxPower);
            gFunctProxSensor.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            gFunctProxSensor.ForeColor = System.Drawing.SystemColors.ControlText;
            gFunctProxSensor.Location = new System.Drawing.Point(171, 9);
            gFunctProxSensor.Name = "gFunctProxSensor";
            gFunctProxSensor.Padding = new System.Windows.Forms.Padding(0);
            gFunctProxSensor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            gFunctProxSensor.Size = new System.Drawing.Size(210, 203);
            gFunctProxSensor.TabIndex = 198;
            gFunctProxSensor.TabStop = false;
            gFunctProxSensor.Text = "Proximity Sensor";
            //
            // lProxReleaseThresh
            //
            this.lProxReleaseThresh.BackColor = System.Drawing.SystemColors.Window;
            this.lProxReleaseThresh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lProxReleaseThresh.Location = new System.Drawing.Point(149, 72);
            this.lProxReleaseThresh.Name = "lProxReleaseThresh";
            this.lProxReleaseThresh.Size = new System.Drawing.Size(42, 20);
            this.lProxReleaseThresh.TabIndex = 342;
            this.lProxReleaseThresh.Text = "400";
            this.lProxReleaseThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lProxDetectThresh
            //
            this.lProxDetectThresh.BackColor = System.Drawing.SystemColors.Window;
            this.lProxDetectThresh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lProxDetectThresh.Location = new System.Drawing.Point(149, 141);
            this.lProxDetectThresh.Name = "lProxDetectThresh";
            this.lProxDetectThresh.Size = new System.Drawing.Size(42, 20);
            this.lProxDetectThresh.TabIndex = 341;
            this.lProxDetectThresh.Text = "600";
            this.lProxDetectThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cbStdevSelect
            //
            this.cbStdevSelect.FormattingEnabled = true;
            this.cbStdevSelect.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cbStdevSelect.Location = new System.Drawing.Point(166, 117);
            this.cbStdevSelect.Name = "cbStdevSelect";
            this.cbStdevSelect.Size = new System.Drawing.Size(37, 22);
            this.cbStdevSelect.TabIndex = 340;
            this.cbStdevSelect.Text = "6";
            //
            // bFcnPowerDown
            //
            this.bFcnPowerDown.Font = new System.Drawing.Font("Arial", (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bFcnPowerDown.Location = new System.Drawing.Point(1, 14);
            this.bFcnPowerDown.Name = "bFcnPowerDown";
            this.bFcnPowerDown.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerDown.TabIndex = 339;
            this.bFcnPowerDown.Text = "↓";
            this.bFcnPowerDown.UseVisualStyleBackColor = true;
            this.bFcnPowerDown.Click += new System.EventHandler(this.bFcnPowerDown_Click);
            //
            // bFcnPowerUp
            //
            this.bFcnPowerUp.Font = new System.Drawing.Font("Arial", (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bFcnPowerUp.Location = new System.Drawing.Point(17, 14);
            this.bFcnPowerUp.Name = "bFcnPowerUp";
            this.bFcnPowerUp.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerUp.TabIndex = 338;
            this.bFcnPowerUp.Text = "↑";
            this.bFcnPowerUp.UseVisualStyleBackColor = true;
            this.bFcnPowerUp.Click += new System.EventHandler(this.bFcnPowerUp_Click);
            //
            // nFcnProxSet6Stdev
            //
            this.nFcnProxSet6Stdev.Location = new System.Drawing.Point(146, 95);
            this.nFcnProxSet6Stdev.Name = "nFcnProxSet6Stdev";
            this.nFcnProxSet6Stdev.Size = new System.Drawing.Size(60, 21);
            this.nFcnProxSet6Stdev.TabIndex = 334;
            this.nFcnProxSet6Stdev.Text = "set stdev";
            this.nFcnProxSet6Stdev.UseVisualStyleBackColor = true;
            this.nFcnProxSet6Stdev.Click += new System.EventHandler(this.nFcnProxSet6Stdev_Click);
            //
            // lProxDetectThreshLabel
            //
            lProxDetectThreshLabel.BackColor = System.Drawing.Color.Transparent;
            lProxDetectThreshLabel.Cursor = System.Windows.Forms.Cursors.Default;
            lProxDetectThreshLabel.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            lProxDetectThreshLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            lProxDetectThreshLabel.Location = new System.Drawing.Point(7, 113);
            lProxDetectThreshLabel.Name = "lProxDetectThreshLabel";
            lProxDetectThreshLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lProxDetectThreshLabel.Size = new System.Drawing.Size(141, 23);
            lProxDetectThreshLabel.TabIndex = 195;
            lProxDetectThreshLabel.Text = "Prox Detect Threshold";
            lProxDetectThreshLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label86
            //
            label86.BackColor = System.Drawing.Color.Transparent;
            label86.Cursor = System.Windows.Forms.Cursors.Default;
            label86.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label86.ForeColor = System.Drawing.SystemColors.ControlText;
            label86.Location = new System.Drawing.Point(9, 60);
            label86.Name = "label86";
            label86.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label86.Size = new System.Drawing.Size(145, 23);
            label86.TabIndex = 332;
            label86.Text = "Prox Release Threshold";
            label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cbTestProxSamples
            //
            this.cbTestProxSamples.DropDownHeight = 130;
            this.cbTestProxSamples.FormattingEnabled = true;
            this.cbTestProxSamples.IntegralHeight = false;
            this.cbTestProxSamples.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256",
            "512"});
            this.cbTestProxSamples.Location = new System.Drawing.Point(156, 43);
            this.cbTestProxSamples.Name = "cbTestProxSamples";
            this.cbTestProxSamples.Size = new System.Drawing.Size(47, 22);
            this.cbTestProxSamples.TabIndex = 176;
            this.cbTestProxSamples.Text = "32";
            this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);
            //
            // label18
            //
            label18.BackColor = System.Drawing.Color.White;
            label18.Cursor = System.Windows.Forms.Cursors.Default;
            label18.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label18.ForeColor = System.Drawing.SystemColors.ControlText;
            label18.Location = new System.Drawing.Point(150, 11);
            label18.Name = "label18";
            label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label18.Size = new System.Drawing.Size(58, 28);
            label18.TabIndex = 177;
            label18.Text = "Averaging Length";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // sldrProxRelease
            //
            this.sldrProxRelease.Location = new System.Drawing.Point(2, 81);
            this.sldrProxRelease.Maximum = 1023;
            this.sldrProxRelease.Minimum = 1;
            this.sldrProxRelease.Name = "sldrProxRelease";
            this.sldrProxRelease.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sldrProxRelease.Size = new System.Drawing.Size(147, 45);
            this.sldrProxRelease.TabIndex = 329;
            this.sldrProxRelease.TickFrequency = 64;
            this.sldrProxRelease.Value = 400;
            this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);
            //
            // nFcnProxDiode
            //
            this.nFcnProxDiode.DropDownHeight = 130;
            this.nFcnProxDiode.FormattingEnabled = true;
            this.nFcnProxDiode.IntegralHeight = false;
            this.nFcnProxDiode.Items.AddRange(new object[] {
            "Neither",
            "CH0",
            "CH1",
            "Both"});
            this.nFcnProxDiode.Location = new System.Drawing.Point(88, 39);
            this.nFcnProxDiode.Name = "nFcnProxDiode";
            this.nFcnProxDiode.Size = new System.Drawing.Size(60, 22);
            this.nFcnProxDiode.TabIndex = 104;
            this.nFcnProxDiode.Text = "CH1";
            this.nFcnProxDiode.SelectedIndexChanged += new System.EventHandler(this.ProxDiode_SelectedIndexChanged);
            //
            // nFcnProxTime
            //
            nFcnProxTime.BackColor = System.Drawing.Color.Transparent;
            nFcnProxTime.Cursor = System.Windows.Forms.Cursors.Default;
            nFcnProxTime.Font = new System.Drawing.Font("Tahoma", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            nFcnProxTime.ForeColor = System.Drawing.SystemColors.ControlText;
            nFcnProxTime.Location = new System.Drawing.Point(32, 42);
            nFcnProxTime.Name = "nFcnProxTime";
            nFcnProxTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            nFcnProxTime.Size = new System.Drawing.Size(54, 19);
            nFcnProxTime.TabIndex = 167;
            nFcnProxTime.Text = "2.72 ms";
            nFcnProxTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // sldrProxDetect
            //
            this.sldrProxDetect.Location = new System.Drawing.Point(2, 134);
            this.sldrProxDetect.Maximum = 1023;
            this.sldrProxDetect.Minimum = 1;
            this.sldrProxDetect.Name = "sldrProxDetect";
            this.sldrProxDetect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sldrProxDetect.Size = new System.Drawing.Size(147, 45);
            this.sldrProxDetect.TabIndex = 199;
            this.sldrProxDetect.TickFrequency = 64;
            this.sldrProxDetect.Value = 600;
            this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);
            //
            // nFcnProxPower
            //
            this.nFcnProxPower.DropDownHeight = 130;
            this.nFcnProxPower.FormattingEnabled = true;
            this.nFcnProxPower.IntegralHeight = false;
            this.nFcnProxPower.Items.AddRange(new object[] {
            "12 mA, 1 Pulse",
            "25 mA, 1 Pulse",
            "50 mA, 1 Pulse",
            "100 mA, 1 Pulse",
            "100 mA, 2 Pulses",
            "100 mA, 4 Pulses",
            "100 mA, 8 Pulses",
            "100 mA, 16 Pulses",
            "100 mA, 32 Pulses",
            "100 mA, 64 Pulses",
            "100 mA, 128 Pulses",
            "100 mA, 255 Pulses"});
            this.nFcnProxPower.Location = new System.Drawing.Point(32, 15);
            this.nFcnProxPower.Name = "nFcnProxPower";
            this.nFcnProxPower.Size = new System.Drawing.Size(116, 22);
            this.nFcnProxPower.TabIndex = 103;
            this.nFcnProxPower.Text = "100 mA, 8 Pulses";
            this.nFcnProxPower.SelectedIndexChanged += new System.EventHandler(this.ProxPower_SelectedIndexChanged);
            //
            // fraWTIME
            //
            this.fraWTIME.BackColor = System.Drawing.SystemColors.Control;
            this.fraWTIME.Controls.Add(this.label26);
            this.fraWTIME.Controls.Add(this.nFcnWaitTime);
            this.fraWTIME.Controls.Add(this.nFcnWTime);
            this.fraWTIME.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fraWTIME.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraWTIME.Location = new System.Drawing.Point(14, 97);
            this.fraWTIME.Name = "fraWTIME";
            this.fraWTIME.Padding = new System.Windows.Forms.Padding(0);
            this.fraWTIME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraWTIME.Size = new System.Drawing.Size(151, 62);
            this.fraWTIME.TabIndex = 197;
            this.fraWTIME.TabStop = false;
            this.fraWTIME.Text = "Wait Time";
            //
            // label26
            //
            label26.BackColor = System.Drawing.SystemColors.Control;
            label26.Cursor = System.Windows.Forms.Cursors.Default;
            label26.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label26.ForeColor = System.Drawing.SystemColors.ControlText;
            label26.Location = new System.Drawing.Point(5, 22);
            label26.Name = "label26";
            label26.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label26.Size = new System.Drawing.Size(55, 19);
            label26.TabIndex = 123;
            label26.Text = "Time (ms)";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnWaitTime
            //
            this.nFcnWaitTime.DropDownHeight = 130;
            this.nFcnWaitTime.FormattingEnabled = true;
            this.nFcnWaitTime.IntegralHeight = false;
            this.nFcnWaitTime.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "50",
            "100",
            "400",
            "692"});
            this.nFcnWaitTime.Location = new System.Drawing.Point(66, 15);
            this.nFcnWaitTime.Name = "nFcnWaitTime";
            this.nFcnWaitTime.Size = new System.Drawing.Size(74, 22);
            this.nFcnWaitTime.TabIndex = 111;
            this.nFcnWaitTime.Text = "2.72";
            this.nFcnWaitTime.SelectedIndexChanged += new System.EventHandler(this.WaitTime_SelectedIndexChanged);
            //
            // nFcnWTime
            //
            nFcnWTime.BackColor = System.Drawing.SystemColors.Control;
            nFcnWTime.Cursor = System.Windows.Forms.Cursors.Default;
            nFcnWTime.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            nFcnWTime.ForeColor = System.Drawing.SystemColors.ControlText;
            nFcnWTime.Location = new System.Drawing.Point(75, 40);
            nFcnWTime.Name = "nFcnWTime";
            nFcnWTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            nFcnWTime.Size = new System.Drawing.Size(65, 16);
            nFcnWTime.TabIndex = 100;
            nFcnWTime.Text = "2.72 ms";
            nFcnWTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // gFunctALSSensor
            //
            this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
            this.gFunctALSSensor.Controls.Add(this.label27);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
            this.gFunctALSSensor.Controls.Add(this.label30);
            this.gFunctALSSensor.Controls.Add(this.nFcnATime);
            this.gFunctALSSensor.Location = new System.Drawing.Point(14, 9);
            this.gFunctALSSensor.Name = "gFunctALSSensor";
            this.gFunctALSSensor.Size = new System.Drawing.Size(151, 83);
            this.gFunctALSSensor.TabIndex = 196;
            this.gFunctALSSensor.TabStop = false;
            this.gFunctALSSensor.Text = "ALS Sensor";
            //
            // nFcnALSTime
            //
            this.nFcnALSTime.DropDownHeight = 135;
            this.nFcnALSTime.FormattingEnabled = true;
            this.nFcnALSTime.IntegralHeight = false;
            this.nFcnALSTime.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "692"});
            this.nFcnALSTime.Location = new System.Drawing.Point(69, 40);
            this.nFcnALSTime.Name = "nFcnALSTime";
            this.nFcnALSTime.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSTime.TabIndex = 174;
            this.nFcnALSTime.Text = "50";
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);
            //
            // label27
            //
            label27.BackColor = System.Drawing.SystemColors.Control;
            label27.Cursor = System.Windows.Forms.Cursors.Default;
            label27.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label27.ForeColor = System.Drawing.SystemColors.ControlText;
            label27.Location = new System.Drawing.Point(6, 15);
            label27.Name = "label27";
            label27.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label27.Size = new System.Drawing.Size(54, 22);
            label27.TabIndex = 177;
            label27.Text = "Gain";
            label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnALSGain
            //
            this.nFcnALSGain.DropDownHeight = 130;
            this.nFcnALSGain.FormattingEnabled = true;
            this.nFcnALSGain.IntegralHeight = false;
            this.nFcnALSGain.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "120"});
            this.nFcnALSGain.Location = new System.Drawing.Point(69, 15);
            this.nFcnALSGain.Name = "nFcnALSGain";
            this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSGain.TabIndex = 176;
            this.nFcnALSGain.Text = "1";
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);
            //
            // label30
            //
            label30.BackColor = System.Drawing.SystemColors.Control;
            label30.Cursor = System.Windows.Forms.Cursors.Default;
            label30.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label30.ForeColor = System.Drawing.SystemColors.ControlText;
            label30.Location = new System.Drawing.Point(7, 41);
            label30.Name = "label30";
            label30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label30.Size = new System.Drawing.Size(56, 19);
            label30.TabIndex = 175;
            label30.Text = "Time (ms)";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnATime
            //
            nFcnATime.BackColor = System.Drawing.SystemColors.Control;
            nFcnATime.Cursor = System.Windows.Forms.Cursors.Default;
            nFcnATime.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            nFcnATime.ForeColor = System.Drawing.SystemColors.ControlText;
            nFcnATime.Location = new System.Drawing.Point(71, 66);
            nFcnATime.Name = "nFcnATime";
            nFcnATime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            nFcnATime.Size = new System.Drawing.Size(69, 18);
            nFcnATime.TabIndex = 173;
            nFcnATime.Text = "2.72 ms";
            nFcnATime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // gbGang
            //
            this.gbGang.Controls.Add(this.cbEmbeddedPoll);
            this.gbGang.Controls.Add(this.cbGangEnable);
            this.gbGang.Controls.Add(this.bGesture_ReadMux);
            this.gbGang.Controls.Add(this.tMux_Data);
            this.gbGang.Controls.Add(this.cbGangSelect);
            this.gbGang.Location = new System.Drawing.Point(14, 157);
            this.gbGang.Name = "gbGang";
            this.gbGang.Size = new System.Drawing.Size(151, 59);
            this.gbGang.TabIndex = 307;
            this.gbGang.TabStop = false;
            this.gbGang.Text = "Gang";
            //
            // cbEmbeddedPoll
            //
            this.cbEmbeddedPoll.AutoSize = true;
            this.cbEmbeddedPoll.Checked = true;
            this.cbEmbeddedPoll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEmbeddedPoll.Location = new System.Drawing.Point(105, 17);
            this.cbEmbeddedPoll.Name = "cbEmbeddedPoll";
            this.cbEmbeddedPoll.Size = new System.Drawing.Size(40, 17);
            this.cbEmbeddedPoll.TabIndex = 365;
            this.cbEmbeddedPoll.Text = "EP";
            this.cbEmbeddedPoll.UseVisualStyleBackColor = true;
            this.cbEmbeddedPoll.CheckedChanged += new System.EventHandler(this.cbEmbeddedPoll_CheckedChanged);
            //
            // cbGangEnable
            //
            this.cbGangEnable.AutoSize = true;
            this.cbGangEnable.Location = new System.Drawing.Point(55, 17);
            this.cbGangEnable.Name = "cbGangEnable";
            this.cbGangEnable.Size = new System.Drawing.Size(52, 17);
            this.cbGangEnable.TabIndex = 335;
            this.cbGangEnable.Text = "Gang";
            this.cbGangEnable.UseVisualStyleBackColor = true;
            this.cbGangEnable.CheckedChanged += new System.EventHandler(this.cbGangEnable_CheckedChanged);
            //
            // bGesture_ReadMux
            //
            this.bGesture_ReadMux.BackColor = System.Drawing.SystemColors.Control;
            this.bGesture_ReadMux.Cursor = System.Windows.Forms.Cursors.Default;
            this.bGesture_ReadMux.Font = new System.Drawing.Font("Arial", (float)8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        }
        #endregion
        #endregion
	}
}

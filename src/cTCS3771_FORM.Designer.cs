namespace LorviBex
{
    partial class cTCS3771_FORM
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent- part 6.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.txtFcnChC.Name = "txtFcnChC";
            this.txtFcnChC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFcnChC.Size = new System.Drawing.Size(47, 17);
            this.txtFcnChC.TabIndex = 162;
            this.txtFcnChC.Text = "Clear";

            this.nFcnChCValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnChCValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnChCValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nFcnChCValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnChCValue.Location = new System.Drawing.Point(71, 16);
            this.nFcnChCValue.Name = "nFcnChCValue";
            this.nFcnChCValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnChCValue.Size = new System.Drawing.Size(72, 16);
            this.nFcnChCValue.TabIndex = 161;
            this.nFcnChCValue.Text = "0";
            this.nFcnChCValue.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tabOutputRegister.Controls.Add(this.groupBox1);
            this.tabOutputRegister.Controls.Add(this.gInterrupt);
            this.tabOutputRegister.Controls.Add(this.tRegID);
            this.tabOutputRegister.Controls.Add(this.label28);
            this.tabOutputRegister.Controls.Add(this.gStatus);
            this.tabOutputRegister.Controls.Add(this.gRegOutProx);
            this.tabOutputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabOutputRegister.Name = "tabOutputRegister";
            this.tabOutputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputRegister.Size = new System.Drawing.Size(376, 218);
            this.tabOutputRegister.TabIndex = 0;
            this.tabOutputRegister.Text = "Register";
            this.tabOutputRegister.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.tRegBDATAH);
            this.groupBox1.Controls.Add(this.tRegBDATAL);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.nRegBDATA);
            this.groupBox1.Controls.Add(this.tRegGDATAH);
            this.groupBox1.Controls.Add(this.tRegGDATAL);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.nRegGDATA);
            this.groupBox1.Controls.Add(this.tRegRDATAH);
            this.groupBox1.Controls.Add(this.tRegRDATAL);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.nRegRDATA);
            this.groupBox1.Controls.Add(this.tRegCDATAH);
            this.groupBox1.Controls.Add(this.tRegCDATAL);
            this.groupBox1.Controls.Add(this.nRegCDATA);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Location = new System.Drawing.Point(158, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 126);
            this.groupBox1.TabIndex = 284;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color Data";

            this.tRegBDATAH.Location = new System.Drawing.Point(129, 98);
            this.tRegBDATAH.Name = "tRegBDATAH";
            this.tRegBDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegBDATAH.TabIndex = 282;
            this.tRegBDATAH.Text = "255";

            this.tRegBDATAL.Location = new System.Drawing.Point(95, 98);
            this.tRegBDATAL.Name = "tRegBDATAL";
            this.tRegBDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegBDATAL.TabIndex = 283;
            this.tRegBDATAL.Text = "255";

            this.label47.BackColor = System.Drawing.SystemColors.Control;
            this.label47.Cursor = System.Windows.Forms.Cursors.Default;
            this.label47.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label47.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Location = new System.Drawing.Point(3, 97);
            this.label47.Name = "label47";
            this.label47.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label47.Size = new System.Drawing.Size(92, 23);
            this.label47.TabIndex = 281;
            this.label47.Text = "BDATA(0x1A/1B)";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegBDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegBDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegBDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegBDATA.ForeColor = System.Drawing.Color.Blue;
            this.nRegBDATA.Location = new System.Drawing.Point(145, 97);
            this.nRegBDATA.Name = "nRegBDATA";
            this.nRegBDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegBDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegBDATA.TabIndex = 279;
            this.nRegBDATA.Text = "0";
            this.nRegBDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegGDATAH.Location = new System.Drawing.Point(129, 72);
            this.tRegGDATAH.Name = "tRegGDATAH";
            this.tRegGDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegGDATAH.TabIndex = 277;
            this.tRegGDATAH.Text = "255";

            this.tRegGDATAL.Location = new System.Drawing.Point(95, 72);
            this.tRegGDATAL.Name = "tRegGDATAL";
            this.tRegGDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegGDATAL.TabIndex = 278;
            this.tRegGDATAL.Text = "255";

            this.label20.BackColor = System.Drawing.SystemColors.Control;
            this.label20.Cursor = System.Windows.Forms.Cursors.Default;
            this.label20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(3, 71);
            this.label20.Name = "label20";
            this.label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label20.Size = new System.Drawing.Size(92, 23);
            this.label20.TabIndex = 276;
            this.label20.Text = "GDATA(0x18/19)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegGDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegGDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegGDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegGDATA.ForeColor = System.Drawing.Color.Green;
            this.nRegGDATA.Location = new System.Drawing.Point(145, 71);
            this.nRegGDATA.Name = "nRegGDATA";
            this.nRegGDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegGDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegGDATA.TabIndex = 274;
            this.nRegGDATA.Text = "0";
            this.nRegGDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegRDATAH.Location = new System.Drawing.Point(129, 46);
            this.tRegRDATAH.Name = "tRegRDATAH";
            this.tRegRDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegRDATAH.TabIndex = 267;
            this.tRegRDATAH.Text = "255";

            this.tRegRDATAL.Location = new System.Drawing.Point(95, 46);
            this.tRegRDATAL.Name = "tRegRDATAL";
            this.tRegRDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegRDATAL.TabIndex = 268;
            this.tRegRDATAL.Text = "255";

            this.label37.BackColor = System.Drawing.SystemColors.Control;
            this.label37.Cursor = System.Windows.Forms.Cursors.Default;
            this.label37.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label37.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Location = new System.Drawing.Point(3, 45);
            this.label37.Name = "label37";
            this.label37.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label37.Size = new System.Drawing.Size(92, 23);
            this.label37.TabIndex = 266;
            this.label37.Text = "RDATA(0x16/17)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.nRegRDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegRDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegRDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegRDATA.ForeColor = System.Drawing.Color.Red;
            this.nRegRDATA.Location = new System.Drawing.Point(145, 45);
            this.nRegRDATA.Name = "nRegRDATA";
            this.nRegRDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegRDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegRDATA.TabIndex = 259;
            this.nRegRDATA.Text = "0";
            this.nRegRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tRegCDATAH.Location = new System.Drawing.Point(129, 18);
            this.tRegCDATAH.Name = "tRegCDATAH";
            this.tRegCDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegCDATAH.TabIndex = 265;
            this.tRegCDATAH.Text = "255";

            this.tRegCDATAL.Location = new System.Drawing.Point(95, 19);
            this.tRegCDATAL.Name = "tRegCDATAL";
            this.tRegCDATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegCDATAL.TabIndex = 262;
            this.tRegCDATAL.Text = "255";

            this.nRegCDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegCDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegCDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegCDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nRegCDATA.Location = new System.Drawing.Point(149, 17);
            this.nRegCDATA.Name = "nRegCDATA";
            this.nRegCDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegCDATA.Size = new System.Drawing.Size(54, 23);
            this.nRegCDATA.TabIndex = 260;
            this.nRegCDATA.Text = "0";
            this.nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label35.BackColor = System.Drawing.SystemColors.Control;
            this.label35.Cursor = System.Windows.Forms.Cursors.Default;
            this.label35.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label35.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label35.Location = new System.Drawing.Point(3, 18);
            this.label35.Name = "label35";
            this.label35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label35.Size = new System.Drawing.Size(92, 23);
            this.label35.TabIndex = 261;
            this.label35.Text = "CDATA(0x14/15)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.gInterrupt.Controls.Add(this.bRegCtlClearProxInt);
            this.gInterrupt.Controls.Add(this.bRegCtlClearBothInt);
            this.gInterrupt.Controls.Add(this.tPINT);
            this.gInterrupt.Controls.Add(this.bRegCtlClearALSInt);
            this.gInterrupt.Controls.Add(this.tAINT);
            this.gInterrupt.Location = new System.Drawing.Point(6, 109);
            this.gInterrupt.Name = "gInterrupt";
            this.gInterrupt.Size = new System.Drawing.Size(136, 100);
            this.gInterrupt.TabIndex = 257;
            this.gInterrupt.TabStop = false;
            this.gInterrupt.Text = "Interrupts";

            this.bRegCtlClearProxInt.Location = new System.Drawing.Point(84, 17);
            this.bRegCtlClearProxInt.Name = "bRegCtlClearProxInt";
            this.bRegCtlClearProxInt.Size = new System.Drawing.Size(50, 25);
            this.bRegCtlClearProxInt.TabIndex = 0;
            this.bRegCtlClearProxInt.Text = "Clear";
            this.bRegCtlClearProxInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearProxInt.Click += new System.EventHandler(this.bRegCtlClearProxInt_Click);

            this.bRegCtlClearBothInt.Location = new System.Drawing.Point(29, 71);
            this.bRegCtlClearBothInt.Name = "bRegCtlClearBothInt";
            this.bRegCtlClearBothInt.Size = new System.Drawing.Size(82, 26);
            this.bRegCtlClearBothInt.TabIndex = 2;
            this.bRegCtlClearBothInt.Text = "Clear Both";
            this.bRegCtlClearBothInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearBothInt.Click += new System.EventHandler(this.bRegCtlClearBothInt_Click);

            this.tPINT.BackColor = System.Drawing.SystemColors.Control;
            this.tPINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tPINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPINT.Location = new System.Drawing.Point(3, 18);
            this.tPINT.Name = "tPINT";
            this.tPINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPINT.Size = new System.Drawing.Size(89, 21);
            this.tPINT.TabIndex = 227;
            this.tPINT.Text = "Prox False";
            this.tPINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.bRegCtlClearALSInt.Location = new System.Drawing.Point(84, 45);
            this.bRegCtlClearALSInt.Name = "bRegCtlClearALSInt";
            this.bRegCtlClearALSInt.Size = new System.Drawing.Size(50, 25);
            this.bRegCtlClearALSInt.TabIndex = 1;
            this.bRegCtlClearALSInt.Text = "Clear";
            this.bRegCtlClearALSInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearALSInt.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);

            this.tAINT.BackColor = System.Drawing.SystemColors.Control;
            this.tAINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tAINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tAINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tAINT.Location = new System.Drawing.Point(4, 47);
            this.tAINT.Name = "tAINT";
            this.tAINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tAINT.Size = new System.Drawing.Size(88, 21);
            this.tAINT.TabIndex = 226;
            this.tAINT.Text = "ALS False";
            this.tAINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.tRegID.Location = new System.Drawing.Point(101, 9);
            this.tRegID.Name = "tRegID";
            this.tRegID.Size = new System.Drawing.Size(45, 20);
            this.tRegID.TabIndex = 257;

            this.label28.BackColor = System.Drawing.SystemColors.Control;
            this.label28.Cursor = System.Windows.Forms.Cursors.Default;
            this.label28.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(9, 9);
            this.label28.Name = "label28";
            this.label28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label28.Size = new System.Drawing.Size(89, 21);
            this.label28.TabIndex = 256;
            this.label28.Text = "ID (0x12)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.gStatus.Controls.Add(this.tProx_Valid);
            this.gStatus.Controls.Add(this.tRegStatus);
            this.gStatus.Controls.Add(this.tALS_Valid);
            this.gStatus.Controls.Add(this.label29);
            this.gStatus.Location = new System.Drawing.Point(6, 31);
            this.gStatus.Name = "gStatus";
            this.gStatus.Size = new System.Drawing.Size(141, 78);
            this.gStatus.TabIndex = 254;
            this.gStatus.TabStop = false;

            this.tProx_Valid.BackColor = System.Drawing.SystemColors.Control;
            this.tProx_Valid.Cursor = System.Windows.Forms.Cursors.Default;
            this.tProx_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tProx_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tProx_Valid.Location = new System.Drawing.Point(4, 32);
            this.tProx_Valid.Name = "tProx_Valid";
            this.tProx_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tProx_Valid.Size = new System.Drawing.Size(114, 21);
            this.tProx_Valid.TabIndex = 256;
            this.tProx_Valid.Text = "Prox Valid False";
            this.tProx_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.tRegStatus.Location = new System.Drawing.Point(104, 11);
            this.tRegStatus.Name = "tRegStatus";
            this.tRegStatus.Size = new System.Drawing.Size(32, 20);
            this.tRegStatus.TabIndex = 255;
            this.tRegStatus.Text = "255";

            this.tALS_Valid.BackColor = System.Drawing.SystemColors.Control;
            this.tALS_Valid.Cursor = System.Windows.Forms.Cursors.Default;
            this.tALS_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.tALS_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tALS_Valid.Location = new System.Drawing.Point(4, 53);
            this.tALS_Valid.Name = "tALS_Valid";
            this.tALS_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tALS_Valid.Size = new System.Drawing.Size(114, 21);
            this.tALS_Valid.TabIndex = 230;
            this.tALS_Valid.Text = "ALS Valid False";
            this.tALS_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label29.BackColor = System.Drawing.SystemColors.Control;
            this.label29.Cursor = System.Windows.Forms.Cursors.Default;
            this.label29.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(3, 11);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label29.Size = new System.Drawing.Size(104, 21);
            this.label29.TabIndex = 225;
            this.label29.Text = "STATUS (0x13)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.gRegOutProx.Controls.Add(this.tRegPDATA);
            this.gRegOutProx.Controls.Add(this.tPDATA);
            this.gRegOutProx.Controls.Add(this.tRegPDATAH);
            this.gRegOutProx.Controls.Add(this.nRegPDATA);
            this.gRegOutProx.Controls.Add(this.tPDATAH);
            this.gRegOutProx.Location = new System.Drawing.Point(158, 147);
            this.gRegOutProx.Name = "gRegOutProx";
            this.gRegOutProx.Size = new System.Drawing.Size(209, 62);
            this.gRegOutProx.TabIndex = 285;
            this.gRegOutProx.TabStop = false;
            this.gRegOutProx.Text = "Proximity";

            this.tRegPDATA.Location = new System.Drawing.Point(112, 16);
            this.tRegPDATA.Name = "tRegPDATA";
            this.tRegPDATA.Size = new System.Drawing.Size(32, 20);
            this.tRegPDATA.TabIndex = 271;
            this.tRegPDATA.Text = "255";

            this.tPDATA.BackColor = System.Drawing.SystemColors.Control;
            this.tPDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPDATA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.tPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPDATA.Location = new System.Drawing.Point(3, 15);
            this.tPDATA.Name = "tPDATA";
            this.tPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPDATA.Size = new System.Drawing.Size(110, 23);
            this.tPDATA.TabIndex = 270;
            this.tPDATA.Text = "PDATA   (0x1C)";
            this.tPDATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tRegPDATAH.Location = new System.Drawing.Point(112, 35);
            this.tRegPDATAH.Name = "tRegPDATAH";
            this.tRegPDATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegPDATAH.TabIndex = 273;
            this.tRegPDATAH.Text = "255";

            this.nRegPDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegPDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegPDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                System.Convert.ToByte(0));
            this.nRegPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nRegPDATA.Location = new System.Drawing.Point(149, 24);
            this.nRegPDATA.Name = "nRegPDATA";
            this.nRegPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegPDATA.Size = new System.Drawing.Size(54, 19);
            this.nRegPDATA.TabIndex = 269;
            this.nRegPDATA.Text = "0";
            this.nRegPDATA.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.tPDATAH.BackColor = System.Drawing.SystemColors.Control;
            this.tPDATAH.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPDATAH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.tPDATAH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPDATAH.Location = new System.Drawing.Point(3, 34);
            this.tPDATAH.Name = "tPDATAH";
            this.tPDATAH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPDATAH.Size = new System.Drawing.Size(110, 23);
            this.tPDATAH.TabIndex = 272;
            this.tPDATAH.Text = "PDATAH (0x1D)";
            this.tPDATAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tabOutput.Controls.Add(this.tabOutputRegister);
            this.tabOutput.Controls.Add(this.tabOutputFunctional);
            this.tabOutput.Controls.Add(this.tabOutputLux);
            this.tabOutput.Controls.Add(this.tabOutputLuxMatrix);
            this.tabOutput.Controls.Add(this.tabOutputDemo);
            this.tabOutput.Controls.Add(this.tabOutputHisto);
            this.tabOutput.Controls.Add(this.tabOutputPlot);
            this.tabOutput.Controls.Add(this.tabOutputCIE);
            this.tabOutput.Controls.Add(this.tabOutputHSV);
            this.tabOutput.Location = new System.Drawing.Point(401, 33);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.SelectedIndex = 0;
            this.tabOutput.Size = new System.Drawing.Size(384, 244);
            this.tabOutput.TabIndex = 265;
            this.tabOutput.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);

            this.tabOutputLux.Controls.Add(this.label114);
            this.tabOutputLux.Controls.Add(this.lBRratio);
            this.tabOutputLux.Controls.Add(this.lNewClear);
            this.tabOutputLux.Controls.Add(this.lNewRedT);
            this.tabOutputLux.Controls.Add(this.lNewGreenT);
            this.tabOutputLux.Controls.Add(this.lNewBlueT);
            this.tabOutputLux.Controls.Add(this.label121);
            this.tabOutputLux.Controls.Add(this.lNewRed);
            this.tabOutputLux.Controls.Add(this.lNewGreen);
            this.tabOutputLux.Controls.Add(this.lNewBlue);
            this.tabOutputLux.Controls.Add(this.label120);
            this.tabOutputLux.Controls.Add(this.label112);
            this.tabOutputLux.Controls.Add(this.lNewCCT);
            this.tabOutputLux.Controls.Add(this.lNewLux1);
            this.tabOutputLux.Controls.Add(this.label74);
            this.tabOutputLux.Controls.Add(this.lNewLux2);
            this.tabOutputLux.Controls.Add(this.label116);
            this.tabOutputLux.Controls.Add(this.label24);
            this.tabOutputLux.Controls.Add(this.lNewLux3);
            this.tabOutputLux.Location = new System.Drawing.Point(4, 22);
            this.tabOutputLux.Name = "tabOutputLux";
            this.tabOutputLux.Size = new System.Drawing.Size(376, 218);
            this.tabOutputLux.TabIndex = 8;
            this.tabOutputLux.Text = "Lux";
            this.tabOutputLux.UseVisualStyleBackColor = true;

            this.label114.Location = new System.Drawing.Point(8, 153);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(46, 13);
            this.label114.TabIndex = 430;
            this.label114.Text = "b\'/r\' =";
            this.label114.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lBRratio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lBRratio.Location = new System.Drawing.Point(54, 153);
            this.lBRratio.Margin = new System.Windows.Forms.Padding(0);
            this.lBRratio.Name = "lBRratio";
            this.lBRratio.Size = new System.Drawing.Size(43, 13);
            this.lBRratio.TabIndex = 429;
            this.lBRratio.Text = "00000";
            this.lBRratio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lNewClear.BackColor = System.Drawing.Color.Transparent;
            this.lNewClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lNewClear.Location = new System.Drawing.Point(258, 42);
            this.lNewClear.Name = "lNewClear";
            this.lNewClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewClear.Size = new System.Drawing.Size(47, 13);
            this.lNewClear.TabIndex = 428;
            this.lNewClear.Text = "0";
            this.lNewClear.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewRedT.BackColor = System.Drawing.Color.Transparent;
            this.lNewRedT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewRedT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewRedT.ForeColor = System.Drawing.Color.Red;
            this.lNewRedT.Location = new System.Drawing.Point(320, 65);
            this.lNewRedT.Name = "lNewRedT";
            this.lNewRedT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewRedT.Size = new System.Drawing.Size(47, 13);
            this.lNewRedT.TabIndex = 425;
            this.lNewRedT.Text = "0";
            this.lNewRedT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewGreenT.BackColor = System.Drawing.Color.Transparent;
            this.lNewGreenT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewGreenT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewGreenT.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.lNewGreenT.Location = new System.Drawing.Point(320, 88);
            this.lNewGreenT.Name = "lNewGreenT";
            this.lNewGreenT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewGreenT.Size = new System.Drawing.Size(47, 13);
            this.lNewGreenT.TabIndex = 426;
            this.lNewGreenT.Text = "0";
            this.lNewGreenT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewBlueT.BackColor = System.Drawing.Color.Transparent;
            this.lNewBlueT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewBlueT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewBlueT.ForeColor = System.Drawing.Color.Blue;
            this.lNewBlueT.Location = new System.Drawing.Point(320, 111);
            this.lNewBlueT.Name = "lNewBlueT";
            this.lNewBlueT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewBlueT.Size = new System.Drawing.Size(47, 13);
            this.lNewBlueT.TabIndex = 427;
            this.lNewBlueT.Text = "0";
            this.lNewBlueT.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label121.Location = new System.Drawing.Point(312, 10);
            this.label121.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(55, 30);
            this.label121.TabIndex = 424;
            this.label121.Text = "Raw-IR (r\'/g\'/b\')";
            this.label121.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewRed.BackColor = System.Drawing.Color.Transparent;
            this.lNewRed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewRed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewRed.ForeColor = System.Drawing.Color.Red;
            this.lNewRed.Location = new System.Drawing.Point(258, 65);
            this.lNewRed.Name = "lNewRed";
            this.lNewRed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewRed.Size = new System.Drawing.Size(47, 13);
            this.lNewRed.TabIndex = 421;
            this.lNewRed.Text = "0";
            this.lNewRed.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewGreen.BackColor = System.Drawing.Color.Transparent;
            this.lNewGreen.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewGreen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewGreen.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.lNewGreen.Location = new System.Drawing.Point(258, 88);
            this.lNewGreen.Name = "lNewGreen";
            this.lNewGreen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewGreen.Size = new System.Drawing.Size(47, 13);
            this.lNewGreen.TabIndex = 422;
            this.lNewGreen.Text = "0";
            this.lNewGreen.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lNewBlue.BackColor = System.Drawing.Color.Transparent;
            this.lNewBlue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lNewBlue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewBlue.ForeColor = System.Drawing.Color.Blue;
            this.lNewBlue.Location = new System.Drawing.Point(258, 111);
            this.lNewBlue.Name = "lNewBlue";
            this.lNewBlue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lNewBlue.Size = new System.Drawing.Size(47, 13);
            this.lNewBlue.TabIndex = 423;
            this.lNewBlue.Text = "0";
            this.lNewBlue.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label120
            this.label120.Location = new System.Drawing.Point(237, 10);
            this.label120.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(68, 30);
            this.label120.TabIndex = 420;
            this.label120.Text = "Raw (c/r/g/b)";
            this.label120.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label112
            this.label112.Location = new System.Drawing.Point(8, 103);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(46, 13);
            this.label112.TabIndex = 419;
            this.label112.Text = "CCT =";
            this.label112.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewCCT
            this.lNewCCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewCCT.Location = new System.Drawing.Point(54, 103);
            this.lNewCCT.Margin = new System.Windows.Forms.Padding(0);
            this.lNewCCT.Name = "lNewCCT";
            this.lNewCCT.Size = new System.Drawing.Size(43, 13);
            this.lNewCCT.TabIndex = 418;
            this.lNewCCT.Text = "00000";
            this.lNewCCT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lNewLux1
            this.lNewLux1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux1.Location = new System.Drawing.Point(54, 16);
            this.lNewLux1.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux1.Name = "lNewLux1";
            this.lNewLux1.Size = new System.Drawing.Size(43, 13);
            this.lNewLux1.TabIndex = 417;
            this.lNewLux1.Text = "00000";
            this.lNewLux1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label74
            this.label74.Location = new System.Drawing.Point(8, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(46, 13);
            this.label74.TabIndex = 416;
            this.label74.Text = "LUX 1 =";
            this.label74.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewLux2
            this.lNewLux2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux2.Location = new System.Drawing.Point(54, 45);
            this.lNewLux2.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux2.Name = "lNewLux2";
            this.lNewLux2.Size = new System.Drawing.Size(43, 13);
            this.lNewLux2.TabIndex = 415;
            this.lNewLux2.Text = "00000";
            this.lNewLux2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label116
            this.label116.Location = new System.Drawing.Point(8, 45);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(46, 13);
            this.label116.TabIndex = 414;
            this.label116.Text = "LUX 2 =";
            this.label116.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // label24
            this.label24.Location = new System.Drawing.Point(8, 74);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(46, 13);
            this.label24.TabIndex = 413;
            this.label24.Text = "LUX 3 =";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lNewLux3
            this.lNewLux3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lNewLux3.Location = new System.Drawing.Point(54, 74);
            this.lNewLux3.Margin = new System.Windows.Forms.Padding(0);
            this.lNewLux3.Name = "lNewLux3";
            this.lNewLux3.Size = new System.Drawing.Size(43, 13);
            this.lNewLux3.TabIndex = 410;
            this.lNewLux3.Text = "00000";
            this.lNewLux3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.tabOutputLuxMatrix.Controls.Add(this.nLux_IR_C_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_RGB_Sum);
            this.tabOutputLuxMatrix.Controls.Add(this.label79);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_BG_IR_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.label78);
            this.tabOutputLuxMatrix.Controls.Add(this.label76);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_ColorTemp_BG);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_ColorTemp_BR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_BR_IR_Ratio);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Red_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Green_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Blue_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Clear_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_GreenLux);
            this.tabOutputLuxMatrix.Controls.Add(this.label81);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_CT_Green_LuxFactor);
            this.tabOutputLuxMatrix.Controls.Add(this.label80);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_HP_Green_CTLux);
            this.tabOutputLuxMatrix.Controls.Add(this.label65);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_HP_Clear_CTLux);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_CT_Clear_LuxFactor);
            this.tabOutputLuxMatrix.Controls.Add(this.label77);
            this.tabOutputLuxMatrix.Controls.Add(this.label68);
            this.tabOutputLuxMatrix.Controls.Add(this.cbLux_Transform);
            this.tabOutputLuxMatrix.Controls.Add(this.label66);
            this.tabOutputLuxMatrix.Controls.Add(this.label63);
            this.tabOutputLuxMatrix.Controls.Add(this.label57);
            this.tabOutputLuxMatrix.Controls.Add(this.label75);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Avg);
            this.tabOutputLuxMatrix.Controls.Add(this.label51);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_IR);
            this.tabOutputLuxMatrix.Controls.Add(this.label61);
            this.tabOutputLuxMatrix.Controls.Add(this.label62);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Red);
            this.tabOutputLuxMatrix.Controls.Add(this.label64);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Green);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Blue);
            this.tabOutputLuxMatrix.Controls.Add(this.label67);
            this.tabOutputLuxMatrix.Controls.Add(this.nLux_Clear);
            this.tabOutputLuxMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabOutputLuxMatrix.Name = "tabOutputLuxMatrix";
            this.tabOutputLuxMatrix.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputLuxMatrix.Size = new System.Drawing.Size(376, 218);
            this.tabOutputLuxMatrix.TabIndex = 7;
            this.tabOutputLuxMatrix.Text = "LuxMatrix";
            this.tabOutputLuxMatrix.UseVisualStyleBackColor = true;

            this.nLux_IR_C_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_IR_C_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_IR_C_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_IR_C_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_IR_C_Ratio.Location = new System.Drawing.Point(76, 107);
            this.nLux_IR_C_Ratio.Name = "nLux_IR_C_Ratio";
            this.nLux_IR_C_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_IR_C_Ratio.Size = new System.Drawing.Size(53, 17);
            this.nLux_IR_C_Ratio.TabIndex = 261;
            this.nLux_IR_C_Ratio.Text = "0";
            this.nLux_IR_C_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_RGB_Sum.BackColor = System.Drawing.Color.Transparent;
            this.nLux_RGB_Sum.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_RGB_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_RGB_Sum.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_RGB_Sum.Location = new System.Drawing.Point(76, 54);
            this.nLux_RGB_Sum.Name = "nLux_RGB_Sum";
            this.nLux_RGB_Sum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_RGB_Sum.Size = new System.Drawing.Size(53, 19);
            this.nLux_RGB_Sum.TabIndex = 260;
            this.nLux_RGB_Sum.Text = "0";
            this.nLux_RGB_Sum.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Cursor = System.Windows.Forms.Cursors.Default;
            this.label79.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label79.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label79.Location = new System.Drawing.Point(7, 54);
            this.label79.Name = "label79";
            this.label79.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label79.Size = new System.Drawing.Size(69, 19);
            this.label79.TabIndex = 259;
            this.label79.Text = "R+G+B";

            this.nLux_BG_IR_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_BG_IR_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_BG_IR_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_BG_IR_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_BG_IR_Ratio.Location = new System.Drawing.Point(132, 158);
            this.nLux_BG_IR_Ratio.Name = "nLux_BG_IR_Ratio";
            this.nLux_BG_IR_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_BG_IR_Ratio.Size = new System.Drawing.Size(53, 13);
            this.nLux_BG_IR_Ratio.TabIndex = 258;
            this.nLux_BG_IR_Ratio.Text = "0";
            this.nLux_BG_IR_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Cursor = System.Windows.Forms.Cursors.Default;
            this.label78.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label78.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label78.Location = new System.Drawing.Point(6, 158);
            this.label78.Name = "label78";
            this.label78.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label78.Size = new System.Drawing.Size(78, 19);
            this.label78.TabIndex = 257;
            this.label78.Text = "B/G Ratio";

            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Cursor = System.Windows.Forms.Cursors.Default;
            this.label76.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label76.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label76.Location = new System.Drawing.Point(6, 177);
            this.label76.Name = "label76";
            this.label76.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label76.Size = new System.Drawing.Size(97, 19);
            this.label76.TabIndex = 256;
            this.label76.Text = "B/G Color Temp";

            this.nLux_ColorTemp_BG.BackColor = System.Drawing.Color.Transparent;
            this.nLux_ColorTemp_BG.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_ColorTemp_BG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_ColorTemp_BG.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_ColorTemp_BG.Location = new System.Drawing.Point(132, 177);
            this.nLux_ColorTemp_BG.Name = "nLux_ColorTemp_BG";
            this.nLux_ColorTemp_BG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_ColorTemp_BG.Size = new System.Drawing.Size(53, 13);
            this.nLux_ColorTemp_BG.TabIndex = 255;
            this.nLux_ColorTemp_BG.Text = "0";
            this.nLux_ColorTemp_BG.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_ColorTemp_BR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_ColorTemp_BR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_ColorTemp_BR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_ColorTemp_BR.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_ColorTemp_BR.Location = new System.Drawing.Point(132, 140);
            this.nLux_ColorTemp_BR.Name = "nLux_ColorTemp_BR";
            this.nLux_ColorTemp_BR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_ColorTemp_BR.Size = new System.Drawing.Size(53, 13);
            this.nLux_ColorTemp_BR.TabIndex = 253;
            this.nLux_ColorTemp_BR.Text = "0";
            this.nLux_ColorTemp_BR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_BR_IR_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.nLux_BR_IR_Ratio.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_BR_IR_Ratio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_BR_IR_Ratio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_BR_IR_Ratio.Location = new System.Drawing.Point(132, 123);
            this.nLux_BR_IR_Ratio.Name = "nLux_BR_IR_Ratio";
            this.nLux_BR_IR_Ratio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_BR_IR_Ratio.Size = new System.Drawing.Size(53, 17);
            this.nLux_BR_IR_Ratio.TabIndex = 252;
            this.nLux_BR_IR_Ratio.Text = "0";
            this.nLux_BR_IR_Ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Red_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Red_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Red_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Red_IR.ForeColor = System.Drawing.Color.Red;
            this.nLux_Red_IR.Location = new System.Drawing.Point(135, 3);
            this.nLux_Red_IR.Name = "nLux_Red_IR";
            this.nLux_Red_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Red_IR.Size = new System.Drawing.Size(50, 17);
            this.nLux_Red_IR.TabIndex = 248;
            this.nLux_Red_IR.Text = "0";
            this.nLux_Red_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Green_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Green_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Green_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Green_IR.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
            this.nLux_Green_IR.Location = new System.Drawing.Point(135, 20);
            this.nLux_Green_IR.Name = "nLux_Green_IR";
            this.nLux_Green_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Green_IR.Size = new System.Drawing.Size(50, 17);
            this.nLux_Green_IR.TabIndex = 249;
            this.nLux_Green_IR.Text = "0";
            this.nLux_Green_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Blue_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Blue_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Blue_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Blue_IR.ForeColor = System.Drawing.Color.Blue;
            this.nLux_Blue_IR.Location = new System.Drawing.Point(135, 37);
            this.nLux_Blue_IR.Name = "nLux_Blue_IR";
            this.nLux_Blue_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Blue_IR.Size = new System.Drawing.Size(50, 19);
            this.nLux_Blue_IR.TabIndex = 250;
            this.nLux_Blue_IR.Text = "0";
            this.nLux_Blue_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_Clear_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Clear_IR.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Clear_IR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Clear_IR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLux_Clear_IR.Location = new System.Drawing.Point(135, 71);
            this.nLux_Clear_IR.Name = "nLux_Clear_IR";
            this.nLux_Clear_IR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Clear_IR.Size = new System.Drawing.Size(50, 16);
            this.nLux_Clear_IR.TabIndex = 251;
            this.nLux_Clear_IR.Text = "0";
            this.nLux_Clear_IR.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_GreenLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_GreenLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_GreenLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_GreenLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_GreenLux.Location = new System.Drawing.Point(132, 192);
            this.nLux_GreenLux.Name = "nLux_GreenLux";
            this.nLux_GreenLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_GreenLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_GreenLux.TabIndex = 247;
            this.nLux_GreenLux.Text = "0";
            this.nLux_GreenLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Cursor = System.Windows.Forms.Cursors.Default;
            this.label81.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label81.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label81.Location = new System.Drawing.Point(6, 194);
            this.label81.Name = "label81";
            this.label81.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label81.Size = new System.Drawing.Size(93, 19);
            this.label81.TabIndex = 246;
            this.label81.Text = "Green Lux";

            this.nLux_CT_Green_LuxFactor.BackColor = System.Drawing.Color.Transparent;
            this.nLux_CT_Green_LuxFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_CT_Green_LuxFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_CT_Green_LuxFactor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_CT_Green_LuxFactor.Location = new System.Drawing.Point(309, 20);
            this.nLux_CT_Green_LuxFactor.Name = "nLux_CT_Green_LuxFactor";
            this.nLux_CT_Green_LuxFactor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_CT_Green_LuxFactor.Size = new System.Drawing.Size(53, 19);
            this.nLux_CT_Green_LuxFactor.TabIndex = 245;
            this.nLux_CT_Green_LuxFactor.Text = "0";
            this.nLux_CT_Green_LuxFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Cursor = System.Windows.Forms.Cursors.Default;
            this.label80.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label80.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label80.Location = new System.Drawing.Point(220, 19);
            this.label80.Name = "label80";
            this.label80.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label80.Size = new System.Drawing.Size(97, 19);
            this.label80.TabIndex = 244;
            this.label80.Text = "CT Green LF";

            this.nLux_HP_Green_CTLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_HP_Green_CTLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_HP_Green_CTLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_HP_Green_CTLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_HP_Green_CTLux.Location = new System.Drawing.Point(309, 53);
            this.nLux_HP_Green_CTLux.Name = "nLux_HP_Green_CTLux";
            this.nLux_HP_Green_CTLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_HP_Green_CTLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_HP_Green_CTLux.TabIndex = 241;
            this.nLux_HP_Green_CTLux.Text = "0";
            this.nLux_HP_Green_CTLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Cursor = System.Windows.Forms.Cursors.Default;
            this.label65.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label65.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label65.Location = new System.Drawing.Point(220, 54);
            this.label65.Name = "label65";
            this.label65.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label65.Size = new System.Drawing.Size(93, 19);
            this.label65.TabIndex = 240;
            this.label65.Text = "HP Green CT Lux";

            this.nLux_HP_Clear_CTLux.BackColor = System.Drawing.Color.Transparent;
            this.nLux_HP_Clear_CTLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_HP_Clear_CTLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_HP_Clear_CTLux.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_HP_Clear_CTLux.Location = new System.Drawing.Point(309, 38);
            this.nLux_HP_Clear_CTLux.Name = "nLux_HP_Clear_CTLux";
            this.nLux_HP_Clear_CTLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_HP_Clear_CTLux.Size = new System.Drawing.Size(53, 19);
            this.nLux_HP_Clear_CTLux.TabIndex = 239;
            this.nLux_HP_Clear_CTLux.Text = "0";
            this.nLux_HP_Clear_CTLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.nLux_CT_Clear_LuxFactor.BackColor = System.Drawing.Color.Transparent;
            this.nLux_CT_Clear_LuxFactor.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_CT_Clear_LuxFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_CT_Clear_LuxFactor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_CT_Clear_LuxFactor.Location = new System.Drawing.Point(309, 3);
            this.nLux_CT_Clear_LuxFactor.Name = "nLux_CT_Clear_LuxFactor";
            this.nLux_CT_Clear_LuxFactor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_CT_Clear_LuxFactor.Size = new System.Drawing.Size(53, 19);
            this.nLux_CT_Clear_LuxFactor.TabIndex = 236;
            this.nLux_CT_Clear_LuxFactor.Text = "0";
            this.nLux_CT_Clear_LuxFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Cursor = System.Windows.Forms.Cursors.Default;
            this.label77.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label77.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label77.Location = new System.Drawing.Point(220, 2);
            this.label77.Name = "label77";
            this.label77.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label77.Size = new System.Drawing.Size(97, 19);
            this.label77.TabIndex = 235;
            this.label77.Text = "CT Clear LF";

            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Cursor = System.Windows.Forms.Cursors.Default;
            this.label68.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label68.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label68.Location = new System.Drawing.Point(220, 38);
            this.label68.Name = "label68";
            this.label68.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label68.Size = new System.Drawing.Size(93, 19);
            this.label68.TabIndex = 234;
            this.label68.Text = "HP Clear CT Lux";

            this.cbLux_Transform.AutoSize = true;
            this.cbLux_Transform.Location = new System.Drawing.Point(242, 198);
            this.cbLux_Transform.Name = "cbLux_Transform";
            this.cbLux_Transform.Size = new System.Drawing.Size(104, 17);
            this.cbLux_Transform.TabIndex = 233;
            this.cbLux_Transform.Text = "Matrix Transform";
            this.cbLux_Transform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbLux_Transform.UseVisualStyleBackColor = true;

            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Cursor = System.Windows.Forms.Cursors.Default;
            this.label66.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label66.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label66.Location = new System.Drawing.Point(6, 140);
            this.label66.Name = "label66";
            this.label66.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label66.Size = new System.Drawing.Size(97, 19);
            this.label66.TabIndex = 181;
            this.label66.Text = "B/R Color Temp";

            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Cursor = System.Windows.Forms.Cursors.Default;
            this.label63.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label63.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label63.Location = new System.Drawing.Point(6, 123);
            this.label63.Name = "label63";
            this.label63.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label63.Size = new System.Drawing.Size(78, 19);
            this.label63.TabIndex = 179;
            this.label63.Text = "B/R Ratio";

            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Cursor = System.Windows.Forms.Cursors.Default;
            this.label57.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label57.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label57.Location = new System.Drawing.Point(6, 106);
            this.label57.Name = "label57";
            this.label57.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label57.Size = new System.Drawing.Size(78, 19);
            this.label57.TabIndex = 177;
            this.label57.Text = "IR Ratio";

            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Cursor = System.Windows.Forms.Cursors.Default;
            this.label75.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label75.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label75.Location = new System.Drawing.Point(220, 72);
            this.label75.Name = "label75";
            this.label75.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label75.Size = new System.Drawing.Size(78, 19);
            this.label75.TabIndex = 176;
            this.label75.Text = "(R+G+B+C)/4";

            this.nLux_Avg.BackColor = System.Drawing.Color.Transparent;
            this.nLux_Avg.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLux_Avg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.nLux_Avg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.nLux_Avg.Location = new System.Drawing.Point(290, 72);
            this.nLux_Avg.Name = "nLux_Avg";
            this.nLux_Avg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLux_Avg.Size = new System.Drawing.Size(53, 19);
            this.nLux_Avg.TabIndex = 175;
            this.nLux_Avg.Text = "0";
        }

        #endregion
    }
}

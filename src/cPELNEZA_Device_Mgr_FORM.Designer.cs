using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorviBex
{
    partial class cPELNEZA_Device_Mgr_FORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cPELNEZA_Device_Mgr_FORM));
            this.nStatus = new System.Windows.Forms.Label();
            this.cbDeviceType = new System.Windows.Forms.ComboBox();
            this.bReset = new System.Windows.Forms.Button();
            this.cbDeviceAdd = new System.Windows.Forms.ComboBox();
            this.bForce = new System.Windows.Forms.Button();
            this.bGetFWVersion = new System.Windows.Forms.Button();
            this.nFW = new System.Windows.Forms.Label();
            this.cbTestTabs_Enabled = new System.Windows.Forms.CheckBox();
            this.cbDebugMsg_Enabled = new System.Windows.Forms.CheckBox();
            this.bBootLoader = new System.Windows.Forms.Button();
            this.tEVM_ID = new System.Windows.Forms.Label();
            this.cbDemoEnabled = new System.Windows.Forms.CheckBox();
            this.tPasswords = new System.Windows.Forms.Label();
            this.cbMuxAdd = new System.Windows.Forms.ComboBox();
            this.nSeq_Num = new System.Windows.Forms.TextBox();
            this.cbPassword = new System.Windows.Forms.ComboBox();
            this.bClear_Password = new System.Windows.Forms.Button();
            this.bSet_Password = new System.Windows.Forms.Button();
            this.bPassword = new System.Windows.Forms.Button();
            this.bRead_LuxMeter = new System.Windows.Forms.Button();
            this.pSizeGauge = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // nStatus
            // 
            this.nStatus.AutoSize = true;
            this.nStatus.Location = new System.Drawing.Point(84, 45);
            this.nStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.nStatus.Name = "nStatus";
            this.nStatus.Size = new System.Drawing.Size(37, 13);
            this.nStatus.TabIndex = 0;
            this.nStatus.Text = "Status";
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.DropDownHeight = 130;
            this.cbDeviceType.FormattingEnabled = true;
            this.cbDeviceType.IntegralHeight = false;
            this.cbDeviceType.Location = new System.Drawing.Point(331, 67);
            this.cbDeviceType.Margin = new System.Windows.Forms.Padding(2);
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.Size = new System.Drawing.Size(70, 21);
            this.cbDeviceType.TabIndex = 177;
            // 
            // bReset
            // 
            this.bReset.Location = new System.Drawing.Point(7, 41);
            this.bReset.Margin = new System.Windows.Forms.Padding(2);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(70, 20);
            this.bReset.TabIndex = 178;
            this.bReset.Text = "Reset";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // cbDeviceAdd
            // 
            this.cbDeviceAdd.DropDownHeight = 130;
            this.cbDeviceAdd.FormattingEnabled = true;
            this.cbDeviceAdd.IntegralHeight = false;
            this.cbDeviceAdd.Items.AddRange(new object[] {
            "0x29",
            "0x39",
            "0x49"});
            this.cbDeviceAdd.Location = new System.Drawing.Point(408, 67);
            this.cbDeviceAdd.Margin = new System.Windows.Forms.Padding(2);
            this.cbDeviceAdd.Name = "cbDeviceAdd";
            this.cbDeviceAdd.Size = new System.Drawing.Size(54, 21);
            this.cbDeviceAdd.TabIndex = 179;
            this.cbDeviceAdd.Text = "0x39";
            // 
            // bForce
            // 
            this.bForce.Location = new System.Drawing.Point(331, 91);
            this.bForce.Margin = new System.Windows.Forms.Padding(2);
            this.bForce.Name = "bForce";
            this.bForce.Size = new System.Drawing.Size(64, 20);
            this.bForce.TabIndex = 181;
            this.bForce.Text = "Connect";
            this.bForce.UseVisualStyleBackColor = true;
            this.bForce.Click += new System.EventHandler(this.bForce_Click);
            // 
            // bGetFWVersion
            // 
            this.bGetFWVersion.AutoSize = true;
            this.bGetFWVersion.Location = new System.Drawing.Point(7, 11);
            this.bGetFWVersion.Margin = new System.Windows.Forms.Padding(2);
            this.bGetFWVersion.Name = "bGetFWVersion";
            this.bGetFWVersion.Size = new System.Drawing.Size(72, 23);
            this.bGetFWVersion.TabIndex = 182;
            this.bGetFWVersion.Text = "FW Version";
            this.bGetFWVersion.UseVisualStyleBackColor = true;
            this.bGetFWVersion.Click += new System.EventHandler(this.bGetFWVersion_Click);
            // 
            // nFW
            // 
            this.nFW.Location = new System.Drawing.Point(84, 9);
            this.nFW.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.nFW.Name = "nFW";
            this.nFW.Size = new System.Drawing.Size(96, 26);
            this.nFW.TabIndex = 183;
            this.nFW.Text = "FW 0.0.0";
            this.nFW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTestTabs_Enabled
            // 
            this.cbTestTabs_Enabled.AutoSize = true;
            this.cbTestTabs_Enabled.Location = new System.Drawing.Point(331, 7);
            this.cbTestTabs_Enabled.Name = "cbTestTabs_Enabled";
            this.cbTestTabs_Enabled.Size = new System.Drawing.Size(116, 17);
            this.cbTestTabs_Enabled.TabIndex = 212;
            this.cbTestTabs_Enabled.Text = "Test Tabs Enabled";
            this.cbTestTabs_Enabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbTestTabs_Enabled.UseVisualStyleBackColor = true;
            this.cbTestTabs_Enabled.CheckedChanged += new System.EventHandler(this.cbTestTabs_Enabled_CheckedChanged);
            // 
            // cbDebugMsg_Enabled
            // 
            this.cbDebugMsg_Enabled.AutoSize = true;
            this.cbDebugMsg_Enabled.Location = new System.Drawing.Point(331, 26);
            this.cbDebugMsg_Enabled.Name = "cbDebugMsg_Enabled";
            this.cbDebugMsg_Enabled.Size = new System.Drawing.Size(146, 17);
            this.cbDebugMsg_Enabled.TabIndex = 215;
            this.cbDebugMsg_Enabled.Text = "Debug Message Enabled";
            this.cbDebugMsg_Enabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDebugMsg_Enabled.UseVisualStyleBackColor = true;
            // 
            // bBootLoader
            // 
            this.bBootLoader.Location = new System.Drawing.Point(408, 91);
            this.bBootLoader.Name = "bBootLoader";
            this.bBootLoader.Size = new System.Drawing.Size(78, 21);
            this.bBootLoader.TabIndex = 216;
            this.bBootLoader.Text = "Boot Loader";
            this.bBootLoader.UseVisualStyleBackColor = true;
            this.bBootLoader.Visible = false;
            this.bBootLoader.Click += new System.EventHandler(this.bBootLoader_Click);
            // 
            // tEVM_ID
            // 
            this.tEVM_ID.AutoSize = true;
            this.tEVM_ID.Location = new System.Drawing.Point(11, 70);
            this.tEVM_ID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tEVM_ID.Name = "tEVM_ID";
            this.tEVM_ID.Size = new System.Drawing.Size(44, 13);
            this.tEVM_ID.TabIndex = 217;
            this.tEVM_ID.Text = "EVM ID";
            // 
            // cbDemoEnabled
            // 
            this.cbDemoEnabled.AutoSize = true;
            this.cbDemoEnabled.Location = new System.Drawing.Point(331, 45);
            this.cbDemoEnabled.Name = "cbDemoEnabled";
            this.cbDemoEnabled.Size = new System.Drawing.Size(96, 17);
            this.cbDemoEnabled.TabIndex = 218;
            this.cbDemoEnabled.Text = "Demo Enabled";
            this.cbDemoEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDemoEnabled.UseVisualStyleBackColor = true;
            // 
            // tPasswords
            // 
            this.tPasswords.AutoSize = true;
            this.tPasswords.Location = new System.Drawing.Point(639, 6);
            this.tPasswords.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tPasswords.Name = "tPasswords";
            this.tPasswords.Size = new System.Drawing.Size(58, 13);
            this.tPasswords.TabIndex = 219;
            this.tPasswords.Text = "Passwords";
            // 
            // cbMuxAdd
            // 
            this.cbMuxAdd.DropDownHeight = 130;
            this.cbMuxAdd.FormattingEnabled = true;
            this.cbMuxAdd.IntegralHeight = false;
            this.cbMuxAdd.Items.AddRange(new object[] {
            "0x70",
            "0x71",
            "0x72",
            "0x73",
            "0x74",
            "0x75",
            "0x76",
            "0x77"});
            this.cbMuxAdd.Location = new System.Drawing.Point(466, 66);
            this.cbMuxAdd.Margin = new System.Windows.Forms.Padding(2);
            this.cbMuxAdd.Name = "cbMuxAdd";
            this.cbMuxAdd.Size = new System.Drawing.Size(54, 21);
            this.cbMuxAdd.TabIndex = 221;
            this.cbMuxAdd.Text = "0x77";
            // 
            // nSeq_Num
            // 
            this.nSeq_Num.Location = new System.Drawing.Point(12, 88);
            this.nSeq_Num.Name = "nSeq_Num";
            this.nSeq_Num.Size = new System.Drawing.Size(43, 20);
            this.nSeq_Num.TabIndex = 227;
            this.nSeq_Num.Visible = false;
            this.nSeq_Num.TextChanged += new System.EventHandler(this.nSeq_Num_TextChanged);
            // 
            // cbPassword
            // 
            this.cbPassword.DropDownHeight = 130;
            this.cbPassword.FormattingEnabled = true;
            this.cbPassword.IntegralHeight = false;
            this.cbPassword.Items.AddRange(new object[] {
            "Proprietary",
            "Preliminary",
            "Demo",
            "LongDist",
            "Test",
            "OpticalSwitch8",
            "TwoPortLux1",
            "Gesture3",
            "Gesture4",
            "Track5",
            "DebugTest",
            "Clear All"});
            this.cbPassword.Location = new System.Drawing.Point(524, 66);
            this.cbPassword.Margin = new System.Windows.Forms.Padding(2);
            this.cbPassword.Name = "cbPassword";
            this.cbPassword.Size = new System.Drawing.Size(94, 21);
            this.cbPassword.TabIndex = 228;
            this.cbPassword.Text = "Demo";
            // 
            // bClear_Password
            // 
            this.bClear_Password.Location = new System.Drawing.Point(524, 91);
            this.bClear_Password.Margin = new System.Windows.Forms.Padding(2);
            this.bClear_Password.Name = "bClear_Password";
            this.bClear_Password.Size = new System.Drawing.Size(45, 20);
            this.bClear_Password.TabIndex = 229;
            this.bClear_Password.Text = "Clear";
            this.bClear_Password.UseVisualStyleBackColor = true;
            this.bClear_Password.Click += new System.EventHandler(this.bClear_Password_Click);
            // 
            // bSet_Password
            // 
            this.bSet_Password.Location = new System.Drawing.Point(573, 91);
            this.bSet_Password.Margin = new System.Windows.Forms.Padding(2);
            this.bSet_Password.Name = "bSet_Password";
            this.bSet_Password.Size = new System.Drawing.Size(45, 20);
            this.bSet_Password.TabIndex = 230;
            this.bSet_Password.Text = "Set";
            this.bSet_Password.UseVisualStyleBackColor = true;
            this.bSet_Password.Click += new System.EventHandler(this.bSet_Password_Click);
            // 
            // bPassword
            // 
            this.bPassword.BackColor = System.Drawing.SystemColors.Control;
            this.bPassword.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bPassword.FlatAppearance.BorderSize = 0;
            this.bPassword.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLight;
            this.bPassword.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.bPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPassword.ForeColor = System.Drawing.SystemColors.Control;
            this.bPassword.Location = new System.Drawing.Point(184, 2);
            this.bPassword.Margin = new System.Windows.Forms.Padding(0);
            this.bPassword.Name = "bPassword";
            this.bPassword.Size = new System.Drawing.Size(40, 30);
            this.bPassword.TabIndex = 231;
            this.bPassword.UseVisualStyleBackColor = false;
            this.bPassword.Click += new System.EventHandler(this.bPassword_Click);
            // 
            // bRead_LuxMeter
            // 
            this.bRead_LuxMeter.Location = new System.Drawing.Point(505, 4);
            this.bRead_LuxMeter.Margin = new System.Windows.Forms.Padding(2);
            this.bRead_LuxMeter.Name = "bRead_LuxMeter";
            this.bRead_LuxMeter.Size = new System.Drawing.Size(93, 20);
            this.bRead_LuxMeter.TabIndex = 232;
            this.bRead_LuxMeter.Text = "Read Lux Meter";
            this.bRead_LuxMeter.UseVisualStyleBackColor = true;
            this.bRead_LuxMeter.Click += new System.EventHandler(this.bRead_LuxMeter_Click);
            // 
            // pSizeGauge
            // 
            this.pSizeGauge.BackColor = System.Drawing.Color.Transparent;
            this.pSizeGauge.Location = new System.Drawing.Point(250, 63);
            this.pSizeGauge.Name = "pSizeGauge";
            this.pSizeGauge.Size = new System.Drawing.Size(50, 50);
            this.pSizeGauge.TabIndex = 233;
            // 
            // cPELNEZA_Device_Mgr_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 113);
            this.Controls.Add(this.pSizeGauge);
            this.Controls.Add(this.bRead_LuxMeter);
            this.Controls.Add(this.bPassword);
            this.Controls.Add(this.bSet_Password);
            this.Controls.Add(this.bClear_Password);
            this.Controls.Add(this.cbPassword);
            this.Controls.Add(this.nSeq_Num);
            this.Controls.Add(this.cbMuxAdd);
            this.Controls.Add(this.tPasswords);
            this.Controls.Add(this.cbDemoEnabled);
            this.Controls.Add(this.tEVM_ID);
            this.Controls.Add(this.bBootLoader);
            this.Controls.Add(this.cbDebugMsg_Enabled);
            this.Controls.Add(this.cbTestTabs_Enabled);
            this.Controls.Add(this.nFW);
            this.Controls.Add(this.bGetFWVersion);
            this.Controls.Add(this.bForce);
            this.Controls.Add(this.cbDeviceAdd);
            this.Controls.Add(this.bReset);
            this.Controls.Add(this.cbDeviceType);
            this.Controls.Add(this.nStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cPELNEZA_Device_Mgr_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Digital Light Sensor vX.X";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nStatus;
        internal System.Windows.Forms.ComboBox cbDeviceType;
        private System.Windows.Forms.Button bReset;
        internal System.Windows.Forms.ComboBox cbDeviceAdd;
        private System.Windows.Forms.Button bForce;
        private System.Windows.Forms.Button bGetFWVersion;
        private System.Windows.Forms.Label nFW;
        internal System.Windows.Forms.CheckBox cbTestTabs_Enabled;
        internal System.Windows.Forms.CheckBox cbDebugMsg_Enabled;
        private System.Windows.Forms.Button bBootLoader;
        private System.Windows.Forms.Label tEVM_ID;
        internal System.Windows.Forms.CheckBox cbDemoEnabled;
        private System.Windows.Forms.Label tPasswords;
        internal System.Windows.Forms.ComboBox cbMuxAdd;
        private System.Windows.Forms.TextBox nSeq_Num;
        internal System.Windows.Forms.ComboBox cbPassword;
        private System.Windows.Forms.Button bClear_Password;
        private System.Windows.Forms.Button bSet_Password;
        private System.Windows.Forms.Button bPassword;
        private System.Windows.Forms.Button bRead_LuxMeter;
        private System.Windows.Forms.Panel pSizeGauge;
    }
}

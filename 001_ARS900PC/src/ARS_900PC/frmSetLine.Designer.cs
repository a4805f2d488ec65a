namespace ARS_900PC
{
    partial class frmSetLine
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLineNum = new System.Windows.Forms.Label();
            this.cbxLineNum = new System.Windows.Forms.ComboBox();
            this.gbLine = new System.Windows.Forms.GroupBox();
            this.chbUseFlag = new System.Windows.Forms.CheckBox();
            this.lblLineType = new System.Windows.Forms.Label();
            this.cbxLineType = new System.Windows.Forms.ComboBox();
            this.lblDtCheck = new System.Windows.Forms.Label();
            this.cbxDtCheck = new System.Windows.Forms.ComboBox();
            this.lblCallTime = new System.Windows.Forms.Label();
            this.nudCallTime = new Common.Controls.CNumericUpDown();
            this.lblCallTimeUnit = new System.Windows.Forms.Label();
            this.lblBellCount = new System.Windows.Forms.Label();
            this.nudBellCount = new Common.Controls.CNumericUpDown();
            this.lblBellCountUnit = new System.Windows.Forms.Label();
            this.lblLineHoldTime = new System.Windows.Forms.Label();
            this.nudLineHoldTime = new Common.Controls.CNumericUpDown();
            this.lblLineHoldTimeUnit = new System.Windows.Forms.Label();
            this.chbTkCheck = new System.Windows.Forms.CheckBox();
            this.chbDisconnectCheck = new System.Windows.Forms.CheckBox();
            this.gbTrunk = new System.Windows.Forms.GroupBox();
            this.lblTrunkResponse = new System.Windows.Forms.Label();
            this.cbxTrunkResponse = new System.Windows.Forms.ComboBox();
            this.lblTrunkMfResponse = new System.Windows.Forms.Label();
            this.txtTrunkMfResponse = new Common.Controls.CPhoneNumTextBox();
            this.lblTrunkResponseTime = new System.Windows.Forms.Label();
            this.nudTrunkResponseTime = new Common.Controls.CNumericUpDown();
            this.lblTrunkResponseTimeUnit = new System.Windows.Forms.Label();
            this.gbExt = new System.Windows.Forms.GroupBox();
            this.lblExtResponse = new System.Windows.Forms.Label();
            this.cbxExtResponse = new System.Windows.Forms.ComboBox();
            this.lblExtMfResponse = new System.Windows.Forms.Label();
            this.txtExtMfResponse = new Common.Controls.CPhoneNumTextBox();
            this.lblExtResponseTime = new System.Windows.Forms.Label();
            this.nudExtResponseTime = new Common.Controls.CNumericUpDown();
            this.lblExtResponseTimeUnit = new System.Windows.Forms.Label();
            this.chbPbxUse = new System.Windows.Forms.CheckBox();
            this.lblTrunkCallNum = new System.Windows.Forms.Label();
            this.txtTrunkCallNum = new Common.Controls.CPhoneNumTextBox();
            this.gbLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCallTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBellCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineHoldTime)).BeginInit();
            this.gbTrunk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrunkResponseTime)).BeginInit();
            this.gbExt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExtResponseTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLineNum
            // 
            this.lblLineNum.AutoSize = true;
            this.lblLineNum.Location = new System.Drawing.Point(50, 62);
            this.lblLineNum.Name = "lblLineNum";
            this.lblLineNum.TabIndex = 0;
            this.lblLineNum.Text = "回線";
            // 
            // cbxLineNum
            // 
            this.cbxLineNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineNum.FormattingEnabled = true;
            this.cbxLineNum.Location = new System.Drawing.Point(90, 59);
            this.cbxLineNum.Name = "cbxLineNum";
            this.cbxLineNum.Size = new System.Drawing.Size(120, 20);
            this.cbxLineNum.TabIndex = 1;
            this.cbxLineNum.SelectedIndexChanged += new System.EventHandler(this.cbxLineNum_SelectedIndexChanged);
            // 
            // gbLine
            // 
            this.gbLine.Controls.Add(this.chbUseFlag);
            this.gbLine.Controls.Add(this.lblLineType);
            this.gbLine.Controls.Add(this.cbxLineType);
            this.gbLine.Controls.Add(this.lblDtCheck);
            this.gbLine.Controls.Add(this.cbxDtCheck);
            this.gbLine.Controls.Add(this.lblCallTime);
            this.gbLine.Controls.Add(this.nudCallTime);
            this.gbLine.Controls.Add(this.lblCallTimeUnit);
            this.gbLine.Controls.Add(this.lblBellCount);
            this.gbLine.Controls.Add(this.nudBellCount);
            this.gbLine.Controls.Add(this.lblBellCountUnit);
            this.gbLine.Controls.Add(this.lblLineHoldTime);
            this.gbLine.Controls.Add(this.nudLineHoldTime);
            this.gbLine.Controls.Add(this.lblLineHoldTimeUnit);
            this.gbLine.Controls.Add(this.chbTkCheck);
            this.gbLine.Controls.Add(this.chbDisconnectCheck);
            this.gbLine.Location = new System.Drawing.Point(50, 90);
            this.gbLine.Name = "gbLine";
            this.gbLine.Size = new System.Drawing.Size(440, 275);
            this.gbLine.TabIndex = 2;
            this.gbLine.TabStop = false;
            this.gbLine.Text = "回線設定";
            // 
            // chbUseFlag
            // 
            this.chbUseFlag.AutoSize = true;
            this.chbUseFlag.Location = new System.Drawing.Point(20, 22);
            this.chbUseFlag.Name = "chbUseFlag";
            this.chbUseFlag.TabIndex = 0;
            this.chbUseFlag.Text = "回線を使用する";
            this.chbUseFlag.UseVisualStyleBackColor = true;
            this.chbUseFlag.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(38, 55);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.TabIndex = 1;
            this.lblLineType.Text = "回線種別";
            // 
            // cbxLineType
            // 
            this.cbxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineType.FormattingEnabled = true;
            this.cbxLineType.Location = new System.Drawing.Point(180, 52);
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Size = new System.Drawing.Size(120, 20);
            this.cbxLineType.TabIndex = 2;
            this.cbxLineType.SelectedIndexChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblDtCheck
            // 
            this.lblDtCheck.AutoSize = true;
            this.lblDtCheck.Location = new System.Drawing.Point(38, 85);
            this.lblDtCheck.Name = "lblDtCheck";
            this.lblDtCheck.TabIndex = 3;
            this.lblDtCheck.Text = "DT確認";
            // 
            // cbxDtCheck
            // 
            this.cbxDtCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDtCheck.FormattingEnabled = true;
            this.cbxDtCheck.Location = new System.Drawing.Point(180, 82);
            this.cbxDtCheck.Name = "cbxDtCheck";
            this.cbxDtCheck.Size = new System.Drawing.Size(120, 20);
            this.cbxDtCheck.TabIndex = 4;
            // 
            // lblCallTime
            // 
            this.lblCallTime.AutoSize = true;
            this.lblCallTime.Location = new System.Drawing.Point(38, 115);
            this.lblCallTime.Name = "lblCallTime";
            this.lblCallTime.TabIndex = 5;
            this.lblCallTime.Text = "呼出時間";
            // 
            // nudCallTime
            // 
            this.nudCallTime.ValueWrap = false;
            this.nudCallTime.Location = new System.Drawing.Point(180, 112);
            this.nudCallTime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudCallTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCallTime.Name = "nudCallTime";
            this.nudCallTime.Size = new System.Drawing.Size(60, 19);
            this.nudCallTime.TabIndex = 6;
            this.nudCallTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudCallTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblCallTimeUnit
            // 
            this.lblCallTimeUnit.AutoSize = true;
            this.lblCallTimeUnit.Location = new System.Drawing.Point(246, 115);
            this.lblCallTimeUnit.Name = "lblCallTimeUnit";
            this.lblCallTimeUnit.TabIndex = 7;
            this.lblCallTimeUnit.Text = "秒";
            // 
            // lblBellCount
            // 
            this.lblBellCount.AutoSize = true;
            this.lblBellCount.Location = new System.Drawing.Point(38, 145);
            this.lblBellCount.Name = "lblBellCount";
            this.lblBellCount.TabIndex = 8;
            this.lblBellCount.Text = "着信ベル回数";
            // 
            // nudBellCount
            // 
            this.nudBellCount.ValueWrap = false;
            this.nudBellCount.Location = new System.Drawing.Point(180, 142);
            this.nudBellCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudBellCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBellCount.Name = "nudBellCount";
            this.nudBellCount.Size = new System.Drawing.Size(60, 19);
            this.nudBellCount.TabIndex = 9;
            this.nudBellCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudBellCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBellCountUnit
            // 
            this.lblBellCountUnit.AutoSize = true;
            this.lblBellCountUnit.Location = new System.Drawing.Point(246, 145);
            this.lblBellCountUnit.Name = "lblBellCountUnit";
            this.lblBellCountUnit.TabIndex = 10;
            this.lblBellCountUnit.Text = "回";
            // 
            // lblLineHoldTime
            // 
            this.lblLineHoldTime.AutoSize = true;
            this.lblLineHoldTime.Location = new System.Drawing.Point(38, 175);
            this.lblLineHoldTime.Name = "lblLineHoldTime";
            this.lblLineHoldTime.TabIndex = 11;
            this.lblLineHoldTime.Text = "通知後回線保留時間";
            // 
            // nudLineHoldTime
            // 
            this.nudLineHoldTime.ValueWrap = false;
            this.nudLineHoldTime.Location = new System.Drawing.Point(180, 172);
            this.nudLineHoldTime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudLineHoldTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudLineHoldTime.Name = "nudLineHoldTime";
            this.nudLineHoldTime.Size = new System.Drawing.Size(60, 19);
            this.nudLineHoldTime.TabIndex = 12;
            this.nudLineHoldTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudLineHoldTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblLineHoldTimeUnit
            // 
            this.lblLineHoldTimeUnit.AutoSize = true;
            this.lblLineHoldTimeUnit.Location = new System.Drawing.Point(246, 175);
            this.lblLineHoldTimeUnit.Name = "lblLineHoldTimeUnit";
            this.lblLineHoldTimeUnit.TabIndex = 13;
            this.lblLineHoldTimeUnit.Text = "秒";
            // 
            // chbTkCheck
            // 
            this.chbTkCheck.AutoSize = true;
            this.chbTkCheck.Location = new System.Drawing.Point(38, 205);
            this.chbTkCheck.Name = "chbTkCheck";
            this.chbTkCheck.TabIndex = 14;
            this.chbTkCheck.Text = "トーキ判定する";
            this.chbTkCheck.UseVisualStyleBackColor = true;
            // 
            // chbDisconnectCheck
            // 
            this.chbDisconnectCheck.AutoSize = true;
            this.chbDisconnectCheck.Location = new System.Drawing.Point(38, 235);
            this.chbDisconnectCheck.Name = "chbDisconnectCheck";
            this.chbDisconnectCheck.TabIndex = 15;
            this.chbDisconnectCheck.Text = "回線抜けアラームを出力する";
            this.chbDisconnectCheck.UseVisualStyleBackColor = true;
            // 
            // gbTrunk
            // 
            this.gbTrunk.Controls.Add(this.lblTrunkResponse);
            this.gbTrunk.Controls.Add(this.cbxTrunkResponse);
            this.gbTrunk.Controls.Add(this.lblTrunkMfResponse);
            this.gbTrunk.Controls.Add(this.txtTrunkMfResponse);
            this.gbTrunk.Controls.Add(this.lblTrunkResponseTime);
            this.gbTrunk.Controls.Add(this.nudTrunkResponseTime);
            this.gbTrunk.Controls.Add(this.lblTrunkResponseTimeUnit);
            this.gbTrunk.Location = new System.Drawing.Point(520, 90);
            this.gbTrunk.Name = "gbTrunk";
            this.gbTrunk.Size = new System.Drawing.Size(440, 115);
            this.gbTrunk.TabIndex = 3;
            this.gbTrunk.TabStop = false;
            this.gbTrunk.Text = "外線";
            // 
            // lblTrunkResponse
            // 
            this.lblTrunkResponse.AutoSize = true;
            this.lblTrunkResponse.Location = new System.Drawing.Point(20, 28);
            this.lblTrunkResponse.Name = "lblTrunkResponse";
            this.lblTrunkResponse.TabIndex = 0;
            this.lblTrunkResponse.Text = "相手応答判定";
            // 
            // cbxTrunkResponse
            // 
            this.cbxTrunkResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTrunkResponse.FormattingEnabled = true;
            this.cbxTrunkResponse.Location = new System.Drawing.Point(150, 25);
            this.cbxTrunkResponse.Name = "cbxTrunkResponse";
            this.cbxTrunkResponse.Size = new System.Drawing.Size(140, 20);
            this.cbxTrunkResponse.TabIndex = 1;
            this.cbxTrunkResponse.SelectedIndexChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblTrunkMfResponse
            // 
            this.lblTrunkMfResponse.AutoSize = true;
            this.lblTrunkMfResponse.Location = new System.Drawing.Point(20, 58);
            this.lblTrunkMfResponse.Name = "lblTrunkMfResponse";
            this.lblTrunkMfResponse.TabIndex = 2;
            this.lblTrunkMfResponse.Text = "プッシュ信号応答";
            // 
            // txtTrunkMfResponse
            // 
            this.txtTrunkMfResponse.Location = new System.Drawing.Point(150, 55);
            this.txtTrunkMfResponse.MaxLength = 2;
            this.txtTrunkMfResponse.Name = "txtTrunkMfResponse";
            this.txtTrunkMfResponse.Size = new System.Drawing.Size(40, 19);
            this.txtTrunkMfResponse.TabIndex = 3;
            // 
            // lblTrunkResponseTime
            // 
            this.lblTrunkResponseTime.AutoSize = true;
            this.lblTrunkResponseTime.Location = new System.Drawing.Point(20, 88);
            this.lblTrunkResponseTime.Name = "lblTrunkResponseTime";
            this.lblTrunkResponseTime.TabIndex = 4;
            this.lblTrunkResponseTime.Text = "自動音声出力時間";
            // 
            // nudTrunkResponseTime
            // 
            this.nudTrunkResponseTime.ValueWrap = false;
            this.nudTrunkResponseTime.Location = new System.Drawing.Point(150, 85);
            this.nudTrunkResponseTime.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudTrunkResponseTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudTrunkResponseTime.Name = "nudTrunkResponseTime";
            this.nudTrunkResponseTime.Size = new System.Drawing.Size(60, 19);
            this.nudTrunkResponseTime.TabIndex = 5;
            this.nudTrunkResponseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudTrunkResponseTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblTrunkResponseTimeUnit
            // 
            this.lblTrunkResponseTimeUnit.AutoSize = true;
            this.lblTrunkResponseTimeUnit.Location = new System.Drawing.Point(216, 88);
            this.lblTrunkResponseTimeUnit.Name = "lblTrunkResponseTimeUnit";
            this.lblTrunkResponseTimeUnit.TabIndex = 6;
            this.lblTrunkResponseTimeUnit.Text = "秒";
            // 
            // gbExt
            // 
            this.gbExt.Controls.Add(this.lblExtResponse);
            this.gbExt.Controls.Add(this.cbxExtResponse);
            this.gbExt.Controls.Add(this.lblExtMfResponse);
            this.gbExt.Controls.Add(this.txtExtMfResponse);
            this.gbExt.Controls.Add(this.lblExtResponseTime);
            this.gbExt.Controls.Add(this.nudExtResponseTime);
            this.gbExt.Controls.Add(this.lblExtResponseTimeUnit);
            this.gbExt.Controls.Add(this.chbPbxUse);
            this.gbExt.Controls.Add(this.lblTrunkCallNum);
            this.gbExt.Controls.Add(this.txtTrunkCallNum);
            this.gbExt.Location = new System.Drawing.Point(520, 215);
            this.gbExt.Name = "gbExt";
            this.gbExt.Size = new System.Drawing.Size(440, 175);
            this.gbExt.TabIndex = 4;
            this.gbExt.TabStop = false;
            this.gbExt.Text = "内線";
            // 
            // lblExtResponse
            // 
            this.lblExtResponse.AutoSize = true;
            this.lblExtResponse.Location = new System.Drawing.Point(20, 28);
            this.lblExtResponse.Name = "lblExtResponse";
            this.lblExtResponse.TabIndex = 0;
            this.lblExtResponse.Text = "相手応答判定";
            // 
            // cbxExtResponse
            // 
            this.cbxExtResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExtResponse.FormattingEnabled = true;
            this.cbxExtResponse.Location = new System.Drawing.Point(150, 25);
            this.cbxExtResponse.Name = "cbxExtResponse";
            this.cbxExtResponse.Size = new System.Drawing.Size(140, 20);
            this.cbxExtResponse.TabIndex = 1;
            this.cbxExtResponse.SelectedIndexChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblExtMfResponse
            // 
            this.lblExtMfResponse.AutoSize = true;
            this.lblExtMfResponse.Location = new System.Drawing.Point(20, 58);
            this.lblExtMfResponse.Name = "lblExtMfResponse";
            this.lblExtMfResponse.TabIndex = 2;
            this.lblExtMfResponse.Text = "プッシュ信号応答";
            // 
            // txtExtMfResponse
            // 
            this.txtExtMfResponse.Location = new System.Drawing.Point(150, 55);
            this.txtExtMfResponse.MaxLength = 2;
            this.txtExtMfResponse.Name = "txtExtMfResponse";
            this.txtExtMfResponse.Size = new System.Drawing.Size(40, 19);
            this.txtExtMfResponse.TabIndex = 3;
            // 
            // lblExtResponseTime
            // 
            this.lblExtResponseTime.AutoSize = true;
            this.lblExtResponseTime.Location = new System.Drawing.Point(20, 88);
            this.lblExtResponseTime.Name = "lblExtResponseTime";
            this.lblExtResponseTime.TabIndex = 4;
            this.lblExtResponseTime.Text = "自動音声出力時間";
            // 
            // nudExtResponseTime
            // 
            this.nudExtResponseTime.ValueWrap = false;
            this.nudExtResponseTime.Location = new System.Drawing.Point(150, 85);
            this.nudExtResponseTime.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudExtResponseTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudExtResponseTime.Name = "nudExtResponseTime";
            this.nudExtResponseTime.Size = new System.Drawing.Size(60, 19);
            this.nudExtResponseTime.TabIndex = 5;
            this.nudExtResponseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudExtResponseTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblExtResponseTimeUnit
            // 
            this.lblExtResponseTimeUnit.AutoSize = true;
            this.lblExtResponseTimeUnit.Location = new System.Drawing.Point(216, 88);
            this.lblExtResponseTimeUnit.Name = "lblExtResponseTimeUnit";
            this.lblExtResponseTimeUnit.TabIndex = 6;
            this.lblExtResponseTimeUnit.Text = "秒";
            // 
            // chbPbxUse
            // 
            this.chbPbxUse.AutoSize = true;
            this.chbPbxUse.Location = new System.Drawing.Point(20, 118);
            this.chbPbxUse.Name = "chbPbxUse";
            this.chbPbxUse.TabIndex = 7;
            this.chbPbxUse.Text = "PBX発信する";
            this.chbPbxUse.UseVisualStyleBackColor = true;
            this.chbPbxUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblTrunkCallNum
            // 
            this.lblTrunkCallNum.AutoSize = true;
            this.lblTrunkCallNum.Location = new System.Drawing.Point(38, 148);
            this.lblTrunkCallNum.Name = "lblTrunkCallNum";
            this.lblTrunkCallNum.TabIndex = 8;
            this.lblTrunkCallNum.Text = "外線発信番号";
            // 
            // txtTrunkCallNum
            // 
            this.txtTrunkCallNum.Location = new System.Drawing.Point(150, 145);
            this.txtTrunkCallNum.MaxLength = 4;
            this.txtTrunkCallNum.Name = "txtTrunkCallNum";
            this.txtTrunkCallNum.Size = new System.Drawing.Size(60, 19);
            this.txtTrunkCallNum.TabIndex = 9;
            // 
            // frmSetLine
            // 
            this.Controls.Add(this.lblLineNum);
            this.Controls.Add(this.cbxLineNum);
            this.Controls.Add(this.gbLine);
            this.Controls.Add(this.gbTrunk);
            this.Controls.Add(this.gbExt);
            this.Name = "frmSetLine";
            this.Text = "回線設定";
            this.gbLine.ResumeLayout(false);
            this.gbLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCallTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBellCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineHoldTime)).EndInit();
            this.gbTrunk.ResumeLayout(false);
            this.gbTrunk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTrunkResponseTime)).EndInit();
            this.gbExt.ResumeLayout(false);
            this.gbExt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExtResponseTime)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblLineNum;
        private System.Windows.Forms.ComboBox cbxLineNum;
        private System.Windows.Forms.GroupBox gbLine;
        private System.Windows.Forms.CheckBox chbUseFlag;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.ComboBox cbxLineType;
        private System.Windows.Forms.Label lblDtCheck;
        private System.Windows.Forms.ComboBox cbxDtCheck;
        private System.Windows.Forms.Label lblCallTime;
        private Common.Controls.CNumericUpDown nudCallTime;
        private System.Windows.Forms.Label lblCallTimeUnit;
        private System.Windows.Forms.Label lblBellCount;
        private Common.Controls.CNumericUpDown nudBellCount;
        private System.Windows.Forms.Label lblBellCountUnit;
        private System.Windows.Forms.Label lblLineHoldTime;
        private Common.Controls.CNumericUpDown nudLineHoldTime;
        private System.Windows.Forms.Label lblLineHoldTimeUnit;
        private System.Windows.Forms.CheckBox chbTkCheck;
        private System.Windows.Forms.CheckBox chbDisconnectCheck;
        private System.Windows.Forms.GroupBox gbTrunk;
        private System.Windows.Forms.Label lblTrunkResponse;
        private System.Windows.Forms.ComboBox cbxTrunkResponse;
        private System.Windows.Forms.Label lblTrunkMfResponse;
        private Common.Controls.CPhoneNumTextBox txtTrunkMfResponse;
        private System.Windows.Forms.Label lblTrunkResponseTime;
        private Common.Controls.CNumericUpDown nudTrunkResponseTime;
        private System.Windows.Forms.Label lblTrunkResponseTimeUnit;
        private System.Windows.Forms.GroupBox gbExt;
        private System.Windows.Forms.Label lblExtResponse;
        private System.Windows.Forms.ComboBox cbxExtResponse;
        private System.Windows.Forms.Label lblExtMfResponse;
        private Common.Controls.CPhoneNumTextBox txtExtMfResponse;
        private System.Windows.Forms.Label lblExtResponseTime;
        private Common.Controls.CNumericUpDown nudExtResponseTime;
        private System.Windows.Forms.Label lblExtResponseTimeUnit;
        private System.Windows.Forms.CheckBox chbPbxUse;
        private System.Windows.Forms.Label lblTrunkCallNum;
        private Common.Controls.CPhoneNumTextBox txtTrunkCallNum;
    }
}

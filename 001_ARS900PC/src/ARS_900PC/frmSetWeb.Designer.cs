namespace ARS_900PC
{
    partial class frmSetWeb
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbWeb = new System.Windows.Forms.GroupBox();
            this.chbWebUse = new System.Windows.Forms.CheckBox();
            this.lblWebPort = new System.Windows.Forms.Label();
            this.txtWebPort = new Common.Controls.CDigitTextBox();
            this.lblWebTimeOut = new System.Windows.Forms.Label();
            this.nudWebTimeOut = new Common.Controls.CNumericUpDown();
            this.lblWebTimeOutUnit = new System.Windows.Forms.Label();
            this.gbWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWebTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // gbWeb
            // 
            this.gbWeb.Controls.Add(this.chbWebUse);
            this.gbWeb.Controls.Add(this.lblWebPort);
            this.gbWeb.Controls.Add(this.txtWebPort);
            this.gbWeb.Controls.Add(this.lblWebTimeOut);
            this.gbWeb.Controls.Add(this.nudWebTimeOut);
            this.gbWeb.Controls.Add(this.lblWebTimeOutUnit);
            this.gbWeb.Location = new System.Drawing.Point(50, 79);
            this.gbWeb.Name = "gbWeb";
            this.gbWeb.Size = new System.Drawing.Size(368, 122);
            this.gbWeb.TabIndex = 0;
            this.gbWeb.TabStop = false;
            this.gbWeb.Text = "ブラウザ設定";
            // 
            // chbWebUse
            // 
            this.chbWebUse.AutoSize = true;
            this.chbWebUse.Location = new System.Drawing.Point(20, 25);
            this.chbWebUse.Name = "chbWebUse";
            this.chbWebUse.TabIndex = 0;
            this.chbWebUse.Text = "ブラウザ機能を使用する";
            this.chbWebUse.UseVisualStyleBackColor = true;
            this.chbWebUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblWebPort
            // 
            this.lblWebPort.AutoSize = true;
            this.lblWebPort.Location = new System.Drawing.Point(38, 59);
            this.lblWebPort.Name = "lblWebPort";
            this.lblWebPort.TabIndex = 1;
            this.lblWebPort.Text = "ポート番号";
            // 
            // txtWebPort
            // 
            this.txtWebPort.Location = new System.Drawing.Point(150, 56);
            this.txtWebPort.MaxLength = 5;
            this.txtWebPort.Name = "txtWebPort";
            this.txtWebPort.Size = new System.Drawing.Size(60, 19);
            this.txtWebPort.TabIndex = 2;
            // 
            // lblWebTimeOut
            // 
            this.lblWebTimeOut.AutoSize = true;
            this.lblWebTimeOut.Location = new System.Drawing.Point(38, 89);
            this.lblWebTimeOut.Name = "lblWebTimeOut";
            this.lblWebTimeOut.TabIndex = 3;
            this.lblWebTimeOut.Text = "自動ログアウト";
            // 
            // nudWebTimeOut
            // 
            this.nudWebTimeOut.ValueWrap = false;
            this.nudWebTimeOut.Location = new System.Drawing.Point(150, 86);
            this.nudWebTimeOut.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudWebTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWebTimeOut.Name = "nudWebTimeOut";
            this.nudWebTimeOut.Size = new System.Drawing.Size(60, 19);
            this.nudWebTimeOut.TabIndex = 4;
            this.nudWebTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudWebTimeOut.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblWebTimeOutUnit
            // 
            this.lblWebTimeOutUnit.AutoSize = true;
            this.lblWebTimeOutUnit.Location = new System.Drawing.Point(216, 89);
            this.lblWebTimeOutUnit.Name = "lblWebTimeOutUnit";
            this.lblWebTimeOutUnit.TabIndex = 5;
            this.lblWebTimeOutUnit.Text = "分";
            // 
            // frmSetWeb
            // 
            this.Controls.Add(this.gbWeb);
            this.Name = "frmSetWeb";
            this.Text = "ブラウザ設定";
            this.gbWeb.ResumeLayout(false);
            this.gbWeb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWebTimeOut)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbWeb;
        private System.Windows.Forms.CheckBox chbWebUse;
        private System.Windows.Forms.Label lblWebPort;
        private Common.Controls.CDigitTextBox txtWebPort;
        private System.Windows.Forms.Label lblWebTimeOut;
        private Common.Controls.CNumericUpDown nudWebTimeOut;
        private System.Windows.Forms.Label lblWebTimeOutUnit;
    }
}

namespace ARS_900PC
{
    partial class frmSetRemoteAdv
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を試みます。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetRemoteAdv));
            this.btnReg = new System.Windows.Forms.Button();
            this.gbOnHookDetect = new System.Windows.Forms.GroupBox();
            this.pnlOnHookDetectBusyTone = new System.Windows.Forms.Panel();
            this.rcbOnHookDetectBusyTone = new Common.Controls.UCRadioCheckBox();
            this.lblOnHookDetectBusyTone = new System.Windows.Forms.Label();
            this.pnlOnHookDetectReverse = new System.Windows.Forms.Panel();
            this.rcbOnHookDetectReverse = new Common.Controls.UCRadioCheckBox();
            this.lblOnHookDetectReverse = new System.Windows.Forms.Label();
            this.pnlLineOutVolumeGain = new System.Windows.Forms.Panel();
            this.cbxLineOutVolumeGain = new System.Windows.Forms.ComboBox();
            this.lblLineOutVolumeGain = new System.Windows.Forms.Label();
            this.pnlOnHookDetectDelayMs = new System.Windows.Forms.Panel();
            this.lblOnHookDetectDelayMsUnit = new System.Windows.Forms.Label();
            this.lblOnHookDetectDelayMs = new System.Windows.Forms.Label();
            this.cbxOnHookDetectDelayMs = new System.Windows.Forms.ComboBox();
            this.gbxOnHookDetectCpc = new System.Windows.Forms.GroupBox();
            this.pnlCpcDetectMs = new System.Windows.Forms.Panel();
            this.nudCpcDetectMs = new Common.Controls.CNumericUpDown();
            this.lblCpcDetectMsUnit = new System.Windows.Forms.Label();
            this.lblCpcDetectMs = new System.Windows.Forms.Label();
            this.pnlOnHookDetectCpc = new System.Windows.Forms.Panel();
            this.rcbOnHookDetectCpc = new Common.Controls.UCRadioCheckBox();
            this.lblOnHookDetectCpc = new System.Windows.Forms.Label();
            this.pnlEchoCancelEnable = new System.Windows.Forms.Panel();
            this.rcbEchoCancelEnable = new Common.Controls.UCRadioCheckBox();
            this.lblEchoCancelEnable = new System.Windows.Forms.Label();
            this.pnlBusyToneOffDetectDelayMs = new System.Windows.Forms.Panel();
            this.lblBusyToneOffDetectDelayMsUnit = new System.Windows.Forms.Label();
            this.nudBusyToneOffDetectDelayMs = new Common.Controls.CNumericUpDown();
            this.lblBusyToneOffDetectDelayMs = new System.Windows.Forms.Label();
            this.pnlBusyToneOnDetectDelayMs = new System.Windows.Forms.Panel();
            this.lblBusyToneOnDetectDelayMsUnit = new System.Windows.Forms.Label();
            this.nudBusyToneOnDetectDelayMs = new Common.Controls.CNumericUpDown();
            this.lblBusyToneOnDetectDelayMs = new System.Windows.Forms.Label();
            this.gbBusyTone = new System.Windows.Forms.GroupBox();
            this.pnlBusyToneDetectHz = new System.Windows.Forms.Panel();
            this.lblBusyToneDetectHzUnit = new System.Windows.Forms.Label();
            this.nudBusyToneDetectHz = new Common.Controls.CNumericUpDown();
            this.lblBusyToneDetectHz = new System.Windows.Forms.Label();
            this.pnlBusyToneDetectMethod = new System.Windows.Forms.Panel();
            this.cbxBusyToneDetectMethod = new System.Windows.Forms.ComboBox();
            this.lblBusyToneDetectMethod = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.pnlBellDetectPolarityJudge = new System.Windows.Forms.Panel();
            this.lblBellDetectPolarityJudge = new System.Windows.Forms.Label();
            this.rcbBellDetectPolarityJudge = new Common.Controls.UCRadioCheckBox();
            this.nudVoltageLevelFixMs = new Common.Controls.CNumericUpDown();
            this.nudVoltageLevelRefixMs = new Common.Controls.CNumericUpDown();
            this.lblVoltageLevelFixMsUnit = new System.Windows.Forms.Label();
            this.lblVoltageLevelRefixMsUnit = new System.Windows.Forms.Label();
            this.pnlOperableCount = new System.Windows.Forms.Panel();
            this.lblOperableCountUnit = new System.Windows.Forms.Label();
            this.lblOperableCount = new System.Windows.Forms.Label();
            this.nudOperableCount = new Common.Controls.CNumericUpDown();
            this.lblOperationTimeoutMs = new System.Windows.Forms.Label();
            this.lblOperationTimeoutMsUnit = new System.Windows.Forms.Label();
            this.lblDtmfIntervalMsUnit = new System.Windows.Forms.Label();
            this.lblDtmfIntervalMs = new System.Windows.Forms.Label();
            this.nudOperationTimeoutMs = new Common.Controls.CNumericUpDown();
            this.nudDtmfIntervalMs = new Common.Controls.CNumericUpDown();
            this.gbVoltageLevel = new System.Windows.Forms.GroupBox();
            this.pnlVoltageLevelRefixMs = new System.Windows.Forms.Panel();
            this.lblVoltageLevelRefixMs = new System.Windows.Forms.Label();
            this.pnlVoltageLevelFixMs = new System.Windows.Forms.Panel();
            this.lblVoltageLevelFixMs = new System.Windows.Forms.Label();
            this.pnlOperationTimeoutMs = new System.Windows.Forms.Panel();
            this.pnlDtmfIntervalMs = new System.Windows.Forms.Panel();
            this.gbOnHookDetect.SuspendLayout();
            this.pnlOnHookDetectBusyTone.SuspendLayout();
            this.pnlOnHookDetectReverse.SuspendLayout();
            this.pnlLineOutVolumeGain.SuspendLayout();
            this.pnlOnHookDetectDelayMs.SuspendLayout();
            this.gbxOnHookDetectCpc.SuspendLayout();
            this.pnlCpcDetectMs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCpcDetectMs)).BeginInit();
            this.pnlOnHookDetectCpc.SuspendLayout();
            this.pnlEchoCancelEnable.SuspendLayout();
            this.pnlBusyToneOffDetectDelayMs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneOffDetectDelayMs)).BeginInit();
            this.pnlBusyToneOnDetectDelayMs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneOnDetectDelayMs)).BeginInit();
            this.gbBusyTone.SuspendLayout();
            this.pnlBusyToneDetectHz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneDetectHz)).BeginInit();
            this.pnlBusyToneDetectMethod.SuspendLayout();
            this.pnlBellDetectPolarityJudge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLevelFixMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLevelRefixMs)).BeginInit();
            this.pnlOperableCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperableCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperationTimeoutMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDtmfIntervalMs)).BeginInit();
            this.gbVoltageLevel.SuspendLayout();
            this.pnlVoltageLevelRefixMs.SuspendLayout();
            this.pnlVoltageLevelFixMs.SuspendLayout();
            this.pnlOperationTimeoutMs.SuspendLayout();
            this.pnlDtmfIntervalMs.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(474, 570);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(100, 30);
            this.btnReg.TabIndex = 10;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.BtnReg_Click);
            // 
            // gbOnHookDetect
            // 
            this.gbOnHookDetect.Controls.Add(this.pnlOnHookDetectBusyTone);
            this.gbOnHookDetect.Controls.Add(this.pnlOnHookDetectReverse);
            this.gbOnHookDetect.Location = new System.Drawing.Point(361, 12);
            this.gbOnHookDetect.Name = "gbOnHookDetect";
            this.gbOnHookDetect.Size = new System.Drawing.Size(306, 116);
            this.gbOnHookDetect.TabIndex = 4;
            this.gbOnHookDetect.TabStop = false;
            this.gbOnHookDetect.Text = "相手切断検出";
            // 
            // pnlOnHookDetectBusyTone
            // 
            this.pnlOnHookDetectBusyTone.Controls.Add(this.rcbOnHookDetectBusyTone);
            this.pnlOnHookDetectBusyTone.Controls.Add(this.lblOnHookDetectBusyTone);
            this.pnlOnHookDetectBusyTone.Location = new System.Drawing.Point(15, 65);
            this.pnlOnHookDetectBusyTone.Name = "pnlOnHookDetectBusyTone";
            this.pnlOnHookDetectBusyTone.Size = new System.Drawing.Size(260, 35);
            this.pnlOnHookDetectBusyTone.TabIndex = 1;
            // 
            // rcbOnHookDetectBusyTone
            // 
            this.rcbOnHookDetectBusyTone.DefaultValue = ((object)(0));
            this.rcbOnHookDetectBusyTone.Location = new System.Drawing.Point(125, 10);
            this.rcbOnHookDetectBusyTone.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectBusyTone.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectBusyTone.Name = "rcbOnHookDetectBusyTone";
            this.rcbOnHookDetectBusyTone.SelectedValue = ((object)(0));
            this.rcbOnHookDetectBusyTone.Size = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectBusyTone.TabIndex = 1;
            // 
            // lblOnHookDetectBusyTone
            // 
            this.lblOnHookDetectBusyTone.AutoSize = true;
            this.lblOnHookDetectBusyTone.Location = new System.Drawing.Point(4, 12);
            this.lblOnHookDetectBusyTone.Name = "lblOnHookDetectBusyTone";
            this.lblOnHookDetectBusyTone.Size = new System.Drawing.Size(65, 12);
            this.lblOnHookDetectBusyTone.TabIndex = 0;
            this.lblOnHookDetectBusyTone.Text = "話中音検出";
            // 
            // pnlOnHookDetectReverse
            // 
            this.pnlOnHookDetectReverse.Controls.Add(this.rcbOnHookDetectReverse);
            this.pnlOnHookDetectReverse.Controls.Add(this.lblOnHookDetectReverse);
            this.pnlOnHookDetectReverse.Location = new System.Drawing.Point(15, 20);
            this.pnlOnHookDetectReverse.Name = "pnlOnHookDetectReverse";
            this.pnlOnHookDetectReverse.Size = new System.Drawing.Size(260, 35);
            this.pnlOnHookDetectReverse.TabIndex = 0;
            // 
            // rcbOnHookDetectReverse
            // 
            this.rcbOnHookDetectReverse.CheckedValue = 4;
            this.rcbOnHookDetectReverse.DefaultValue = ((object)(0));
            this.rcbOnHookDetectReverse.Location = new System.Drawing.Point(125, 10);
            this.rcbOnHookDetectReverse.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectReverse.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectReverse.Name = "rcbOnHookDetectReverse";
            this.rcbOnHookDetectReverse.SelectedValue = ((object)(0));
            this.rcbOnHookDetectReverse.Size = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectReverse.TabIndex = 1;
            // 
            // lblOnHookDetectReverse
            // 
            this.lblOnHookDetectReverse.AutoSize = true;
            this.lblOnHookDetectReverse.Location = new System.Drawing.Point(4, 12);
            this.lblOnHookDetectReverse.Name = "lblOnHookDetectReverse";
            this.lblOnHookDetectReverse.Size = new System.Drawing.Size(65, 12);
            this.lblOnHookDetectReverse.TabIndex = 0;
            this.lblOnHookDetectReverse.Text = "リバース検出";
            // 
            // pnlLineOutVolumeGain
            // 
            this.pnlLineOutVolumeGain.Controls.Add(this.cbxLineOutVolumeGain);
            this.pnlLineOutVolumeGain.Controls.Add(this.lblLineOutVolumeGain);
            this.pnlLineOutVolumeGain.Location = new System.Drawing.Point(376, 269);
            this.pnlLineOutVolumeGain.Name = "pnlLineOutVolumeGain";
            this.pnlLineOutVolumeGain.Size = new System.Drawing.Size(260, 35);
            this.pnlLineOutVolumeGain.TabIndex = 6;
            // 
            // cbxLineOutVolumeGain
            // 
            this.cbxLineOutVolumeGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineOutVolumeGain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineOutVolumeGain.FormattingEnabled = true;
            this.cbxLineOutVolumeGain.Items.AddRange(new object[] {
            "標準",
            "大",
            "最大"});
            this.cbxLineOutVolumeGain.Location = new System.Drawing.Point(125, 8);
            this.cbxLineOutVolumeGain.Name = "cbxLineOutVolumeGain";
            this.cbxLineOutVolumeGain.Size = new System.Drawing.Size(82, 20);
            this.cbxLineOutVolumeGain.TabIndex = 1;
            // 
            // lblLineOutVolumeGain
            // 
            this.lblLineOutVolumeGain.AutoSize = true;
            this.lblLineOutVolumeGain.Location = new System.Drawing.Point(4, 12);
            this.lblLineOutVolumeGain.Name = "lblLineOutVolumeGain";
            this.lblLineOutVolumeGain.Size = new System.Drawing.Size(84, 12);
            this.lblLineOutVolumeGain.TabIndex = 0;
            this.lblLineOutVolumeGain.Text = "ライン送出レベル";
            // 
            // pnlOnHookDetectDelayMs
            // 
            this.pnlOnHookDetectDelayMs.Controls.Add(this.lblOnHookDetectDelayMsUnit);
            this.pnlOnHookDetectDelayMs.Controls.Add(this.lblOnHookDetectDelayMs);
            this.pnlOnHookDetectDelayMs.Controls.Add(this.cbxOnHookDetectDelayMs);
            this.pnlOnHookDetectDelayMs.Location = new System.Drawing.Point(51, 269);
            this.pnlOnHookDetectDelayMs.Name = "pnlOnHookDetectDelayMs";
            this.pnlOnHookDetectDelayMs.Size = new System.Drawing.Size(260, 35);
            this.pnlOnHookDetectDelayMs.TabIndex = 1;
            // 
            // lblOnHookDetectDelayMsUnit
            // 
            this.lblOnHookDetectDelayMsUnit.AutoSize = true;
            this.lblOnHookDetectDelayMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblOnHookDetectDelayMsUnit.Name = "lblOnHookDetectDelayMsUnit";
            this.lblOnHookDetectDelayMsUnit.Size = new System.Drawing.Size(17, 12);
            this.lblOnHookDetectDelayMsUnit.TabIndex = 2;
            this.lblOnHookDetectDelayMsUnit.Text = "秒";
            // 
            // lblOnHookDetectDelayMs
            // 
            this.lblOnHookDetectDelayMs.AutoSize = true;
            this.lblOnHookDetectDelayMs.Location = new System.Drawing.Point(4, 12);
            this.lblOnHookDetectDelayMs.Name = "lblOnHookDetectDelayMs";
            this.lblOnHookDetectDelayMs.Size = new System.Drawing.Size(88, 12);
            this.lblOnHookDetectDelayMs.TabIndex = 0;
            this.lblOnHookDetectDelayMs.Text = "終話検出ディレイ";
            // 
            // cbxOnHookDetectDelayMs
            // 
            this.cbxOnHookDetectDelayMs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOnHookDetectDelayMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOnHookDetectDelayMs.FormattingEnabled = true;
            this.cbxOnHookDetectDelayMs.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxOnHookDetectDelayMs.Location = new System.Drawing.Point(125, 8);
            this.cbxOnHookDetectDelayMs.Name = "cbxOnHookDetectDelayMs";
            this.cbxOnHookDetectDelayMs.Size = new System.Drawing.Size(52, 20);
            this.cbxOnHookDetectDelayMs.TabIndex = 1;
            // 
            // gbxOnHookDetectCpc
            // 
            this.gbxOnHookDetectCpc.Controls.Add(this.pnlCpcDetectMs);
            this.gbxOnHookDetectCpc.Controls.Add(this.pnlOnHookDetectCpc);
            this.gbxOnHookDetectCpc.Location = new System.Drawing.Point(361, 147);
            this.gbxOnHookDetectCpc.Name = "gbxOnHookDetectCpc";
            this.gbxOnHookDetectCpc.Size = new System.Drawing.Size(306, 116);
            this.gbxOnHookDetectCpc.TabIndex = 5;
            this.gbxOnHookDetectCpc.TabStop = false;
            this.gbxOnHookDetectCpc.Text = "CPC検出";
            // 
            // pnlCpcDetectMs
            // 
            this.pnlCpcDetectMs.Controls.Add(this.nudCpcDetectMs);
            this.pnlCpcDetectMs.Controls.Add(this.lblCpcDetectMsUnit);
            this.pnlCpcDetectMs.Controls.Add(this.lblCpcDetectMs);
            this.pnlCpcDetectMs.Location = new System.Drawing.Point(15, 65);
            this.pnlCpcDetectMs.Name = "pnlCpcDetectMs";
            this.pnlCpcDetectMs.Size = new System.Drawing.Size(260, 35);
            this.pnlCpcDetectMs.TabIndex = 1;
            // 
            // nudCpcDetectMs
            // 
            this.nudCpcDetectMs.DefaultValue = ((object)(0m));
            this.nudCpcDetectMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudCpcDetectMs.Location = new System.Drawing.Point(125, 8);
            this.nudCpcDetectMs.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCpcDetectMs.MaximumValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCpcDetectMs.MaxLength = 4;
            this.nudCpcDetectMs.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.nudCpcDetectMs.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.nudCpcDetectMs.Name = "nudCpcDetectMs";
            this.nudCpcDetectMs.SelectedValue = ((object)(600m));
            this.nudCpcDetectMs.Size = new System.Drawing.Size(52, 19);
            this.nudCpcDetectMs.TabIndex = 1;
            this.nudCpcDetectMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCpcDetectMs.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudCpcDetectMs.ValueWrap = false;
            // 
            // lblCpcDetectMsUnit
            // 
            this.lblCpcDetectMsUnit.AutoSize = true;
            this.lblCpcDetectMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblCpcDetectMsUnit.Name = "lblCpcDetectMsUnit";
            this.lblCpcDetectMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblCpcDetectMsUnit.TabIndex = 2;
            this.lblCpcDetectMsUnit.Text = "ms";
            // 
            // lblCpcDetectMs
            // 
            this.lblCpcDetectMs.AutoSize = true;
            this.lblCpcDetectMs.Location = new System.Drawing.Point(4, 12);
            this.lblCpcDetectMs.Name = "lblCpcDetectMs";
            this.lblCpcDetectMs.Size = new System.Drawing.Size(76, 12);
            this.lblCpcDetectMs.TabIndex = 0;
            this.lblCpcDetectMs.Text = "CPC検出時間";
            // 
            // pnlOnHookDetectCpc
            // 
            this.pnlOnHookDetectCpc.Controls.Add(this.rcbOnHookDetectCpc);
            this.pnlOnHookDetectCpc.Controls.Add(this.lblOnHookDetectCpc);
            this.pnlOnHookDetectCpc.Location = new System.Drawing.Point(15, 20);
            this.pnlOnHookDetectCpc.Name = "pnlOnHookDetectCpc";
            this.pnlOnHookDetectCpc.Size = new System.Drawing.Size(260, 35);
            this.pnlOnHookDetectCpc.TabIndex = 0;
            // 
            // rcbOnHookDetectCpc
            // 
            this.rcbOnHookDetectCpc.CheckedValue = 2;
            this.rcbOnHookDetectCpc.DefaultValue = ((object)(0));
            this.rcbOnHookDetectCpc.Location = new System.Drawing.Point(125, 10);
            this.rcbOnHookDetectCpc.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectCpc.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectCpc.Name = "rcbOnHookDetectCpc";
            this.rcbOnHookDetectCpc.SelectedValue = ((object)(0));
            this.rcbOnHookDetectCpc.Size = new System.Drawing.Size(136, 16);
            this.rcbOnHookDetectCpc.TabIndex = 1;
            // 
            // lblOnHookDetectCpc
            // 
            this.lblOnHookDetectCpc.AutoSize = true;
            this.lblOnHookDetectCpc.Location = new System.Drawing.Point(4, 12);
            this.lblOnHookDetectCpc.Name = "lblOnHookDetectCpc";
            this.lblOnHookDetectCpc.Size = new System.Drawing.Size(52, 12);
            this.lblOnHookDetectCpc.TabIndex = 0;
            this.lblOnHookDetectCpc.Text = "CPC検出";
            // 
            // pnlEchoCancelEnable
            // 
            this.pnlEchoCancelEnable.Controls.Add(this.rcbEchoCancelEnable);
            this.pnlEchoCancelEnable.Controls.Add(this.lblEchoCancelEnable);
            this.pnlEchoCancelEnable.Location = new System.Drawing.Point(15, 200);
            this.pnlEchoCancelEnable.Name = "pnlEchoCancelEnable";
            this.pnlEchoCancelEnable.Size = new System.Drawing.Size(260, 35);
            this.pnlEchoCancelEnable.TabIndex = 4;
            // 
            // rcbEchoCancelEnable
            // 
            this.rcbEchoCancelEnable.CheckedText = "有効";
            this.rcbEchoCancelEnable.DefaultValue = ((object)(0));
            this.rcbEchoCancelEnable.Location = new System.Drawing.Point(125, 10);
            this.rcbEchoCancelEnable.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbEchoCancelEnable.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbEchoCancelEnable.Name = "rcbEchoCancelEnable";
            this.rcbEchoCancelEnable.SelectedValue = ((object)(0));
            this.rcbEchoCancelEnable.Size = new System.Drawing.Size(136, 16);
            this.rcbEchoCancelEnable.TabIndex = 1;
            this.rcbEchoCancelEnable.UncheckedText = "無効";
            // 
            // lblEchoCancelEnable
            // 
            this.lblEchoCancelEnable.AutoSize = true;
            this.lblEchoCancelEnable.Location = new System.Drawing.Point(4, 12);
            this.lblEchoCancelEnable.Name = "lblEchoCancelEnable";
            this.lblEchoCancelEnable.Size = new System.Drawing.Size(77, 12);
            this.lblEchoCancelEnable.TabIndex = 0;
            this.lblEchoCancelEnable.Text = "エコーキャンセラ";
            // 
            // pnlBusyToneOffDetectDelayMs
            // 
            this.pnlBusyToneOffDetectDelayMs.Controls.Add(this.lblBusyToneOffDetectDelayMsUnit);
            this.pnlBusyToneOffDetectDelayMs.Controls.Add(this.nudBusyToneOffDetectDelayMs);
            this.pnlBusyToneOffDetectDelayMs.Controls.Add(this.lblBusyToneOffDetectDelayMs);
            this.pnlBusyToneOffDetectDelayMs.Location = new System.Drawing.Point(15, 155);
            this.pnlBusyToneOffDetectDelayMs.Name = "pnlBusyToneOffDetectDelayMs";
            this.pnlBusyToneOffDetectDelayMs.Size = new System.Drawing.Size(260, 35);
            this.pnlBusyToneOffDetectDelayMs.TabIndex = 3;
            // 
            // lblBusyToneOffDetectDelayMsUnit
            // 
            this.lblBusyToneOffDetectDelayMsUnit.AutoSize = true;
            this.lblBusyToneOffDetectDelayMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblBusyToneOffDetectDelayMsUnit.Name = "lblBusyToneOffDetectDelayMsUnit";
            this.lblBusyToneOffDetectDelayMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblBusyToneOffDetectDelayMsUnit.TabIndex = 2;
            this.lblBusyToneOffDetectDelayMsUnit.Text = "ms";
            // 
            // nudBusyToneOffDetectDelayMs
            // 
            this.nudBusyToneOffDetectDelayMs.BackColor = System.Drawing.SystemColors.Window;
            this.nudBusyToneOffDetectDelayMs.DefaultValue = ((object)(0m));
            this.nudBusyToneOffDetectDelayMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudBusyToneOffDetectDelayMs.Location = new System.Drawing.Point(125, 8);
            this.nudBusyToneOffDetectDelayMs.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBusyToneOffDetectDelayMs.MaximumValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBusyToneOffDetectDelayMs.MaxLength = 3;
            this.nudBusyToneOffDetectDelayMs.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudBusyToneOffDetectDelayMs.MinimumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudBusyToneOffDetectDelayMs.Name = "nudBusyToneOffDetectDelayMs";
            this.nudBusyToneOffDetectDelayMs.SelectedValue = ((object)(60m));
            this.nudBusyToneOffDetectDelayMs.Size = new System.Drawing.Size(52, 19);
            this.nudBusyToneOffDetectDelayMs.TabIndex = 1;
            this.nudBusyToneOffDetectDelayMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBusyToneOffDetectDelayMs.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudBusyToneOffDetectDelayMs.ValueWrap = false;
            // 
            // lblBusyToneOffDetectDelayMs
            // 
            this.lblBusyToneOffDetectDelayMs.AutoSize = true;
            this.lblBusyToneOffDetectDelayMs.Location = new System.Drawing.Point(4, 12);
            this.lblBusyToneOffDetectDelayMs.Name = "lblBusyToneOffDetectDelayMs";
            this.lblBusyToneOffDetectDelayMs.Size = new System.Drawing.Size(86, 12);
            this.lblBusyToneOffDetectDelayMs.TabIndex = 0;
            this.lblBusyToneOffDetectDelayMs.Text = "検出OFFディレイ";
            // 
            // pnlBusyToneOnDetectDelayMs
            // 
            this.pnlBusyToneOnDetectDelayMs.Controls.Add(this.lblBusyToneOnDetectDelayMsUnit);
            this.pnlBusyToneOnDetectDelayMs.Controls.Add(this.nudBusyToneOnDetectDelayMs);
            this.pnlBusyToneOnDetectDelayMs.Controls.Add(this.lblBusyToneOnDetectDelayMs);
            this.pnlBusyToneOnDetectDelayMs.Location = new System.Drawing.Point(15, 110);
            this.pnlBusyToneOnDetectDelayMs.Name = "pnlBusyToneOnDetectDelayMs";
            this.pnlBusyToneOnDetectDelayMs.Size = new System.Drawing.Size(260, 35);
            this.pnlBusyToneOnDetectDelayMs.TabIndex = 2;
            // 
            // lblBusyToneOnDetectDelayMsUnit
            // 
            this.lblBusyToneOnDetectDelayMsUnit.AutoSize = true;
            this.lblBusyToneOnDetectDelayMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblBusyToneOnDetectDelayMsUnit.Name = "lblBusyToneOnDetectDelayMsUnit";
            this.lblBusyToneOnDetectDelayMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblBusyToneOnDetectDelayMsUnit.TabIndex = 2;
            this.lblBusyToneOnDetectDelayMsUnit.Text = "ms";
            // 
            // nudBusyToneOnDetectDelayMs
            // 
            this.nudBusyToneOnDetectDelayMs.BackColor = System.Drawing.SystemColors.Window;
            this.nudBusyToneOnDetectDelayMs.DefaultValue = ((object)(0m));
            this.nudBusyToneOnDetectDelayMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudBusyToneOnDetectDelayMs.Location = new System.Drawing.Point(125, 8);
            this.nudBusyToneOnDetectDelayMs.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBusyToneOnDetectDelayMs.MaximumValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBusyToneOnDetectDelayMs.MaxLength = 3;
            this.nudBusyToneOnDetectDelayMs.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudBusyToneOnDetectDelayMs.MinimumValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudBusyToneOnDetectDelayMs.Name = "nudBusyToneOnDetectDelayMs";
            this.nudBusyToneOnDetectDelayMs.SelectedValue = ((object)(60m));
            this.nudBusyToneOnDetectDelayMs.Size = new System.Drawing.Size(52, 19);
            this.nudBusyToneOnDetectDelayMs.TabIndex = 1;
            this.nudBusyToneOnDetectDelayMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBusyToneOnDetectDelayMs.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudBusyToneOnDetectDelayMs.ValueWrap = false;
            // 
            // lblBusyToneOnDetectDelayMs
            // 
            this.lblBusyToneOnDetectDelayMs.AutoSize = true;
            this.lblBusyToneOnDetectDelayMs.Location = new System.Drawing.Point(4, 12);
            this.lblBusyToneOnDetectDelayMs.Name = "lblBusyToneOnDetectDelayMs";
            this.lblBusyToneOnDetectDelayMs.Size = new System.Drawing.Size(80, 12);
            this.lblBusyToneOnDetectDelayMs.TabIndex = 0;
            this.lblBusyToneOnDetectDelayMs.Text = "検出ONディレイ";
            // 
            // gbBusyTone
            // 
            this.gbBusyTone.Controls.Add(this.pnlEchoCancelEnable);
            this.gbBusyTone.Controls.Add(this.pnlBusyToneDetectHz);
            this.gbBusyTone.Controls.Add(this.pnlBusyToneOffDetectDelayMs);
            this.gbBusyTone.Controls.Add(this.pnlBusyToneDetectMethod);
            this.gbBusyTone.Controls.Add(this.pnlBusyToneOnDetectDelayMs);
            this.gbBusyTone.Location = new System.Drawing.Point(36, 12);
            this.gbBusyTone.Name = "gbBusyTone";
            this.gbBusyTone.Size = new System.Drawing.Size(306, 251);
            this.gbBusyTone.TabIndex = 0;
            this.gbBusyTone.TabStop = false;
            this.gbBusyTone.Text = "話中音";
            // 
            // pnlBusyToneDetectHz
            // 
            this.pnlBusyToneDetectHz.Controls.Add(this.lblBusyToneDetectHzUnit);
            this.pnlBusyToneDetectHz.Controls.Add(this.nudBusyToneDetectHz);
            this.pnlBusyToneDetectHz.Controls.Add(this.lblBusyToneDetectHz);
            this.pnlBusyToneDetectHz.Location = new System.Drawing.Point(15, 65);
            this.pnlBusyToneDetectHz.Name = "pnlBusyToneDetectHz";
            this.pnlBusyToneDetectHz.Size = new System.Drawing.Size(260, 35);
            this.pnlBusyToneDetectHz.TabIndex = 1;
            // 
            // lblBusyToneDetectHzUnit
            // 
            this.lblBusyToneDetectHzUnit.AutoSize = true;
            this.lblBusyToneDetectHzUnit.Location = new System.Drawing.Point(182, 12);
            this.lblBusyToneDetectHzUnit.Name = "lblBusyToneDetectHzUnit";
            this.lblBusyToneDetectHzUnit.Size = new System.Drawing.Size(18, 12);
            this.lblBusyToneDetectHzUnit.TabIndex = 2;
            this.lblBusyToneDetectHzUnit.Text = "Hz";
            // 
            // nudBusyToneDetectHz
            // 
            this.nudBusyToneDetectHz.BackColor = System.Drawing.SystemColors.Window;
            this.nudBusyToneDetectHz.DefaultValue = ((object)(0m));
            this.nudBusyToneDetectHz.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudBusyToneDetectHz.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.Location = new System.Drawing.Point(125, 8);
            this.nudBusyToneDetectHz.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.MaximumValue = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.MaxLength = 3;
            this.nudBusyToneDetectHz.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.MinimumValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.Name = "nudBusyToneDetectHz";
            this.nudBusyToneDetectHz.SelectedValue = ((object)(400m));
            this.nudBusyToneDetectHz.Size = new System.Drawing.Size(52, 19);
            this.nudBusyToneDetectHz.TabIndex = 1;
            this.nudBusyToneDetectHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBusyToneDetectHz.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.nudBusyToneDetectHz.ValueWrap = false;
            this.nudBusyToneDetectHz.ValueChanged += new System.EventHandler(this.NudBusyDetectFreq_ValueChanged);
            // 
            // lblBusyToneDetectHz
            // 
            this.lblBusyToneDetectHz.AutoSize = true;
            this.lblBusyToneDetectHz.Location = new System.Drawing.Point(4, 12);
            this.lblBusyToneDetectHz.Name = "lblBusyToneDetectHz";
            this.lblBusyToneDetectHz.Size = new System.Drawing.Size(65, 12);
            this.lblBusyToneDetectHz.TabIndex = 0;
            this.lblBusyToneDetectHz.Text = "検出周波数";
            // 
            // pnlBusyToneDetectMethod
            // 
            this.pnlBusyToneDetectMethod.Controls.Add(this.cbxBusyToneDetectMethod);
            this.pnlBusyToneDetectMethod.Controls.Add(this.lblBusyToneDetectMethod);
            this.pnlBusyToneDetectMethod.Location = new System.Drawing.Point(15, 20);
            this.pnlBusyToneDetectMethod.Name = "pnlBusyToneDetectMethod";
            this.pnlBusyToneDetectMethod.Size = new System.Drawing.Size(260, 35);
            this.pnlBusyToneDetectMethod.TabIndex = 0;
            // 
            // cbxBusyToneDetectMethod
            // 
            this.cbxBusyToneDetectMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBusyToneDetectMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyToneDetectMethod.FormattingEnabled = true;
            this.cbxBusyToneDetectMethod.Items.AddRange(new object[] {
            "1秒周期",
            "周期性"});
            this.cbxBusyToneDetectMethod.Location = new System.Drawing.Point(125, 8);
            this.cbxBusyToneDetectMethod.Name = "cbxBusyToneDetectMethod";
            this.cbxBusyToneDetectMethod.Size = new System.Drawing.Size(82, 20);
            this.cbxBusyToneDetectMethod.TabIndex = 1;
            // 
            // lblBusyToneDetectMethod
            // 
            this.lblBusyToneDetectMethod.AutoSize = true;
            this.lblBusyToneDetectMethod.Location = new System.Drawing.Point(4, 12);
            this.lblBusyToneDetectMethod.Name = "lblBusyToneDetectMethod";
            this.lblBusyToneDetectMethod.Size = new System.Drawing.Size(53, 12);
            this.lblBusyToneDetectMethod.TabIndex = 0;
            this.lblBusyToneDetectMethod.Text = "検出方法";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(580, 570);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 11;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // pnlBellDetectPolarityJudge
            // 
            this.pnlBellDetectPolarityJudge.Controls.Add(this.lblBellDetectPolarityJudge);
            this.pnlBellDetectPolarityJudge.Controls.Add(this.rcbBellDetectPolarityJudge);
            this.pnlBellDetectPolarityJudge.Location = new System.Drawing.Point(51, 435);
            this.pnlBellDetectPolarityJudge.Name = "pnlBellDetectPolarityJudge";
            this.pnlBellDetectPolarityJudge.Size = new System.Drawing.Size(260, 35);
            this.pnlBellDetectPolarityJudge.TabIndex = 3;
            // 
            // lblBellDetectPolarityJudge
            // 
            this.lblBellDetectPolarityJudge.AutoSize = true;
            this.lblBellDetectPolarityJudge.Location = new System.Drawing.Point(4, 12);
            this.lblBellDetectPolarityJudge.Name = "lblBellDetectPolarityJudge";
            this.lblBellDetectPolarityJudge.Size = new System.Drawing.Size(119, 12);
            this.lblBellDetectPolarityJudge.TabIndex = 0;
            this.lblBellDetectPolarityJudge.Text = "ベル検出時の極性判定";
            // 
            // rcbBellDetectPolarityJudge
            // 
            this.rcbBellDetectPolarityJudge.DefaultValue = ((object)(0));
            this.rcbBellDetectPolarityJudge.Location = new System.Drawing.Point(125, 10);
            this.rcbBellDetectPolarityJudge.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbBellDetectPolarityJudge.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbBellDetectPolarityJudge.Name = "rcbBellDetectPolarityJudge";
            this.rcbBellDetectPolarityJudge.SelectedValue = ((object)(0));
            this.rcbBellDetectPolarityJudge.Size = new System.Drawing.Size(136, 16);
            this.rcbBellDetectPolarityJudge.TabIndex = 1;
            // 
            // nudVoltageLevelFixMs
            // 
            this.nudVoltageLevelFixMs.DefaultValue = ((object)(0m));
            this.nudVoltageLevelFixMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudVoltageLevelFixMs.Location = new System.Drawing.Point(125, 8);
            this.nudVoltageLevelFixMs.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.nudVoltageLevelFixMs.MaximumValue = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.nudVoltageLevelFixMs.MaxLength = 4;
            this.nudVoltageLevelFixMs.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudVoltageLevelFixMs.MinimumValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudVoltageLevelFixMs.Name = "nudVoltageLevelFixMs";
            this.nudVoltageLevelFixMs.SelectedValue = ((object)(4000m));
            this.nudVoltageLevelFixMs.Size = new System.Drawing.Size(52, 19);
            this.nudVoltageLevelFixMs.TabIndex = 1;
            this.nudVoltageLevelFixMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageLevelFixMs.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudVoltageLevelFixMs.ValueWrap = false;
            // 
            // nudVoltageLevelRefixMs
            // 
            this.nudVoltageLevelRefixMs.DefaultValue = ((object)(0m));
            this.nudVoltageLevelRefixMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudVoltageLevelRefixMs.Location = new System.Drawing.Point(125, 8);
            this.nudVoltageLevelRefixMs.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudVoltageLevelRefixMs.MaximumValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudVoltageLevelRefixMs.MaxLength = 2;
            this.nudVoltageLevelRefixMs.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudVoltageLevelRefixMs.MinimumValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudVoltageLevelRefixMs.Name = "nudVoltageLevelRefixMs";
            this.nudVoltageLevelRefixMs.SelectedValue = ((object)(4m));
            this.nudVoltageLevelRefixMs.Size = new System.Drawing.Size(52, 19);
            this.nudVoltageLevelRefixMs.TabIndex = 1;
            this.nudVoltageLevelRefixMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudVoltageLevelRefixMs.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudVoltageLevelRefixMs.ValueWrap = false;
            // 
            // lblVoltageLevelFixMsUnit
            // 
            this.lblVoltageLevelFixMsUnit.AutoSize = true;
            this.lblVoltageLevelFixMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblVoltageLevelFixMsUnit.Name = "lblVoltageLevelFixMsUnit";
            this.lblVoltageLevelFixMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblVoltageLevelFixMsUnit.TabIndex = 2;
            this.lblVoltageLevelFixMsUnit.Text = "ms";
            // 
            // lblVoltageLevelRefixMsUnit
            // 
            this.lblVoltageLevelRefixMsUnit.AutoSize = true;
            this.lblVoltageLevelRefixMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblVoltageLevelRefixMsUnit.Name = "lblVoltageLevelRefixMsUnit";
            this.lblVoltageLevelRefixMsUnit.Size = new System.Drawing.Size(17, 12);
            this.lblVoltageLevelRefixMsUnit.TabIndex = 2;
            this.lblVoltageLevelRefixMsUnit.Text = "秒";
            // 
            // pnlOperableCount
            // 
            this.pnlOperableCount.Controls.Add(this.lblOperableCountUnit);
            this.pnlOperableCount.Controls.Add(this.lblOperableCount);
            this.pnlOperableCount.Controls.Add(this.nudOperableCount);
            this.pnlOperableCount.Location = new System.Drawing.Point(376, 435);
            this.pnlOperableCount.Name = "pnlOperableCount";
            this.pnlOperableCount.Size = new System.Drawing.Size(260, 35);
            this.pnlOperableCount.TabIndex = 9;
            // 
            // lblOperableCountUnit
            // 
            this.lblOperableCountUnit.AutoSize = true;
            this.lblOperableCountUnit.Location = new System.Drawing.Point(182, 12);
            this.lblOperableCountUnit.Name = "lblOperableCountUnit";
            this.lblOperableCountUnit.Size = new System.Drawing.Size(17, 12);
            this.lblOperableCountUnit.TabIndex = 2;
            this.lblOperableCountUnit.Text = "回";
            // 
            // lblOperableCount
            // 
            this.lblOperableCount.AutoSize = true;
            this.lblOperableCount.Location = new System.Drawing.Point(4, 12);
            this.lblOperableCount.Name = "lblOperableCount";
            this.lblOperableCount.Size = new System.Drawing.Size(77, 12);
            this.lblOperableCount.TabIndex = 0;
            this.lblOperableCount.Text = "操作可能回数";
            // 
            // nudOperableCount
            // 
            this.nudOperableCount.DefaultValue = ((object)(0m));
            this.nudOperableCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOperableCount.Location = new System.Drawing.Point(125, 8);
            this.nudOperableCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOperableCount.MaximumValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOperableCount.MaxLength = 2;
            this.nudOperableCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOperableCount.MinimumValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOperableCount.Name = "nudOperableCount";
            this.nudOperableCount.SelectedValue = ((object)(3m));
            this.nudOperableCount.Size = new System.Drawing.Size(52, 19);
            this.nudOperableCount.TabIndex = 1;
            this.nudOperableCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOperableCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudOperableCount.ValueWrap = false;
            // 
            // lblOperationTimeoutMs
            // 
            this.lblOperationTimeoutMs.AutoSize = true;
            this.lblOperationTimeoutMs.Location = new System.Drawing.Point(4, 12);
            this.lblOperationTimeoutMs.Name = "lblOperationTimeoutMs";
            this.lblOperationTimeoutMs.Size = new System.Drawing.Size(106, 12);
            this.lblOperationTimeoutMs.TabIndex = 0;
            this.lblOperationTimeoutMs.Text = "操作タイムアウト時間";
            // 
            // lblOperationTimeoutMsUnit
            // 
            this.lblOperationTimeoutMsUnit.AutoSize = true;
            this.lblOperationTimeoutMsUnit.Location = new System.Drawing.Point(187, 12);
            this.lblOperationTimeoutMsUnit.Name = "lblOperationTimeoutMsUnit";
            this.lblOperationTimeoutMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblOperationTimeoutMsUnit.TabIndex = 2;
            this.lblOperationTimeoutMsUnit.Text = "ms";
            // 
            // lblDtmfIntervalMsUnit
            // 
            this.lblDtmfIntervalMsUnit.AutoSize = true;
            this.lblDtmfIntervalMsUnit.Location = new System.Drawing.Point(182, 12);
            this.lblDtmfIntervalMsUnit.Name = "lblDtmfIntervalMsUnit";
            this.lblDtmfIntervalMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblDtmfIntervalMsUnit.TabIndex = 2;
            this.lblDtmfIntervalMsUnit.Text = "ms";
            // 
            // lblDtmfIntervalMs
            // 
            this.lblDtmfIntervalMs.AutoSize = true;
            this.lblDtmfIntervalMs.Location = new System.Drawing.Point(4, 12);
            this.lblDtmfIntervalMs.Name = "lblDtmfIntervalMs";
            this.lblDtmfIntervalMs.Size = new System.Drawing.Size(84, 12);
            this.lblDtmfIntervalMs.TabIndex = 0;
            this.lblDtmfIntervalMs.Text = "DTMF入力間隔";
            // 
            // nudOperationTimeoutMs
            // 
            this.nudOperationTimeoutMs.DefaultValue = ((object)(0m));
            this.nudOperationTimeoutMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOperationTimeoutMs.Location = new System.Drawing.Point(125, 8);
            this.nudOperationTimeoutMs.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudOperationTimeoutMs.MaximumValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudOperationTimeoutMs.MaxLength = 6;
            this.nudOperationTimeoutMs.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudOperationTimeoutMs.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudOperationTimeoutMs.Name = "nudOperationTimeoutMs";
            this.nudOperationTimeoutMs.SelectedValue = ((object)(100000m));
            this.nudOperationTimeoutMs.Size = new System.Drawing.Size(57, 19);
            this.nudOperationTimeoutMs.TabIndex = 1;
            this.nudOperationTimeoutMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOperationTimeoutMs.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudOperationTimeoutMs.ValueWrap = false;
            // 
            // nudDtmfIntervalMs
            // 
            this.nudDtmfIntervalMs.DefaultValue = ((object)(0m));
            this.nudDtmfIntervalMs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudDtmfIntervalMs.Location = new System.Drawing.Point(125, 8);
            this.nudDtmfIntervalMs.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudDtmfIntervalMs.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudDtmfIntervalMs.MaxLength = 5;
            this.nudDtmfIntervalMs.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudDtmfIntervalMs.MinimumValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudDtmfIntervalMs.Name = "nudDtmfIntervalMs";
            this.nudDtmfIntervalMs.SelectedValue = ((object)(5000m));
            this.nudDtmfIntervalMs.Size = new System.Drawing.Size(52, 19);
            this.nudDtmfIntervalMs.TabIndex = 1;
            this.nudDtmfIntervalMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDtmfIntervalMs.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudDtmfIntervalMs.ValueWrap = false;
            // 
            // gbVoltageLevel
            // 
            this.gbVoltageLevel.Controls.Add(this.pnlVoltageLevelRefixMs);
            this.gbVoltageLevel.Controls.Add(this.pnlVoltageLevelFixMs);
            this.gbVoltageLevel.Location = new System.Drawing.Point(36, 311);
            this.gbVoltageLevel.Name = "gbVoltageLevel";
            this.gbVoltageLevel.Size = new System.Drawing.Size(306, 116);
            this.gbVoltageLevel.TabIndex = 2;
            this.gbVoltageLevel.TabStop = false;
            this.gbVoltageLevel.Text = "待機時の回線電圧";
            // 
            // pnlVoltageLevelRefixMs
            // 
            this.pnlVoltageLevelRefixMs.Controls.Add(this.lblVoltageLevelRefixMs);
            this.pnlVoltageLevelRefixMs.Controls.Add(this.nudVoltageLevelRefixMs);
            this.pnlVoltageLevelRefixMs.Controls.Add(this.lblVoltageLevelRefixMsUnit);
            this.pnlVoltageLevelRefixMs.Location = new System.Drawing.Point(15, 65);
            this.pnlVoltageLevelRefixMs.Name = "pnlVoltageLevelRefixMs";
            this.pnlVoltageLevelRefixMs.Size = new System.Drawing.Size(260, 35);
            this.pnlVoltageLevelRefixMs.TabIndex = 1;
            // 
            // lblVoltageLevelRefixMs
            // 
            this.lblVoltageLevelRefixMs.AutoSize = true;
            this.lblVoltageLevelRefixMs.Location = new System.Drawing.Point(4, 12);
            this.lblVoltageLevelRefixMs.Name = "lblVoltageLevelRefixMs";
            this.lblVoltageLevelRefixMs.Size = new System.Drawing.Size(95, 12);
            this.lblVoltageLevelRefixMs.TabIndex = 0;
            this.lblVoltageLevelRefixMs.Text = "覚え直し確定時間";
            // 
            // pnlVoltageLevelFixMs
            // 
            this.pnlVoltageLevelFixMs.Controls.Add(this.lblVoltageLevelFixMs);
            this.pnlVoltageLevelFixMs.Controls.Add(this.nudVoltageLevelFixMs);
            this.pnlVoltageLevelFixMs.Controls.Add(this.lblVoltageLevelFixMsUnit);
            this.pnlVoltageLevelFixMs.Location = new System.Drawing.Point(15, 20);
            this.pnlVoltageLevelFixMs.Name = "pnlVoltageLevelFixMs";
            this.pnlVoltageLevelFixMs.Size = new System.Drawing.Size(260, 35);
            this.pnlVoltageLevelFixMs.TabIndex = 0;
            // 
            // lblVoltageLevelFixMs
            // 
            this.lblVoltageLevelFixMs.AutoSize = true;
            this.lblVoltageLevelFixMs.Location = new System.Drawing.Point(4, 12);
            this.lblVoltageLevelFixMs.Name = "lblVoltageLevelFixMs";
            this.lblVoltageLevelFixMs.Size = new System.Drawing.Size(53, 12);
            this.lblVoltageLevelFixMs.TabIndex = 0;
            this.lblVoltageLevelFixMs.Text = "確定時間";
            // 
            // pnlOperationTimeoutMs
            // 
            this.pnlOperationTimeoutMs.Controls.Add(this.lblOperationTimeoutMs);
            this.pnlOperationTimeoutMs.Controls.Add(this.lblOperationTimeoutMsUnit);
            this.pnlOperationTimeoutMs.Controls.Add(this.nudOperationTimeoutMs);
            this.pnlOperationTimeoutMs.Location = new System.Drawing.Point(376, 331);
            this.pnlOperationTimeoutMs.Name = "pnlOperationTimeoutMs";
            this.pnlOperationTimeoutMs.Size = new System.Drawing.Size(260, 35);
            this.pnlOperationTimeoutMs.TabIndex = 7;
            // 
            // pnlDtmfIntervalMs
            // 
            this.pnlDtmfIntervalMs.Controls.Add(this.lblDtmfIntervalMsUnit);
            this.pnlDtmfIntervalMs.Controls.Add(this.lblDtmfIntervalMs);
            this.pnlDtmfIntervalMs.Controls.Add(this.nudDtmfIntervalMs);
            this.pnlDtmfIntervalMs.Location = new System.Drawing.Point(376, 376);
            this.pnlDtmfIntervalMs.Name = "pnlDtmfIntervalMs";
            this.pnlDtmfIntervalMs.Size = new System.Drawing.Size(260, 35);
            this.pnlDtmfIntervalMs.TabIndex = 8;
            // 
            // frmSetRemoteAdv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 612);
            this.Controls.Add(this.gbVoltageLevel);
            this.Controls.Add(this.pnlDtmfIntervalMs);
            this.Controls.Add(this.pnlOperationTimeoutMs);
            this.Controls.Add(this.pnlBellDetectPolarityJudge);
            this.Controls.Add(this.pnlOperableCount);
            this.Controls.Add(this.pnlLineOutVolumeGain);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.pnlOnHookDetectDelayMs);
            this.Controls.Add(this.gbOnHookDetect);
            this.Controls.Add(this.gbxOnHookDetectCpc);
            this.Controls.Add(this.gbBusyTone);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetRemoteAdv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "リモコン設定サービスモード設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSetRemoteAdv_FormClosing);
            this.Load += new System.EventHandler(this.FrmSetRemoteAdv_Load);
            this.gbOnHookDetect.ResumeLayout(false);
            this.pnlOnHookDetectBusyTone.ResumeLayout(false);
            this.pnlOnHookDetectBusyTone.PerformLayout();
            this.pnlOnHookDetectReverse.ResumeLayout(false);
            this.pnlOnHookDetectReverse.PerformLayout();
            this.pnlLineOutVolumeGain.ResumeLayout(false);
            this.pnlLineOutVolumeGain.PerformLayout();
            this.pnlOnHookDetectDelayMs.ResumeLayout(false);
            this.pnlOnHookDetectDelayMs.PerformLayout();
            this.gbxOnHookDetectCpc.ResumeLayout(false);
            this.pnlCpcDetectMs.ResumeLayout(false);
            this.pnlCpcDetectMs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCpcDetectMs)).EndInit();
            this.pnlOnHookDetectCpc.ResumeLayout(false);
            this.pnlOnHookDetectCpc.PerformLayout();
            this.pnlEchoCancelEnable.ResumeLayout(false);
            this.pnlEchoCancelEnable.PerformLayout();
            this.pnlBusyToneOffDetectDelayMs.ResumeLayout(false);
            this.pnlBusyToneOffDetectDelayMs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneOffDetectDelayMs)).EndInit();
            this.pnlBusyToneOnDetectDelayMs.ResumeLayout(false);
            this.pnlBusyToneOnDetectDelayMs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneOnDetectDelayMs)).EndInit();
            this.gbBusyTone.ResumeLayout(false);
            this.pnlBusyToneDetectHz.ResumeLayout(false);
            this.pnlBusyToneDetectHz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBusyToneDetectHz)).EndInit();
            this.pnlBusyToneDetectMethod.ResumeLayout(false);
            this.pnlBusyToneDetectMethod.PerformLayout();
            this.pnlBellDetectPolarityJudge.ResumeLayout(false);
            this.pnlBellDetectPolarityJudge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLevelFixMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageLevelRefixMs)).EndInit();
            this.pnlOperableCount.ResumeLayout(false);
            this.pnlOperableCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperableCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperationTimeoutMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDtmfIntervalMs)).EndInit();
            this.gbVoltageLevel.ResumeLayout(false);
            this.pnlVoltageLevelRefixMs.ResumeLayout(false);
            this.pnlVoltageLevelRefixMs.PerformLayout();
            this.pnlVoltageLevelFixMs.ResumeLayout(false);
            this.pnlVoltageLevelFixMs.PerformLayout();
            this.pnlOperationTimeoutMs.ResumeLayout(false);
            this.pnlOperationTimeoutMs.PerformLayout();
            this.pnlDtmfIntervalMs.ResumeLayout(false);
            this.pnlDtmfIntervalMs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOnHookDetect;
        private System.Windows.Forms.Panel pnlOnHookDetectBusyTone;
        private System.Windows.Forms.Label lblOnHookDetectBusyTone;
        private System.Windows.Forms.Panel pnlOnHookDetectReverse;
        private System.Windows.Forms.Label lblOnHookDetectReverse;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Panel pnlLineOutVolumeGain;
        private System.Windows.Forms.Label lblLineOutVolumeGain;
        private System.Windows.Forms.ComboBox cbxLineOutVolumeGain;
        private System.Windows.Forms.ComboBox cbxOnHookDetectDelayMs;
        private System.Windows.Forms.Label lblOnHookDetectDelayMs;
        private System.Windows.Forms.Panel pnlOnHookDetectDelayMs;
        private System.Windows.Forms.Panel pnlOnHookDetectCpc;
        private System.Windows.Forms.Label lblOnHookDetectCpc;
        private System.Windows.Forms.Panel pnlEchoCancelEnable;
        private System.Windows.Forms.Label lblEchoCancelEnable;
        private System.Windows.Forms.Panel pnlBusyToneOffDetectDelayMs;
        private System.Windows.Forms.Label lblBusyToneOffDetectDelayMs;
        private System.Windows.Forms.Panel pnlBusyToneOnDetectDelayMs;
        private System.Windows.Forms.Label lblBusyToneOnDetectDelayMs;
        private Common.Controls.CNumericUpDown nudBusyToneOffDetectDelayMs;
        private Common.Controls.CNumericUpDown nudBusyToneOnDetectDelayMs;
        private System.Windows.Forms.Label lblBusyToneOffDetectDelayMsUnit;
        private System.Windows.Forms.Label lblBusyToneOnDetectDelayMsUnit;
        private System.Windows.Forms.GroupBox gbBusyTone;
        private System.Windows.Forms.Panel pnlBusyToneDetectHz;
        private Common.Controls.CNumericUpDown nudBusyToneDetectHz;
        private System.Windows.Forms.Label lblBusyToneDetectHz;
        private System.Windows.Forms.Panel pnlBusyToneDetectMethod;
        private System.Windows.Forms.ComboBox cbxBusyToneDetectMethod;
        private System.Windows.Forms.Label lblBusyToneDetectMethod;
        private System.Windows.Forms.Label lblBusyToneDetectHzUnit;
        private System.Windows.Forms.GroupBox gbxOnHookDetectCpc;
        private System.Windows.Forms.Panel pnlCpcDetectMs;
        private Common.Controls.CNumericUpDown nudCpcDetectMs;
        private System.Windows.Forms.Label lblCpcDetectMs;
        private System.Windows.Forms.Label lblOnHookDetectDelayMsUnit;
        private System.Windows.Forms.Label lblCpcDetectMsUnit;
        private Common.Controls.UCRadioCheckBox rcbEchoCancelEnable;
        private System.Windows.Forms.Button btnReg;
        private Common.Controls.UCRadioCheckBox rcbOnHookDetectReverse;
        private Common.Controls.UCRadioCheckBox rcbOnHookDetectBusyTone;
        private System.Windows.Forms.Panel pnlBellDetectPolarityJudge;
        private System.Windows.Forms.Label lblBellDetectPolarityJudge;
        private Common.Controls.UCRadioCheckBox rcbBellDetectPolarityJudge;
        private Common.Controls.CNumericUpDown nudVoltageLevelFixMs;
        private Common.Controls.CNumericUpDown nudVoltageLevelRefixMs;
        private System.Windows.Forms.Label lblVoltageLevelFixMsUnit;
        private System.Windows.Forms.Label lblVoltageLevelRefixMsUnit;
        private System.Windows.Forms.Panel pnlOperableCount;
        private System.Windows.Forms.Label lblOperationTimeoutMs;
        private System.Windows.Forms.Label lblOperationTimeoutMsUnit;
        private System.Windows.Forms.Label lblDtmfIntervalMsUnit;
        private System.Windows.Forms.Label lblDtmfIntervalMs;
        private System.Windows.Forms.Label lblOperableCountUnit;
        private System.Windows.Forms.Label lblOperableCount;
        private Common.Controls.CNumericUpDown nudOperationTimeoutMs;
        private Common.Controls.CNumericUpDown nudOperableCount;
        private Common.Controls.CNumericUpDown nudDtmfIntervalMs;
        private Common.Controls.UCRadioCheckBox rcbOnHookDetectCpc;
        private System.Windows.Forms.GroupBox gbVoltageLevel;
        private System.Windows.Forms.Panel pnlVoltageLevelRefixMs;
        private System.Windows.Forms.Label lblVoltageLevelRefixMs;
        private System.Windows.Forms.Panel pnlVoltageLevelFixMs;
        private System.Windows.Forms.Label lblVoltageLevelFixMs;
        private System.Windows.Forms.Panel pnlOperationTimeoutMs;
        private System.Windows.Forms.Panel pnlDtmfIntervalMs;
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp
{
    partial class frmDlgVoiceCreateSetting
    {
        #region プロパティ

        private IContainer components = null;
        private Label lblSpeed;
        private Label lblVolume;
        private Label lblPitch;
        private Label lblPauseLong;
        private Label lblPauseMiddle;
        private Label lblPauseShort;
        private NumericUpDown nudSpeed;
        private NumericUpDown nudVolume;
        private NumericUpDown nudPitch;
        private NumericUpDown nudPauseLong;
        private NumericUpDown nudPauseMiddle;
        private NumericUpDown nudPauseShort;
        private Button btnDefault;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 項目名と入力欄を1行分配置
        /// </summary>
        private void LayoutRow(Label label, NumericUpDown nud, int row, string text, int min, int max, int increment)
        {
            label.AutoSize = true;
            label.Location = new Point(12, 17 + row * 28);
            label.Text = text;
            nud.Location = new Point(130, 14 + row * 28);
            nud.Size = new Size(80, 19);
            nud.Minimum = min;
            nud.Maximum = max;
            nud.Increment = increment;
            nud.TabIndex = row;
            this.Controls.Add(label);
            this.Controls.Add(nud);
        }

        private void InitializeComponent()
        {
            this.lblSpeed = new Label();
            this.lblVolume = new Label();
            this.lblPitch = new Label();
            this.lblPauseLong = new Label();
            this.lblPauseMiddle = new Label();
            this.lblPauseShort = new Label();
            this.nudSpeed = new NumericUpDown();
            this.nudVolume = new NumericUpDown();
            this.nudPitch = new NumericUpDown();
            this.nudPauseLong = new NumericUpDown();
            this.nudPauseMiddle = new NumericUpDown();
            this.nudPauseShort = new NumericUpDown();
            this.btnDefault = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // 速さ・音量・高さ（%）、間の長さ（ミリ秒）
            // 
            LayoutRow(this.lblSpeed, this.nudSpeed, 0, "速さ（%）", 50, 400, 10);
            LayoutRow(this.lblVolume, this.nudVolume, 1, "音量（%）", 50, 200, 10);
            LayoutRow(this.lblPitch, this.nudPitch, 2, "高さ（%）", 50, 200, 10);
            LayoutRow(this.lblPauseLong, this.nudPauseLong, 3, "間：大（ミリ秒）", 0, 3000, 50);
            LayoutRow(this.lblPauseMiddle, this.nudPauseMiddle, 4, "間：中（ミリ秒）", 0, 3000, 50);
            LayoutRow(this.lblPauseShort, this.nudPauseShort, 5, "間：小（ミリ秒）", 0, 3000, 50);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new Point(12, 186);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(70, 28);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Text = "初期値";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(100, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(176, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDlgVoiceCreateSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(258, 226);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDlgVoiceCreateSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "音声合成詳細設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

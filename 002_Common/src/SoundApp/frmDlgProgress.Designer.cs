using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp
{
    partial class frmDlgProgress
    {
        #region プロパティ

        private IContainer components = null;
        private Label lblMessage;
        private ProgressBar prgProgress;
        protected Button btnCancel;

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

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.prgProgress = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(260, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new Point(12, 38);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new Size(260, 18);
            this.prgProgress.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(98, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDlgProgress
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(284, 112);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDlgProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}

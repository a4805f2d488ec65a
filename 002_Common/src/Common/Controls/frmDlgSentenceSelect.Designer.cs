using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    partial class frmDlgSentenceSelect
    {
        #region プロパティ

        private IContainer components = null;
        private ListBox lstSentence;
        private TextBox txtSentence;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                SFLogic.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lstSentence = new ListBox();
            this.txtSentence = new TextBox();
            this.btnDelete = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lstSentence
            // 
            this.lstSentence.IntegralHeight = false;
            this.lstSentence.Location = new Point(12, 12);
            this.lstSentence.Name = "lstSentence";
            this.lstSentence.Size = new Size(400, 220);
            this.lstSentence.TabIndex = 0;
            this.lstSentence.SelectedIndexChanged += new System.EventHandler(this.lstSentence_SelectedIndexChanged);
            this.lstSentence.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSentence
            // 
            this.txtSentence.Location = new Point(12, 240);
            this.txtSentence.Multiline = true;
            this.txtSentence.Name = "txtSentence";
            this.txtSentence.ReadOnly = true;
            this.txtSentence.ScrollBars = ScrollBars.Vertical;
            this.txtSentence.Size = new Size(400, 90);
            this.txtSentence.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(12, 340);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(88, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(230, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(88, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "選択";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(324, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDlgSentenceSelect
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 380);
            this.Controls.Add(this.lstSentence);
            this.Controls.Add(this.txtSentence);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDlgSentenceSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmDlgSentenceSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

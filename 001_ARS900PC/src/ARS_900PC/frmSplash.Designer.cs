using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ARS_900PC
{
	public partial class frmSplash
	{
		#region プロパティ

		private IContainer components = null;
		private Label lblTitle;
		private Label lblStatus;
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

		#region Windows フォーム デザイナーで必要です。

		private void InitializeComponent()
		{
			lblTitle = new Label();
			lblStatus = new Label();
			btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold);
			lblTitle.Location = new Point(12, 30);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(376, 30);
			lblTitle.TabIndex = 0;
			lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			lblStatus.Location = new Point(12, 80);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(376, 24);
			lblStatus.TabIndex = 1;
			lblStatus.Text = "起動中です。しばらくお待ちください。";
			lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			btnCancel.Location = new Point(300, 118);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(88, 28);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "中止";
			btnCancel.Click += this.BtnCancel_Click;
			// 
			// frmSplash
			// 
			this.ClientSize = new Size(400, 158);
			this.ControlBox = false;
			this.Controls.Add(lblTitle);
			this.Controls.Add(lblStatus);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}

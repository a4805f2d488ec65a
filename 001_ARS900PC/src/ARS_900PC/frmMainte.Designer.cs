using System.Drawing;
using System.Windows.Forms;

namespace ARS_900PC
{
	public partial class frmMainte
	{
		#region プロパティ

		private Button btnLogViewer;
		private Button btnSystemInfo;
		private Button btnClose;

		#endregion

		#region Windows フォーム デザイナーで必要です。

		private void InitializeComponent()
		{
			btnLogViewer = new Button();
			btnSystemInfo = new Button();
			btnClose = new Button();
			this.SuspendLayout();
			// 
			// btnLogViewer
			// 
			btnLogViewer.Location = new Point(40, 30);
			btnLogViewer.Name = "btnLogViewer";
			btnLogViewer.Size = new Size(160, 46);
			btnLogViewer.TabIndex = 0;
			btnLogViewer.Text = "ログビューア";
			btnLogViewer.Click += this.BtnLogViewer_Click;
			// 
			// btnSystemInfo
			// 
			btnSystemInfo.Location = new Point(220, 30);
			btnSystemInfo.Name = "btnSystemInfo";
			btnSystemInfo.Size = new Size(160, 46);
			btnSystemInfo.TabIndex = 1;
			btnSystemInfo.Text = "システム情報";
			btnSystemInfo.Click += this.BtnSystemInfo_Click;
			// 
			// btnClose
			// 
			btnClose.Location = new Point(280, 100);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(100, 46);
			btnClose.TabIndex = 2;
			btnClose.Text = "閉じる";
			btnClose.Click += this.BtnClose_Click;
			// 
			// frmMainte
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(420, 166);
			this.Controls.Add(btnLogViewer);
			this.Controls.Add(btnSystemInfo);
			this.Controls.Add(btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMainte";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "メンテナンス";
			this.ResumeLayout(false);
		}
		#endregion
	}
}

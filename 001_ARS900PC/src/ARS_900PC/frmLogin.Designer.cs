using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ARS_900PC
{
	public partial class frmLogin
	{
		#region プロパティ

		private IContainer components = null;
		private Label lblPassword;
		private TextBox txtPassword;
		private Button btnLogin;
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
			lblPassword = new Label();
			txtPassword = new TextBox();
			btnLogin = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			// 
			// lblPassword
			// 
			lblPassword.Location = new Point(12, 24);
			lblPassword.Name = "lblPassword";
			lblPassword.Size = new Size(90, 20);
			lblPassword.TabIndex = 0;
			lblPassword.Text = "パスワード";
			lblPassword.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			txtPassword.ImeMode = ImeMode.Disable;
			txtPassword.Location = new Point(108, 24);
			txtPassword.MaxLength = Common.LocalData.PASSWORD_SIZE;
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new Size(180, 19);
			txtPassword.TabIndex = 1;
			// 
			// btnLogin
			// 
			btnLogin.Location = new Point(108, 64);
			btnLogin.Name = "btnLogin";
			btnLogin.Size = new Size(88, 28);
			btnLogin.TabIndex = 2;
			btnLogin.Text = "ログイン";
			btnLogin.Click += this.BtnLogin_Click;
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(200, 64);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(88, 28);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "キャンセル";
			// 
			// frmLogin
			// 
			this.AcceptButton = btnLogin;
			this.CancelButton = btnCancel;
			this.ClientSize = new Size(300, 104);
			this.Controls.Add(lblPassword);
			this.Controls.Add(txtPassword);
			this.Controls.Add(btnLogin);
			this.Controls.Add(btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

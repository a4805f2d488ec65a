/*
 * Password dialog: the login button passes the typed text and the current time to
 * LocalData.Sequrity.Login, and closes the form with OK on success; on a mismatch it shows a
 * message and stays open for a retry.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Logic;

namespace ARS_900PC
{
	/// <summary>
	/// ログイン画面。パスワードが一致したユーザーでログインし、一致しなければ閉じない。
	/// </summary>
	public partial class frmLogin : Form
	{
		#region コンストラクタ

		/// <summary>
		/// ログイン画面
		/// </summary>
		public frmLogin()
		{
			// この呼び出しはデザイナーで必要です。
			this.InitializeComponent();
			this.Text = LocalData.AppTitle;
		}
		#endregion

		#region privateメソッド

		/// <summary>
		/// ログインボタン
		/// </summary>
		private void BtnLogin_Click(object sender, EventArgs e)
		{
			if (LocalData.Sequrity.Login(this.txtPassword.Text, DateTime.Now))
			{
				// Setting DialogResult closes a modally shown form, so the caller gets OK.
				this.DialogResult = DialogResult.OK;
				return;
			}
			// 一致しなければ入力をやり直す
			CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PasswordMismatch, CMessageDlg.MsgSubCode.NONE);
			// Clearing the text and refocusing lets the user retype the password at once.
			this.txtPassword.Clear();
			this.txtPassword.Focus();
		}
		#endregion
	}
}

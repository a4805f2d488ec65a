using System;
using System.Windows.Forms;

namespace ARS_900PC
{
	/// <summary>
	/// 起動画面。起動処理の状態を表示し、中止されると DialogResult を Cancel にする。
	/// </summary>
	public partial class frmSplash : Form
	{
		#region コンストラクタ

		/// <summary>
		/// 起動画面
		/// </summary>
		public frmSplash()
		{
			// この呼び出しはデザイナーで必要です。
			this.InitializeComponent();
			this.lblTitle.Text = Common.LocalData.AppTitle;
		}
		#endregion

		#region publicメソッド

		/// <summary>
		/// 起動処理の状態を表示する
		/// </summary>
		public void SetStatus(string status)
		{
			this.lblStatus.Text = status;
			this.lblStatus.Refresh();
		}
		#endregion

		#region privateメソッド

		/// <summary>
		/// 中止ボタン
		/// </summary>
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}

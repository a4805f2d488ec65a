using ARS_900PC.Base;
using Common;
using System;

namespace ARS_900PC
{
	/// <summary>
	/// メンテナンス画面。ログビューアとシステム情報を開く。
	/// </summary>
	public partial class frmMainte : frmWinProcBase
	{
		#region コンストラクタ

		/// <summary>
		/// メンテナンス画面
		/// </summary>
		public frmMainte()
		{
			// この呼び出しはデザイナーで必要です。
			this.InitializeComponent();
		}
		#endregion

		#region privateメソッド

		/// <summary>
		/// ログビューアボタン
		/// </summary>
		private void BtnLogViewer_Click(object sender, EventArgs e)
		{
			// 開く画面を指定してから ProgramBase に渡す（メニュー画面と同じ）
			LocalData.NextChangeScreen = ScreenName.LogViewer;
			ProgramBase.DispForm(this);
		}

		/// <summary>
		/// システム情報ボタン
		/// </summary>
		private void BtnSystemInfo_Click(object sender, EventArgs e)
		{
			LocalData.NextChangeScreen = ScreenName.SystemInfo;
			ProgramBase.DispForm(this);
		}

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		private void BtnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}

using ARS_900PC;
using ARS_900PC.Base;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace ARS_900PC
{
	public partial class frmSystemInfo : frmWinProcBase
	{
		#region 宣言セクション

		private bool _LoginMode;

		#endregion

		#region プロパティ

		#endregion

		#region コンストラクタ

		public frmSystemInfo(bool LoginMode)
		{
			// この呼び出しはデザイナーで必要です。
			this.InitializeComponent();

			this._LoginMode = LoginMode;

			Assembly asm;

			// バージョン情報を取得
			asm = System.Reflection.Assembly.GetExecutingAssembly();
			System.Diagnostics.FileVersionInfo FileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

			// If SoundApp.exe is not at the path MakeFullPath builds, GetVersionInfo throws and
			// the form is not constructed.
			System.Diagnostics.FileVersionInfo SoundAppVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(ProgramBase.MakeFullPath("SoundApp.exe"));

			// バージョン情報
			this.lblApplicationName.Text = FileVersion.FileDescription;
			this.lblCopyright.Text = FileVersion.LegalCopyright;

			// バージョン情報
			this.lblApp.Text = "ARS-900PC";
			this.lblAppVersion.Text = string.Format("Ver.{0}", asm.GetName().Version);
			this.lblDbVerson.Text = string.Format("Ver.{0}", "1.0.1.0");
			this.lblSoundEdit.Text = string.Format("Ver.{0}", SoundAppVersion.FileVersion);
			this.lblSynthesis.Text = string.Format("Ver.{0}", "3.12.3.0");
		}
		#endregion

		#region privateメソッド

		private void BtnClose_Click(System.Object sender, System.EventArgs e)
		{
			if (!_LoginMode)
			{
				this.Visible = false;
			}

			this.Close();
		}
		#endregion

		#region publicメソッド

		#endregion

		#region 破棄検出

		private bool IsDisposedValue { get; set; }

		protected override void Dispose(bool disposing)
		{
			// A repeated call returns here, so components and the base class are disposed only
			// once.
			if (IsDisposedValue)
			{
				return;
			}

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
			// The flag is set only after base.Dispose returns, so if that call throws, a later
			// call tries again.
			IsDisposedValue = true;
		}
		#endregion
	}
}

/*
 * Entry screen for creating data. The new button sets the next screen to the edit menu, hands this
 * form to ProgramBase.DispForm and then closes this screen. The close button only closes.
 */
using ARS_900PC.Base;
using ARS_900PC.Properties;
using Common;
using System;

namespace ARS_900PC
{
    /// <summary>
    /// データ作成の入口。新規作成でパソコン内のデータを編集する編集メニューを開き、編集メニューを閉じるとこの画面も閉じる。
    /// ファイルや装置からの読み込みは編集メニューのファイル管理で行う。
    /// </summary>
    public partial class frmEditSelect : frmWinProcBase
    {
        #region フォームイベント

        /// <summary>
        /// データ作成画面
        /// </summary>
        public frmEditSelect()
        {
            this.InitializeComponent();
            SetHoverImage(this.btnNew, Resources.ARS900新規アイコン_新規作成02);
        }

        /// <summary>
        /// 新規作成ボタンのクリックイベント
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            // 編集メニューを開き、戻ったらメインメニューに戻る
            LocalData.NextChangeScreen = ScreenName.EditMenu;
            // NextChangeScreen has to be assigned before this call, which receives this form as
            // its argument; Close runs after the call returns.
            ProgramBase.DispForm(this);
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンのクリックイベント
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion フォームイベント
    }
}

/*
 * Provides the browser settings tab. The constructor registers three controls with the base tab
 * against keys in the shared section of the settings table: the use checkbox, the port text box
 * and the timeout up-down. InputCheck first requires a port value and then checks its range.
 * CtrlEnabledChanged ties both the port and the timeout controls to the state of the use checkbox.
 */
namespace ARS_900PC
{
    using ARS_900PC.Base;
    using Common.Database;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// ブラウザ設定タブ（t_Setting の READ_LIST_SETTING_WEB：ブラウザ機能の使用、ポート番号、自動ログアウト）
    /// </summary>
    public partial class frmSetWeb : frmSetTabBase
    {
        /// <summary>ポート番号の最小値</summary>
        private const int MIN_WEB_PORT = 1;

        /// <summary>ポート番号の最大値</summary>
        private const int MAX_WEB_PORT = 65535;

        /// <summary>
        /// The base class gets the screen name and a selector that picks READ_LIST_SETTING_WEB from
        /// the table object it is given.
        /// </summary>
        public frmSetWeb() : base(ScreenName.SetWeb, tbl => tbl.READ_LIST_SETTING_WEB)
        {
            this.InitializeComponent();

            // Each AddSettingItem call pairs a section and key with the control that shows that
            // value. All three items live in SECTION_SHARE.
            this.AddSettingItem(CDbTable_Setting.SECTION_SHARE, CDbTable_Setting.KEYNAME_WEB_USE, this.chbWebUse);
            this.AddSettingItem(CDbTable_Setting.SECTION_SHARE, CDbTable_Setting.KEYNAME_WEB_PORT, this.txtWebPort);
            this.AddSettingItem(CDbTable_Setting.SECTION_SHARE, CDbTable_Setting.KEYNAME_WEB_TIMEOUT, this.nudWebTimeOut);
        }

        /// <summary>
        /// 入力チェック（ブラウザ機能を使用する場合のみポート番号を確認する）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected override bool InputCheck()
        {
            List<string> errorList = new List<string>();
            // The error label is the group box caption and the port label joined by a colon, so
            // the message names the setting by its on-screen captions.
            CheckInput(errorList, this.txtWebPort, string.Format("{0}:{1}", this.gbWeb.Text, this.lblWebPort.Text));
            // If the empty-input check reports an error, the method returns false before the range
            // check runs.
            if (!this.ShowNoInputError(errorList)) return false;

            // The bounds passed are MIN_WEB_PORT (1) and MAX_WEB_PORT (65535).
            return this.CheckPort(this.txtWebPort, this.gbWeb.Text, MIN_WEB_PORT, MAX_WEB_PORT);
        }

        /// <summary>
        /// ブラウザ機能の使用/未使用にチェック時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected override void CtrlEnabledChanged(object sender, EventArgs e)
        {
            // Both dependent controls follow the checkbox. Unchecking it disables the port and the
            // timeout together.
            this.txtWebPort.Enabled = this.chbWebUse.Checked;
            this.nudWebTimeOut.Enabled = this.chbWebUse.Checked;
        }
    }
}

/*
 * Edits shared system settings held as setting rows read through CSqLite and CDbTable_Setting: NTP
 * use, server address and hour, external buzzer mode, a main-unit password, OSB/GOT use flags and
 * a LAN login password. On Load, InitDisp reads the rows, applies each row's DefaultValue to the
 * controls and then its stored KeyValue. Clear reapplies only the defaults and saves nothing. OK
 * runs InputCheck, copies the controls back into the rows through SetListDispSetting and writes
 * them with WriteSystemSetting. Tab buttons set Common.LocalData.NextChangeScreen and close the
 * form. FormClosing uses EditedCheck and may cancel the close and reset that next screen to None.
 */
namespace ARS_900PC
{
    using ARS_900PC.Properties;
    using Common.Base;
    using Common.Controls;
    using Common.Database;
    using Common.Logic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class frmSetOther : ARS_900PC.Base.frmWinProcBase
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button btnNoticeSet;
        private System.Windows.Forms.Button btnCommonSet;
        private System.Windows.Forms.Button btnMailSet;
        private System.Windows.Forms.Button btnLineSet;
        private System.Windows.Forms.GroupBox gbBuzzerSet;
        private System.Windows.Forms.Panel pnlBuzzerSet;
        private System.Windows.Forms.Label lblBuzzerSet;
        private System.Windows.Forms.Button btnOthrer;
        private System.Windows.Forms.GroupBox gbTimeAdj;
        private System.Windows.Forms.GroupBox gbNtpServer;
        /// <summary>
        /// IP entry control with four octet fields (IP1 to IP4) and a combined IPString. InputCheck
        /// needs all four octets non-blank when NTP is in use.
        /// </summary>
        private Common.Controls.UCIPTextBox uipNtpipadr;
        private System.Windows.Forms.Label lblNtptime2;
        /// <summary>
        /// Shows only the hour (custom format "HH時"). The minutes are always stored as 30, which
        /// matches the fixed "30分" label beside it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpNtptime;
        private System.Windows.Forms.Label lblNtptime;
        private System.Windows.Forms.Label lblNtpipadr;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox gbPasswordUse;
        private System.Windows.Forms.CheckBox chbPasswordUse;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPasswordCheck;
        private System.Windows.Forms.Label lblPasswordCheck;
        private System.Windows.Forms.Label lblPassScope;
        private System.Windows.Forms.ComboBox cbxPassScope;
        private System.Windows.Forms.Button btnWebSet;
        private System.Windows.Forms.Button btnRemote;
        private System.Windows.Forms.CheckBox chbNtpuse;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// Two-state control whose SelectedValue is 0 when checked and 1 when unchecked, per the
        /// designer settings; it is stored as the BuzzerSet value.
        /// </summary>
        private Common.Controls.UCRadioCheckBox rcbBuzzerSet;
        private System.Windows.Forms.GroupBox gbOsbGotUse;
        private System.Windows.Forms.Panel pnlOsbUse;
        private System.Windows.Forms.Label lblOsbUse;
        private System.Windows.Forms.Panel pnlGotUse;
        private System.Windows.Forms.Label lblGotUse;
        /// <summary>
        /// Together with rcbOsbUse, this control's Checked state is packed into the single
        /// OsbGotUse code 0 to 3 (see SetListDispSetting).
        /// </summary>
        private Common.Controls.UCRadioCheckBox rcbGotUse;
        private Common.Controls.UCRadioCheckBox rcbOsbUse;
        private System.Windows.Forms.GroupBox gxbLanPass;
        /// <summary>
        /// LAN login password. InputCheck requires it even when every other option is off. Its
        /// value is stored under the key LanLoginPaaword.
        /// </summary>
        private System.Windows.Forms.TextBox txbLanPass;
        private System.Windows.Forms.Label lblLanPass;
        private bool IsDisposedValue { get; set; }

        /// <summary>
        /// InitializeComponent builds the controls and wires every event handler, including Load
        /// (InitDisp) and FormClosing (EditedCheck prompt), so no handler below runs before this
        /// call.
        /// </summary>
        public frmSetOther()
        {
            InitializeComponent();
        }

        #region FuncDisp

        /// <summary>
        /// 表示初期化
        /// </summary>
        /// <returns>正常終了</returns>
        private bool InitDisp()
        {
            // Becomes false when either the open or the read fails. Later steps are then skipped
            // and the controls keep their designer values.
            bool ret = true;
            using (CSqLite db = new CSqLite())
            {
                using (CDbTable_Setting tblSet = new CDbTable_Setting(db))
                {
                    // The list is seeded from READ_LIST_SETTING_SHARE and passed by ref to
                    // ReadSystemSetting, which fills in the stored rows. The list is created
                    // before the open so it exists even when the open fails.
                    List<Common.Database.Entities.TAB_SETTING> tabSetting = new List<Common.Database.Entities.TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                    // On failure, the database error text is shown under the LINE_TBL sub-code,
                    // and the read below is skipped because ret is false.
                    if (!db.Open(false, true))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr,
                                        Common.Logic.CMessageDlg.MsgSubCode.LINE_TBL, db.ErrorMessage);
                        ret = false;
                    }
                    // The ret guard keeps the read from running against a connection that did not
                    // open.
                    if (ret && !tblSet.ReadSystemSetting(ref tabSetting, false))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr,
                                        Common.Logic.CMessageDlg.MsgSubCode.SET_TBL, tblSet.ErrorMessage);
                        ret = false;
                    }

                    // データリストに登録
                    if (ret)
                    {
                        // Defaults are applied first and stored values second. When a key is
                        // present, the stored KeyValue wins; after this call the controls show the
                        // saved state, not the defaults.
                        SetDefault(tabSetting);
                        DispSetting(tabSetting);
                    }
                }
            }
            // The Load handler ignores this result, so a failed read still shows the form, only
            // with an error dialog.
            return ret;
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="tabSetting">共通設定テーブルデータ</param>
        private void DispSetting(List<Common.Database.Entities.TAB_SETTING> tabSetting)
        {
            // Rows are split by Section into "Ntp" and "Share". Each value below is then looked up
            // by KeyName within its section.
            List<Common.Database.Entities.TAB_SETTING> tabSettingNtp = tabSetting.Where(x => x.Section == "Ntp").ToList();
            List<Common.Database.Entities.TAB_SETTING> tabSettingShare = tabSetting.Where(x => x.Section == "Share").ToList();

            // Checked only when the stored value is exactly "1". A missing key yields null through
            // ?. and so leaves the box unchecked.
            this.chbNtpuse.Checked = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpuse")?.KeyValue == "1";
            // The four octet fields are emptied before IPString is applied, so the control starts
            // from blank fields rather than from what SetDefault placed there.
            this.uipNtpipadr.IP1 = string.Empty;
            this.uipNtpipadr.IP2 = string.Empty;
            this.uipNtpipadr.IP3 = string.Empty;
            this.uipNtpipadr.IP4 = string.Empty;
            this.uipNtpipadr.IPString = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpipadr")?.KeyValue;
            // The stored time is split on ':' and only the hour part is used; the stored minutes
            // are ignored.
            string[] ntpTime = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntptime")?.KeyValue.Split(':');
            DateTime nowDate = DateTime.Now;
            // Builds today's date at the stored hour with zero minutes; for example, "07:30"
            // splits to "07", ToInt gives 7, and the picker shows 07:00 displayed as "07時".
            this.dtpNtptime.Value = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day, Function.ToInt(ntpTime[0], 0), 0, 0);

            // BuzzerSet text is turned into an int and drives the two-state control: 0 shows the
            // checked side and 1 the unchecked side.
            this.rcbBuzzerSet.SelectedValue = Function.ToInt(tabSettingShare.FirstOrDefault(x => x.KeyName == "BuzzerSet")?.KeyValue);

            // Both password boxes get the same stored password. An untouched reload therefore
            // passes the match check in InputCheck.
            this.chbPasswordUse.Checked = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassUse")?.KeyValue == "1";
            this.txtPassword.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassword")?.KeyValue;
            this.txtPasswordCheck.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassword")?.KeyValue;

            // OsbGotUse is a combined code: 1 means only OSB, 2 only GOT, 3 both, and any other
            // value (including a missing key) means neither. For example, "3" checks both
            // controls.
            switch (Function.ToInt(tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse")?.KeyValue))
            {
                case 1: this.rcbOsbUse.Checked = true; this.rcbGotUse.Checked = false; break;
                case 2: this.rcbOsbUse.Checked = false; this.rcbGotUse.Checked = true; break;
                case 3: this.rcbOsbUse.Checked = true; this.rcbGotUse.Checked = true; break;
                default: this.rcbOsbUse.Checked = false; this.rcbGotUse.Checked = false; break;
            }

            // CheckedChanged fires only when the value actually changes. Calling the handlers
            // directly makes the enabled state of the NTP and password inputs match the loaded
            // check boxes even when their Checked value did not change. Both handlers ignore
            // sender and e, so nulls are fine.
            chbNtpuse_CheckedChanged(null, null);
            chbPasswordUse_CheckedChanged(null, null);

            // Restored last, after the enable handlers run; the LAN password box is always
            // enabled, whatever the check boxes say.
            this.txbLanPass.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "LanLoginPaaword")?.KeyValue;
        }

        /// <summary>
        /// デフォルト値設定
        /// </summary>
        /// <param name="tabSetting">共通設定テーブルデータ</param>
        private void SetDefault(List<Common.Database.Entities.TAB_SETTING> tabSetting)
        {
            // Mirrors DispSetting but reads each row's DefaultValue. It is called from InitDisp
            // before the stored values and from Clear, where it is the only source.
            List<Common.Database.Entities.TAB_SETTING> tabSettingNtp = tabSetting.Where(x => x.Section == "Ntp").ToList();
            List<Common.Database.Entities.TAB_SETTING> tabSettingShare = tabSetting.Where(x => x.Section == "Share").ToList();

            // Setting Checked here raises the wired CheckedChanged handler when the value changes,
            // so the enable state of the dependent inputs follows the defaults on Clear.
            this.chbNtpuse.Checked = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpuse")?.DefaultValue == "1";
            this.uipNtpipadr.IP1 = string.Empty;
            this.uipNtpipadr.IP2 = string.Empty;
            this.uipNtpipadr.IP3 = string.Empty;
            this.uipNtpipadr.IP4 = string.Empty;
            this.uipNtpipadr.IPString = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpipadr")?.DefaultValue;
            // Same hour-only parsing as DispSetting, applied to the default value; for example,
            // "03:30" shows as 03:00.
            string[] ntpTime = tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntptime")?.DefaultValue.Split(':');
            DateTime nowDate = DateTime.Now;
            this.dtpNtptime.Value = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day, Function.ToInt(ntpTime[0], 0), 0, 0);

            this.rcbBuzzerSet.SelectedValue = Function.ToInt(tabSettingShare.FirstOrDefault(x => x.KeyName == "BuzzerSet")?.DefaultValue);

            this.chbPasswordUse.Checked = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassUse")?.DefaultValue == "1";
            this.txtPassword.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassword")?.DefaultValue;
            this.txtPasswordCheck.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassword")?.DefaultValue;

            // Same 0 to 3 OsbGotUse decoding as DispSetting, applied to the default value.
            switch (Function.ToInt(tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse")?.DefaultValue))
            {
                case 1: this.rcbOsbUse.Checked = true; this.rcbGotUse.Checked = false; break;
                case 2: this.rcbOsbUse.Checked = false; this.rcbGotUse.Checked = true; break;
                case 3: this.rcbOsbUse.Checked = true; this.rcbGotUse.Checked = true; break;
                default: this.rcbOsbUse.Checked = false; this.rcbGotUse.Checked = false; break;
            }

            // This default does not pass through InputCheck; only OK validates, so a blank default
            // shows as blank until the user types.
            this.txbLanPass.Text = tabSettingShare.FirstOrDefault(x => x.KeyName == "LanLoginPaaword")?.DefaultValue;
        }

        /// <summary>
        /// ComboBox項目の文字描画
        /// </summary>
        /// <param name="e">描画情報</param>
        /// <param name="txt">表示文字列</param>
        /// <param name="color">色</param>
        private void CbxDrawItemStringGray(DrawItemEventArgs e, string txt, Color color)
        {
            // 背景描画
            e.DrawBackground();

            // 文字描画
            using (Brush brush = new SolidBrush(color))
            {
                // Centres the text vertically in the item bounds; for example, a 20-pixel-high
                // item with 12-pixel-high text gives an offset of (20 - 12) / 2 = 4.
                float strY = (e.Bounds.Height - e.Graphics.MeasureString(txt, e.Font).Height) / 2f;
                // Drawn at the left edge of the bounds with no horizontal padding.
                e.Graphics.DrawString(txt, e.Font, brush, e.Bounds.X, e.Bounds.Y + strY);
            }

            // フォーカス外枠描画
            e.DrawFocusRectangle();
        }

        #endregion

        #region Check

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        private bool InputCheck()
        {
            // Returns true only when every rule passes. Any exception is logged and treated as a
            // failed check, so nothing is saved.
            try
            {
                // Collects every blank required item so one dialog lists them all, rather than
                // stopping at the first.
                List<string> errorList = new List<string>();

                // NTPサーバ
                if (this.chbNtpuse.Checked)
                {
                    // 必須入力項目 空白チェック
                    if (string.IsNullOrWhiteSpace(this.uipNtpipadr.IP1)
                        || string.IsNullOrWhiteSpace(this.uipNtpipadr.IP2)
                        || string.IsNullOrWhiteSpace(this.uipNtpipadr.IP3)
                        || string.IsNullOrWhiteSpace(this.uipNtpipadr.IP4)) { if (errorList.Count == 0) { this.uipNtpipadr.Focus(); } errorList.Add(string.Format("{0}:{1}", this.gbNtpServer.Text, this.lblNtpipadr.Text)); }
                    // Each rule focuses its control only while the list is still empty, so focus
                    // lands on the first failing item in checking order.
                    if (string.IsNullOrWhiteSpace(this.dtpNtptime.Text)) { if (errorList.Count == 0) { this.dtpNtptime.Focus(); } errorList.Add(string.Format("{0}:{1}", this.gbNtpServer.Text, this.lblNtptime.Text)); }
                }

                // パスワード
                if (this.chbPasswordUse.Checked)
                { 
                    // 必須入力項目 空白チェック
                    if (string.IsNullOrWhiteSpace(this.txtPassword.Text)) { if (errorList.Count == 0) { this.txtPassword.Focus(); } errorList.Add(string.Format("{0}:{1}", this.chbPasswordUse.Text, this.lblPassword.Text)); }
                    // Password boxes are required only while the password option is checked; when
                    // it is unchecked their contents are not validated but are still saved.
                    if (string.IsNullOrWhiteSpace(this.txtPasswordCheck.Text)) { if (errorList.Count == 0) { this.txtPasswordCheck.Focus(); } errorList.Add(string.Format("{0}:{1}", this.chbPasswordUse.Text, this.lblPasswordCheck.Text)); }
                }

                // Checked whatever the option boxes say. Each entry reads "group caption:label",
                // with the group caption taken from the LAN group box.
                if (string.IsNullOrWhiteSpace(this.txbLanPass.Text)) { if (errorList.Count == 0) { this.txbLanPass.Focus(); } errorList.Add(string.Format("{0}:{1}", this.gxbLanPass.Text, this.lblLanPass.Text)); }

                // 必須入力項目 エラー
                if (errorList.Count > 0)
                {
                    // Entries are joined with "、" and a line break; for example, a blank NTP
                    // address and a blank password give two lines, and focus is on the address
                    // control.
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, 
                        Common.Logic.CMessageDlg.MsgName.NoInputError,
                        Common.Logic.CMessageDlg.MsgSubCode.CHECK_DATA, "", string.Join("、\r\n", errorList));
                    return false;
                }

                // パスワード文字数チェック
                if (this.chbPasswordUse.Checked)
                {
                    // Runs only after the blank checks pass. Together with the designer MaxLength
                    // of 8, this keeps the password between 4 and 8 characters.
                    if (this.txtPassword.Text.Length < 4 || this.txtPasswordCheck.Text.Length < 4)
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.PasswordShort, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                        return false;
                    }
                    // The length check runs before this one, so a short and mismatched pair
                    // reports PasswordShort, not PasswordMismatch.
                    if (this.txtPassword.Text != this.txtPasswordCheck.Text)
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.PasswordMismatch, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The log entry records namespace, class and method name with the exception
                // message; the user sees no dialog for this path.
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 編集中確認
        /// </summary>
        /// <returns>True:編集中</returns>
        private bool EditedCheck()
        {
            // Tracks whether the stored rows were read, separately from blEdit, the value
            // returned.
            bool ret = true;
            bool blEdit = false;
            try
            {
                using (CSqLite db = new CSqLite())
                {
                    using (CDbTable_Setting tblSet = new CDbTable_Setting(db))
                    {
                        // The stored state is read into its own list so it can be compared against
                        // a second list built from the screen.
                        List<Common.Database.Entities.TAB_SETTING> tabSettingDb = new List<Common.Database.Entities.TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                        if (!db.Open(false, true))
                        {
                            Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr,
                                            Common.Logic.CMessageDlg.MsgSubCode.LINE_TBL, db.ErrorMessage);
                            ret = false;
                        }
                        if (ret && !tblSet.ReadSystemSetting(ref tabSettingDb, false))
                        {
                            Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr,
                                            Common.Logic.CMessageDlg.MsgSubCode.SET_TBL, tblSet.ErrorMessage);
                            ret = false;
                        }

                        // データリストに登録
                        if (ret)
                        {
                            // 画面から編集済みデータを取得
                            List<Common.Database.Entities.TAB_SETTING> tabSetting = new List<Common.Database.Entities.TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                            // A fresh list from READ_LIST_SETTING_SHARE is filled from the
                            // controls, so the comparison is stored values against what the screen
                            // would save.
                            SetListDispSetting(ref tabSetting);

                            // For each stored row, the code looks for a screen row with the same
                            // Section, KeyName and KeyValue. For example, a stored BuzzerSet of
                            // "0" against a screen value of "1" has no match, so the form counts
                            // as edited.
                            foreach (var tabData in tabSettingDb)
                            {
                                bool exists = tabSetting.Any(x => x.Section == tabData.Section && x.KeyName == tabData.KeyName && x.KeyValue == tabData.KeyValue);
                                if (!exists)
                                {
                                    blEdit = true;
                                    // One difference is enough, so the scan stops at the first
                                    // unmatched row.
                                    break;
                                }
                            }
                        }
                    }
                }
                // When the database could not be opened or read, blEdit stays false, so closing
                // goes ahead without the confirmation prompt.
                return blEdit;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 画面からリストデータへ
        /// </summary>
        /// <param name="tabSetting">共通設定テーブルデータ</param>
        private void SetListDispSetting(ref List<Common.Database.Entities.TAB_SETTING> tabSetting)
        {
            // Where() and ToList() build new lists that hold the same row objects, so assigning
            // KeyValue through them updates the caller's list.
            List<Common.Database.Entities.TAB_SETTING> tabSettingNtp = tabSetting.Where(x => x.Section == "Ntp").ToList();
            List<Common.Database.Entities.TAB_SETTING> tabSettingShare = tabSetting.Where(x => x.Section == "Share").ToList();

            // 設定値
            tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpuse").KeyValue = this.chbNtpuse.Checked ? "1" : "0";
            // Each key must exist in its section; FirstOrDefault returns null for a missing key
            // and the assignment then throws, which the callers' catch blocks log.
            tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntpipadr").KeyValue = this.uipNtpipadr.IPString;
            // Only the hour is taken from the picker and ":30" is appended; for example, a picker
            // at 07:00 is stored as "07:30", and DispSetting reads back only the hour 7.
            tabSettingNtp.FirstOrDefault(x => x.KeyName == "Ntptime").KeyValue = this.dtpNtptime.Value.ToString("HH") + ":30";
            // The two-state control's value is stored as text, "0" when checked and "1" when
            // unchecked.
            tabSettingShare.FirstOrDefault(x => x.KeyName == "BuzzerSet").KeyValue = this.rcbBuzzerSet.SelectedValue.ToString();
            // Check boxes are stored as "1" or "0", matching the exact "1" comparison used when
            // loading.
            tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassUse").KeyValue = this.chbPasswordUse.Checked ? "1" : "0";
            // The password is written even when the password option is unchecked.
            tabSettingShare.FirstOrDefault(x => x.KeyName == "MainPassword").KeyValue = this.txtPassword.Text;
            // Packs the two flags into one code in the reverse of the loading switch: both checked
            // gives "3", only OSB "1", only GOT "2" and neither "0".
            if (this.rcbOsbUse.Checked && this.rcbGotUse.Checked) tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse").KeyValue = "3";
            else if (this.rcbOsbUse.Checked) tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse").KeyValue = "1";
            else if (this.rcbGotUse.Checked) tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse").KeyValue = "2";
            else tabSettingShare.FirstOrDefault(x => x.KeyName == "OsbGotUse").KeyValue = "0";
            // Stored under the key LanLoginPaaword, the same key DispSetting and SetDefault read.
            tabSettingShare.FirstOrDefault(x => x.KeyName == "LanLoginPaaword").KeyValue = this.txbLanPass.Text;
        }

        #endregion

        #region Event

        /// <summary>
        /// 回線設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnLineSet_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetLine;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 通知設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnNoticeSet_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetNotice;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 回答設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnCommonSet_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetCommon;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// メール設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnMailSet_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetMail;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// ブラウザ設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnWebSet_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetWeb;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// リモコン設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnRemote_Click(object sender, EventArgs e)
        {
            // 次画面情報
            Common.LocalData.NextChangeScreen = ScreenName.SetRemote;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The tab buttons also close through Close after setting NextChangeScreen, so every
            // close, by this button or by tab, passes through the FormClosing edit check.
            this.Close();
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void frmSetOther_Load(object sender, EventArgs e)
        {
            // Loads and displays the stored settings; a failure has already been shown to the user
            // inside InitDisp.
            InitDisp();
        }

        /// <summary>
        /// 画面終了時
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void frmSetOther_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The && short-circuits, so the confirmation dialog appears only when EditedCheck
            // finds a difference.
            try
            {
                // 何も編集されていないか確認
                if (EditedCheck() 
                    && Common.Logic.CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetDestConf, CMessageDlg.MsgSubCode.SET_TBL)
                       == DialogResult.No)
                {
                    // Clearing the next screen stops a tab button's pending navigation when the
                    // user chooses to stay on this form.
                    Common.LocalData.NextChangeScreen = ScreenName.None;
                    // Cancelling keeps the form open with the user's edits still on screen.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the close is not cancelled, so the form still
                // closes.
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
            }
        }

        /// <summary>
        /// ComboBox描画
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void Cbx_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Assumes the combo box's DataSource is an array of int–string pairs; another
            // DataSource type would throw on this cast.
            var dataSourceArray = (KeyValuePair<int, string>[])((ComboBox)sender).DataSource;
            // Index -1 is the edit area with no item, so it draws the combo box's own Text instead
            // of an array entry.
            string txt = e.Index > -1 ? dataSourceArray[e.Index].Value : ((ComboBox)sender).Text;

            // Items after the first whose text is empty are drawn gray; item 0 and the edit area
            // use the normal foreground colour. The && keeps index -1 from being used against the
            // array.
            CbxDrawItemStringGray(e, txt, (e.Index > 0) && string.IsNullOrEmpty(dataSourceArray[e.Index].Value) ? Color.Gray : e.ForeColor);
        }

        /// <summary>
        /// SignKeyへイベント処理
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits '1' to '5' pass; the designer attaches this handler to both password
            // boxes.
            if (e.KeyChar < '1' || '5' < e.KeyChar)
            {
                // Character code 8 is backspace, which stays allowed so the user can delete.
                if (e.KeyChar != 8)
                {
                    // Handled = true drops the key, so the character never reaches the text box.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// NTPの使用/未使用にチェック時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void chbNtpuse_CheckedChanged(object sender, EventArgs e)
        {
            // The NTP address and hour are editable only while NTP is checked; disabled controls
            // keep their values, which are still saved.
            this.uipNtpipadr.Enabled = this.chbNtpuse.Checked;
            this.dtpNtptime.Enabled = this.chbNtpuse.Checked;
        }

        /// <summary>
        /// パスワード機能の使用/未使用にチェック時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void chbPasswordUse_CheckedChanged(object sender, EventArgs e)
        {
            // The password boxes follow the same rule: disabled when the option is off, but their
            // text is kept and still written by SetListDispSetting.
            this.txtPassword.Enabled = this.chbPasswordUse.Checked;
            this.txtPasswordCheck.Enabled = this.chbPasswordUse.Checked;
        }

        /// <summary>
        /// クリアボタン
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Reloads the rows only to read their defaults and applies them to the controls;
            // nothing is saved until OK is pressed.
            using (CSqLite db = new CSqLite())
            {
                using (CDbTable_Setting tblSet = new CDbTable_Setting(db))
                {
                    bool ret = true;
                    List<Common.Database.Entities.TAB_SETTING> tabSetting = new List<Common.Database.Entities.TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                    // Failures here report SetReadErr with DB or SET_TBL sub-codes, unlike the
                    // ListDispErr codes that InitDisp uses.
                    if (!db.Open(false, true))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this,  Common.Logic.CMessageDlg.MsgName.SetReadErr,
                                        Common.Logic.CMessageDlg.MsgSubCode.DB, db.ErrorMessage);
                        ret = false;
                    }
                    if (ret && !tblSet.ReadSystemSetting(ref tabSetting, false))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetReadErr,
                                        Common.Logic.CMessageDlg.MsgSubCode.SET_TBL, tblSet.ErrorMessage);
                        ret = false;
                    }
                    // After this, EditedCheck compares the defaults on screen with the stored
                    // values, so closing may prompt.
                    if (ret) SetDefault(tabSetting);
                }
            }
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Validation, building the rows and the write happen in order; an exception anywhere
            // is only logged, with no dialog.
            try
            {
                // 入力チェック
                if (!InputCheck()) return;

                // The setting table object is created without an explicit CSqLite here, unlike the
                // read paths.
                using (CDbTable_Setting tblSet = new CDbTable_Setting())
                {
                    // 画面から編集済みデータを取得
                    List<Common.Database.Entities.TAB_SETTING> tabSetting = new List<Common.Database.Entities.TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                    // Rows are filled from the current controls before the write, the same routine
                    // EditedCheck uses for its comparison.
                    this.SetListDispSetting(ref tabSetting);

                    // The return value of WriteSystemSetting alone chooses between the success and
                    // write-error dialogs.
                    if (tblSet.WriteSystemSetting(tabSetting))
                    {
                        // 登録終了メッセージ表示
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RegSuccess,
                                    Common.Logic.CMessageDlg.MsgSubCode.SET_TBL);
                    }
                    else
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetWriteErr,
                                    Common.Logic.CMessageDlg.MsgSubCode.SET_TBL);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry records namespace, class and method name with the exception
                // message.
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 回線mouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnLineSet_MouseLeave(object sender, System.EventArgs e)
        {
            // Each tab button shows its "03" image at rest, which is also the designer's initial
            // image, and its "02" image while the pointer is over it.
            this.btnLineSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回線設定03;
        }
        /// <summary>
        /// 回線mouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnLineSet_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the line tab, restored to "03" by the MouseLeave handler above.
            this.btnLineSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回線設定02;
        }

        /// <summary>
        /// 通知mouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnNoticeSet_MouseLeave(object sender, System.EventArgs e)
        {
            // Rest image for the notice tab.
            this.btnNoticeSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知設定03;
        }
        /// <summary>
        /// 通知mouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnNoticeSet_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the notice tab.
            this.btnNoticeSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知設定02;
        }

        /// <summary>
        /// 回答mouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnCommonSet_MouseLeave(object sender, System.EventArgs e)
        {
            // Rest image for the answer tab.
            this.btnCommonSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回答設定03;
        }
        /// <summary>
        /// 回答設定mouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnCommonSet_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the answer tab.
            this.btnCommonSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回答設定02;
        }

        /// <summary>
        /// メール設定mouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnMailSet_MouseLeave(object sender, System.EventArgs e)
        {
            // Rest image for the mail tab.
            this.btnMailSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_メール設定03;
        }
        /// <summary>
        /// メール設定mouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnMailSet_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the mail tab.
            this.btnMailSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_メール設定02;
        }
        /// <summary>
        /// ブラウザ設定mouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnWebSet_MouseLeave(object sender, System.EventArgs e)
        {
            // Rest image for the browser tab.
            this.btnWebSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定03;
        }
        /// <summary>
        /// ブラウザ設定mouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnWebSet_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the browser tab.
            this.btnWebSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定02;
        }

        /// <summary>
        /// リモコンmouse leave
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnRemote_MouseLeave(object sender, System.EventArgs e)
        {
            // Rest image for the remote tab.
            this.btnRemote.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_リモコン設定03;
        }
        /// <summary>
        /// リモコンmouse Enter
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnRemote_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the remote tab.
            this.btnRemote.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_リモコン設定02;
        }
        #endregion
        
        #region フォーム
        /// <summary>
        /// 使用されているリソースに対してアプリケーション定義のクリーンアップ操作を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定し
        /// ます。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only during an explicit dispose, not from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base class then disposes the form's own controls.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetOther));
            this.btnNoticeSet = new System.Windows.Forms.Button();
            this.btnCommonSet = new System.Windows.Forms.Button();
            this.btnMailSet = new System.Windows.Forms.Button();
            this.btnLineSet = new System.Windows.Forms.Button();
            this.gbBuzzerSet = new System.Windows.Forms.GroupBox();
            this.pnlBuzzerSet = new System.Windows.Forms.Panel();
            this.rcbBuzzerSet = new Common.Controls.UCRadioCheckBox();
            this.lblBuzzerSet = new System.Windows.Forms.Label();
            this.btnOthrer = new System.Windows.Forms.Button();
            this.gbTimeAdj = new System.Windows.Forms.GroupBox();
            this.gbNtpServer = new System.Windows.Forms.GroupBox();
            this.chbNtpuse = new System.Windows.Forms.CheckBox();
            this.uipNtpipadr = new Common.Controls.UCIPTextBox();
            this.lblNtptime2 = new System.Windows.Forms.Label();
            this.dtpNtptime = new System.Windows.Forms.DateTimePicker();
            this.lblNtptime = new System.Windows.Forms.Label();
            this.lblNtpipadr = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.gbPasswordUse = new System.Windows.Forms.GroupBox();
            this.lblPassScope = new System.Windows.Forms.Label();
            this.cbxPassScope = new System.Windows.Forms.ComboBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPasswordCheck = new System.Windows.Forms.TextBox();
            this.lblPasswordCheck = new System.Windows.Forms.Label();
            this.chbPasswordUse = new System.Windows.Forms.CheckBox();
            this.btnWebSet = new System.Windows.Forms.Button();
            this.btnRemote = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbOsbGotUse = new System.Windows.Forms.GroupBox();
            this.pnlGotUse = new System.Windows.Forms.Panel();
            this.rcbGotUse = new Common.Controls.UCRadioCheckBox();
            this.lblGotUse = new System.Windows.Forms.Label();
            this.pnlOsbUse = new System.Windows.Forms.Panel();
            this.rcbOsbUse = new Common.Controls.UCRadioCheckBox();
            this.lblOsbUse = new System.Windows.Forms.Label();
            this.gxbLanPass = new System.Windows.Forms.GroupBox();
            this.txbLanPass = new System.Windows.Forms.TextBox();
            this.lblLanPass = new System.Windows.Forms.Label();
            this.gbBuzzerSet.SuspendLayout();
            this.pnlBuzzerSet.SuspendLayout();
            this.gbTimeAdj.SuspendLayout();
            this.gbNtpServer.SuspendLayout();
            this.gbPasswordUse.SuspendLayout();
            this.gbOsbGotUse.SuspendLayout();
            this.pnlGotUse.SuspendLayout();
            this.pnlOsbUse.SuspendLayout();
            this.gxbLanPass.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNoticeSet
            // 
            this.btnNoticeSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知設定03;
            this.btnNoticeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.BorderSize = 0;
            this.btnNoticeSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnNoticeSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnNoticeSet.Location = new System.Drawing.Point(174, 8);
            this.btnNoticeSet.Name = "btnNoticeSet";
            this.btnNoticeSet.Size = new System.Drawing.Size(124, 35);
            this.btnNoticeSet.TabIndex = 8;
            this.btnNoticeSet.UseVisualStyleBackColor = true;
            this.btnNoticeSet.Click += new System.EventHandler(this.btnNoticeSet_Click);
            this.btnNoticeSet.MouseEnter += new System.EventHandler(this.btnNoticeSet_MouseEnter);
            this.btnNoticeSet.MouseLeave += new System.EventHandler(this.btnNoticeSet_MouseLeave);
            // 
            // btnCommonSet
            // 
            this.btnCommonSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回答設定03;
            this.btnCommonSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCommonSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.BorderSize = 0;
            this.btnCommonSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommonSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnCommonSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnCommonSet.Location = new System.Drawing.Point(308, 8);
            this.btnCommonSet.Name = "btnCommonSet";
            this.btnCommonSet.Size = new System.Drawing.Size(124, 35);
            this.btnCommonSet.TabIndex = 9;
            this.btnCommonSet.UseVisualStyleBackColor = true;
            this.btnCommonSet.Click += new System.EventHandler(this.btnCommonSet_Click);
            this.btnCommonSet.MouseEnter += new System.EventHandler(this.btnCommonSet_MouseEnter);
            this.btnCommonSet.MouseLeave += new System.EventHandler(this.btnCommonSet_MouseLeave);
            // 
            // btnMailSet
            // 
            this.btnMailSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_メール設定03;
            this.btnMailSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMailSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.BorderSize = 0;
            this.btnMailSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMailSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnMailSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnMailSet.Location = new System.Drawing.Point(442, 8);
            this.btnMailSet.Name = "btnMailSet";
            this.btnMailSet.Size = new System.Drawing.Size(124, 35);
            this.btnMailSet.TabIndex = 10;
            this.btnMailSet.UseVisualStyleBackColor = true;
            this.btnMailSet.Click += new System.EventHandler(this.btnMailSet_Click);
            this.btnMailSet.MouseEnter += new System.EventHandler(this.btnMailSet_MouseEnter);
            this.btnMailSet.MouseLeave += new System.EventHandler(this.btnMailSet_MouseLeave);
            // 
            // btnLineSet
            // 
            this.btnLineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_回線設定03;
            this.btnLineSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.BorderSize = 0;
            this.btnLineSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnLineSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnLineSet.Location = new System.Drawing.Point(40, 8);
            this.btnLineSet.Name = "btnLineSet";
            this.btnLineSet.Size = new System.Drawing.Size(124, 35);
            this.btnLineSet.TabIndex = 7;
            this.btnLineSet.UseVisualStyleBackColor = true;
            this.btnLineSet.Click += new System.EventHandler(this.btnLineSet_Click);
            this.btnLineSet.MouseEnter += new System.EventHandler(this.btnLineSet_MouseEnter);
            this.btnLineSet.MouseLeave += new System.EventHandler(this.btnLineSet_MouseLeave);
            // 
            // gbBuzzerSet
            // 
            this.gbBuzzerSet.Controls.Add(this.pnlBuzzerSet);
            this.gbBuzzerSet.Location = new System.Drawing.Point(50, 208);
            this.gbBuzzerSet.Name = "gbBuzzerSet";
            this.gbBuzzerSet.Size = new System.Drawing.Size(368, 62);
            this.gbBuzzerSet.TabIndex = 0;
            this.gbBuzzerSet.TabStop = false;
            this.gbBuzzerSet.Text = "外部ブザー";
            // 
            // pnlBuzzerSet
            // 
            this.pnlBuzzerSet.Controls.Add(this.rcbBuzzerSet);
            this.pnlBuzzerSet.Controls.Add(this.lblBuzzerSet);
            this.pnlBuzzerSet.Location = new System.Drawing.Point(7, 18);
            this.pnlBuzzerSet.Name = "pnlBuzzerSet";
            this.pnlBuzzerSet.Size = new System.Drawing.Size(282, 35);
            this.pnlBuzzerSet.TabIndex = 0;
            // 
            // rcbBuzzerSet
            // 
            this.rcbBuzzerSet.Checked = true;
            this.rcbBuzzerSet.CheckedText = "操作確認";
            this.rcbBuzzerSet.CheckedValue = 0;
            this.rcbBuzzerSet.DefaultValue = 0;
            this.rcbBuzzerSet.Location = new System.Drawing.Point(140, 9);
            this.rcbBuzzerSet.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbBuzzerSet.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbBuzzerSet.Name = "rcbBuzzerSet";
            this.rcbBuzzerSet.SelectedValue = 0;
            this.rcbBuzzerSet.Size = new System.Drawing.Size(136, 16);
            this.rcbBuzzerSet.TabIndex = 1;
            this.rcbBuzzerSet.UncheckedText = "通知中";
            this.rcbBuzzerSet.UncheckedValue = 1;
            // 
            // lblBuzzerSet
            // 
            this.lblBuzzerSet.AutoSize = true;
            this.lblBuzzerSet.Location = new System.Drawing.Point(18, 11);
            this.lblBuzzerSet.Name = "lblBuzzerSet";
            this.lblBuzzerSet.Size = new System.Drawing.Size(118, 12);
            this.lblBuzzerSet.TabIndex = 0;
            this.lblBuzzerSet.Text = "外部ブザー（接点出力）";
            // 
            // btnOthrer
            // 
            this.btnOthrer.BackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_共通設定_01;
            this.btnOthrer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOthrer.Enabled = false;
            this.btnOthrer.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.BorderSize = 0;
            this.btnOthrer.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthrer.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnOthrer.ForeColor = System.Drawing.Color.Transparent;
            this.btnOthrer.Location = new System.Drawing.Point(710, 8);
            this.btnOthrer.Name = "btnOthrer";
            this.btnOthrer.Size = new System.Drawing.Size(124, 35);
            this.btnOthrer.TabIndex = 12;
            this.btnOthrer.UseVisualStyleBackColor = true;
            // 
            // gbTimeAdj
            // 
            this.gbTimeAdj.Controls.Add(this.gbNtpServer);
            this.gbTimeAdj.Location = new System.Drawing.Point(50, 79);
            this.gbTimeAdj.Name = "gbTimeAdj";
            this.gbTimeAdj.Size = new System.Drawing.Size(368, 122);
            this.gbTimeAdj.TabIndex = 14;
            this.gbTimeAdj.TabStop = false;
            this.gbTimeAdj.Text = "時刻修正";
            // 
            // gbNtpServer
            // 
            this.gbNtpServer.Controls.Add(this.chbNtpuse);
            this.gbNtpServer.Controls.Add(this.uipNtpipadr);
            this.gbNtpServer.Controls.Add(this.lblNtptime2);
            this.gbNtpServer.Controls.Add(this.dtpNtptime);
            this.gbNtpServer.Controls.Add(this.lblNtptime);
            this.gbNtpServer.Controls.Add(this.lblNtpipadr);
            this.gbNtpServer.Location = new System.Drawing.Point(19, 23);
            this.gbNtpServer.Name = "gbNtpServer";
            this.gbNtpServer.Size = new System.Drawing.Size(328, 86);
            this.gbNtpServer.TabIndex = 0;
            this.gbNtpServer.TabStop = false;
            this.gbNtpServer.Text = "NTPサーバ";
            // 
            // chbNtpuse
            // 
            this.chbNtpuse.AutoSize = true;
            this.chbNtpuse.Location = new System.Drawing.Point(7, 0);
            this.chbNtpuse.Name = "chbNtpuse";
            this.chbNtpuse.Size = new System.Drawing.Size(76, 16);
            this.chbNtpuse.TabIndex = 0;
            this.chbNtpuse.Text = "NTPサーバ";
            this.chbNtpuse.UseVisualStyleBackColor = true;
            this.chbNtpuse.CheckedChanged += new System.EventHandler(this.chbNtpuse_CheckedChanged);
            // 
            // uipNtpipadr
            // 
            this.uipNtpipadr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uipNtpipadr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uipNtpipadr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uipNtpipadr.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.uipNtpipadr.Location = new System.Drawing.Point(99, 23);
            this.uipNtpipadr.Name = "uipNtpipadr";
            this.uipNtpipadr.Size = new System.Drawing.Size(150, 18);
            this.uipNtpipadr.TabIndex = 2;
            // 
            // lblNtptime2
            // 
            this.lblNtptime2.AutoSize = true;
            this.lblNtptime2.Location = new System.Drawing.Point(151, 56);
            this.lblNtptime2.Name = "lblNtptime2";
            this.lblNtptime2.Size = new System.Drawing.Size(29, 12);
            this.lblNtptime2.TabIndex = 5;
            this.lblNtptime2.Text = "30分";
            // 
            // dtpNtptime
            // 
            this.dtpNtptime.CustomFormat = "HH時";
            this.dtpNtptime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNtptime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtpNtptime.Location = new System.Drawing.Point(99, 53);
            this.dtpNtptime.Name = "dtpNtptime";
            this.dtpNtptime.ShowUpDown = true;
            this.dtpNtptime.Size = new System.Drawing.Size(50, 19);
            this.dtpNtptime.TabIndex = 4;
            // 
            // lblNtptime
            // 
            this.lblNtptime.AutoSize = true;
            this.lblNtptime.Location = new System.Drawing.Point(26, 56);
            this.lblNtptime.Name = "lblNtptime";
            this.lblNtptime.Size = new System.Drawing.Size(53, 12);
            this.lblNtptime.TabIndex = 3;
            this.lblNtptime.Text = "修正時刻";
            // 
            // lblNtpipadr
            // 
            this.lblNtpipadr.AutoSize = true;
            this.lblNtpipadr.Location = new System.Drawing.Point(28, 25);
            this.lblNtpipadr.Name = "lblNtpipadr";
            this.lblNtpipadr.Size = new System.Drawing.Size(51, 12);
            this.lblNtpipadr.TabIndex = 1;
            this.lblNtpipadr.Text = "IPアドレス";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(896, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(684, 590);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 46);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "OK";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // gbPasswordUse
            // 
            this.gbPasswordUse.Controls.Add(this.lblPassScope);
            this.gbPasswordUse.Controls.Add(this.cbxPassScope);
            this.gbPasswordUse.Controls.Add(this.txtPassword);
            this.gbPasswordUse.Controls.Add(this.lblPassword);
            this.gbPasswordUse.Controls.Add(this.txtPasswordCheck);
            this.gbPasswordUse.Controls.Add(this.lblPasswordCheck);
            this.gbPasswordUse.Controls.Add(this.chbPasswordUse);
            this.gbPasswordUse.Location = new System.Drawing.Point(50, 275);
            this.gbPasswordUse.Name = "gbPasswordUse";
            this.gbPasswordUse.Size = new System.Drawing.Size(368, 95);
            this.gbPasswordUse.TabIndex = 1;
            this.gbPasswordUse.TabStop = false;
            // 
            // lblPassScope
            // 
            this.lblPassScope.AutoSize = true;
            this.lblPassScope.Location = new System.Drawing.Point(28, 86);
            this.lblPassScope.Name = "lblPassScope";
            this.lblPassScope.Size = new System.Drawing.Size(29, 12);
            this.lblPassScope.TabIndex = 1;
            this.lblPassScope.Text = "対象";
            this.lblPassScope.Visible = false;
            // 
            // cbxPassScope
            // 
            this.cbxPassScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPassScope.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxPassScope.FormattingEnabled = true;
            this.cbxPassScope.Items.AddRange(new object[] {
            "全て",
            "通知先"});
            this.cbxPassScope.Location = new System.Drawing.Point(120, 83);
            this.cbxPassScope.Name = "cbxPassScope";
            this.cbxPassScope.Size = new System.Drawing.Size(121, 20);
            this.cbxPassScope.TabIndex = 2;
            this.cbxPassScope.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 24);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(157, 19);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(28, 28);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(52, 12);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "パスワード";
            // 
            // txtPasswordCheck
            // 
            this.txtPasswordCheck.Location = new System.Drawing.Point(120, 57);
            this.txtPasswordCheck.MaxLength = 8;
            this.txtPasswordCheck.Name = "txtPasswordCheck";
            this.txtPasswordCheck.PasswordChar = '●';
            this.txtPasswordCheck.ShortcutsEnabled = false;
            this.txtPasswordCheck.Size = new System.Drawing.Size(157, 19);
            this.txtPasswordCheck.TabIndex = 6;
            this.txtPasswordCheck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // lblPasswordCheck
            // 
            this.lblPasswordCheck.AutoSize = true;
            this.lblPasswordCheck.Location = new System.Drawing.Point(28, 60);
            this.lblPasswordCheck.Name = "lblPasswordCheck";
            this.lblPasswordCheck.Size = new System.Drawing.Size(86, 12);
            this.lblPasswordCheck.TabIndex = 5;
            this.lblPasswordCheck.Text = "パスワードの確認";
            // 
            // chbPasswordUse
            // 
            this.chbPasswordUse.AutoSize = true;
            this.chbPasswordUse.Location = new System.Drawing.Point(7, 2);
            this.chbPasswordUse.Name = "chbPasswordUse";
            this.chbPasswordUse.Size = new System.Drawing.Size(171, 16);
            this.chbPasswordUse.TabIndex = 0;
            this.chbPasswordUse.Text = "本体パスワード機能を使用する";
            this.chbPasswordUse.UseVisualStyleBackColor = true;
            this.chbPasswordUse.CheckedChanged += new System.EventHandler(this.chbPasswordUse_CheckedChanged);
            // 
            // btnWebSet
            // 
            this.btnWebSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定03;
            this.btnWebSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWebSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.BorderSize = 0;
            this.btnWebSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnWebSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnWebSet.Location = new System.Drawing.Point(576, 8);
            this.btnWebSet.Name = "btnWebSet";
            this.btnWebSet.Size = new System.Drawing.Size(124, 35);
            this.btnWebSet.TabIndex = 11;
            this.btnWebSet.UseVisualStyleBackColor = true;
            this.btnWebSet.Click += new System.EventHandler(this.btnWebSet_Click);
            this.btnWebSet.MouseEnter += new System.EventHandler(this.btnWebSet_MouseEnter);
            this.btnWebSet.MouseLeave += new System.EventHandler(this.btnWebSet_MouseLeave);
            // 
            // btnRemote
            // 
            this.btnRemote.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_リモコン設定03;
            this.btnRemote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemote.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.BorderSize = 0;
            this.btnRemote.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemote.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnRemote.ForeColor = System.Drawing.Color.Transparent;
            this.btnRemote.Location = new System.Drawing.Point(844, 8);
            this.btnRemote.Name = "btnRemote";
            this.btnRemote.Size = new System.Drawing.Size(124, 35);
            this.btnRemote.TabIndex = 13;
            this.btnRemote.UseVisualStyleBackColor = true;
            this.btnRemote.Click += new System.EventHandler(this.btnRemote_Click);
            this.btnRemote.MouseEnter += new System.EventHandler(this.btnRemote_MouseEnter);
            this.btnRemote.MouseLeave += new System.EventHandler(this.btnRemote_MouseLeave);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(790, 590);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 46);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // gbOsbGotUse
            // 
            this.gbOsbGotUse.Controls.Add(this.pnlGotUse);
            this.gbOsbGotUse.Controls.Add(this.pnlOsbUse);
            this.gbOsbGotUse.Location = new System.Drawing.Point(50, 378);
            this.gbOsbGotUse.Name = "gbOsbGotUse";
            this.gbOsbGotUse.Size = new System.Drawing.Size(368, 101);
            this.gbOsbGotUse.TabIndex = 2;
            this.gbOsbGotUse.TabStop = false;
            this.gbOsbGotUse.Text = "ARS-900 OSB/GOT設定";
            // 
            // pnlGotUse
            // 
            this.pnlGotUse.Controls.Add(this.rcbGotUse);
            this.pnlGotUse.Controls.Add(this.lblGotUse);
            this.pnlGotUse.Location = new System.Drawing.Point(7, 57);
            this.pnlGotUse.Name = "pnlGotUse";
            this.pnlGotUse.Size = new System.Drawing.Size(282, 35);
            this.pnlGotUse.TabIndex = 2;
            // 
            // rcbGotUse
            // 
            this.rcbGotUse.CheckedText = "使用する";
            this.rcbGotUse.DefaultValue = 0;
            this.rcbGotUse.Location = new System.Drawing.Point(140, 9);
            this.rcbGotUse.MaximumSize = new System.Drawing.Size(150, 16);
            this.rcbGotUse.MinimumSize = new System.Drawing.Size(150, 16);
            this.rcbGotUse.Name = "rcbGotUse";
            this.rcbGotUse.SelectedValue = 0;
            this.rcbGotUse.Size = new System.Drawing.Size(150, 16);
            this.rcbGotUse.TabIndex = 4;
            this.rcbGotUse.UncheckedText = "使用しない";
            // 
            // lblGotUse
            // 
            this.lblGotUse.AutoSize = true;
            this.lblGotUse.Location = new System.Drawing.Point(18, 11);
            this.lblGotUse.Name = "lblGotUse";
            this.lblGotUse.Size = new System.Drawing.Size(28, 12);
            this.lblGotUse.TabIndex = 0;
            this.lblGotUse.Text = "GOT";
            // 
            // pnlOsbUse
            // 
            this.pnlOsbUse.Controls.Add(this.rcbOsbUse);
            this.pnlOsbUse.Controls.Add(this.lblOsbUse);
            this.pnlOsbUse.Location = new System.Drawing.Point(7, 18);
            this.pnlOsbUse.Name = "pnlOsbUse";
            this.pnlOsbUse.Size = new System.Drawing.Size(282, 35);
            this.pnlOsbUse.TabIndex = 1;
            // 
            // rcbOsbUse
            // 
            this.rcbOsbUse.CheckedText = "使用する";
            this.rcbOsbUse.DefaultValue = 0;
            this.rcbOsbUse.Location = new System.Drawing.Point(140, 9);
            this.rcbOsbUse.MaximumSize = new System.Drawing.Size(150, 16);
            this.rcbOsbUse.MinimumSize = new System.Drawing.Size(150, 16);
            this.rcbOsbUse.Name = "rcbOsbUse";
            this.rcbOsbUse.SelectedValue = 0;
            this.rcbOsbUse.Size = new System.Drawing.Size(150, 16);
            this.rcbOsbUse.TabIndex = 4;
            this.rcbOsbUse.UncheckedText = "使用しない";
            // 
            // lblOsbUse
            // 
            this.lblOsbUse.AutoSize = true;
            this.lblOsbUse.Location = new System.Drawing.Point(18, 11);
            this.lblOsbUse.Name = "lblOsbUse";
            this.lblOsbUse.Size = new System.Drawing.Size(28, 12);
            this.lblOsbUse.TabIndex = 0;
            this.lblOsbUse.Text = "OSB";
            // 
            // gxbLanPass
            // 
            this.gxbLanPass.Controls.Add(this.txbLanPass);
            this.gxbLanPass.Controls.Add(this.lblLanPass);
            this.gxbLanPass.Location = new System.Drawing.Point(50, 485);
            this.gxbLanPass.Name = "gxbLanPass";
            this.gxbLanPass.Size = new System.Drawing.Size(368, 61);
            this.gxbLanPass.TabIndex = 3;
            this.gxbLanPass.TabStop = false;
            this.gxbLanPass.Text = "ARS-900F LAN設定";
            // 
            // txbLanPass
            // 
            this.txbLanPass.Location = new System.Drawing.Point(120, 24);
            this.txbLanPass.MaxLength = 8;
            this.txbLanPass.Name = "txbLanPass";
            this.txbLanPass.PasswordChar = '●';
            this.txbLanPass.ShortcutsEnabled = false;
            this.txbLanPass.Size = new System.Drawing.Size(157, 19);
            this.txbLanPass.TabIndex = 4;
            this.txbLanPass.Text = "ARS-900PC";
            // 
            // lblLanPass
            // 
            this.lblLanPass.AutoSize = true;
            this.lblLanPass.Location = new System.Drawing.Point(28, 28);
            this.lblLanPass.Name = "lblLanPass";
            this.lblLanPass.Size = new System.Drawing.Size(88, 12);
            this.lblLanPass.TabIndex = 3;
            this.lblLanPass.Text = "ログインパスワード";
            // 
            // frmSetOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.gxbLanPass);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRemote);
            this.Controls.Add(this.btnWebSet);
            this.Controls.Add(this.gbPasswordUse);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbTimeAdj);
            this.Controls.Add(this.btnOthrer);
            this.Controls.Add(this.gbOsbGotUse);
            this.Controls.Add(this.gbBuzzerSet);
            this.Controls.Add(this.btnNoticeSet);
            this.Controls.Add(this.btnCommonSet);
            this.Controls.Add(this.btnMailSet);
            this.Controls.Add(this.btnLineSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetOther";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "共通設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetOther_FormClosing);
            this.Load += new System.EventHandler(this.frmSetOther_Load);
            this.gbBuzzerSet.ResumeLayout(false);
            this.pnlBuzzerSet.ResumeLayout(false);
            this.pnlBuzzerSet.PerformLayout();
            this.gbTimeAdj.ResumeLayout(false);
            this.gbNtpServer.ResumeLayout(false);
            this.gbNtpServer.PerformLayout();
            this.gbPasswordUse.ResumeLayout(false);
            this.gbPasswordUse.PerformLayout();
            this.gbOsbGotUse.ResumeLayout(false);
            this.pnlGotUse.ResumeLayout(false);
            this.pnlGotUse.PerformLayout();
            this.pnlOsbUse.ResumeLayout(false);
            this.pnlOsbUse.PerformLayout();
            this.gxbLanPass.ResumeLayout(false);
            this.gxbLanPass.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}

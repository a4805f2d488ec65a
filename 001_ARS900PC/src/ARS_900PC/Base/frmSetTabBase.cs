/*
 * Base form for the settings tab screens. It links rows of the t_Setting table to controls, shows
 * them, writes them back and warns about unsaved edits. The constructor builds the shared tab
 * strip and the OK, Clear and Close buttons. A derived form registers its controls with
 * AddSettingItem, and then Load shows stored values, Clear shows defaults, OK runs InputCheck and
 * then WriteData, and closing runs EditedCheck. A tab button records the target screen in
 * LocalData.NextChangeScreen and closes the form. If the user refuses to discard edits in
 * FormClosing, that pending move is reset to None.
 */
namespace ARS_900PC.Base
{
    using ARS_900PC.Properties;
    using Common;
    using Common.Base;
    using Common.Controls;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// 設定タブ画面（回線・通知・回答・メール・ブラウザ）の基底クラス
    /// frmSetOther と同じ形（タブボタンの並び、OK・クリア・閉じる）を持ち、t_Setting のキーと画面項目を対応付けて
    /// 表示・登録する。タブボタンは次画面を Common.LocalData.NextChangeScreen に設定して画面を閉じる。
    /// t_Setting 以外のテーブルを扱う画面は DispData / InputCheck / WriteData / EditedCheck を上書きする。
    /// </summary>
    public class frmSetTabBase : frmWinProcBase
    {
        #region 定義

        /// <summary>t_Setting のキーと画面項目の対応</summary>
        private sealed class SettingItem
        {
            /// <summary>
            /// Section and KeyName together identify one t_Setting row; Ctrl is the control whose
            /// value is converted to and from that row's text.
            /// </summary>
            public string Section;
            public string KeyName;
            public Control Ctrl;
        }

        /// <summary>この画面のタブ</summary>
        private readonly ScreenName ThisScreen;

        /// <summary>t_Setting の読み込みリスト（CDbTable_Setting.READ_LIST_SETTING_*）</summary>
        private readonly Func<CDbTable_Setting, List<TAB_SETTING>> ReadList;

        /// <summary>画面項目の対応</summary>
        private readonly List<SettingItem> SettingItems = new List<SettingItem>();

        /// <summary>メッセージの枝番（対象テーブル）</summary>
        protected CMessageDlg.MsgSubCode TableSubCode { get; set; } = CMessageDlg.MsgSubCode.SET_TBL;

        /// <summary>登録失敗時の詳細</summary>
        protected string ErrorMessage { get; set; }

        #endregion 定義

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="screen">この画面のタブ</param>
        /// <param name="readList">t_Setting の読み込みリスト（t_Setting を扱わない画面は null）</param>
        protected frmSetTabBase(ScreenName screen, Func<CDbTable_Setting, List<TAB_SETTING>> readList)
        {
            // ThisScreen decides which tab button is drawn as current and disabled, and ReadList
            // decides which rows ReadSetting loads. Both are stored before InitializeComponent
            // builds the tab buttons.
            this.ThisScreen = screen;
            // A derived form that passes null here has to override DispData, WriteData and
            // EditedCheck. Their base versions call ReadSetting, which invokes ReadList.
            this.ReadList = readList;
            this.InitializeComponent();
        }

        #endregion コンストラクタ

        #region t_Setting

        /// <summary>
        /// t_Setting のキーを画面項目に対応付ける
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="keyName">キー名</param>
        /// <param name="ctrl">画面項目（CheckBox は "1"/"0"、ComboBox・UCRadioCheckBox・CNumericUpDown は数値、他は Text）</param>
        protected void AddSettingItem(string section, string keyName, Control ctrl)
        {
            // Duplicates are not checked, so two registrations of the same key are both shown. In
            // WriteData the later control's value overwrites the earlier one.
            this.SettingItems.Add(new SettingItem { Section = section, KeyName = keyName, Ctrl = ctrl });
        }

        /// <summary>
        /// t_Setting の読み込み（読み込みリストの各行を登録値に置き換える。登録の無い行は除く）
        /// </summary>
        /// <param name="tabSetting">設定値</param>
        /// <returns>正常終了</returns>
        private bool ReadSetting(out List<TAB_SETTING> tabSetting)
        {
            tabSetting = null;
            using (CSqLite db = new CSqLite())
            using (CDbTable_Setting tblSet = new CDbTable_Setting(db))
            {
                // The rows returned by ReadList are copied into a new list, so ReadSystemSetting's
                // ref parameter can change this list without touching the list ReadList built.
                List<TAB_SETTING> list = new List<TAB_SETTING>(this.ReadList(tblSet));
                // The list of keys is built before the database is opened, and a failure to open
                // shows the DB read error and returns false with tabSetting still null.
                if (!db.Open(false, true))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.DB, db.ErrorMessage);
                    return false;
                }
                if (!tblSet.ReadSystemSetting(ref list, false))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.SET_TBL, tblSet.ErrorMessage);
                    return false;
                }
                // ReadSystemSetting can leave null entries in the list, and these are dropped so
                // the lookups in DispData, WriteData and EditedCheck can read x.Section safely.
                tabSetting = list.Where(x => x != null).ToList();
            }
            return true;
        }

        /// <summary>
        /// 画面項目へ値を設定
        /// </summary>
        /// <param name="ctrl">画面項目</param>
        /// <param name="value">設定値</param>
        private static void SetCtrlValue(Control ctrl, string value)
        {
            // A null stored or default value is treated as empty text, so a CheckBox is cleared
            // and a ComboBox falls back to 0.
            value = value ?? string.Empty;
            // The type cases are tested in order, so a control that matches more than one pattern
            // takes the first case that fits.
            switch (ctrl)
            {
                case CheckBox chb:
                    // Only the exact text "1" checks the box; "0", an empty string or any other
                    // text leaves it unchecked.
                    chb.Checked = value == "1";
                    break;
                case UCRadioCheckBox rcb:
                    rcb.SelectedValue = value;
                    break;
                case CNumericUpDown nud:
                    // 範囲外の値は設定されない（直前の値のまま）
                    nud.SelectedValue = value;
                    break;
                case ComboBox cbx:
                    // Text that is not a number becomes 0. For example "abc" selects the item
                    // whose value is 0, and if there is no such item the check below picks the
                    // first item.
                    cbx.SelectedValue = Function.ToInt(value, 0);
                    // リストに該当が無い場合は先頭を選択
                    if (cbx.SelectedIndex == -1 && cbx.Items.Count > 0)
                    {
                        cbx.SelectedIndex = 0;
                    }
                    break;
                default:
                    ctrl.Text = value;
                    break;
            }
        }

        /// <summary>
        /// 画面項目の値を取得
        /// </summary>
        /// <param name="ctrl">画面項目</param>
        /// <returns>設定値</returns>
        private static string GetCtrlValue(Control ctrl)
        {
            // This is the reverse of SetCtrlValue, so a value read and shown without edits comes
            // back as the same text and EditedCheck finds nothing changed.
            switch (ctrl)
            {
                case CheckBox chb:
                    return chb.Checked ? "1" : "0";
                case UCRadioCheckBox rcb:
                    return rcb.SelectedValue.ToString();
                case CNumericUpDown nud:
                    // Value is cast to int, which truncates any fraction toward zero. For example
                    // 2.7 is stored as "2".
                    return ((int)nud.Value).ToString();
                case ComboBox cbx:
                    // A ComboBox with nothing selected gives an empty string rather than null.
                    return cbx.SelectedValue?.ToString() ?? string.Empty;
                default:
                    return ctrl.Text;
            }
        }

        #endregion t_Setting

        #region 画面処理（t_Setting を扱わない画面は上書きする）

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="useDefault">true:既定値（クリア）、false:登録値</param>
        /// <returns>正常終了</returns>
        protected virtual bool DispData(bool useDefault)
        {
            // The base class ignores the false result, so a read error leaves the controls as they
            // were after the error message.
            if (!this.ReadSetting(out List<TAB_SETTING> tabSetting)) return false;

            foreach (SettingItem item in this.SettingItems)
            {
                // A registered key that is missing from the read rows is skipped, and its control
                // keeps whatever it showed before.
                TAB_SETTING row = tabSetting.FirstOrDefault(x => x.Section == item.Section && x.KeyName == item.KeyName);
                if (row != null)
                {
                    // 登録値の無いキーは既定値を表示
                    SetCtrlValue(item.Ctrl, useDefault ? row.DefaultValue : (row.KeyValue ?? row.DefaultValue));
                }
            }
            // This runs after every value is set, so a derived form can enable or disable controls
            // from the values just loaded, for both stored values and defaults.
            this.CtrlEnabledChanged(null, null);
            return true;
        }

        /// <summary>
        /// 入力チェック（エラー時はメッセージを表示して false を返す）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected virtual bool InputCheck()
        {
            // The base check accepts all input. An override shows its own message and returns
            // false to stop OK before WriteData runs.
            return true;
        }

        /// <summary>
        /// 登録（画面に無いキーは登録値のまま書き戻す）
        /// </summary>
        /// <returns>正常終了</returns>
        protected virtual bool WriteData()
        {
            if (!this.ReadSetting(out List<TAB_SETTING> tabSetting)) return false;

            // Every row read is copied with its stored KeyValue, so keys in the read list that no
            // control handles are written back unchanged.
            List<TAB_SETTING> tabWrite = tabSetting.Select(x => CDbTable_Setting.MakeSettingItem(x.Section, x.KeyName, x.KeyValue)).ToList();
            foreach (SettingItem item in this.SettingItems)
            {
                TAB_SETTING row = tabWrite.FirstOrDefault(x => x.Section == item.Section && x.KeyName == item.KeyName);
                if (row == null)
                {
                    // A registered key not found among the read rows is created and added, so its
                    // control's value is still written.
                    row = CDbTable_Setting.MakeSettingItem(item.Section, item.KeyName);
                    tabWrite.Add(row);
                }
                row.KeyValue = GetCtrlValue(item.Ctrl);
            }

            // ErrorMessage is copied from the table object before it is disposed. btnSetting_Click
            // shows it when the write fails.
            using (CDbTable_Setting tblSet = new CDbTable_Setting())
            {
                bool ret = tblSet.WriteSystemSetting(tabWrite);
                this.ErrorMessage = tblSet.ErrorMessage;
                return ret;
            }
        }

        /// <summary>
        /// 編集中確認
        /// </summary>
        /// <returns>True:編集中</returns>
        protected virtual bool EditedCheck()
        {
            // When reading fails the form is reported as unedited, so the close goes ahead without
            // asking about discarding changes.
            if (!this.ReadSetting(out List<TAB_SETTING> tabSetting)) return false;

            // A stored KeyValue of null, or a key not found at all, compares as an empty string.
            // The check stops at the first control whose current value differs.
            return this.SettingItems.Any(item =>
                (tabSetting.FirstOrDefault(x => x.Section == item.Section && x.KeyName == item.KeyName)?.KeyValue ?? string.Empty) != GetCtrlValue(item.Ctrl));
        }

        /// <summary>
        /// 項目の有効/無効の切り替え
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected virtual void CtrlEnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 入力必須項目の空白チェック
        /// </summary>
        /// <param name="errorList">エラー項目</param>
        /// <param name="ctrl">入力項目</param>
        /// <param name="itemName">項目名</param>
        protected static void CheckInput(List<string> errorList, Control ctrl, string itemName)
        {
            // Disabled controls are skipped, so a required field turned off by CtrlEnabledChanged
            // never counts as missing.
            if (ctrl.Enabled && string.IsNullOrWhiteSpace(ctrl.Text))
            {
                // Focus goes only to the first empty field found, so the user lands on the
                // earliest one in the order the checks are called.
                if (errorList.Count == 0) ctrl.Focus();
                errorList.Add(itemName);
            }
        }

        /// <summary>
        /// 未入力項目のメッセージ表示
        /// </summary>
        /// <param name="errorList">エラー項目</param>
        /// <returns>true:未入力なし</returns>
        protected bool ShowNoInputError(List<string> errorList)
        {
            // When the list is empty no message is shown. Otherwise the item names are joined with
            // "、" and a line break, one item per line.
            if (errorList.Count == 0) return true;
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NoInputError, CMessageDlg.MsgSubCode.CHECK_DATA, "", string.Join("、\r\n", errorList));
            return false;
        }

        /// <summary>
        /// ポート番号の範囲チェック
        /// </summary>
        /// <param name="ctrl">入力項目</param>
        /// <param name="itemName">項目名</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>true:範囲内</returns>
        protected bool CheckPort(Control ctrl, string itemName, int min, int max)
        {
            // Text that is not a number becomes -1, which fails any range that starts at 0 or
            // above. For example, with min 1 and max 65535, "abc" gives -1 and shows the
            // out-of-range message.
            int port = Function.ToInt(ctrl.Text, -1);
            // A disabled control passes whatever its text is, so only ports in use are checked.
            if (!ctrl.Enabled || (min <= port && port <= max)) return true;
            ctrl.Focus();
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PortNumOutOfRange, CMessageDlg.MsgSubCode.CHECK_DATA, "", itemName, min.ToString(), max.ToString());
            return false;
        }

        #endregion 画面処理（t_Setting を扱わない画面は上書きする）

        #region Event

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void frmSetTabBase_Load(object sender, EventArgs e)
        {
            // The result is ignored: after a read error the message has already been shown and the
            // form still opens.
            this.DispData(false);
        }

        /// <summary>
        /// クリアボタン（既定値を表示する。OK まで登録しない）
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // This only changes what the controls show. Nothing is written until OK, and
            // EditedCheck will report the defaults as edits if they differ from the stored values.
            this.DispData(true);
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // 入力チェック
                if (!this.InputCheck()) return;

                if (this.WriteData())
                {
                    // 登録終了メッセージ表示
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RegSuccess, this.TableSubCode);
                }
                else
                {
                    // ErrorMessage is the detail WriteData recorded, or whatever a derived
                    // override placed there.
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetWriteErr, this.TableSubCode, this.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and the user sees no message for them.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面終了時（未登録の編集があれば確認し、取り消さない場合は画面遷移もやめる）
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void frmSetTabBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The question is asked only when EditedCheck finds a difference. Answering No
                // keeps the form open, and any other answer lets it close without writing.
                if (this.EditedCheck()
                    && CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetDestConf, this.TableSubCode) == DialogResult.No)
                {
                    // Clearing NextChangeScreen drops the tab move that started this close, so
                    // staying on the form does not leave a pending screen change.
                    LocalData.NextChangeScreen = ScreenName.None;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // If the check throws, the exception is logged and the close goes ahead.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                            MethodBase.GetCurrentMethod().Name + "()" + ":" + ex.Message);
            }
        }

        #endregion Event

        #region フォーム

        /// <summary>
        /// タブボタンの作成（この画面のタブは 01 の画像で無効、他は 03、マウスが重なると 02）
        /// </summary>
        /// <param name="screen">遷移先</param>
        /// <param name="x">表示位置</param>
        /// <param name="current">この画面の画像</param>
        /// <param name="normal">通常の画像</param>
        /// <param name="hover">マウスが重なっているときの画像</param>
        private void AddTabButton(ScreenName screen, int x, Image current, Image normal, Image hover)
        {
            Button btn = new Button();
            btn.BackColor = SystemColors.Control;
            btn.BackgroundImageLayout = ImageLayout.None;
            btn.FlatAppearance.BorderColor = SystemColors.Control;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.CheckedBackColor = SystemColors.Control;
            btn.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            btn.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(x, 8);
            btn.Size = new Size(124, 35);
            btn.TabStop = false;
            btn.UseVisualStyleBackColor = true;
            // The current tab is disabled, so it cannot close the form to reopen itself, and it
            // gets no click handler or hover image.
            if (screen == this.ThisScreen)
            {
                btn.BackgroundImage = current;
                btn.Enabled = false;
            }
            else
            {
                btn.BackgroundImage = normal;
                // The lambda captures this call's screen value, so each button records its own
                // target screen before closing.
                btn.Click += (sender, e) =>
                {
                    // 次画面情報
                    LocalData.NextChangeScreen = screen;
                    // 画面を閉じる
                    this.Close();
                };
                SetHoverImage(btn, hover);
            }
            this.Controls.Add(btn);
        }

        /// <summary>
        /// 下段のボタンの作成
        /// </summary>
        /// <param name="text">表示文字</param>
        /// <param name="x">表示位置</param>
        /// <param name="click">押下時の処理</param>
        private void AddButton(string text, int x, EventHandler click)
        {
            // Each bottom button is placed at y 590 with the given x. Its click handler is wired
            // directly, and the form keeps no field for it.
            Button btn = new Button();
            btn.BackColor = Color.White;
            btn.Location = new Point(x, 590);
            btn.Size = new Size(100, 46);
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
            btn.Click += click;
            this.Controls.Add(btn);
        }

        /// <summary>
        /// 画面共通部分の作成
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AddTabButton(ScreenName.SetLine, 40, Resources.ARS900_タブ_回線設定01, Resources.ARS900_タブ_回線設定03, Resources.ARS900_タブ_回線設定02);
            this.AddTabButton(ScreenName.SetNotice, 174, Resources.ARS900_タブ_通知設定01, Resources.ARS900_タブ_通知設定03, Resources.ARS900_タブ_通知設定02);
            this.AddTabButton(ScreenName.SetCommon, 308, Resources.ARS900_タブ_回答設定01, Resources.ARS900_タブ_回答設定03, Resources.ARS900_タブ_回答設定02);
            this.AddTabButton(ScreenName.SetMail, 442, Resources.ARS900_タブ_メール設定01, Resources.ARS900_タブ_メール設定03, Resources.ARS900_タブ_メール設定02);
            this.AddTabButton(ScreenName.SetWeb, 576, Resources.ARS900_タブ_ブラウザ設定01, Resources.ARS900_タブ_ブラウザ設定03, Resources.ARS900_タブ_ブラウザ設定02);
            this.AddTabButton(ScreenName.SetOther, 710, Resources.ARS900_タブ_共通設定_01, Resources.ARS900_タブ_共通設定_03, Resources.ARS900_タブ_共通設定_02);
            this.AddTabButton(ScreenName.SetRemote, 844, Resources.ARS900_タブ_リモコン設定01, Resources.ARS900_タブ_リモコン設定03, Resources.ARS900_タブ_リモコン設定02);
            this.AddButton("OK", 684, this.btnSetting_Click);
            this.AddButton("クリア", 790, this.btnClear_Click);
            this.AddButton("閉じる", 896, this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.タブ紺帯;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1008, 648);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1024, 687);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.frmSetTabBase_FormClosing);
            this.Load += new EventHandler(this.frmSetTabBase_Load);
            this.ResumeLayout(false);
        }

        #endregion フォーム
    }
}

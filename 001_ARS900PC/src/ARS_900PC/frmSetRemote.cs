/*
 * Edits the single remote-control settings row. The constructor loads the one-touch and message
 * tables into the two short-mode drop-downs and fills the fixed choice lists for line type, bell,
 * busy tone and parallel phone. The Load event then reads the row into TabRemocon and shows it
 * through DispSetting. CtrlEnabledChanged enables or disables groups to match the current choices;
 * it reruns after each display and whenever the use checkbox, a radio group or the line type
 * changes. OK runs InputCheck, copies the screen into TabRemocon with SetListDispSetting and
 * writes it as a one-row list, while Clear only resets the screen to defaults. Every close,
 * including the six tab buttons that set LocalData.NextChangeScreen first, passes through
 * FormClosing, which compares the screen with the stored row and lets the user cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ARS_900PC.Base;

using Common;
using Common.Base;
using Common.Controls;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;

namespace ARS_900PC
{
    public partial class frmSetRemote : frmWinProcBase
    {
        #region 定数（TabControl のタブページ順）

        /// <summary>モードタブ</summary>
        private const int TabMode = 0;

        /// <summary>認証タブ</summary>
        private const int TabAuth = 1;

        /// <summary>回線タブ</summary>
        private const int TabLine = 2;

        #endregion

        #region プロパティ

        /// <summary>廃棄フラグ</summary>
        private bool IsDisposedValue { get; set; } = false;

        /// <summary>テーブル定義クラス（リモコンテーブル）</summary>
        private TAB_REMOCON TabRemocon { get; set; } = new TAB_REMOCON();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSetRemote()
        {
            // Controls must exist before the data sources below are bound to them.
            InitializeComponent();

            // Set to false by the first failed table read, so the second read is skipped and only
            // one error dialog is shown.
            bool flg = true;
            // DB 接続
            using (var sqlite = new CSqLite())
            {
                // DB 接続失敗
                if (!sqlite.Open(false, true))
                {
                    // The dialog is shown before the form is displayed, with this form as its
                    // owner.
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.DB, sqlite.ErrorMessage, "");
                    // Returning here leaves every drop-down in this constructor unbound, including
                    // the fixed line and bell lists further down, because they come after this
                    // return.
                    return;
                }

                // Both table objects share the one open connection and are disposed before it,
                // since the inner using blocks end first.
                using (CDbTable_OneTouch dbTableOneTouch = new CDbTable_OneTouch(sqlite))
                using (CDbTable_Message dbTableMessage = new CDbTable_Message(sqlite))
                {
                    // An empty list, not null, is passed by ref, so a failed read still leaves a
                    // list the filling loop below can work on.
                    var onetouchList = new List<TAB_ONETOUCH>();
                    var messageList = new List<TAB_MESSAGE>();

                    // ワンタッチテーブル取得
                    if (flg && !dbTableOneTouch.ReadOneTouchTbl(ref onetouchList, false))
                    {
                        // Clearing the flag before the dialog keeps the message-table read from
                        // running after a one-touch failure.
                        flg = false;
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.ONT_TBL, dbTableOneTouch.ErrorMessage, "");
                    }
                    // メッセージテーブル取得
                    if (flg && !dbTableMessage.ReadMessageTbl(ref messageList, false))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.MSG_TBL, dbTableMessage.ErrorMessage, "");
                        flg = false;
                    }

                    #region ワンタッチ番号

                    // Makes sure one-touch numbers 1 to 60 all exist (the loop runs while i is
                    // less than 61), adding placeholder rows with zero message and mail numbers.
                    // Each insert at index i-1 is in range: by the time i is reached, numbers
                    // 1..i-1 are all present, so the list holds at least i-1 items. Example:
                    // stored numbers 1, 2, 4 give an insert of 3 at index 2, producing 1, 2, 3, 4.
                    for (int i = 1; 61 > i; ++i)
                    {
                        // ワンタッチ番号のアイテム作成
                        if (!onetouchList.Any(x => x.OneTouchNum == i))
                        {
                            // Placeholder row for a number with no stored entry; its OneTouchName
                            // stays unset until the label pass below.
                            var item = new TAB_ONETOUCH()
                            {
                                OneTouchNum = i,
                                PreMessageNum = 0,
                                InfoMessageNum = 0,
                                MailNum = 0
                            };
                            // ワンタッチ番号に含まれない番号はここで補充する
                            onetouchList.Insert(i - 1, item);
                        }
                    }

                    // メール番号を 1 に設定する
                    onetouchList.Select(x => x.MailNum = 1).ToList();
                    // リストに番号(+:)を追加する
                    onetouchList.AsEnumerable().Select(x => x.OneTouchName = $"{x.OneTouchNum,2}：{x.OneTouchName}").ToList();

                    // 登録されているワンタッチのリストを登録する
                    cbxShortRemoconOnetouchNum.DataSource   = onetouchList;
                    // Calling ToList on the two Select lines above forces the assignments inside
                    // the lambdas to run, because Select alone is lazy. Each name then reads, for
                    // example, " 5：A" for number 5 and name A, since {x,2} right-aligns the number
                    // to two characters.
                    cbxShortRemoconOnetouchNum.DisplayMember = "OneTouchName";
                    // SelectedValue is therefore the int OneTouchNum, which SetListDispSetting
                    // casts back with (int).
                    cbxShortRemoconOnetouchNum.ValueMember   = "OneTouchNum";

                    #endregion

                    #region 応答ガイダンス録音番号

                    // 通常メッセージと 新規メッセージのメッセージリストを結合して登録する
                    var comboMessage = new List<TAB_MESSAGE>();
                    // Channel type 0 messages are listed first and type 2 messages after them; any
                    // other channel type is left out of the drop-down.
                    comboMessage.AddRange(messageList.Where(x => 0 == x.ChannelType).ToArray());
                    // ToArray copies each filter result before AddRange, so the order is fixed at
                    // this point.
                    comboMessage.AddRange(messageList.Where(x => 2 == x.ChannelType).ToArray());
                    // 未使用
                    var unusedMessage = comboMessage.FirstOrDefault(x => 0 == x.ChannelType);
                    // Only the first channel-type-0 entry is relabelled, and only when one exists.
                    // No entry is added if the table has none.
                    if (unusedMessage != null)
                    {
                        // This renames the message object itself, the same one referenced from
                        // messageList, and not a copy.
                        unusedMessage.ChannelName = "未使用";
                    }

                    // 録音時間を 1 に設定する
                    comboMessage.AsEnumerable().Select(x => x.RecordLength = 1).ToList();

                    // 設定されている応答ガイダンスのリストを登録する
                    cbxShortRemoconGuidanceNum.DataSource    = comboMessage;
                    // RecordLength was forced to 1 on every entry just above; ToList again makes
                    // the lazy Select run.
                    cbxShortRemoconGuidanceNum.DisplayMember = "ChannelName";
                    // SelectedValue is the int MessageNum that SetListDispSetting reads back with
                    // (int).
                    cbxShortRemoconGuidanceNum.ValueMember   = "MessageNum";

                    #endregion
                }
            }

            #region 回線
            // Only two line types are offered, with keys 0 and 17. InputCheck and
            // CtrlEnabledChanged test exactly these keys: 17 is the one that turns on the
            // phone-number group and its digit checks.
            var lineTypeList = new KeyValuePair<int, string>[] {
                  new KeyValuePair<int, string>(0, "通常回線")
                , new KeyValuePair<int, string>(17, "ナンバーディスプレイ回線")
            };
            // 回線種別
            cbxLineType.DataSource    = lineTypeList;
            // The pair's string is what the user sees.
            cbxLineType.DisplayMember = "Value";
            // The pair's int key is what SelectedValue returns and what is saved.
            cbxLineType.ValueMember   = "key";
            #endregion

            #region ベル検出

            // ベル音ON(ms)
            var bellOnMsList = new KeyValuePair<int, string>[] {
             new KeyValuePair<int, string>(100, $"{100,5}")
            ,new KeyValuePair<int, string>(300, $"{300,5}")
            ,new KeyValuePair<int, string>(500, $"{500,5}")
            ,new KeyValuePair<int, string>(700, $"{700,5}")
            };
            // Keys are stored in milliseconds and displayed right-aligned to width 5, so 100 shows
            // as "  100".
            cbxBellOnMs.DataSource = bellOnMsList;
            cbxBellOnMs.DisplayMember = "Value";
            cbxBellOnMs.ValueMember = "key";

            // ベル音OFF(ms)
            var bellOffMsList = new KeyValuePair<int, string>[] {
             new KeyValuePair<int, string>(100, $"{100,5}")
            ,new KeyValuePair<int, string>(300, $"{300,5}")
            ,new KeyValuePair<int, string>(500, $"{500,5}")
            ,new KeyValuePair<int, string>(700, $"{700,5}")
            };
            // Uses the same four millisecond steps as the ON list, built as a separate array so
            // the two combos do not share one data source.
            cbxBellOffMs.DataSource = bellOffMsList;
            cbxBellOffMs.DisplayMember = "Value";
            cbxBellOffMs.ValueMember = "key";

            // ベルなし確定時間(ms)
            var bellNoneMsList = new KeyValuePair<int, string>[] {
             new KeyValuePair<int, string>(2500, $"{2.5f,5:F1}")
            ,new KeyValuePair<int, string>(3000, $"{3f,5:F1}")
            ,new KeyValuePair<int, string>(3500, $"{3.5f,5:F1}")
            ,new KeyValuePair<int, string>(4000, $"{4f,5:F1}")
            };
            // Keys are in milliseconds but the text shows seconds with one decimal, matching the 秒
            // unit label. For example, key 2500 displays as "  2.5".
            cbxBellNoneMs.DataSource = bellNoneMsList;
            cbxBellNoneMs.DisplayMember = "Value";
            cbxBellNoneMs.ValueMember = "key";

            #endregion

            #region 並列電話機

            // 検出ディレイ(ms)
            var parallelPhoneDetectDelayMsList = new KeyValuePair<int, string>[] {
             new KeyValuePair<int, string>(1000, $"{1,5}")
            ,new KeyValuePair<int, string>(2000, $"{2,5}")
            ,new KeyValuePair<int, string>(3000, $"{3,5}")
            };
            // Keys are in milliseconds while the text shows whole seconds, so key 2000 displays as
            // "    2".
            cbxParallelPhoneDetectDelayMs.DataSource = parallelPhoneDetectDelayMsList;
            cbxParallelPhoneDetectDelayMs.DisplayMember = "Value";
            cbxParallelPhoneDetectDelayMs.ValueMember = "key";

            #endregion

            #region 話中音

            // 判定回数
            var busyToneJudgeCountList = new KeyValuePair<int, string>[] {
             new KeyValuePair<int, string>(2, $"{2,5}")
            ,new KeyValuePair<int, string>(4, $"{4,5}")
            ,new KeyValuePair<int, string>(8, $"{8,5}")
            };
            // Keys and displayed text hold the same counts, 2, 4 and 8.
            cbxBusyToneJudgeCount.DataSource = busyToneJudgeCountList;
            cbxBusyToneJudgeCount.DisplayMember = "Value";
            cbxBusyToneJudgeCount.ValueMember = "key";
            #endregion

        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期表示の編集
        /// </summary>
        private bool InitDisp()
        {
            // Reports whether the row was read; FrmSetRemote_Load does not use the result.
            bool ret = true;

            // The table object is built on the connection before the connection is opened.
            using (CSqLite sqlite = new CSqLite())
            using (CDbTable_Remocon dbTable = new CDbTable_Remocon(sqlite))
            {
                var tbl = new List<TAB_REMOCON>();

                // The same open call as in the constructor. A failure is reported, and the read
                // below is skipped.
                if (!sqlite.Open(false, true))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.DB, sqlite.ErrorMessage, "");
                    ret = false;
                }
                if (ret)
                {
                    if (!dbTable.ReadTable(ref tbl, false))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.REMOCON_TBL, dbTable.ErrorMessage, "");
                        ret = false;
                    }
                    else
                    {
                        // An empty table falls back to a default row. On any failure TabRemocon
                        // keeps whatever it held before, which is the default from its initializer
                        // on first load.
                        TabRemocon = tbl.FirstOrDefault() ?? new TAB_REMOCON();
                    }
                }
            }

            // Runs even after a failure, so the screen always shows either the stored row or
            // defaults.
            DispSetting(TabRemocon);

            return ret;
        }

        /// <summary>
        /// データを編集中画面に表示する
        /// </summary>
        /// <param name="tab">リモコンテーブルの設定値</param>
        private void DispSetting(TAB_REMOCON tab)
        {
            #region モードタブ

            // リモコンの使用
            chbRemoconUse.Checked = tab.RemoconUse == 1;

            // リモコン動作種別
            rdbRemoconMode.SelectedValue = tab.RemoconMode;
            // 通知方法
            rdbRemoconMethod.SelectedValue = tab.RemoconMethod;
            // 停止方法
            rdbRemoconStopMethod.SelectedValue = tab.RemoconStopMethod;

            #endregion

            #region 短縮

            // ワンタッチ番号
            cbxShortRemoconOnetouchNum.SelectedValue = tab.ShortRemoconOnetouchNum;
            // Setting a SelectedValue that is not in the bound list leaves no selection. The
            // fallback picks index 0, the entry for number 1. Without it, the (int) cast of
            // SelectedValue in SetListDispSetting would have no value to read. The other combos
            // set below have no such fallback.
            if (-1 == cbxShortRemoconOnetouchNum.SelectedIndex)
            {
                // リストに該当が無い場合は先頭（1 番）を選択
                cbxShortRemoconOnetouchNum.SelectedIndex = 0;
            }

            // 応答ガイダンス
            cbxShortRemoconGuidanceNum.SelectedValue = tab.ShortRemoconGuidanceNum;

            // 通知停止
            rdbUseNoticeStop.SelectedValue = tab.ShortRemoconUseStop;
            #endregion

            #region 端末認証（認証設定タブ）

            // 認証方式
            rdbDoAuth.SelectedValue = tab.DoAuth;

            // リモコンID1
            txtRemoconId1.Text   = tab.RemoconId1;
            // リモコン名1
            txtRemoconName1.Text = tab.RemoconName1;
            // リモコンID2
            txtRemoconId2.Text   = tab.RemoconId2;
            // リモコン名2
            txtRemoconName2.Text = tab.RemoconName2;
            // リモコンID3
            txtRemoconId3.Text   = tab.RemoconId3;
            // リモコン名3
            txtRemoconName3.Text = tab.RemoconName3;
            // リモコンID4
            txtRemoconId4.Text   = tab.RemoconId4;
            // リモコン名4
            txtRemoconName4.Text = tab.RemoconName4;
            // リモコンID5
            txtRemoconId5.Text   = tab.RemoconId5;
            // リモコン名5
            txtRemoconName5.Text = tab.RemoconName5;
            // リモコンID6
            txtRemoconId6.Text   = tab.RemoconId6;
            // リモコン名6
            txtRemoconName6.Text = tab.RemoconName6;
            // リモコンID7
            txtRemoconId7.Text   = tab.RemoconId7;
            // リモコン名7
            txtRemoconName7.Text = tab.RemoconName7;
            // リモコンID8
            txtRemoconId8.Text   = tab.RemoconId8;
            // リモコン名8
            txtRemoconName8.Text = tab.RemoconName8;
            // リモコンID9
            txtRemoconId9.Text   = tab.RemoconId9;
            // リモコン名9
            txtRemoconName9.Text = tab.RemoconName9;
            // リモコンID10
            txtRemoconId10.Text   = tab.RemoconId10;
            // リモコン名10
            txtRemoconName10.Text = tab.RemoconName10;

            // 電話番号1
            txtAuthCallNum1.Text = tab.AuthCallNum1;
            // 電話番号2
            txtAuthCallNum2.Text = tab.AuthCallNum2;
            // 電話番号3
            txtAuthCallNum3.Text = tab.AuthCallNum3;
            // 電話番号4
            txtAuthCallNum4.Text = tab.AuthCallNum4;
            // 電話番号5
            txtAuthCallNum5.Text = tab.AuthCallNum5;
            // 電話番号6
            txtAuthCallNum6.Text = tab.AuthCallNum6;
            // 電話番号7
            txtAuthCallNum7.Text = tab.AuthCallNum7;
            // 電話番号8
            txtAuthCallNum8.Text = tab.AuthCallNum8;
            // 電話番号9
            txtAuthCallNum9.Text = tab.AuthCallNum9;
            // 電話番号10
            txtAuthCallNum10.Text = tab.AuthCallNum10;

            // 有効電話番号桁数
            rdbAuthCallNumDigits.SelectedValue = tab.AuthCallNumDigits;

            #endregion

            #region 回線

            // 回線種別
            cbxLineType.SelectedValue = tab.LineType;
            // 着信ベル回数
            nudBellCount.Value = tab.BellCount;
            // 回線抜けアラーム出力
            rcbLineDisconnectAlarm.SelectedValue = tab.LineDisconnectAlarm;

            #endregion
 
            #region ベル検出

            // ベルON時間(ms)
            cbxBellOnMs.SelectedValue = tab.BellOnMs;
            // ベルOFF時間(ms)
            cbxBellOffMs.SelectedValue = tab.BellOffMs;
            // ベルなし確定時間(ms)
            cbxBellNoneMs.SelectedValue = tab.BellNoneMs;

            #endregion
 
            #region 話中音
            // 判定回数
            cbxBusyToneJudgeCount.SelectedValue = tab.BusyToneJudgeCount;

            #endregion
 
            #region 並列電話機

            // 検出
            rcbParallelPhoneDetect.SelectedValue = tab.ParallelPhoneDetect;
            // 検出ディレイ(ms)
            cbxParallelPhoneDetectDelayMs.SelectedValue = tab.ParallelPhoneDetectDelayMs;

            #endregion
 
            #region その他

            // ダイヤル起動防止
            rcbDialActiveGuardEnable.SelectedValue = tab.DialActiveGuardEnable;

            #endregion
 
            // Refreshes the enabled states from the values just loaded, because setting
            // SelectedValue from code is not assumed to raise the handlers here.
            CtrlEnabledChanged(null, null);

        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>結果（正常 = true, 異常 = false）</returns>
        private bool InputCheck()
        {
            // Any exception is logged and turned into false, so BtnSetting_Click aborts the save.
            try
            {
                // Once false, each later check block is skipped, so the user sees only the first
                // problem found.
                bool ret = true;

                // リモコンの使用が有効の場合
                if (chbRemoconUse.Checked)
                {
                    // Holds the captions of empty required groups; they are listed together in one
                    // dialog.
                    List<string> exlist = new List<string>();

                    // Arrays in slot order 1 to 10, so the duplicate check and the focus go to the
                    // lowest failing slot.
                    var ctrlRemoconId = new CDigitTextBox[]
                    {
                          txtRemoconId1  ,  txtRemoconId2 ,  txtRemoconId3 ,  txtRemoconId4 ,  txtRemoconId5 ,
                          txtRemoconId6  ,  txtRemoconId7 ,  txtRemoconId8 ,  txtRemoconId9 ,  txtRemoconId10  };
                    var ctrlRemoconName = new CStandardTextBox[]
                    {
                          txtRemoconName1  ,  txtRemoconName2 ,  txtRemoconName3 ,  txtRemoconName4 ,  txtRemoconName5 ,
                          txtRemoconName6  ,  txtRemoconName7 ,  txtRemoconName8 ,  txtRemoconName9 ,  txtRemoconName10  };
                    var ctrlCallNumber = new CDigitTextBox[]
                    {
                          txtAuthCallNum1 ,  txtAuthCallNum2 ,  txtAuthCallNum3 ,  txtAuthCallNum4 ,  txtAuthCallNum5 ,
                          txtAuthCallNum6 ,  txtAuthCallNum7 ,  txtAuthCallNum8 ,  txtAuthCallNum9 ,  txtAuthCallNum10  };

                    #region 未入力チェック

                    // 認証する場合
                    if (1 == rdbDoAuth.SelectedValue)
                    {
                        // On line type 0 the phone numbers are not used, so at least one remote ID
                        // is required.
                        if ((int)cbxLineType.SelectedValue == 0)
                        {
                            // Joining all texts and testing for whitespace means the check fails
                            // only when every ID box is blank. For example, a single "123456" in
                            // slot 7 passes.
                            if (string.IsNullOrWhiteSpace(string.Join("", ctrlRemoconId.Select(x => x.Text))))
                            {
                                // Only the first problem switches tab and takes focus; later
                                // problems just add their caption.
                                if (0 == exlist.Count)
                                {
                                    tclRemocon.SelectedIndex = TabAuth;
                                    txtRemoconId1.Focus();
                                }
                                exlist.Add(gbRemoconId.Text);
                            }
                        }
                        else
                        {
                            // On line type 17, at least one ID or at least one phone number is
                            // enough. Example: all IDs blank but phone 3 holding "0312" passes.
                            // When both are empty, both group captions are listed.
                            if (string.IsNullOrWhiteSpace(string.Join("", ctrlRemoconId.Select(x => x.Text))+
                                                          string.Join("", ctrlCallNumber.Select(x => x.Text))))
                            {
                                if (0 == exlist.Count)
                                {
                                    tclRemocon.SelectedIndex = TabAuth;
                                    txtRemoconId1.Focus();
                                }
                                exlist.Add(gbRemoconId.Text);
                                exlist.Add(gbAuthCallNum.Text);
                            }
                        }
                    }

                    // 回線設定
                    // ベル回数
                    if (0 == exlist.Count && string.IsNullOrWhiteSpace(nudBellCount.Text))
                    {
                        // The bell count is checked only when no auth group is missing, so the tab
                        // switch and focus stay on the first problem.
                        tclRemocon.SelectedIndex = TabLine;
                        nudBellCount.Focus();
                        exlist.Add(lblBellCount.Text);
                    }

                    if (exlist.Count > 0)
                    {
                        // Captions are joined with "、" and a line break, so each missing group
                        // appears on its own line in the dialog.
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NoInputError, CMessageDlg.MsgSubCode.CHECK_DATA, "", string.Join("、\r\n", exlist));
                        ret = false;
                    }

                    #endregion

                    #region リモコンIDチェック
                    // The ID, name and phone checks run only with authentication on; with it off,
                    // whatever is typed in those boxes is saved unchecked.
                    if (ret && 1 == rdbDoAuth.SelectedValue)
                    {
                        #region 重複チェック

                        // Only the keys are used: an ID seen once is stored, and a second sighting
                        // counts as a duplicate.
                        var dic = new Dictionary<string, string>();
                        foreach (var control in ctrlRemoconId)
                        {
                            // Blank slots are skipped, so any number of empty IDs is allowed.
                            if (0 < control.Text.Length)
                            {
                                if (!dic.ContainsKey(control.Text))
                                {
                                    dic.Add(control.Text, control.Text);
                                }
                                else
                                {
                                    // Focus goes to the later box of a duplicate pair. For
                                    // example, "123456" in slots 2 and 5 focuses slot 5.
                                    tclRemocon.SelectedIndex = TabAuth;
                                    control.Focus();
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DupInputError, CMessageDlg.MsgSubCode.CHECK_DATA, "", gbRemoconId.Text);
                                    ret = false;
                                    break;
                                }
                            }
                        }

                        #endregion

                        #region 桁数チェック

                        if (ret)
                        {
                            foreach (CDigitTextBox control in ctrlRemoconId)
                            {
                                // MaxLength only limits typing, so text set from code, such as a
                                // stored value loaded by DispSetting, can be longer than 6
                                // characters. This check catches that case.
                                if (0 < control.Text.Length && control.MaxLength < control.Text.Length)
                                {
                                    tclRemocon.SelectedIndex = TabAuth;
                                    control.Focus();
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.InputLenError, CMessageDlg.MsgSubCode.CHECK_DATA, "", new string[] { gbRemoconId.Text, control.MaxLength.ToString() });
                                    ret = false;
                                    break;
                                }
                            }
                        }

                        #endregion

                        #region 名称の長さチェック

                        if (ret)
                        {
                            string outMsg = string.Empty;
                            foreach (CStandardTextBox control in ctrlRemoconName)
                            {
                                // Every name slot is checked, blank ones included, against a limit
                                // of 30 passed to Function.LengthCheck. The first failure stops
                                // the loop.
                                if (!Function.LengthCheck(gbRemoconId.Text, control.Text, 30, ref outMsg))
                                {
                                    tclRemocon.SelectedIndex = TabAuth;
                                    control.Focus();
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MstStrErr, CMessageDlg.MsgSubCode.NONE, "", gbRemoconId.Text);
                                    ret = false;
                                    break;
                                }
                            }
                        }

                        #endregion

                        #region 電話番号最低桁数チェック

                        // The digit rules apply only on the number-display line type, the same
                        // condition that enables the phone group.
                        if (ret && (int)cbxLineType.SelectedValue == 17)
                        {
                            // The selected item value is the minimum length: 0 for all digits, 4
                            // for the last 4 and 8 for the last 8. With 0, no non-empty number can
                            // be too short.
                            int MinValue = rdbAuthCallNumDigits.SelectedValue;

                            foreach (CDigitTextBox control in ctrlCallNumber)
                            {
                                // Example: with the last-8 option chosen, "12345" has 5 digits,
                                // fewer than 8, so it is rejected; empty slots are skipped.
                                if (0 < control.Text.Length && control.Text.Length < MinValue)
                                {
                                    tclRemocon.SelectedIndex = TabAuth;
                                    control.Focus();
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.LessThanDigits, CMessageDlg.MsgSubCode.CHECK_DATA, "", MinValue.ToString());
                                    ret = false;
                                    break;
                                }
                            }

                            #region 最大桁数チェック

                            // Nested inside the line-type-17 branch, so the 20-character maximum
                            // for phone numbers is checked only on that line type.
                            if (ret)
                            {
                                foreach (CDigitTextBox control in ctrlCallNumber)
                                {
                                    if (0 < control.Text.Length && control.MaxLength < control.Text.Length)
                                    {
                                        tclRemocon.SelectedIndex = TabAuth;
                                        control.Focus();
                                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.InputLenError, CMessageDlg.MsgSubCode.CHECK_DATA, "", new string[] { gbAuthCallNum.Text, control.MaxLength.ToString() });
                                        ret = false;
                                        break;
                                    }
                                }
                            }

                            #endregion
                        }

                        #endregion
                    }

                    #endregion

                }

                // When remote use is unchecked, no check runs and the method returns true.
                return ret;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 編集チェック
        /// </summary>
        /// <returns>編集結果(編集した=true,変更無し=false)</returns>
        private bool EditedCheck()
        {
            // ret tracks whether the database steps succeeded; value is the actual answer.
            bool ret   = true;
            // Stays false on any database failure, so a broken read never triggers the
            // unsaved-changes prompt.
            bool value = false;
            try
            {
                using (CSqLite sqlite = new CSqLite())
                using (CDbTable_Remocon dbTable = new CDbTable_Remocon(sqlite))
                {
                    // The stored row is read again, not taken from TabRemocon, so the comparison
                    // is against what is actually in the database.
                    var old = new List<TAB_REMOCON>();

                    if (!sqlite.Open(false, true))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.DB, sqlite.ErrorMessage, "");
                        ret = false;
                    }
                    if (ret && !dbTable.ReadTable(ref old, false))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.REMOCON_TBL, dbTable.ErrorMessage, "");
                        ret = false;
                    }
                    if (ret)
                    {
                        // TAB_REMOCON is a reference type (it is used with ??), so cur is the same
                        // object as TabRemocon. The next call therefore writes the screen values
                        // into TabRemocon itself.
                        TAB_REMOCON cur = TabRemocon;
                        // 現在の設定値を取得
                        SetListDispSetting(ref cur);
                        // A missing row compares as a default row, so after Clear on an empty
                        // table there is nothing to report unless a field was changed.
                        value = !(old.FirstOrDefault() ?? new TAB_REMOCON()).Equals(cur);
                    }
                }
                // Returns true only when the database read worked and the screen differs from the
                // stored row according to TAB_REMOCON's Equals.
                return value;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                // An exception counts as not edited, so the close continues without a prompt.
                return false;
            }
        }

        /// <summary>
        /// 現在の設定データを取得する
        /// </summary>
        private void SetListDispSetting(ref TAB_REMOCON tab)
        {
            #region モードタブ

            // リモコンの使用
            tab.RemoconUse = chbRemoconUse.Checked ? 1 : 0;

            // リモコン動作種別
            tab.RemoconMode = rdbRemoconMode.SelectedValue;
            // 通知方法
            tab.RemoconMethod = rdbRemoconMethod.SelectedValue;
            // 停止方法
            tab.RemoconStopMethod = rdbRemoconStopMethod.SelectedValue;

            #endregion

            #region 短縮

            // ワンタッチ番号
            tab.ShortRemoconOnetouchNum = (int)cbxShortRemoconOnetouchNum.SelectedValue;
            // 応答ガイダンス録音番号
            tab.ShortRemoconGuidanceNum = (int)cbxShortRemoconGuidanceNum.SelectedValue;

            // 通知停止 "する=1,しない=0"
            tab.ShortRemoconUseStop = rdbUseNoticeStop.SelectedValue;

            #endregion

            #region 認証設定タブ

            // 認証方式
            tab.DoAuth = rdbDoAuth.SelectedValue;

            // リモコンID1
            tab.RemoconId1 = txtRemoconId1.Text;
            // リモコン名1
            tab.RemoconName1 = txtRemoconName1.Text;
            // リモコンID2
            tab.RemoconId2 = txtRemoconId2.Text;
            // リモコン名2
            tab.RemoconName2 = txtRemoconName2.Text;
            // リモコンID3
            tab.RemoconId3 = txtRemoconId3.Text;
            // リモコン名3
            tab.RemoconName3 = txtRemoconName3.Text;
            // リモコンID4
            tab.RemoconId4 = txtRemoconId4.Text;
            // リモコン名4
            tab.RemoconName4 = txtRemoconName4.Text;
            // リモコンID5
            tab.RemoconId5 = txtRemoconId5.Text;
            // リモコン名5
            tab.RemoconName5 = txtRemoconName5.Text;
            // リモコンID6
            tab.RemoconId6 = txtRemoconId6.Text;
            // リモコン名6
            tab.RemoconName6 = txtRemoconName6.Text;
            // リモコンID7
            tab.RemoconId7 = txtRemoconId7.Text;
            // リモコン名7
            tab.RemoconName7 = txtRemoconName7.Text;
            // リモコンID8
            tab.RemoconId8 = txtRemoconId8.Text;
            // リモコン名8
            tab.RemoconName8 = txtRemoconName8.Text;
            // リモコンID9
            tab.RemoconId9 = txtRemoconId9.Text;
            // リモコン名9
            tab.RemoconName9 = txtRemoconName9.Text;
            // リモコンID10
            tab.RemoconId10 = txtRemoconId10.Text;
            // リモコン名10
            tab.RemoconName10 = txtRemoconName10.Text;

            // 電話番号1
            tab.AuthCallNum1 = txtAuthCallNum1.Text;
            // 電話番号2                              
            tab.AuthCallNum2 = txtAuthCallNum2.Text;
            // 電話番号3                              
            tab.AuthCallNum3 = txtAuthCallNum3.Text;
            // 電話番号4                              
            tab.AuthCallNum4 = txtAuthCallNum4.Text;
            // 電話番号5                              
            tab.AuthCallNum5 = txtAuthCallNum5.Text;
            // 電話番号6                              
            tab.AuthCallNum6 = txtAuthCallNum6.Text;
            // 電話番号7
            tab.AuthCallNum7 = txtAuthCallNum7.Text;
            // 電話番号8
            tab.AuthCallNum8 = txtAuthCallNum8.Text;
            // 電話番号9
            tab.AuthCallNum9 = txtAuthCallNum9.Text;
            // 電話番号10
            tab.AuthCallNum10 = txtAuthCallNum10.Text;

            // 有効電話番号桁数
            tab.AuthCallNumDigits = rdbAuthCallNumDigits.SelectedValue;

            #endregion

            #region 回線
            // 回線種別
            tab.LineType = (int)cbxLineType.SelectedValue;
            // 着信ベル回数
            tab.BellCount = (int)nudBellCount.Value;
            // 回線抜けアラーム出力
            tab.LineDisconnectAlarm = (int)rcbLineDisconnectAlarm.SelectedValue;

            #endregion
            #region ベル検出
            // ベルON時間(ms)
            tab.BellOnMs = (int)cbxBellOnMs.SelectedValue;
            // ベルOFF時間(ms)
            tab.BellOffMs = (int)cbxBellOffMs.SelectedValue;
            // ベルなし確定時間(ms)
            tab.BellNoneMs = (int)cbxBellNoneMs.SelectedValue;
            #endregion
            #region 話中音
            // 判定回数
            tab.BusyToneJudgeCount = (int)cbxBusyToneJudgeCount.SelectedValue;
            #endregion
            #region 並列電話機
            // 検出
            tab.ParallelPhoneDetect = (int)rcbParallelPhoneDetect.SelectedValue;
            // 検出ディレイ(ms)
            tab.ParallelPhoneDetectDelayMs = (int)cbxParallelPhoneDetectDelayMs.SelectedValue;
            #endregion
            #region その他
            // ダイアル起動防止
            tab.DialActiveGuardEnable = (int)rcbDialActiveGuardEnable.SelectedValue;
            #endregion
        }

        #endregion

        #region イベント（共通）

        /// <summary>
        /// 回線設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnLineSet_Click(object sender, EventArgs e)
        {
            // 回線設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetLine;

            // The next screen is recorded before closing. FormClosing may reset it to None if the
            // user keeps this form open.
            this.Close();
        }

        /// <summary>
        /// 通知設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnNoticeSet_Click(object sender, EventArgs e)
        {
            // 通知設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetNotice;

            // Sets the target screen, then closes, so the unsaved-changes check in FormClosing
            // still runs.
            this.Close();
        }

        /// <summary>
        /// 回答設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnCommonSet_Click(object sender, EventArgs e)
        {
            // 共通設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetCommon;

            // The named screen is the common-settings one, reached from the button that uses the
            // answer-settings image.
            this.Close();
        }

        /// <summary>
        /// メール設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnMailSet_Click(object sender, EventArgs e)
        {
            // メール設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetMail;

            // Same pattern as the other tab buttons: the target is recorded before Close runs.
            this.Close();
        }

        /// <summary>
        /// Webブラウザ設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnWebSet_Click(object sender, EventArgs e)
        {
            // Webブラウザ設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetWeb;

            // The target is recorded before Close, which can still be cancelled.
            this.Close();
        }

        /// <summary>
        /// その他設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnOthrer_Click(object sender, EventArgs e)
        {
            // その他設定画面に遷移する
            LocalData.NextChangeScreen = ScreenName.SetOther;

            // The last of the six tab buttons that share the close-and-switch pattern.
            this.Close();
        }

        /// <summary>
        /// リモコン設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnRemote_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing this tab does nothing except with Shift held and the right mouse button, so
            // the current screen never closes from here.
            try
            {
                // Shift を押しながら右クリックしたら
                if (e.Button == MouseButtons.Right && (ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // The settings object and the current use checkbox state are passed in; the
                    // dialog is disposed when the using block ends.
                    using (var frm = new frmSetRemoteAdv(TabRemocon, chbRemoconUse.Checked))
                    {
                        // Modal, so this form waits until the dialog closes.
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            //設定せず閉じる
            this.Close();
        }

        /// <summary>
        /// フォームを開いたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FrmSetRemote_Load(object sender, EventArgs e)
        {
            // Loading happens here rather than in the constructor, so DB error dialogs have a form
            // to show over.
            InitDisp();

            // Also runs at the end of DispSetting; a second call does not change the result.
            CtrlEnabledChanged(null, null);
        }

        /// <summary>
        /// フォーム閉じるとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FrmSetRemote_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Because of the &&, the question is asked only when the screen differs from the
                // database, and only the answer No keeps the form open.
                if (EditedCheck() && CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetDestConf, CMessageDlg.MsgSubCode.REMOCON_TBL, "", "") == DialogResult.No)
                {
                    // 遷移先無し
                    LocalData.NextChangeScreen = ScreenName.None;
                    // Cancelling also clears NextChangeScreen, so a tab button's pending switch
                    // does not happen.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the close goes ahead.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        #endregion

        #region イベント（個別）

        /// <summary>
        /// コンボボックスアイテムを描画する
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CbxShortRemoconOnetouchNum__DrawItem(object sender, DrawItemEventArgs e)
        {
            // The drawing itself is done by the shared base method for one-touch lists, needed
            // because the combo is owner-drawn.
            CbxOneTouch_DrawItem_Bace(sender, e);
        }

        /// <summary>
        /// コンボボックスアイテムを描画する
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CbxShortRemoconGuidanceNum_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The drawing is done by the shared base method for message lists.
            CbxTabMessage_DrawItem_Bace(sender, e);
        }

        /// <summary>
        /// 回線種別変更
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cbxLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Line type 17 is what unlocks the phone-number group, so the enabled states must be
            // recomputed on every change.
            CtrlEnabledChanged(null, null);
        }

        /// <summary>
        /// コントロールの状態を個別変更
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CtrlEnabledChanged(object sender, EventArgs e)
        {
            // Unchecking remote use disables all three tabs; values in them are kept and still
            // saved.
            tabPageMode.Enabled = chbRemoconUse.Checked;
            // The auth tab follows the same checkbox state as the other two tabs.
            tabPageAuth.Enabled = chbRemoconUse.Checked;
            // The line tab is disabled together with the others when remote use is off.
            tabPageLine.Enabled = chbRemoconUse.Checked;

            // 短縮モード動作設定
            gbShortMode.Enabled = 1 == rdbRemoconMode.SelectedValue;
            // 停止方法
            if (0 == rdbRemoconMode.SelectedValue)
            {
                // 通常モードの場合
                pnlRemoconStopMethod.Enabled = true;
            }
            else
            {
                // In short mode (value 1), the stop method is editable only when notice stop is
                // set to 1 (する).
                pnlRemoconStopMethod.Enabled = 1 == rdbUseNoticeStop.SelectedValue;
            }
            // 認証設定
            gbRemoconId.Enabled = 1 == rdbDoAuth.SelectedValue;
            // The phone numbers need authentication on and line type 17, the same pair of
            // conditions InputCheck uses for its digit checks.
            gbAuthCallNum.Enabled = 1 == rdbDoAuth.SelectedValue && (int)cbxLineType.SelectedValue == 17;
        }

        /// <summary>
        /// クリアボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Only the screen is reset to defaults; nothing is written until OK. Closing
            // afterwards will trigger the unsaved-changes prompt if the defaults differ from the
            // stored row.
            TabRemocon = new TAB_REMOCON();

            DispSetting(TabRemocon);
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnSetting_Click(object sender, EventArgs e)
        {
            // Any exception is logged, and the form stays open with no dialog.
            try
            {
                //エラーチェック
                if (!InputCheck())
                {
                    // InputCheck has already shown its own message and focused the failing
                    // control.
                    return;
                }

                // DB 更新
                using (CDbTable_Remocon dbTable = new CDbTable_Remocon())
                {
                    // Again the same object as TabRemocon, so TabRemocon holds the saved values
                    // afterwards.
                    TAB_REMOCON tab = TabRemocon;
                    // 現在の設定値を取得
                    SetListDispSetting(ref tab);
                    // The write takes a list; this screen always passes exactly one row.
                    var tableData = new List<TAB_REMOCON>() { tab };

                    // データベース更新
                    if (dbTable.WriteTable(tableData))
                    {
                        // 登録成功
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RegSuccess, CMessageDlg.MsgSubCode.REMOCON_TBL, "", "");
                    }
                    else
                    {
                        // 登録失敗
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.REMOCON_TBL, "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }



        /// <summary>
        /// 回線設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnLineSet_MouseLeave(object sender, EventArgs e)
        {
            // The 03 image is shown when the cursor is not over the button, matching the
            // designer's initial image.
            btnLineSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回線設定03;
        }
        /// <summary>
        /// 回線設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnLineSet_MouseEnter(object sender, EventArgs e)
        {
            // The 02 image marks hover.
            btnLineSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回線設定02;
        }
        /// <summary>
        /// 通知設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnNoticeSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image once the cursor leaves.
            btnNoticeSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_通知設定03;
        }
        /// <summary>
        /// 通知設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnNoticeSet_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the notice tab.
            btnNoticeSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_通知設定02;
        }
        /// <summary>
        /// 回答設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnCommonSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image for the common-settings tab.
            btnCommonSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回答設定03;
        }
        /// <summary>
        /// 回答設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnCommonSet_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the common-settings tab.
            btnCommonSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回答設定02;
        }
        /// <summary>
        /// メール設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnMailSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image for the mail tab.
            btnMailSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_メール設定03;
        }
        /// <summary>
        /// メール設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnMailSet_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the mail tab.
            btnMailSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_メール設定02;
        }
        /// <summary>
        /// Web設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnWebSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image for the browser tab.
            btnWebSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定03;
        }
        /// <summary>
        /// Web設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnWebSet_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the browser tab.
            btnWebSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定02;
        }
        /// <summary>
        /// その他設定ボタン、マウスカーソルが離れたとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnOthrer_MouseLeave(object sender, EventArgs e)
        {
            // The other-settings tab uses the 共通設定_ image set.
            btnOthrer.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_共通設定_03;
        }
        /// <summary>
        /// その他設定ボタン、マウスカーソルが重なっているとき
        /// </summary>
        /// <param name="sender">コントロールのオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void BtnOthrer_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the other-settings tab.
            btnOthrer.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_共通設定_02;
        }

        #endregion

        #region 廃棄処理

        protected override void Dispose(bool disposing)
        {
            // Dispose can be called more than once; after the first call, later calls return here
            // without disposing again.
            if (IsDisposedValue) { return; }
            // components is only disposed on an explicit dispose, not from the finalizer path,
            // where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The flag is set only after the base dispose finishes, so an exception in
            // base.Dispose leaves it false.
            IsDisposedValue = true;
        }

        #endregion
    }
}

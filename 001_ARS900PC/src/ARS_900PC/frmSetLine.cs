/*
 * Edits the per-line settings for every line in an in-memory list of TAB_LINE rows, one line on
 * screen at a time. DispData reads the rows into TabLine and rebuilds the line selector. The
 * selector handler shows the chosen row. SetListDispSetting copies the controls back into
 * CurrentLine before every switch, check, write or comparison, so edits made to several lines
 * build up in the list until WriteData writes them all at once. CtrlEnabledChanged keeps the
 * groups and fields enabled according to the use flag, the line type and the response mode.
 */
namespace ARS_900PC
{
    using ARS_900PC.Base;
    using Common;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 回線設定タブ（t_Line の回線ごとの設定。回線を選んで編集し、OK で全回線を登録する）
    /// </summary>
    public partial class frmSetLine : frmSetTabBase
    {
        /// <summary>相手応答判定：自動音声出力</summary>
        private const int RESPONSE_AUTO_VOICE = 1;

        /// <summary>相手応答判定：プッシュ信号応答</summary>
        private const int RESPONSE_PUSH = 3;

        /// <summary>編集中の回線データ</summary>
        private List<TAB_LINE> TabLine = new List<TAB_LINE>();

        /// <summary>表示中の回線</summary>
        private TAB_LINE CurrentLine;

        public frmSetLine() : base(ScreenName.SetLine, null)
        {
            // The designer wires SelectedIndexChanged to CtrlEnabledChanged, so the DataSource
            // assignments below can raise it before any line is loaded; it only reads control
            // state, so this is harmless.
            this.InitializeComponent();
            this.TableSubCode = CMessageDlg.MsgSubCode.LINE_TBL;

            // 回線種別、DT確認、相手応答判定の選択肢（値と名称は ProgramBase の変換と同じ）
            this.cbxLineType.DataSource = Enumerable.Range(0, 4).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetLineTypeName(1, x))).ToArray();
            this.cbxDtCheck.DataSource = Enumerable.Range(0, 2).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetCheckDialToneName(x))).ToArray();
            // Trunk and internal choices share the keys 0 to 3, which include RESPONSE_AUTO_VOICE
            // (1) and RESPONSE_PUSH (3).
            this.cbxTrunkResponse.DataSource = Enumerable.Range(0, 4).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetOpponentResponseName(x))).ToArray();
            this.cbxExtResponse.DataSource = Enumerable.Range(0, 4).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetOpponentResponseName(x))).ToArray();
            foreach (ComboBox cbx in new[] { this.cbxLineType, this.cbxDtCheck, this.cbxTrunkResponse, this.cbxExtResponse })
            {
                // With ValueMember "Key", SelectedValue is the boxed int key, which the casts in
                // SetListDispSetting and the patterns in CtrlEnabledChanged rely on.
                cbx.DisplayMember = "Value";
                cbx.ValueMember = "Key";
            }
        }

        #region 画面処理

        /// <summary>
        /// 表示（クリア時は確認のうえ、マスタデータベースの回線設定を表示する。OK まで登録しない）
        /// </summary>
        /// <param name="useDefault">true:既定値（クリア）、false:登録値</param>
        /// <returns>正常終了</returns>
        protected override bool DispData(bool useDefault)
        {
            // On clear, any answer other than Yes returns false before anything is read or
            // replaced.
            if (useDefault && CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.InitLineConf, CMessageDlg.MsgSubCode.NONE) != DialogResult.Yes)
            {
                return false;
            }

            // Reading into a fresh list means a failed read leaves TabLine and the screen
            // unchanged.
            List<TAB_LINE> tabLine = new List<TAB_LINE>();
            if (!this.ReadLine(ref tabLine, useDefault)) return false;
            this.TabLine = tabLine;

            // 回線の選択肢を作り直し、表示中の回線を選び直す
            int index = Math.Max(0, this.cbxLineNum.SelectedIndex);
            // Nulling CurrentLine first stops the SelectedIndexChanged raised by the DataSource
            // change from writing the screen into a row of the discarded list.
            this.CurrentLine = null;
            this.cbxLineNum.DataSource = this.TabLine.Select(x => new KeyValuePair<int, string>(x.LineNum, string.Format("回線{0}", x.LineNum))).ToArray();
            this.cbxLineNum.DisplayMember = "Value";
            this.cbxLineNum.ValueMember = "Key";
            // Keeps the previous position where possible. For example, index 5 with 3 lines
            // becomes Math.Min(5, 2) = 2, and an empty list gives -1.
            this.cbxLineNum.SelectedIndex = this.TabLine.Count > 0 ? Math.Min(index, this.TabLine.Count - 1) : -1;
            // Called explicitly because setting SelectedIndex to its current value raises no
            // event, and the screen must still show the reloaded row.
            this.cbxLineNum_SelectedIndexChanged(null, null);
            return true;
        }

        /// <summary>
        /// t_Line の読み込み
        /// </summary>
        /// <param name="tabLine">回線データ</param>
        /// <param name="master">true:マスタデータベース、false:データベース</param>
        /// <returns>正常終了</returns>
        private bool ReadLine(ref List<TAB_LINE> tabLine, bool master)
        {
            // Both objects are disposed on every return path, including the error returns.
            using (CSqLite db = new CSqLite())
            using (CDbTable_Line tblLine = new CDbTable_Line(db))
            {
                if (!(master ? db.OpenMaster() : db.Open(false, true)))
                {
                    // A failed open reports the DB sub-code, while a failed read reports LINE_TBL
                    // with the table's own message.
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.DB, db.ErrorMessage);
                    return false;
                }
                if (!tblLine.ReadTable(ref tabLine, false))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.LINE_TBL, tblLine.ErrorMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 回線データを画面に表示
        /// </summary>
        /// <param name="line">回線データ</param>
        private void DispLine(TAB_LINE line)
        {
            // Only 1 shows as checked. Any other stored value shows unchecked and is written back
            // as 0.
            this.chbUseFlag.Checked = line.UseFlag == 1;
            // A value with no matching key leaves SelectedIndex at -1, which the loop below
            // corrects.
            this.cbxLineType.SelectedValue = line.LineType;
            this.cbxDtCheck.SelectedValue = line.DtCheck;
            this.nudCallTime.SelectedValue = line.CallTime;
            this.nudBellCount.SelectedValue = line.BellCount;
            this.nudLineHoldTime.SelectedValue = line.LineHoldTime;
            this.chbTkCheck.Checked = line.TkCheck == 1;
            this.chbDisconnectCheck.Checked = line.DisconnectCheck == 1;
            this.cbxTrunkResponse.SelectedValue = line.TrunkResponse;
            this.txtTrunkMfResponse.Text = line.TrunkMfResponse;
            this.nudTrunkResponseTime.SelectedValue = line.TrunkResponseTime;
            this.cbxExtResponse.SelectedValue = line.ExtResponse;
            this.txtExtMfResponse.Text = line.ExtMfResponse;
            this.nudExtResponseTime.SelectedValue = line.ExtResponseTime;
            this.chbPbxUse.Checked = line.PbxUse == 1;
            this.txtTrunkCallNum.Text = line.TrunkCallNum;
            // For example, LineType 7 falls back to the first entry (key 0), and that value is
            // saved if the line is later written.
            foreach (ComboBox cbx in new[] { this.cbxLineType, this.cbxDtCheck, this.cbxTrunkResponse, this.cbxExtResponse })
            {
                // 選択肢に無い値は先頭を選択
                if (cbx.SelectedIndex == -1) cbx.SelectedIndex = 0;
            }
            // Run once at the end because the events raised while the values were being set saw a
            // half-loaded row.
            this.CtrlEnabledChanged(null, null);
        }

        /// <summary>
        /// 画面から表示中の回線データへ
        /// </summary>
        private void SetListDispSetting()
        {
            TAB_LINE line = this.CurrentLine;
            // CurrentLine is null while the selector is being rebuilt or when there are no lines;
            // nothing is saved then.
            if (line == null) return;

            line.UseFlag = this.chbUseFlag.Checked ? 1 : 0;
            // The casts need a selection, which DispLine guarantees by forcing index 0.
            line.LineType = (int)this.cbxLineType.SelectedValue;
            line.DtCheck = (int)this.cbxDtCheck.SelectedValue;
            // The decimal is truncated to int; the designer's Minimum and Maximum bound the range
            // (for example, 1 to 999 here).
            line.CallTime = (int)this.nudCallTime.Value;
            line.BellCount = (int)this.nudBellCount.Value;
            line.LineHoldTime = (int)this.nudLineHoldTime.Value;
            line.TkCheck = this.chbTkCheck.Checked ? 1 : 0;
            line.DisconnectCheck = this.chbDisconnectCheck.Checked ? 1 : 0;
            line.TrunkResponse = (int)this.cbxTrunkResponse.SelectedValue;
            line.TrunkMfResponse = this.txtTrunkMfResponse.Text;
            line.TrunkResponseTime = (int)this.nudTrunkResponseTime.Value;
            line.ExtResponse = (int)this.cbxExtResponse.SelectedValue;
            line.ExtMfResponse = this.txtExtMfResponse.Text;
            line.ExtResponseTime = (int)this.nudExtResponseTime.Value;
            line.PbxUse = this.chbPbxUse.Checked ? 1 : 0;
            line.TrunkCallNum = this.txtTrunkCallNum.Text;
        }

        /// <summary>
        /// 内線の回線種別か
        /// </summary>
        /// <param name="lineType">回線種別</param>
        /// <returns>true:内線</returns>
        private static bool IsInLine(int lineType)
        {
            // Only the two INLINE kinds count as internal. This gates gbExt and the internal
            // checks in InputCheck.
            return lineType == (int)LocalData.LINE_KIND.INLINE_DP || lineType == (int)LocalData.LINE_KIND.INLINE_PB;
        }

        /// <summary>
        /// 入力チェック（使用する全回線：プッシュ信号応答の場合の応答信号、PBX発信の場合の外線発信番号）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected override bool InputCheck()
        {
            // Flush first so the line on screen is checked with its latest edits.
            this.SetListDispSetting();
            List<string> errorList = new List<string>();
            // Unused lines are skipped even if their required fields are empty.
            foreach (TAB_LINE line in this.TabLine.Where(x => x.UseFlag == 1))
            {
                string name = string.Format("回線{0}:", line.LineNum);
                bool inLine = IsInLine(line.LineType);
                // The trunk check applies to every line type, whereas the internal-response and
                // PBX checks apply only to internal lines.
                if (line.TrunkResponse == RESPONSE_PUSH && string.IsNullOrEmpty(line.TrunkMfResponse))
                {
                    // The message looks like "回線2:外線:プッシュ信号応答".
                    errorList.Add(name + this.gbTrunk.Text + ":" + this.lblTrunkMfResponse.Text);
                }
                if (inLine && line.ExtResponse == RESPONSE_PUSH && string.IsNullOrEmpty(line.ExtMfResponse))
                {
                    errorList.Add(name + this.gbExt.Text + ":" + this.lblExtMfResponse.Text);
                }
                if (inLine && line.PbxUse == 1 && string.IsNullOrEmpty(line.TrunkCallNum))
                {
                    errorList.Add(name + this.gbExt.Text + ":" + this.lblTrunkCallNum.Text);
                }
            }
            // All missing fields across all lines are collected first and then handed over in a
            // single call.
            return this.ShowNoInputError(errorList);
        }

        /// <summary>
        /// 登録（全回線）
        /// </summary>
        /// <returns>正常終了</returns>
        protected override bool WriteData()
        {
            // Flush so the displayed line's edits are included; the whole list is written, not
            // only changed rows.
            this.SetListDispSetting();
            using (CDbTable_Line tblLine = new CDbTable_Line())
            {
                bool ret = tblLine.WriteTable(this.TabLine);
                // The table's error message is copied so the caller can report why the write
                // failed.
                this.ErrorMessage = tblLine.ErrorMessage;
                return ret;
            }
        }

        /// <summary>
        /// 編集中確認
        /// </summary>
        /// <returns>True:編集中</returns>
        protected override bool EditedCheck()
        {
            this.SetListDispSetting();
            List<TAB_LINE> tabLineDb = new List<TAB_LINE>();
            // The comparison is against the working database, not the master. If the read fails,
            // the result is false, so the data counts as not edited.
            if (!this.ReadLine(ref tabLineDb, false)) return false;

            // A row whose LineNum is missing from the database is compared against null.
            return this.TabLine.Any(x => !x.Equals(tabLineDb.FirstOrDefault(y => y.LineNum == x.LineNum)));
        }

        #endregion 画面処理

        #region Event

        /// <summary>
        /// 回線の選択（表示中の回線の入力を保持して、選んだ回線を表示する）
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        private void cbxLineNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must run before CurrentLine is reassigned. Swapping the order would copy the old
            // line's screen values into the newly selected row.
            this.SetListDispSetting();
            int index = this.cbxLineNum.SelectedIndex;
            // The index is -1 when the list is empty or the selection is cleared, and then no row
            // is shown.
            this.CurrentLine = (index >= 0 && index < this.TabLine.Count) ? this.TabLine[index] : null;
            if (this.CurrentLine != null)
            {
                this.DispLine(this.CurrentLine);
            }
            // Only gbLine is disabled here; the other two groups follow the use checkbox in
            // CtrlEnabledChanged.
            this.gbLine.Enabled = this.CurrentLine != null;
        }

        /// <summary>
        /// 使用/未使用、回線種別、相手応答判定の変更時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected override void CtrlEnabledChanged(object sender, EventArgs e)
        {
            bool use = this.chbUseFlag.Checked;
            foreach (Control ctrl in this.gbLine.Controls)
            {
                // The use checkbox stays enabled so the line can be switched back on.
                ctrl.Enabled = ctrl == this.chbUseFlag || use;
            }
            this.gbTrunk.Enabled = use;
            // The `is int` pattern treats a null SelectedValue, before the choices are bound, as
            // not internal.
            this.gbExt.Enabled = use && this.cbxLineType.SelectedValue is int lineType && IsInLine(lineType);
            // The constant pattern matches only a boxed 3. Fields inside a disabled group stay
            // inactive whatever is set here.
            this.txtTrunkMfResponse.Enabled = this.cbxTrunkResponse.SelectedValue is RESPONSE_PUSH;
            this.nudTrunkResponseTime.Enabled = this.cbxTrunkResponse.SelectedValue is RESPONSE_AUTO_VOICE;
            this.txtExtMfResponse.Enabled = this.cbxExtResponse.SelectedValue is RESPONSE_PUSH;
            this.nudExtResponseTime.Enabled = this.cbxExtResponse.SelectedValue is RESPONSE_AUTO_VOICE;
            this.txtTrunkCallNum.Enabled = this.chbPbxUse.Checked;
        }

        #endregion Event
    }
}

/*
 * Shows a fixed-size summary window for one notice's results, read from the setting, custom and
 * result objects held in LocalData.NoticeLogic. The constructor builds the controls and then sets
 * up chart areas, legends and series in a separate step. If that step throws, IsChartEnabled stays
 * false and the form fills only the labels and the notice text. On Load the form fills the time
 * and count labels, the notice text, the group list and the three status charts, then selects the
 * first group, which makes CbxGroup_SelectedIndexChanged draw the answer chart. Buttons and chart
 * double-clicks open frmAggPersonResult modally in telephone, mail or all mode, and one button
 * stores the next screen in LocalData before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AppCommon.Logic;
using Common;
using Common.Base;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 集計・画面ダッシュボード
    /// </summary>
    public class frmAggDashboard : Base.frmWinProcBase
    {
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnAllNoticeResult;
        private Button btnMailNoticeResult;
        private Button btnTelNoticeResult;
        private GroupBox gbxAggResult;
        /// <summary>
        /// Holds three StackedBar100 series, each with one bar for overall, telephone and mail;
        /// Load fills series i from column i of its value table.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chaAggResult;
        private GroupBox gbxPersonResult;
        /// <summary>
        /// Pie charts of one series each, filled by SetPoints in Load with three status slices.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chaMailResult;
        private System.Windows.Forms.DataVisualization.Charting.Chart chaTelResult;
        /// <summary>
        /// label30, label33, label35 and label28 get the start time, finish time, finished count
        /// and total count on Load; the other labels are fixed captions.
        /// </summary>
        private Label label28;
        private Label label29;
        private Label label35;
        private Label label36;
        private Label label33;
        private Label label34;
        private Button btnClose;
        private Label label30;
        private Label label32;
        private Button btnAggResult;
        private Button btnPersonResult;
        private GroupBox groupBox1;
        /// <summary>
        /// After Load, index 0 is the overall entry and later items are group names, which the
        /// selection handler maps back to a group number by name.
        /// </summary>
        private ComboBox cbxGroup;
        /// <summary>
        /// Has three Line series; only series 0 is shown and filled, and the other two are disabled
        /// on Load.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chaAnswerResult;
        private GroupBox gbxNoticeInfo;
        private RichTextBox rtxNoticeInfo;

        #region << IDisposable Support >>

        #region Property

        /// <summary>
        /// Set at the end of Dispose so that later calls return at once.
        /// </summary>
        private bool IsDisposedValue { get; set; }

        #endregion

        #endregion

        #region Property

        /// <summary>
        /// グラフを描画できるか（グラフ部品の初期化に成功したか）
        /// </summary>
        private bool IsChartEnabled { get; set; }

        #endregion

        #region << 初期処理 >>

        /// <summary>
        /// 集計・結果
        /// </summary>
        public frmAggDashboard()
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            InitializeComponent();
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲

            // グラフ部品が使えない環境では、グラフを空のままにして他の表示を行う
            try
            {
                // Must run after InitializeComponent, because it adds areas, legends and series to
                // chart controls created there.
                InitializeChart();
                // Reached only when InitializeChart returned normally; otherwise the default false
                // makes Load and the group handler skip every Series access, since the series
                // would not exist.
                IsChartEnabled = true;
            }
            catch (Exception ex)
            {
                // The warning holds namespace, class name and method name, and the form carries on
                // without charts.
                CLogFile.Warning(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():グラフを表示できません。" + ex.Message);
            }
        }

        #endregion

        #region << Event >>

        /// <summary>
        /// Load処理：選択した通知の集計結果を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAggDashboard_Load(object sender, EventArgs e)
        {
            // If any of the three objects is missing, the early return leaves the designer
            // placeholder texts and combo items in place with no selection, so the answer chart is
            // never drawn.
            var aggSet = LocalData.NoticeLogic.AggSetting;
            var aggCus = LocalData.NoticeLogic.AggCustom;
            var aggRes = LocalData.NoticeLogic.AggDetailRcvRep;
            if (aggSet == null || aggCus == null || aggRes == null)
            {
                return;
            }
            var sum = aggRes.AggRcvRepInfo;

            label30.Text = CNoticeResultLogic.TimeText(sum.NoticeStartTime);
            label33.Text = CNoticeResultLogic.TimeText(sum.NoticeFinTime);
            label35.Text = string.Format("{0}件", sum.AllFinNum);
            label28.Text = string.Format("{0}件", sum.AllNum);
            // The logic object gets all three data objects and the notice kind before
            // CreateNoticeInfo runs, and it is disposed as soon as the text is read.
            using (var logic = new CNoticeResultLogic { AggSetting = aggSet, AggCustom = aggCus, AggDetailRcvRep = aggRes, NoticeKind = sum.NoticeKind })
            {
                rtxNoticeInfo.Text = logic.CreateNoticeInfo();
            }

            // 回答結果のグループ（全体と、結果のある人のグループ）
            cbxGroup.Items.Clear();
            // This first entry is the one the selection handler treats as index 0, using the
            // summary totals.
            cbxGroup.Items.Add("全体");
            // Only groups with at least one per-person record whose GroupNum equals their GroupNo
            // are listed, in GroupList order. For example, groups A(1), B(2), C(3) with records
            // only in 1 and 3 give 全体, A, C. The cast to object fits AddRange's object[]
            // parameter.
            cbxGroup.Items.AddRange(aggSet.GroupList.Where(g => aggRes.PerRcvRepInfo.Any(p => p.GroupNum == g.GroupNo)).Select(g => (object)g.GroupName).ToArray());

            if (IsChartEnabled)
            {
                // 系列1:応答あり（メールは受信） 系列2:応答なし（メールは送信のみ） 系列3:未完了（メールは未送信）
                SetPoints(chaTelResult, new[] { "応答あり", "応答なし", "未完了" }, sum.TelResNum, sum.TelNonResNum, sum.TelNum - sum.TelFinNum);
                // Mail slices are received, sent minus received, and total minus sent. For
                // example, MailNum 10, MailSendNum 8, MailResvNum 5 give 5, 3, 2, which add back
                // to 10. The telephone pie uses TelNum - TelFinNum the same way for unfinished
                // calls.
                SetPoints(chaMailResult, new[] { "受信", "送信", "未送信" }, sum.MailResvNum, sum.MailSendNum - sum.MailResvNum, sum.MailNum - sum.MailSendNum);
                // Rows are overall, telephone and mail; columns follow the order of the legends
                // below.
                int[][] values =
                {
                    new[] { sum.AllResNum, sum.NonResNum, sum.AllNum - sum.AllFinNum },
                    new[] { sum.TelResNum, sum.TelNonResNum, sum.TelNum - sum.TelFinNum },
                    new[] { sum.MailResvNum, sum.MailSendNum - sum.MailResvNum, sum.MailNum - sum.MailSendNum },
                };
                string[] legends = { "応答あり・受信", "応答なし・送信", "未完了・未送信" };
                // The loop relies on exactly the three series InitializeChart added. Because the
                // type is StackedBar100, each bar shows shares of its own row, so rows with very
                // different totals still fill the same width.
                for (int i = 0; i < 3; i++)
                {
                    var series = chaAggResult.Series[i];
                    series.LegendText = legends[i];
                    // Clearing first keeps a repeated Load from stacking duplicate points.
                    series.Points.Clear();
                    series.Points.AddXY("全体", values[0][i]);
                    series.Points.AddXY("電話", values[1][i]);
                    series.Points.AddXY("メール", values[2][i]);
                }
                // Hides the two Line series that nothing fills, leaving only series 0, which
                // SetPoints writes.
                chaAnswerResult.Series[1].Enabled = false;
                chaAnswerResult.Series[2].Enabled = false;
            }
            // Set after the items exist. Moving from -1 (after Items.Clear) to 0 raises
            // SelectedIndexChanged, which draws the overall answer counts.
            cbxGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// 回答結果のグループ選択：選択したグループの回答数を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var aggSet = LocalData.NoticeLogic.AggSetting;
            var aggRes = LocalData.NoticeLogic.AggDetailRcvRep;
            // SelectedIndex is -1 while the list is cleared or empty, and chart access is skipped
            // when the chart setup failed.
            if (!IsChartEnabled || aggSet == null || aggRes == null || cbxGroup.SelectedIndex < 0)
            {
                return;
            }
            var sum = aggRes.AggRcvRepInfo;
            // Axis labels for answer values 1 to 5, named through AnswerName using the notice
            // setting.
            string[] names = Enumerable.Range(1, 5).Select(ans => CNoticeResultLogic.AnswerName(ans, aggSet)).ToArray();
            int[] counts;
            if (cbxGroup.SelectedIndex == 0)
            {
                // The overall view takes the precomputed summary counters rather than counting
                // records.
                counts = new[] { sum.Res1Num, sum.Res2Num, sum.Res3Num, sum.Res4Num, sum.ResUnknownNum };
            }
            else
            {
                // 個別結果の回答（1～4:選択肢 5:不明）をグループごとに数える
                var groupNo = aggSet.GroupList.First(g => g.GroupName == (string)cbxGroup.SelectedItem).GroupNo;
                // The group number is found by name with First, so when two groups share a name,
                // the first one's number is used. A match exists because the names came from
                // GroupList. For example, records in that group with answers 1, 1, 3, 5 give {2,
                // 0, 1, 0, 1}.
                counts = Enumerable.Range(1, 5).Select(ans => aggRes.PerRcvRepInfo.Count(p => p.GroupNum == groupNo && p.Answer == ans)).ToArray();
            }
            // The legend text is written on each change; the Line series shows one point per
            // answer.
            chaAnswerResult.Series[0].LegendText = "回答数";
            SetPoints(chaAnswerResult, names, counts);
        }

        /// <summary>
        /// 集計結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAggResult_Click(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            Common.LocalData.NextChangeScreen = ScreenName.AggResult;
            // Stores AggResult as the next screen in shared LocalData and then closes; this form
            // does not open that screen itself.
            Close();
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// 電話通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTelNoticeResult_Click(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.TelResult))
            {
                // Modal with this form as owner; the using block disposes the dialog once
                // ShowDialog returns.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// メール通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMailNoticeResult_Click(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.MailResult))
            {
                // Same as the telephone case but in MailResult mode.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// 全通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAllNoticeResult_Click(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.AllResult))
            {
                // AllResult mode covers both channels.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// 電話通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChaTelResult_DoubleClick(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.TelResult))
            {
                // A double-click on the telephone pie opens the same dialog as the telephone
                // button.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// メール通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChaMailResult_DoubleClick(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.MailResult))
            {
                // A double-click on the mail pie matches the mail button.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// 全通知結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChaAggResult_DoubleClick(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            using (frmAggPersonResult frmAggPersonResult = new frmAggPersonResult(NoticeResultMode.AllResult))
            {
                // A double-click on the stacked bar chart matches the all-results button.
                frmAggPersonResult.ShowDialog(this);
            }
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Add Strart 2019/10/01 V1.00.00 ---
            Close();
            // --- Add Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        #endregion

        #region << IDisposable Support >>

        /// <summary>
        /// The IsDisposedValue guard makes repeated calls do nothing, so base.Dispose runs only
        /// once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Edit Strart 2019/10/01 V1.00.00 ---

            // 解放済みの場合は、処理を行わない
            if (IsDisposedValue) return;

            // --- Edit Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲

            if (disposing)
            {
                // Managed components are released only on an explicit dispose, not on the
                // finalizer path where disposing is false.
                if (components != null) components.Dispose();
            }

            // The base call comes before the flag is set, so the flag is true only after the base
            // class has finished.
            base.Dispose(disposing);
            IsDisposedValue = true;
        }

        #endregion

        #region << Private >>

        /// <summary>
        /// グラフの最初の系列に項目ごとの件数を設定する
        /// </summary>
        private static void SetPoints(Chart chart, string[] names, params int[] counts)
        {
            // Only the first series is changed, which is why Load disables series 1 and 2 of the
            // answer chart.
            var series = chart.Series[0];
            series.Points.Clear();
            // The loop follows names, so counts must have at least as many entries, or indexing
            // throws; extra counts are ignored. For example, names {a, b, c} with counts 4, 0, 2
            // give three points: a=4, b=0, c=2.
            for (int i = 0; i < names.Length; i++)
            {
                series.Points.AddXY(names[i], counts[i]);
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Layout only, with no chart areas or series, so a charting failure cannot stop the other
        /// controls from being created. Label times, counts and the three combo items are
        /// placeholders that Load replaces. btnPersonResult is disabled and has no Click handler,
        /// and equal minimum and maximum sizes fix the window at 1024×687.
        /// </summary>
        private void InitializeComponent()
        {
            //▼--------------------<< V1.00.00 >>--------------------▼
            // --- Edit Strart 2019/10/01 V1.00.00 ---

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAggDashboard));
            this.btnAllNoticeResult = new System.Windows.Forms.Button();
            this.btnMailNoticeResult = new System.Windows.Forms.Button();
            this.btnTelNoticeResult = new System.Windows.Forms.Button();
            this.gbxAggResult = new System.Windows.Forms.GroupBox();
            this.chaAggResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gbxPersonResult = new System.Windows.Forms.GroupBox();
            this.chaMailResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chaTelResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.btnAggResult = new System.Windows.Forms.Button();
            this.btnPersonResult = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxGroup = new System.Windows.Forms.ComboBox();
            this.chaAnswerResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gbxNoticeInfo = new System.Windows.Forms.GroupBox();
            this.rtxNoticeInfo = new System.Windows.Forms.RichTextBox();
            this.gbxAggResult.SuspendLayout();
            this.gbxPersonResult.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxNoticeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAllNoticeResult
            // 
            this.btnAllNoticeResult.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllNoticeResult.Location = new System.Drawing.Point(559, 589);
            this.btnAllNoticeResult.Name = "btnAllNoticeResult";
            this.btnAllNoticeResult.Size = new System.Drawing.Size(100, 46);
            this.btnAllNoticeResult.TabIndex = 86;
            this.btnAllNoticeResult.Text = "通知結果";
            this.btnAllNoticeResult.UseVisualStyleBackColor = false;
            this.btnAllNoticeResult.Click += new System.EventHandler(this.BtnAllNoticeResult_Click);
            // 
            // btnMailNoticeResult
            // 
            this.btnMailNoticeResult.BackColor = System.Drawing.SystemColors.Control;
            this.btnMailNoticeResult.Location = new System.Drawing.Point(453, 589);
            this.btnMailNoticeResult.Name = "btnMailNoticeResult";
            this.btnMailNoticeResult.Size = new System.Drawing.Size(100, 46);
            this.btnMailNoticeResult.TabIndex = 85;
            this.btnMailNoticeResult.Text = "メール通知結果";
            this.btnMailNoticeResult.UseVisualStyleBackColor = false;
            this.btnMailNoticeResult.Click += new System.EventHandler(this.BtnMailNoticeResult_Click);
            // 
            // btnTelNoticeResult
            // 
            this.btnTelNoticeResult.BackColor = System.Drawing.SystemColors.Control;
            this.btnTelNoticeResult.Location = new System.Drawing.Point(347, 589);
            this.btnTelNoticeResult.Name = "btnTelNoticeResult";
            this.btnTelNoticeResult.Size = new System.Drawing.Size(100, 46);
            this.btnTelNoticeResult.TabIndex = 84;
            this.btnTelNoticeResult.Text = "電話通知結果";
            this.btnTelNoticeResult.UseVisualStyleBackColor = false;
            this.btnTelNoticeResult.Click += new System.EventHandler(this.BtnTelNoticeResult_Click);
            // 
            // gbxAggResult
            // 
            this.gbxAggResult.Controls.Add(this.chaAggResult);
            this.gbxAggResult.Location = new System.Drawing.Point(21, 414);
            this.gbxAggResult.Name = "gbxAggResult";
            this.gbxAggResult.Size = new System.Drawing.Size(638, 169);
            this.gbxAggResult.TabIndex = 82;
            this.gbxAggResult.TabStop = false;
            this.gbxAggResult.Text = "集計結果";
            // 
            // chaAggResult
            // 
            this.chaAggResult.Location = new System.Drawing.Point(12, 20);
            this.chaAggResult.Name = "chaAggResult";
            this.chaAggResult.Size = new System.Drawing.Size(614, 133);
            this.chaAggResult.TabIndex = 61;
            this.chaAggResult.Text = "通知結果";
            this.chaAggResult.DoubleClick += new System.EventHandler(this.ChaAggResult_DoubleClick);
            // 
            // gbxPersonResult
            // 
            this.gbxPersonResult.Controls.Add(this.chaMailResult);
            this.gbxPersonResult.Controls.Add(this.chaTelResult);
            this.gbxPersonResult.Location = new System.Drawing.Point(21, 78);
            this.gbxPersonResult.Name = "gbxPersonResult";
            this.gbxPersonResult.Size = new System.Drawing.Size(638, 330);
            this.gbxPersonResult.TabIndex = 83;
            this.gbxPersonResult.TabStop = false;
            this.gbxPersonResult.Text = "個人結果";
            // 
            // chaMailResult
            // 
            this.chaMailResult.Location = new System.Drawing.Point(326, 20);
            this.chaMailResult.Name = "chaMailResult";
            this.chaMailResult.Size = new System.Drawing.Size(300, 300);
            this.chaMailResult.TabIndex = 52;
            this.chaMailResult.Text = "通知結果";
            this.chaMailResult.DoubleClick += new System.EventHandler(this.ChaMailResult_DoubleClick);
            // 
            // chaTelResult
            // 
            this.chaTelResult.Location = new System.Drawing.Point(12, 20);
            this.chaTelResult.Name = "chaTelResult";
            this.chaTelResult.Size = new System.Drawing.Size(300, 300);
            this.chaTelResult.TabIndex = 51;
            this.chaTelResult.Text = "通知結果";
            this.chaTelResult.DoubleClick += new System.EventHandler(this.ChaTelResult_DoubleClick);
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.White;
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label28.Location = new System.Drawing.Point(825, 55);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 14);
            this.label28.TabIndex = 80;
            this.label28.Text = "1件";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.White;
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label29.Location = new System.Drawing.Point(741, 55);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 14);
            this.label29.TabIndex = 79;
            this.label29.Text = "通知総件数";
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.White;
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label35.Location = new System.Drawing.Point(825, 38);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 14);
            this.label35.TabIndex = 78;
            this.label35.Text = "0件";
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.White;
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Location = new System.Drawing.Point(741, 38);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 14);
            this.label36.TabIndex = 77;
            this.label36.Text = "通知件数";
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.White;
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label33.Location = new System.Drawing.Point(825, 23);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(150, 14);
            this.label33.TabIndex = 76;
            this.label33.Text = "2019/05/22/14:11:19";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.White;
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label34.Location = new System.Drawing.Point(741, 23);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 14);
            this.label34.TabIndex = 75;
            this.label34.Text = "通知終了時刻";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(883, 589);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 68;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label30.Location = new System.Drawing.Point(825, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(150, 14);
            this.label30.TabIndex = 74;
            this.label30.Text = "2019/05/22/14:11:19";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.White;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label32.Location = new System.Drawing.Point(741, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(79, 14);
            this.label32.TabIndex = 73;
            this.label32.Text = "通知開始時刻";
            // 
            // btnAggResult
            // 
            this.btnAggResult.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnAggResult.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnAggResult.ForeColor = System.Drawing.SystemColors.Control;
            this.btnAggResult.Location = new System.Drawing.Point(100, 0);
            this.btnAggResult.Name = "btnAggResult";
            this.btnAggResult.Size = new System.Drawing.Size(131, 47);
            this.btnAggResult.TabIndex = 88;
            this.btnAggResult.Text = "集計結果";
            this.btnAggResult.UseVisualStyleBackColor = false;
            this.btnAggResult.Click += new System.EventHandler(this.BtnAggResult_Click);
            // 
            // btnPersonResult
            // 
            this.btnPersonResult.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnPersonResult.Enabled = false;
            this.btnPersonResult.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnPersonResult.ForeColor = System.Drawing.SystemColors.Control;
            this.btnPersonResult.Location = new System.Drawing.Point(230, 0);
            this.btnPersonResult.Name = "btnPersonResult";
            this.btnPersonResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPersonResult.Size = new System.Drawing.Size(131, 47);
            this.btnPersonResult.TabIndex = 87;
            this.btnPersonResult.Text = "個人結果";
            this.btnPersonResult.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxGroup);
            this.groupBox1.Controls.Add(this.chaAnswerResult);
            this.groupBox1.Location = new System.Drawing.Point(677, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 330);
            this.groupBox1.TabIndex = 90;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "回答結果";
            // 
            // cbxGroup
            // 
            this.cbxGroup.FormattingEnabled = true;
            this.cbxGroup.Items.AddRange(new object[] {
            "グループ1",
            "グループ2",
            "グループ3"});
            this.cbxGroup.Location = new System.Drawing.Point(18, 18);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(271, 20);
            this.cbxGroup.TabIndex = 69;
            this.cbxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGroup.SelectedIndexChanged += new System.EventHandler(this.CbxGroup_SelectedIndexChanged);
            // 
            // chaAnswerResult
            // 
            this.chaAnswerResult.Location = new System.Drawing.Point(18, 44);
            this.chaAnswerResult.Name = "chaAnswerResult";
            this.chaAnswerResult.Size = new System.Drawing.Size(271, 274);
            this.chaAnswerResult.TabIndex = 68;
            this.chaAnswerResult.Text = "通知結果";
            // 
            // gbxNoticeInfo
            // 
            this.gbxNoticeInfo.Controls.Add(this.rtxNoticeInfo);
            this.gbxNoticeInfo.Location = new System.Drawing.Point(677, 414);
            this.gbxNoticeInfo.Name = "gbxNoticeInfo";
            this.gbxNoticeInfo.Size = new System.Drawing.Size(306, 169);
            this.gbxNoticeInfo.TabIndex = 89;
            this.gbxNoticeInfo.TabStop = false;
            this.gbxNoticeInfo.Text = "通知情報";
            // 
            // rtxNoticeInfo
            // 
            this.rtxNoticeInfo.Location = new System.Drawing.Point(18, 18);
            this.rtxNoticeInfo.Name = "rtxNoticeInfo";
            this.rtxNoticeInfo.Size = new System.Drawing.Size(271, 133);
            this.rtxNoticeInfo.TabIndex = 0;
            this.rtxNoticeInfo.Text = "";
            // 
            // frmAggDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxNoticeInfo);
            this.Controls.Add(this.btnAggResult);
            this.Controls.Add(this.btnPersonResult);
            this.Controls.Add(this.btnAllNoticeResult);
            this.Controls.Add(this.btnMailNoticeResult);
            this.Controls.Add(this.btnTelNoticeResult);
            this.Controls.Add(this.gbxAggResult);
            this.Controls.Add(this.gbxPersonResult);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label32);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmAggDashboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集計・結果";
            this.Load += new System.EventHandler(this.FrmAggDashboard_Load);
            this.gbxAggResult.ResumeLayout(false);
            this.gbxPersonResult.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbxNoticeInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            // --- Edit Last  2019/10/01 V1.00.00 ---
            //▲--------------------<< V1.00.00 >>--------------------▲
        }

        /// <summary>
        /// グラフのエリア・凡例・系列の設定（InitializeComponentから分けたもの）。
        /// グラフ部品が未実装の環境（Mono）では例外になるため、コンストラクタで失敗を受け止める。
        /// </summary>
        private void InitializeChart()
        {
            // All chart parts are created first, then attached between BeginInit and EndInit on
            // each chart.
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            ((System.ComponentModel.ISupportInitialize)(this.chaAggResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaMailResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaTelResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAnswerResult)).BeginInit();
            // 
            // chaAggResult
            // 
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            // Series find their area and legend by these name strings, so the names must match
            // within one chart; each chart has its own collections, so the same names repeat
            // safely across charts.
            chartArea1.Name = "ChartArea1";
            this.chaAggResult.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chaAggResult.Legends.Add(legend1);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar100;
            series1.EmptyPointStyle.ToolTip = "#\\n";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar100;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar100;
            series3.Legend = "Legend1";
            series3.Name = "Series3";
            // The order of adding sets the Series index that Load uses for the three stacked
            // states.
            this.chaAggResult.Series.Add(series1);
            this.chaAggResult.Series.Add(series2);
            this.chaAggResult.Series.Add(series3);
            // 
            // chaMailResult
            // 
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Name = "ChartArea1";
            this.chaMailResult.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chaMailResult.Legends.Add(legend2);
            series4.ChartArea = "ChartArea1";
            // The mail pie is drawn in 3D because Enable3D is set on its area.
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.chaMailResult.Series.Add(series4);
            // 
            // chaTelResult
            // 
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.Area3DStyle.IsRightAngleAxes = false;
            chartArea3.Name = "ChartArea1";
            this.chaTelResult.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chaTelResult.Legends.Add(legend3);
            series5.ChartArea = "ChartArea1";
            // The telephone pie is set up the same way as the mail pie, with one series at index
            // 0.
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.chaTelResult.Series.Add(series5);
            // 
            // chaAnswerResult
            // 
            chartArea4.Area3DStyle.Enable3D = true;
            // Fixed 3D view angles and depths for the answer chart.
            chartArea4.Area3DStyle.Inclination = 20;
            chartArea4.Area3DStyle.PointDepth = 50;
            chartArea4.Area3DStyle.PointGapDepth = 50;
            chartArea4.Area3DStyle.Rotation = 20;
            chartArea4.Name = "ChartArea1";
            this.chaAnswerResult.ChartAreas.Add(chartArea4);
            legend4.Name = "Legend1";
            this.chaAnswerResult.Legends.Add(legend4);
            series6.ChartArea = "ChartArea1";
            // These three Line series share one area; Load disables Series2 and Series3.
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Legend = "Legend1";
            series7.Name = "Series2";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Legend = "Legend1";
            series8.Name = "Series3";
            this.chaAnswerResult.Series.Add(series6);
            this.chaAnswerResult.Series.Add(series7);
            this.chaAnswerResult.Series.Add(series8);
            ((System.ComponentModel.ISupportInitialize)(this.chaAggResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaMailResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaTelResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAnswerResult)).EndInit();
        }

        #endregion
    }
}

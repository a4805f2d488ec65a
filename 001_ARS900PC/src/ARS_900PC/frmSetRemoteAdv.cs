/*
 * Edits one TAB_REMOCON settings record in a dialog. The constructor fills three combo boxes with
 * key/value pairs and enables or disables every input according to the use flag. It keeps the
 * record it was given as Remocon, and a second instance built from it as Original, which serves as
 * the baseline. On load the record's fields are copied into the controls. Register checks that no
 * numeric box is blank, writes the controls back into Remocon, refreshes Original and sets
 * DialogResult to OK. On any close, a scratch record is built from the controls and compared with
 * Original, and if they differ the user is asked to confirm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Base;
using Common.Database.Entities;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// リモコン設定サービスモード設定ダイアログ
    /// </summary>
    public partial class frmSetRemoteAdv : ARS_900PC.Base.frmWinProcBase
    {
        /// <summary>
        /// 登録前のリモコン設定
        /// </summary>
        private TAB_REMOCON Original { get; set; }

        /// <summary>
        /// 作業用のリモコン設定
        /// </summary>
        private TAB_REMOCON Remocon { get; set; }

        /// <summary>
        /// フォーム.ctor
        /// </summary>
        public frmSetRemoteAdv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォーム.ctor
        /// </summary>
        /// <param name="remocon">リモコン設定</param>
        /// <param name="use">リモコン設定の使用フラグ</param>
        public frmSetRemoteAdv(TAB_REMOCON remocon, bool use)
        {
            // InitializeComponent must run first, because the lines below bind data to controls
            // the designer creates there.
            InitializeComponent();

            // 話中音検出方法Combo作成
            KeyValuePair<int, string>[] pairBusyToneDetectMethod =
            {
                new KeyValuePair<int, string>(0, "1秒周期"),
                new KeyValuePair<int, string>(1, "周期性"),
            };
            this.cbxBusyToneDetectMethod.DataSource = pairBusyToneDetectMethod;
            this.cbxBusyToneDetectMethod.DisplayMember = "Value";
            // With ValueMember set, SelectedValue gives the int key of the chosen pair rather than
            // its text. For example, choosing "周期性" yields 1. This is the value that
            // DispSettngData selects by and SetSettingData casts to int.
            this.cbxBusyToneDetectMethod.ValueMember = "key";

            // 相手切断検出ディレイCombo作成
            KeyValuePair<int, string>[] pairOnHookDetectDelayMs =
            {
                new KeyValuePair<int, string>(1000, $"{1,5}"),
                new KeyValuePair<int, string>(2000, $"{2,5}"),
                new KeyValuePair<int, string>(3000, $"{3,5}"),
            };
            // If the record holds a delay that is not 1000, 2000 or 3000, no entry matches and
            // SelectedValue can be null. SetSettingData covers that case by keeping the record's
            // existing delay.
            this.cbxOnHookDetectDelayMs.DataSource = pairOnHookDetectDelayMs;
            this.cbxOnHookDetectDelayMs.DisplayMember = "Value";
            this.cbxOnHookDetectDelayMs.ValueMember = "key";

            // ライン送出レベルCombo作成
            KeyValuePair<int, string>[] pairLineOutVolumeGain =
            {
                new KeyValuePair<int, string>(0, "標準"),
                new KeyValuePair<int, string>(1, "+6dB"),
                new KeyValuePair<int, string>(2, "+12dB"),
            };
            // Keys 0, 1 and 2 are what LineOutVolumeGain stores; the dB strings are only display
            // text.
            this.cbxLineOutVolumeGain.DataSource = pairLineOutVolumeGain;
            this.cbxLineOutVolumeGain.DisplayMember = "Value";
            this.cbxLineOutVolumeGain.ValueMember = "key";

            // When use is false, each input, its surrounding panel or group, and the register
            // button are disabled, so the values can be viewed but not saved. The close button is
            // not in this list and stays usable.
            this.cbxBusyToneDetectMethod.Enabled = use;
            this.nudBusyToneDetectHz.Enabled = use;
            this.nudBusyToneOnDetectDelayMs.Enabled = use;
            this.nudBusyToneOffDetectDelayMs.Enabled = use;
            this.rcbEchoCancelEnable.Enabled = use;
            this.cbxOnHookDetectDelayMs.Enabled = use;
            this.nudVoltageLevelFixMs.Enabled = use;
            this.nudVoltageLevelRefixMs.Enabled = use;
            this.rcbBellDetectPolarityJudge.Enabled = use;
            this.rcbOnHookDetectReverse.Enabled = use;
            this.rcbOnHookDetectBusyTone.Enabled = use;
            this.rcbOnHookDetectCpc.Enabled = use;
            this.nudCpcDetectMs.Enabled = use;
            this.cbxLineOutVolumeGain.Enabled = use;
            this.nudOperationTimeoutMs.Enabled = use;
            this.nudDtmfIntervalMs.Enabled = use;
            this.nudOperableCount.Enabled = use;
            this.btnReg.Enabled = use;
            this.gbBusyTone.Enabled = use;
            this.pnlOnHookDetectDelayMs.Enabled = use;
            this.gbVoltageLevel.Enabled = use;
            this.pnlBellDetectPolarityJudge.Enabled = use;
            this.gbOnHookDetect.Enabled = use;
            this.gbxOnHookDetectCpc.Enabled = use;
            this.pnlLineOutVolumeGain.Enabled = use;
            this.pnlOperationTimeoutMs.Enabled = use;
            this.pnlDtmfIntervalMs.Enabled = use;
            this.pnlOperableCount.Enabled = use;

            // Remocon refers to the caller's own record, so a successful register changes that
            // object directly. Original is built through TAB_REMOCON's constructor from the same
            // record and is what EditedCheck compares against.
            this.Remocon = remocon;
            this.Original = new TAB_REMOCON(remocon);
        }

        #region ｲﾍﾞﾝﾄ処理
        #region FrmSetRemoteAdv_Load
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetRemoteAdv_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has set Remocon. DispSettngData copies each field into
            // its control. The refix time is stored in milliseconds but shown in seconds by
            // integer division, so 4000 shows as 4 and 4500 would also show as 4.
            this.DispSettngData();
        }
        #endregion FrmSetRemoteAdv_Load

        #region FrmSetRemoteAdv_FormClosing
        /// <summary>
        /// フォームを閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetRemoteAdv_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // EditedCheck is true only when the values now in the controls differ from
                // Original. After a successful register Original has just been refreshed, so the
                // close caused by DialogResult = OK does not prompt.
                if (this.EditedCheck())
                {
                    // Only a No answer keeps the dialog open. Any other answer lets it close, and
                    // control values that were never registered are discarded, leaving Remocon as
                    // it was.
                    if (CMessageDlg.ShowMessageDialog(this,
                            CMessageDlg.MsgName.SetDestConf,
                            CMessageDlg.MsgSubCode.REMOCON_TBL,
                            string.Empty, string.Empty) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while checking or prompting is only logged, as
                // namespace->class->method():message, and the close goes ahead.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion FrmSetRemoteAdv_FormClosing


        #region btnReg_Click
        /// <summary>
        /// 登録ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReg_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (!this.InputCheck())
            {
                // If a box is blank, nothing is written, and the dialog stays open with focus on
                // the first blank box.
                return;
            }

            // SetSettingData writes every control into the caller's record. It multiplies the
            // refix seconds by 1000 (4 becomes 4000), keeps the old hook delay if no entry is
            // selected, and casts the timeout and DTMF interval to uint. Original is rebuilt
            // afterwards so the closing check sees no difference. Setting DialogResult then closes
            // the dialog when it was shown modally.
            this.SetSettingData(this.Remocon);
            this.Original = new TAB_REMOCON(this.Remocon);
            this.DialogResult = DialogResult.OK;
        }
        #endregion btnReg_Click

        #region btnReturn_Click
        /// <summary>
        /// 閉じるボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so unsaved edits still get the confirmation prompt.
            this.Close();
        }
        #endregion btnReturn_Click

        #region NudBusyDetectFreq_ValueChanged
        /// <summary>
        /// 話中音検出周波数NumericUpDownの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudBusyDetectFreq_ValueChanged(object sender, EventArgs e)
        {
            // 10の倍数ではない場合は10の倍数に丸める
            if ((int)this.nudBusyToneDetectHz.Value % (int)this.nudBusyToneDetectHz.Increment != 0)
            {
                // Rounds down to the nearest multiple of Increment by integer division. For
                // example, 455 / 10 * 10 = 450. Assigning Value raises ValueChanged again, but 450
                // % 10 is 0, so the handler stops there. Because the minimum of 300 is itself a
                // multiple of 10, rounding down never goes below it.
                this.nudBusyToneDetectHz.Value = (int)this.nudBusyToneDetectHz.Value / (int)this.nudBusyToneDetectHz.Increment * (int)this.nudBusyToneDetectHz.Increment;
            }
        }
        #endregion NudBusyDetectFreq_ValueChanged

        #region 画面設定処理

        #region DispSettngData
        /// <summary>
        /// 表示
        /// </summary>
        private void DispSettngData()
        {
            // 話中音検出方法
            this.cbxBusyToneDetectMethod.SelectedValue = this.Remocon.BusyToneDetectMethod;

            // 話中音検出周波数
            this.nudBusyToneDetectHz.SelectedValue = this.Remocon.BusyToneDetectHz;

            // 話中音検出ONディレイ
            this.nudBusyToneOnDetectDelayMs.SelectedValue = this.Remocon.BusyToneOnDetectDelayMs;

            // 話中音検出OFFディレイ
            this.nudBusyToneOffDetectDelayMs.SelectedValue = this.Remocon.BusyToneOffDetectDelayMs;

            // エコーキャンセラ
            this.rcbEchoCancelEnable.SelectedValue = this.Remocon.EchoCancelEnable;

            // 相手切断検出ディレイ
            this.cbxOnHookDetectDelayMs.SelectedValue = this.Remocon.OnHookDetectDelayMs;

            // 電圧確定時間
            this.nudVoltageLevelFixMs.SelectedValue = this.Remocon.VoltageLevelFixMs;

            // 電圧リフィックス時間
            this.nudVoltageLevelRefixMs.SelectedValue = this.Remocon.VoltageLevelRefixMs / 1000;

            // ベル検出時極性判定
            this.rcbBellDetectPolarityJudge.SelectedValue = this.Remocon.BellDetectPolarityJudge;

            // 相手切断検出（リバース検出） 
            this.rcbOnHookDetectReverse.SelectedValue = this.Remocon.OnHookDetectReverse;

            // 相手切断検出（話中音検出） 
            this.rcbOnHookDetectBusyTone.SelectedValue = this.Remocon.OnHookDetectBusyTone;

            // 相手切断検出（CPC検出） 
            this.rcbOnHookDetectCpc.SelectedValue = this.Remocon.OnHookDetectCpc;

            // CPC検出時間
            this.nudCpcDetectMs.SelectedValue = this.Remocon.CpcDetectMs;

            // ライン送出レベル
            this.cbxLineOutVolumeGain.SelectedValue = this.Remocon.LineOutVolumeGain;

            // 操作タイムアウト時間
            this.nudOperationTimeoutMs.SelectedValue = this.Remocon.OperationTimeoutMs;

            // DTMF入力間隔
            this.nudDtmfIntervalMs.SelectedValue = this.Remocon.DtmfIntervalMs;

            // 操作可能回数
            this.nudOperableCount.SelectedValue = this.Remocon.OperableCount;
        }
        #endregion DispSettngData

        #region SetSettingData
        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="remocon">リモコン設定</param>
        private void SetSettingData(TAB_REMOCON remocon)
        {
            // 話中音検出方法
            remocon.BusyToneDetectMethod = (int)this.cbxBusyToneDetectMethod.SelectedValue;

            // 話中音検出周波数
            remocon.BusyToneDetectHz = (int)this.nudBusyToneDetectHz.Value;

            // 話中音検出ONディレイ
            remocon.BusyToneOnDetectDelayMs = (int)this.nudBusyToneOnDetectDelayMs.Value;

            // 話中音検出OFFディレイ
            remocon.BusyToneOffDetectDelayMs = (int)this.nudBusyToneOffDetectDelayMs.Value;

            // エコーキャンセラ
            remocon.EchoCancelEnable = (int)this.rcbEchoCancelEnable.SelectedValue;

            // 相手切断検出ディレイ
            remocon.OnHookDetectDelayMs = this.cbxOnHookDetectDelayMs.SelectedValue != null ? (int)this.cbxOnHookDetectDelayMs.SelectedValue : remocon.OnHookDetectDelayMs;

            // 電圧確定時間
            remocon.VoltageLevelFixMs = (int)this.nudVoltageLevelFixMs.Value;

            // 電圧リフィックス時間
            remocon.VoltageLevelRefixMs = (int)this.nudVoltageLevelRefixMs.Value * 1000;

            // ベル検出時極性判定
            remocon.BellDetectPolarityJudge = (int)this.rcbBellDetectPolarityJudge.SelectedValue;

            // 相手切断検出（リバース検出） 
            remocon.OnHookDetectReverse = (int)this.rcbOnHookDetectReverse.SelectedValue;

            // 相手切断検出（話中音検出） 
            remocon.OnHookDetectBusyTone = (int)this.rcbOnHookDetectBusyTone.SelectedValue;

            // 相手切断検出（CPC検出） 
            remocon.OnHookDetectCpc = (int)this.rcbOnHookDetectCpc.SelectedValue;

            // CPC検出時間
            remocon.CpcDetectMs = (int)this.nudCpcDetectMs.Value;

            // ライン送出レベル
            remocon.LineOutVolumeGain = (int)this.cbxLineOutVolumeGain.SelectedValue;

            // 操作タイムアウト時間
            remocon.OperationTimeoutMs = (uint)this.nudOperationTimeoutMs.Value;

            // DTMF入力間隔
            remocon.DtmfIntervalMs = (uint)this.nudDtmfIntervalMs.Value;

            // 操作可能回数
            remocon.OperableCount = (int)this.nudOperableCount.Value;
        }
        #endregion SetSettingData

        #region InputCheck
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool InputCheck()
        {
            // Only blank text is checked, not ranges. Boxes are checked in screen order, from the
            // busy-tone group through the voltage, CPC, timeout, DTMF and count fields. Every
            // blank box is collected so that one message reports all of them.
            try
            {
                // エラーリスト
                List<string> errlist = new List<string>();

                // 話中音検出周波数
                if (string.IsNullOrWhiteSpace(this.nudBusyToneDetectHz.Text))
                {
                    // Focus moves only for the first blank box found; later ones are listed but
                    // not focused.
                    if (errlist.Count == 0)
                    {
                        this.nudBusyToneDetectHz.Focus();
                    }

                    // Each entry joins the group caption and the field label, giving for example
                    // "話中音:検出周波数", so the user can tell which group a field belongs to.
                    errlist.Add(this.gbBusyTone.Text + ":" + this.lblBusyToneDetectHz.Text);
                }

                // 話中音検出ONディレイ
                if (string.IsNullOrWhiteSpace(this.nudBusyToneOnDetectDelayMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudBusyToneOnDetectDelayMs.Focus();
                    }

                    errlist.Add(this.gbBusyTone.Text + ":" + this.lblBusyToneOnDetectDelayMs.Text);
                }

                // 話中音検出OFFディレイ
                if (string.IsNullOrWhiteSpace(this.nudBusyToneOffDetectDelayMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudBusyToneOffDetectDelayMs.Focus();
                    }

                    errlist.Add(this.gbBusyTone.Text + ":" + this.lblBusyToneOffDetectDelayMs.Text);
                }

                // 電圧確定時間
                if (string.IsNullOrWhiteSpace(this.nudVoltageLevelFixMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudVoltageLevelFixMs.Focus();
                    }

                    errlist.Add(this.gbVoltageLevel.Text + ":" + this.lblVoltageLevelFixMs.Text);
                }

                // 電圧リフィックス時間
                if (string.IsNullOrWhiteSpace(this.nudVoltageLevelRefixMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudVoltageLevelRefixMs.Focus();
                    }

                    errlist.Add(this.gbVoltageLevel.Text + ":" + this.lblVoltageLevelRefixMs.Text);
                }

                // CPC検出時間
                if (string.IsNullOrWhiteSpace(this.nudCpcDetectMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudCpcDetectMs.Focus();
                    }

                    errlist.Add(this.gbxOnHookDetectCpc.Text + ":" + this.lblCpcDetectMs.Text);
                }

                // 操作タイムアウト時間
                if (string.IsNullOrWhiteSpace(this.nudOperationTimeoutMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudOperationTimeoutMs.Focus();
                    }

                    // This field and the two after it sit outside any group box, so their entries
                    // use the label text alone.
                    errlist.Add(this.lblOperationTimeoutMs.Text);
                }

                // DTMF入力間隔
                if (string.IsNullOrWhiteSpace(this.nudDtmfIntervalMs.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudDtmfIntervalMs.Focus();
                    }

                    errlist.Add(this.lblDtmfIntervalMs.Text);
                }

                // 操作可能回数
                if (string.IsNullOrWhiteSpace(this.nudOperableCount.Text))
                {
                    if (errlist.Count == 0)
                    {
                        this.nudOperableCount.Focus();
                    }

                    errlist.Add(this.lblOperableCount.Text);
                }

                // エラーメッセージ表示
                if (errlist.Count > 0)
                {
                    // Entries are joined with "、" and a line break, giving one field per line in
                    // the dialog.
                    CMessageDlg.ShowMessageDialog(this,
                        CMessageDlg.MsgName.NoInputError,
                        CMessageDlg.MsgSubCode.CHECK_DATA,
                        string.Empty, string.Join("、\r\n", errlist));

                    // Returning false makes BtnReg_Click return before anything is written to the
                    // record.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                // An exception is logged and counts as a failed check, so the register step is
                // abandoned.
                return false;
            }
        }
        #endregion InputCheck

        #region EditedCheck
        /// <summary>
        /// 変更データチェック
        /// </summary>
        /// <returns>結果</returns>
        private bool EditedCheck()
        {
            try
            {
                // The scratch record starts from Remocon and is then overwritten with the control
                // values. This lets the comparison see the current screen without touching the
                // caller's record.
                TAB_REMOCON entity = new TAB_REMOCON(this.Remocon);
                // SetSettingData applies the same unit conversions here as when registering, so a
                // refix of 4 seconds compares as 4000 against Original.
                this.SetSettingData(entity);

                // 変更があるかをチェック
                return (!this.Original.Equals(entity));
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                // If building or comparing the scratch record fails, the form is treated as
                // unchanged, so FormClosing lets the dialog close without asking.
                return false;
            }
        }
        #endregion EditedCheck

        #endregion 画面設定処理
        #endregion ｲﾍﾞﾝﾄ処理
    }
}

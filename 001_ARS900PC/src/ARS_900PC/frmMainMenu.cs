/*
 * Serves as the main menu: it gates entry behind an optional login, then sends the user to notice,
 * data-editing, aggregation or maintenance screens. Screen changes go through shared LocalData
 * state: a handler sets LocalData.NextChangeScreen (and, for TCP work, a CNoticeLogic in
 * LocalData.NoticeLogic) and then calls ProgramBase.DispForm. Before a notice wizard opens, the
 * main unit is asked over TCP for its notice state, and busy states end in a message instead.
 * After every screen opened from a button returns, MainUnitDataReset clears the downloaded "set"
 * folder and reloads settings and permissions. SetBtnEnable maps the AUTH1 to AUTH3 checks onto
 * which buttons are enabled.
 */
using System;
using Common.Base;
using System.Reflection;
using System.Windows.Forms;
using ARS_900PC.Base;
using AppCommon.Logic;
using Common;
using Common.Tcp;
using Common.Logic;

namespace ARS_900PC
{
    public partial class frmMainMenu : frmWinProcBase
    {
        /// <summary>
        /// Splash form handed in by the second constructor; it stays null with the parameterless
        /// constructor, which is why Load hides it through the null-conditional operator.
        /// </summary>
        private frmSplash frmSplash = null;

        /// <summary>
        /// Releaseメソッドがコールされたか否かの初期値
        /// </summary>
        private bool IsDisposedValue { get; set; }

        /// <summary>
        /// Builds the form with no splash and no login step; the title set after
        /// InitializeComponent replaces the designer's Text.
        /// </summary>
        public frmMainMenu()
        {
            InitializeComponent();

            this.Text = "ARS-900 制御用ソフト";
        }

        /// <summary>
        /// Builds the form when it is launched from the splash screen. When
        /// LocalData.Sequrity.PassUse is the string "1", a modal frmLogin runs before Load. A
        /// successful login (LocalData.LoginUserInfo.LoginStatus) hides this form and returns;
        /// otherwise the splash form's DialogResult is set to Cancel. With any other PassUse value
        /// no login is asked and Sequrity.LoginStatus is set to true directly.
        /// </summary>
        public frmMainMenu(frmSplash frmSp)
        {
            this.frmSplash = frmSp;
            InitializeComponent();

            this.Text = "ARS-900 制御用ソフト";

            if (LocalData.Sequrity.PassUse == "1")
            {
                using (frmLogin frm = new frmLogin())
                {
                    frm.ShowDialog(this);

                    if (LocalData.LoginUserInfo.LoginStatus)
                    {
                        this.Hide();
                        return;
                    }
                    else
                    {
                        // Nothing else in this constructor reacts to the refused login; the result
                        // is left on the splash form.
                        this.frmSplash.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            else
            {
                LocalData.Sequrity.LoginStatus = true;
            }
        }

        /// <summary>
        /// フォームロード時の処理を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainMenu_Load(object sender, EventArgs e)
        {
            // Hides the splash, clears leftover downloaded data and reloads settings, then applies
            // hover-state images and permission-dependent enable states. The order matters:
            // SetBtnEnable reads the permissions that MainUnitDataReset reloads through
            // Sequrity.Init.
            try
            {
                this.frmSplash?.Hide();
                MainUnitDataReset();
                ResetBtnImage();
                // Runs after ResetBtnImage, so for each enabled notice button its plain 01 image
                // replaces the _通知指定 image just chosen, until the next MouseLeave applies
                // NoticeSet again.
                SetBtnEnable();

                // Brings the menu to the front now that the splash is hidden.
                this.Activate();
            }
            catch (Exception ex)
            {
                // Failures above are only logged, in the form Namespace->Class->Method():message,
                // e.g. "ARS_900PC->frmMainMenu->FrmMainMenu_Load():" followed by the exception
                // text; the exception does not leave this handler.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// ワンタッチ通知ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOntNotice_Click(object sender, EventArgs e)
        {
            // Opens the one-touch notice wizard only when the main unit reports a state that
            // allows it. A CNoticeLogic over a new CTcpLogic to the configured address and port is
            // stored in LocalData.NoticeLogic so the opened screen can reach it, and the using
            // block disposes it after DispForm returns. An exception is logged and skips
            // ReleaseTcp; only Dispose then runs.
            try
            {
                // Both are filled by InitTcp through ref with the main unit's notice pattern and
                // notice type.
                byte mainUnitNotice = 0;
                byte mainUnitNoticeType = 0;
                using (LocalData.NoticeLogic = new CNoticeLogic(new CTcpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.TcpPort, 3000, 0, true), true))
                {
                    CNoticeLogic noticeLogic = LocalData.NoticeLogic;

                    // 本体に対し通知状態を問合
                    CResult cr = new CResult();
                    // Passes the TcpConnectDeley setting and queries the main unit; a false result
                    // leaves the message name, sub-code and texts in cr for the else branch.
                    bool ret = noticeLogic.InitTcp(Properties.Settings.Default.TcpConnectDeley, ref mainUnitNotice, ref mainUnitNoticeType, ref cr);
                    if (ret == true)
                    {
                        switch (mainUnitNotice)
                        {
                            // 本体操作中
                            case (byte)CNoticePattern.NoticePattern.OPERATING:
                                // The main unit is busy with its own operation: the state text
                                // comes from ConvOperatingStateToStr and no screen opens.
                                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotifyingNow, CMessageDlg.MsgSubCode.NONE, string.Empty,
                                    CTcpLogic.ConvOperatingStateToStr(mainUnitNotice));
                                break;
                            // 通知中顧客あり通常
                            case (byte)CNoticePattern.NoticePattern.NORMAL:
                            // 登録エラー顧客ファイル通知中
                            case (byte)CNoticePattern.NoticePattern.NEW_MEMBER_ERR_NOTICE:
                            // 自動判定（短中長期_生稼働）処理中
                            case (byte)CNoticePattern.NoticePattern.AUTO_RESULT:
                                // These three patterns go straight to the NoticeOsb screen;
                                // WizardMode is set to OneTouch before DispForm so the opened
                                // screen sees it on the shared NoticeLogic.
                                LocalData.NextChangeScreen = ScreenName.NoticeOsb;
                                noticeLogic.WizardMode = CNoticeLogic.WIZARD_MODE.OneTouch;
                                ProgramBase.DispForm(this);

                                // Clears the set folder and reloads settings once the wizard
                                // screen has returned.
                                MainUnitDataReset();
                                break;
                            // 通知中
                            case (byte)CNoticePattern.NoticePattern.NOTICE:
                            // 自動判定
                            case (byte)CNoticePattern.NoticePattern.AUTO:
                                // 通知中（取消待ち／通知区分選択中）
                                if ((mainUnitNoticeType == (byte)CNoticePattern.NoticeType.NOTICE_TYPE_CANCEL_WAIT)
                                || (mainUnitNoticeType == (byte)CNoticePattern.NoticeType.NOTICE_TYPE_KIND_SELECT))
                                {
                                    // During NOTICE or AUTO, only the cancel-wait and kind-select
                                    // types block the one-touch wizard; e.g. pattern NOTICE with
                                    // type NOTICE_TYPE_CANCEL_WAIT shows NotifyingNow with the
                                    // type's text, while the same pattern with any other type
                                    // opens NoticeOsb.
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotifyingNow, CMessageDlg.MsgSubCode.NONE, string.Empty,
                                        CTcpLogic.ConvNoticeTypeToStr(mainUnitNoticeType));
                                }
                                else
                                {
                                    LocalData.NextChangeScreen = ScreenName.NoticeOsb;
                                    noticeLogic.WizardMode = CNoticeLogic.WIZARD_MODE.OneTouch;                                 
                                    ProgramBase.DispForm(this);

                                    MainUnitDataReset();
                                }
                                break;
                            default:
                                // Any pattern not listed, including values outside the enum, shows
                                // MainUnitOperating.
                                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MainUnitOperating, CMessageDlg.MsgSubCode.NONE, "", "");
                                break;
                        }
                    }
                    else
                    {
                        CMessageDlg.ShowMessageDialog(this, cr.Name, cr.SubCode, cr.DetailMsg, cr.ArgMsg);
                    }
                    // TCP切断
                    noticeLogic.ReleaseTcp();
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// マニュアル通知ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManuNotice_Click(object sender, EventArgs e)
        {
            // Follows the same query-then-open flow as btnOntNotice_Click, but builds CNoticeLogic
            // with false as its second argument and opens ManualSelect in Manual mode. The
            // blocking types differ: during NOTICE or AUTO the manual wizard is refused for
            // SELECT, NOTICE and KIND_SELECT, but opens for CANCEL_WAIT, which the one-touch
            // button refuses.
            try
            {
                byte mainUnitNotice = 0;
                byte mainUnitNoticeType = 0;
                using (LocalData.NoticeLogic = new CNoticeLogic(new CTcpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.TcpPort, 3000, 0, true), false))
                {
                    CNoticeLogic noticeLogic = LocalData.NoticeLogic;

                    // 本体に対し通知状態を問合
                    CResult cr = new CResult();
                    bool ret = noticeLogic.InitTcp(Properties.Settings.Default.TcpConnectDeley, ref mainUnitNotice, ref mainUnitNoticeType, ref cr);
                    if (ret == true)
                    {
                        switch (mainUnitNotice)
                        {
                            // 本体操作中
                            case (byte)CNoticePattern.NoticePattern.OPERATING:
                                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotifyingNow, CMessageDlg.MsgSubCode.NONE, string.Empty,
                                    CTcpLogic.ConvOperatingStateToStr(mainUnitNotice));
                                break;
                            // 通知中顧客あり通常
                            case (byte)CNoticePattern.NoticePattern.NORMAL:
                            // 登録エラー顧客ファイル通知中
                            case (byte)CNoticePattern.NoticePattern.NEW_MEMBER_ERR_NOTICE:
                            // 自動判定（短中長期_生稼働）処理中
                            case (byte)CNoticePattern.NoticePattern.AUTO_RESULT:
                                LocalData.NextChangeScreen = ScreenName.ManualSelect;
                                noticeLogic.WizardMode = CNoticeLogic.WIZARD_MODE.Manual;
                                ProgramBase.DispForm(this);

                                MainUnitDataReset();
                                break;
                            // 通知中
                            case (byte)CNoticePattern.NoticePattern.NOTICE:
                            // 自動判定
                            case (byte)CNoticePattern.NoticePattern.AUTO:
                                switch (mainUnitNoticeType)
                                {
                                    case (byte)CNoticePattern.NoticeType.NOTICE_TYPE_SELECT:
                                    case (byte)CNoticePattern.NoticeType.NOTICE_TYPE_NOTICE:
                                    case (byte)CNoticePattern.NoticeType.NOTICE_TYPE_KIND_SELECT:
                                        // Example: pattern AUTO with NOTICE_TYPE_SELECT stops here
                                        // with the type's text; pattern AUTO with
                                        // NOTICE_TYPE_CANCEL_WAIT falls to default and opens
                                        // ManualSelect.
                                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotifyingNow, CMessageDlg.MsgSubCode.NONE, string.Empty,
                                            CTcpLogic.ConvNoticeTypeToStr(mainUnitNoticeType));
                                        break;
                                    default:
                                        LocalData.NextChangeScreen = ScreenName.ManualSelect;
                                        noticeLogic.WizardMode = CNoticeLogic.WIZARD_MODE.Manual;
                                        ProgramBase.DispForm(this);

                                        MainUnitDataReset();
                                        break;
                                }
                                break;
                            default:
                                // Unlisted patterns show MainUnitOperating, as in the one-touch
                                // handler.
                                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MainUnitOperating, CMessageDlg.MsgSubCode.NONE, "", "");
                                break;
                        }
                    }
                    else
                    {
                        // InitTcp returned false; the whole dialog content comes from cr.
                        CMessageDlg.ShowMessageDialog(this, cr.Name, cr.SubCode, cr.DetailMsg, cr.ArgMsg);
                    }
                    // TCP切断
                    noticeLogic.ReleaseTcp();
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 個人情報登録ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeData_Click(object sender, EventArgs e)
        {
            // Opens the data editing selection modally; no TCP session is created here, and this
            // handler has no try/catch.
            using (frmEditSelect frm = new frmEditSelect())
            {
                frm.ShowDialog(this);
            }
            // Clears the set folder and reloads settings once the dialog has closed.
            MainUnitDataReset();
        }

        /// <summary>
        /// 結果集計ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnResult_Click(object sender, EventArgs e)
        {
            // Creates a CNoticeLogic in LocalData.NoticeLogic before opening AggSelect, but calls
            // no InitTcp, so no notice-state check happens on this path; the object is disposed
            // when DispForm returns. The finally block reloads data even if opening the screen
            // threw.
            try
            {
                using (LocalData.NoticeLogic = new CNoticeLogic(new CTcpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.TcpPort, 3000, 0, true), false))
                {
                    LocalData.NextChangeScreen = ScreenName.AggSelect;
                    ProgramBase.DispForm(this);
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally
            {
                MainUnitDataReset();
            }
        }

        /// <summary>
        /// メンテナンスボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMainte_Click(object sender, EventArgs e)
        {         
                // Unlike the other screen buttons, maintenance also rebuilds button images and
                // enable states afterwards, so the permissions reloaded by MainUnitDataReset show
                // on the menu straight away.
                LocalData.NextChangeScreen = ScreenName.Mainte;
                ProgramBase.DispForm(this);
                MainUnitDataReset();
                ResetBtnImage();
                SetBtnEnable(); 
        }

        /// <summary>
        /// 終了ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // 閉じる
            this.Close();
        }

        /// <summary>
        /// 個人情報登録ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeData_MouseLeave(object sender, EventArgs e)
        {
            // Suffix 01 is the image used when the cursor is away, 02 the one while hovered, and
            // 03 the one SetBtnEnable sets when disabled; this button has no NoticeSet variant.
            this.btnMakeData.BackgroundImage = Properties.Resources.ARS900_ボタン_データ作成01;
        }

        /// <summary>
        /// 個人情報登録ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeData_MouseEnter(object sender, EventArgs e)
        {
            this.btnMakeData.BackgroundImage = Properties.Resources.ARS900_ボタン_データ作成02;
        }

        /// <summary>
        /// 結果集計ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResult_MouseLeave(object sender, EventArgs e)
        {
            // Same 01/02 swap as the data button, again with no NoticeSet variant.
            this.btnResult.BackgroundImage = Properties.Resources.ARS900_ボタン_結果集計01;
        }

        /// <summary>
        /// 結果集計ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResult_MouseEnter(object sender, EventArgs e)
        {
            this.btnResult.BackgroundImage = Properties.Resources.ARS900_ボタン_結果集計02;
        }

        /// <summary>
        /// ワンタッチ通知ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOntNotice_MouseLeave(object sender, EventArgs e)
        {
            // NoticeSet selects at most one notice button for its _通知指定 image: 2 for btnOntNotice,
            // 3 for btnManuNotice, 0 for btnRecOntNotice and 1 for btnRecManuNotice.
            if (Properties.Settings.Default.NoticeSet == 2)
            {
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知01_通知指定;
            }
            else
            {
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知01;
            }
        }

        /// <summary>
        /// ワンタッチ通知ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOntNotice_MouseEnter(object sender, EventArgs e)
        {
            // The hover image uses the same NoticeSet test as MouseLeave, so the _通知指定 variant
            // survives hovering.
            if (Properties.Settings.Default.NoticeSet == 2)
            {
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知02_通知指定;
            }
            else
            {
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知02;
            }
        }

        /// <summary>
        /// マニュアル通知ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManuNotice_MouseLeave(object sender, EventArgs e)
        {
            // Value 3 selects this button's _通知指定 image.
            if (Properties.Settings.Default.NoticeSet == 3)
            {
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知01_通知指定;
            }
            else
            {
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知01;
            }
        }

        /// <summary>
        /// マニュアル通知ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManuNotice_MouseEnter(object sender, EventArgs e)
        {
            // Same test as MouseLeave, giving the hovered _通知指定 image when NoticeSet is 3.
            if (Properties.Settings.Default.NoticeSet == 3)
            {
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知02_通知指定;
            }
            else
            {
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知02;
            }
        }

        /// <summary>
        /// 録音/ワンタッチ通知ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecOntNotice_MouseLeave(object sender, EventArgs e)
        {
            // btnRecOntNotice and btnRecManuNotice start with Visible set to false and have no
            // Click handler, yet ResetBtnImage and SetBtnEnable still keep their images current.
            if (Properties.Settings.Default.NoticeSet == 0)
            {
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知01_通知指定;
            }
            else
            {
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知01;
            }
        }

        /// <summary>
        /// 録音/ワンタッチ通知ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecOntNotice_MouseEnter(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.NoticeSet == 0)
            {
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知02_通知指定;
            }
            else
            {
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知02;
            }
        }

        /// <summary>
        /// 録音/マニュアル通知ーマウス離したイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecManuNotice_MouseLeave(object sender, EventArgs e)
        {
            // Value 1 selects this button's _通知指定 image.
            if (Properties.Settings.Default.NoticeSet == 1)
            {
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知01_通知指定;
            }
            else
            {
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知01;
            }
        }

        /// <summary>
        /// 録音/マニュアル通知ーマウスのカーソルを重ねるイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecManuNotice_MouseEnter(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.NoticeSet == 1)
            {
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知02_通知指定;
            }
            else
            {
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知02;
            }
        }

        /// <summary>
        /// The label is an 18 by 10 transparent patch on the background. Only a right-click while
        /// Shift is held opens frmMaintenanceCommand modally; any other click does nothing.
        /// </summary>
        private void lblMaintenance_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // SHIFTキーが押されている
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {//メンテモード画面
                        using (frmMaintenanceCommand frm = new frmMaintenanceCommand(true))
                        {
                            frm.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// ボタンイメージをリセットする
        /// </summary>
        private void ResetBtnImage()
        {
            // Replays each notice button's MouseLeave to apply its NoticeSet-based image; the
            // handlers never read the null sender and args. btnMakeData and btnResult are not
            // included.
            this.btnOntNotice_MouseLeave(null, null);
            this.btnManuNotice_MouseLeave(null, null);
            this.btnRecOntNotice_MouseLeave(null, null);
            this.btnRecManuNotice_MouseLeave(null, null);
        }

        /// <summary>
        /// ボタンイメージをセットする
        /// </summary>
        private void SetBtnEnable()
        {
            // AUTH1 controls all four notice buttons together, AUTH2 the data button and AUTH3 the
            // result button; maintenance and exit are not touched. A disabled button also gets its
            // 03 image so its look matches its state.
            if(LocalData.Sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH1))
            {
                this.btnOntNotice.Enabled = true;
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知01;
                this.btnManuNotice.Enabled = true;
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知01;
                this.btnRecOntNotice.Enabled = true;
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知01;
                this.btnRecManuNotice.Enabled = true;
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知01;
            }
            else
            {
                this.btnOntNotice.Enabled = false;
                this.btnOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ通知03;
                this.btnManuNotice.Enabled = false;
                this.btnManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_マニュアル通知03;
                this.btnRecOntNotice.Enabled = false;
                this.btnRecOntNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知03;
                this.btnRecManuNotice.Enabled = false;
                this.btnRecManuNotice.BackgroundImage = Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知03;
            }

            if (LocalData.Sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH2))
            {
                this.btnMakeData.Enabled = true;
                this.btnMakeData.BackgroundImage = Properties.Resources.ARS900_ボタン_データ作成01;
            }
            else
            {
                this.btnMakeData.Enabled = false;
                this.btnMakeData.BackgroundImage = Properties.Resources.ARS900_ボタン_データ作成03;
            }

            if (LocalData.Sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH3))
            {
                this.btnResult.Enabled = true;
                this.btnResult.BackgroundImage = Properties.Resources.ARS900_ボタン_結果集計01;
            }
            else
            {
                this.btnResult.Enabled = false;
                this.btnResult.BackgroundImage = Properties.Resources.ARS900_ボタン_結果集計03;
            }
        }


        /// <summary>
        ///  TFD内でのデータのリセット
        /// </summary>
        private void MainUnitDataReset()
        {
            // Deletes the set folder under LocalData.FileDownloadPathHistory, e.g. a history path
            // of D:\hist gives D:\hist\set. A failed delete shows DeleteErr but still goes on to
            // Initialize.
            CFileLogic fileLogic = new CFileLogic();

            if (!fileLogic.DeleteSetPath(LocalData.FileDownloadPathHistory + "\\" + "set"))
            {
                CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.SET_FILE, "", "");
            }
            Initialize();
        }

        /// <summary>
        /// 設定値をデータベースから読み直す（他の画面で変更された接続先や権限を反映する）
        /// </summary>
        private void Initialize()
        {
            // SetInitialData reloads the settings; if it fails, the dialog shows
            // logic.ErrorMessage and the return skips Sequrity.Init, so security state is not
            // re-initialised.
            using (CFileLogic logic = new CFileLogic())
            {
                if (!logic.SetInitialData())
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.SET_TBL, logic.ErrorMessage);
                    return;
                }
            }
            // Re-initialises security state after the settings reload; SetBtnEnable reads its
            // AuthCheck results.
            LocalData.Sequrity.Init();
        }

        /// <summary>
        /// Releaseメソッドがコールされる最初のタイミングでの処理が実装されています
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄されるときはtrue、アンマネージリソースだけ破棄されるときはfalse</param>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls return at once; the flag is set only after
            // base.Dispose completes, so an exception there leaves it false.
            if (this.IsDisposedValue) return;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            this.IsDisposedValue = true;
        }

    }


}

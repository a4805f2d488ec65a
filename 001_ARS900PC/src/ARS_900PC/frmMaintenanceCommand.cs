/*
 * Provides a maintenance window for exchanging raw binary commands with a device over TCP, written
 * and shown as hex text. The remote address and port are read from the settings database at load,
 * and the connect button builds a CTcpLogic on a worker task that the UI waits on for up to 30 s
 * behind a processing message. Typed hex becomes bytes in HexTextToBinary and is sent and answered
 * through CmdProc. Every send, reply, status change and error is formatted as a dashed,
 * timestamped block that goes both to the receive box and to the chosen log file. Two timers share
 * the TcpClient field: RecvTimer drains unsolicited packets every 100 ms, and KeepTimer resends
 * the keep command at a set interval while connected.
 */
using ARS_900PC.Base;
using Common.Base;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using Common.Tcp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ARS_900PC
{
    /// <summary>
    /// メンテナンスコマンド画面クラス
    /// </summary>
    public class frmMaintenanceCommand : frmWinProcBase
    {
        #region フィールド

        /// <summary>共通設定 読取り項目</summary>
        private readonly List<TAB_SETTING> READ_LIST_TCP_SETTING = new List<TAB_SETTING>() 
        {
            CDbTable_Setting.MakeSettingItem("Network", "IpAddress")
            , CDbTable_Setting.MakeSettingItem("Network", "TcpPort")
        };

        /// <summary>ログファイル</summary>
        private CLogFile Log = new CLogFile();

        /// <summary>IDisposableの実装チェック用フラグ</summary>
        private bool IsDisposedValue { get; set; } = false;

        /// <summary>保守画面</summary>
        private List<frmMaintenanceCommand> MaintenanceCommands = new List<frmMaintenanceCommand>();

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// Tcpクライアント
        /// </summary>
        public CTcpLogic TcpClient = null;

        /// <summary>
        /// 定期通信タイマー。
        /// </summary>
        private System.Timers.Timer KeepTimer = null;
        /// <summary>
        /// 受信処理タイマー。１００ｍｓ定期で受信処理を行う。
        /// </summary>
        private System.Timers.Timer RecvTimer = null;

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="master">true:マスター画面</param>
        public frmMaintenanceCommand(bool master = false)
        {
            InitializeComponent();
            // Only the master window offers the button for opening more windows; extra windows
            // also drop the background image.
            if (master)
            {
                btnAdd.Visible = true;
            }
            else
            {
                btnAdd.Visible = false;
                this.BackgroundImage = null;
            }
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handlers write to
            // txtReceive through Invoke.
            KeepTimer = new System.Timers.Timer();
            KeepTimer.Elapsed += OnElapsed_KeepTimer;
            KeepTimer.Interval = 30000;
            // Setting the value fires nudKeepInterval_ValueChanged, which recomputes the interval
            // as 30 × 1000 = 30000 ms. The designer's value of 100 was set before that handler was
            // attached, so it never reached the timer.
            nudKeepInterval.Value = 30;
            RecvTimer = new System.Timers.Timer();
            RecvTimer.Elapsed += OnElapsed_RecvTimer;
            // RecvTimer is created stopped and is started only in the Load handler.
            RecvTimer.Interval = 100;
            
            string[] items = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                .Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                .Select( s => s.ToString())
                .Where( w => w != @"127.0.0.1")
                .ToArray();
            cmbLocalIPList.Items.AddRange(items);
            iptxbLocalIpAdr.IPString = items.FirstOrDefault();
            // Called directly with null arguments to apply the initial unchecked layout, since
            // CheckedChanged fires only on a change.
            chkFixLocalPort_CheckedChanged(null, null);
        }

        #endregion コンストラクタ

        #region イベント処理

        /// <summary>
        /// LOADイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMaintenanceCommand_Load(object sender, EventArgs e)
        {
            // Works on a copy so ReadSet's ref parameter cannot replace or resize the field's
            // list; the copy still holds the same TAB_SETTING objects.
            var lstTabSet = new List<TAB_SETTING>(READ_LIST_TCP_SETTING);
            if (ReadSet(ref lstTabSet))
            {
                // A missing key yields null through the null-conditional operator; on a read
                // failure ReadSet has already shown a dialog and neither field is filled.
                iptxbIpAdr.IPString = lstTabSet.FirstOrDefault(x => x.KeyName == "IpAddress")?.KeyValue;
                txbPortNo.Text = lstTabSet.FirstOrDefault(x => x.KeyName == "TcpPort")?.KeyValue;
            }
            // Polling starts whether or not the settings were read; the handler returns early
            // while TcpClient is null.
            RecvTimer.Start();
        }

        /// <summary>
        /// 定期通信間隔値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudKeepInterval_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Function.ToInt receives the box minimum as its second argument. The box value is
                // in seconds, so 5 becomes an interval of 5000 ms.
                var val = Function.ToInt(nudKeepInterval.Value, (int)nudKeepInterval.Minimum);
                KeepTimer.Interval = val * 1000;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        /// <summary>
        /// KeepTimer(定期通信処理)のエレープスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnElapsed_KeepTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Stopping first keeps a slow send, which can wait up to 30 s in CmdProc, from
                // overlapping the next tick; the finally block decides whether to restart.
                KeepTimer.Stop();

                // The keep command is hex text handled like a manual send but labelled as a keep
                // send. It is skipped while unchecked or disconnected, though the timer keeps
                // ticking while connected.
                if (chkKeepCmd.Checked)
                {
                    if (TcpClient?.TcpStatus() ?? false)
                    {
                        CmdProc(txtKeepCmd.Text, true);
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            finally
            {
                // Restarts only while connected, so after a lost connection keep sends stop until
                // btnConnect_Click starts the timer again.
                if (TcpClient?.TcpStatus() ?? false)
                {
                    KeepTimer.Start();
                }
                else
                {
                    lblConnectStatus.Text = "未接続";
                }
            }
        }

        /// <summary>
        /// RecvTimer(受信バッファ確認)のエレープスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnElapsed_RecvTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Stopped while draining so ticks cannot overlap; the finally block restarts it
                // even after the early return below, so polling continues until a client exists.
                RecvTimer.Stop();

                var res = true;
                var tmp = new StringBuilder(256);
                // Each dequeued packet comes back through this ref buffer.
                var rDA = new byte[256];

                if (TcpClient == null)
                {
                    return;
                }
                do
                {
                    // Loops until the queue reports no more data, so every packet waiting at a
                    // tick is shown in one pass, each in its own block.
                    res = TcpClient.CheckRecvDataAllPacQue(ref rDA);
                    if (res)
                    {
                        tmp.Clear();
                        tmp.AppendLine(new string('-', 48));
                        tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                        tmp.AppendLine("受信データ");
                        tmp.AppendLine(BinaryToHexText(rDA));
                        tmp.AppendLine(new string('-', 48));

                        // The timer thread is not the UI thread, so the append runs through
                        // Invoke; the same text then goes to the log path chosen with btnLog.
                        this.Invoke((MethodInvoker)delegate
                        {
                            txtReceive.Focus();
                            txtReceive.AppendText(tmp.ToString());
                        });
                        Log.WriteLog(tmp.ToString(), txtlogPath.Text);
                    }
                } while (res);
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            finally
            {
                RecvTimer.Start();
            }
        }

        /// <summary>
        /// 接続ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The form stays disabled while connecting and is re-enabled in finally, whatever the
            // outcome.
            lblConnectStatus.Text = "接続中...";
            lblConnectStatus.ForeColor = Color.Black;
            this.Enabled = false;

            var res = true;
            var tRes = false;
            var ret = new CResult();
            IPEndPoint localEP = null;
            try
            {
                if (chkFixLocalPort.Checked)
                {
                    localEP = new IPEndPoint(IPAddress.Parse("0.0.0.0"), Function.NullToZero(txbLocalPortNo.Text));
                }
                // The connect runs on a worker task so the UI thread can show the processing
                // message; res and ret are written by that task and read after the wait.
                var task = Task.Run(() =>
                {
                    // Any previous client is disconnected and disposed before the field is
                    // replaced, so the window holds one client at a time.
                    TcpTerminate();
                    TcpClient = new CTcpLogic(iptxbIpAdr.IPString, Function.NullToZero(txbPortNo.Text), 30000,
                        0, true)
                    {
                        ConnectDeley = ARS_900PC.Properties.Settings.Default.TcpConnectDeley,
                        LocalIPEndPoint = localEP,
                    };

                    res = TcpClient.ConnectBinary();
                    if (!res)
                    {
                        // Error details are stored in ret so the dialog can be shown on the UI
                        // thread after the wait.
                        ret.Set(CMessageDlg.MsgName.TcpTestErr, CMessageDlg.MsgSubCode.DEVICE, TcpClient.ErrorCode, TcpClient.ErrorMessage, new string[] { "接続エラー" });
                    }
                });
                ProgramBase.ShowProcessingMessage(() =>
                {
                    // Waits at most 30000 ms; tRes is false if the task has not finished by then.
                    tRes = task.Wait(30000);
                }, null);

                // A timeout takes precedence over the task's own result, since res may not have
                // been set yet.
                if (!tRes)
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.TimeElapsedProcessingInterruption, CMessageDlg.MsgSubCode.DEVICE, "", "");
                    res = false;
                }
                else if (!res)
                {
                    CMessageDlg.ShowMessageDialog(this, ret.Name, ret.SubCode, ret.DetailMsg, ret.ArgMsg);
                }
                // KeepTimer starts only if the client reports a live connection, so a failed
                // connect leaves keep sends off.
                if (TcpClient?.TcpStatus() ?? false)
                {
                    KeepTimer.Start();
                }
            }
            catch (Exception ex)
            {
                res = false;
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.TcpTestErr, CMessageDlg.MsgSubCode.DEVICE, ex.Message, new string[] { "接続エラー" });
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            finally
            {
                this.Enabled = true;
                // res is false after a timeout, a failed ConnectBinary or an exception; the label
                // text is also appended to the receive box and the log.
                lblConnectStatus.Text = res ? "接続成功" : "接続失敗";
                lblConnectStatus.ForeColor = res ? Color.Green : Color.Red;

                var tmp = new StringBuilder(256);
                tmp.AppendLine(new string('-', 48));
                tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                tmp.AppendLine(lblConnectStatus.Text);
                tmp.AppendLine(new string('-', 48));
                this.Invoke((MethodInvoker)delegate
                {
                    txtReceive.Focus();
                    txtReceive.AppendText(tmp.ToString());
                });
                Log.WriteLog(tmp.ToString(), txtlogPath.Text);
            }
        }

        /// <summary>
        /// 切断ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // KeepTimer is stopped before the client is released, so no new keep tick starts a
                // send on it. RecvTimer keeps running and idles while TcpClient is null.
                KeepTimer.Stop();
                lblConnectStatus.Text = "切断中...";
                lblConnectStatus.ForeColor = Color.Black;
                TcpTerminate();
                lblConnectStatus.Text = "未接続";

                var tmp = new StringBuilder(256);
                tmp.AppendLine(new string('-', 48));
                tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                tmp.AppendLine(lblConnectStatus.Text);
                tmp.AppendLine(new string('-', 48));
                this.Invoke((MethodInvoker)delegate
                {
                    txtReceive.Focus();
                    txtReceive.AppendText(tmp.ToString());
                });
                Log.WriteLog(tmp.ToString(), txtlogPath.Text);
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        /// <summary>
        /// 画面追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Extra windows are created as non-master, so they cannot open further windows; each
            // has its own client and timers and is owned by this window.
            var form = new frmMaintenanceCommand();
            form.Show(this);
            // Tracked so Dispose can close them together with this window.
            MaintenanceCommands.Add(form);
        }

        /// <summary>
        /// Sendボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // When not connected, the connect handler runs first; if that still leaves no
                // connection, the send is dropped.
                if (TcpClient?.TcpStatus() != true)
                {
                    btnConnect_Click(null, null);
                    if (TcpClient?.TcpStatus() != true)
                    {
                        return;
                    }
                }
                // Manual sends use the send box text and are labelled as sent data.
                CmdProc(txtSend.Text, false);

            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        /// <summary>
        /// 送信クリアボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendClear_Click(object sender, EventArgs e)
        {
            txtSend.Clear();
        }

        /// <summary>
        /// 受信クリアボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReceiveClear_Click(object sender, EventArgs e)
        {
            txtReceive.Clear();
        }

        /// <summary>
        /// ログ参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLog_Click(object sender, EventArgs e)
        {
            using (var sdlg = new System.Windows.Forms.SaveFileDialog())
            {
                // ダイアログを表示する
                sdlg.Filter = "ログファイル (*.log)|*.log";
                // Picking an existing file raises no overwrite prompt. The chosen path is used by
                // every later WriteLog call in this window, and Cancel keeps the previous path.
                sdlg.OverwritePrompt = false;
                if (sdlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    // 選択したファイルパスを設定する。
                    txtlogPath.Text = sdlg.FileName;
                }
            }
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// テキストボックス文字入力制限（数値と制御文字以外の入力を無効）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbPortNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            //押されたキーが 0～9でない場合は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                e.KeyChar != '\b')
            {
                // Handled = true discards the key, so only the digits 0 to 9 and backspace reach
                // the box; both port boxes share this handler.
                e.Handled = true;
            }
        }

        /// <summary>
        /// ローカルポート固定チェックボックス値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFixLocalPort_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the label and the local port box; the local IP box and address list
            // are hidden in both branches.
            if (chkFixLocalPort.Checked)
            {
                lblLocal.Visible = true;
                iptxbLocalIpAdr.Visible = false;
                txbLocalPortNo.Visible = true;
                cmbLocalIPList.Visible = false;
            }
            else
            {
                lblLocal.Visible = false;
                iptxbLocalIpAdr.Visible = false;
                txbLocalPortNo.Visible = false;
                cmbLocalIPList.Visible = false;
            }
        }

        /// <summary>
        /// ローカルIP入力コンボボックス選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLocalIPList_SelectedIndexChanged(object sender, EventArgs e)
        {
            iptxbLocalIpAdr.IPString = cmbLocalIPList.Text;
        }

        #endregion イベント処理

        #region  プライベートメソッド

        /// <summary>
        /// 共通のデータベース情報を取得
        /// </summary>
        /// <param name="tabSet">システム設定取得</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool ReadSet(ref List<TAB_SETTING> tabSet)
        {
            var result = true;
            try
            {
                // Both objects are disposed when the block ends, whether the read succeeded or
                // not.
                using (var dbSysConf = new CSqLite())
                using (var dbTable = new CDbTable_Setting(dbSysConf))
                {
                    //データベースオープン
                    if (!dbSysConf.Open(false, true))
                    {
                        // Each failure shows a dialog whose subcode names the stage (database or
                        // settings table) and makes the method return false; an exception is only
                        // logged.
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.DB, dbSysConf.ErrorMessage, "");
                        result = false;
                    }
                    if (result)
                    {
                        // Reads values for the requested keys into tabSet, which the caller then
                        // searches by KeyName.
                        if (!dbTable.ReadSystemSetting(ref tabSet, false)) //システム設定読込
                        {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.SET_TBL, dbTable.ErrorMessage, "");
                            result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            return result;
        }

        /// <summary>
        /// TCPクライアントの切断とインスタンス解放を行う。
        /// </summary>
        private void TcpTerminate()
        {
            try
            {
                // The null-conditional calls do nothing when no client exists, so this can run
                // before the first connect and again after a disconnect.
                TcpClient?.DisConnect();
                TcpClient?.Dispose();
                TcpClient = null;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

        }

        /// <summary>
        /// 16進数テキストからバイナリ配列を生成
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private byte[] HexTextToBinary(string txt)
        {
            // Non-hex characters are skipped, so spaces, dashes and line breaks, including those
            // BinaryToHexText writes, may separate bytes. For example, "1A 2-b3" gives 0x1A, 0x2B,
            // 0x30.
            var bBuf = new byte[] { };
            var xBuf = new byte[] { 0 };
            var hi = true;
            foreach (var c in txt)
            {
                var h = 0;
                switch (c)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case 'A':
                    case 'B':
                    case 'C':
                    case 'D':
                    case 'E':
                    case 'F':
                    case 'a':
                    case 'b':
                    case 'c':
                    case 'd':
                    case 'e':
                    case 'f':
                        h = Convert.ToInt32(c.ToString(), 16);
                        if (hi)
                        {
                            // The first digit of a pair becomes the high nibble; 'b' gives 11 ×
                            // 0x10 = 0xB0.
                            xBuf[0] = (byte)(h * 0x10);
                        }
                        else
                        {
                            // The second digit fills the low nibble; the high part is at most 0xF0
                            // and the low at most 0x0F, so the sum fits in a byte.
                            xBuf[0] += (byte)h;
                            // ToArray copies the byte out before xBuf is reset for the next pair.
                            bBuf = bBuf.Concat(xBuf).ToArray();
                            xBuf[0] = 0x00;
                        }
                        hi = !hi;
                        break;
                    default:
                        break;
                }
            }
            // An odd digit count leaves a pending high nibble, which is emitted with a zero low
            // nibble, as with the final 3 becoming 0x30; text with no hex digits returns an empty
            // array.
            if (!hi)
            {
                bBuf = bBuf.Concat(xBuf).ToArray();
            }
            return bBuf;
        }

        /// <summary>
        /// バイナリ配列を16進数テキストに変換
        /// </summary>
        /// <param name="dat"></param>
        /// <returns></returns>
        private string BinaryToHexText(byte[] dat)
        {
            // Writes 16 bytes per line as uppercase two-digit hex, with a dash after the eighth
            // byte and spaces elsewhere. For the 18 bytes 00 to 11 the result is "00 01 02 03 04
            // 05 06 07-08 09 0A 0B 0C 0D 0E 0F", a CRLF, then "10 11".
            var sb = new StringBuilder(256);
            var i = 0;
            foreach (var d in dat)
            {
                // The post-increment compares the zero-based position before counting it, so 7 and
                // 15 are the eighth and sixteenth bytes; resetting at 16 starts each line at 0.
                switch (i++)
                {
                    case 7:
                        sb.Append($@"{d:X2}-");
                        break;
                    case 15:
                        sb.Append($"{d:X2}\r\n");
                        break;
                    default:
                        sb.Append($"{d:X2} ");
                        break;
                }

                if (i >= 16)
                {
                    i = 0;
                }
            }
            // Trim drops the space or CRLF after the last byte; an empty array gives an empty
            // string.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// コマンド処理
        /// </summary>
        /// <param name="sndText">16進テキスト</param>
        /// <param name="keep">true:定期通信</param>
        private void CmdProc(string sndText, bool keep)
        {
            try
            {
                var res = true;
                StringBuilder tmp;
                // Blank text, or text with no hex digits, sends nothing and writes no log block.
                if (string.IsNullOrWhiteSpace(sndText))
                {
                    return;
                }
                byte[] sDA = HexTextToBinary(sndText);
                if (sDA.Length == 0)
                {
                    return;
                }

                tmp = new StringBuilder(256);
                tmp.AppendLine(new string('-', 48));
                tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                tmp.AppendLine(keep ? "定期通信" : "送信データ");
                tmp.AppendLine(BinaryToHexText(sDA));
                // CmdProc also runs on the KeepTimer thread, so the UI append goes through Invoke.
                this.Invoke((MethodInvoker)delegate
                {
                    txtReceive.Focus();
                    txtReceive.AppendText(tmp.ToString());
                });
                Log.WriteLog(tmp.ToString(), txtlogPath.Text);

                var rDA = new byte[0];
                // The exchange runs on a worker task between WaitTcpSend and WaitTcpRelease on the
                // client, and the UI waits up to 30000 ms behind the processing message; the reply
                // comes back in rDA through the ref argument.
                var task = Task.Run(() =>
                {
                    TcpClient.WaitTcpSend();
                    res = TcpClient.SendRecvBinary(sDA, ref rDA);
                    TcpClient.WaitTcpRelease();
                });
                var tRes = false;
                ProgramBase.ShowProcessingMessage(() =>
                {
                    tRes = task.Wait(30000);
                }, null);

                // A timeout and a send error each get their own block, and a timeout forces res to
                // false for the reply check below.
                if (!tRes)
                {
                    tmp.Clear();
                    tmp.AppendLine(new string('-', 48));
                    tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                    tmp.AppendLine("タイムアウト");
                    tmp.AppendLine(new string('-', 48));
                    this.Invoke((MethodInvoker)delegate
                    {
                        txtReceive.Focus();
                        txtReceive.AppendText(tmp.ToString());
                    });
                    Log.WriteLog(tmp.ToString(), txtlogPath.Text);
                    res = false;
                }
                else if (!res)
                {
                    tmp.Clear();
                    tmp.AppendLine(new string('-', 48));
                    tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                    tmp.AppendLine($"{"エラー発生(" + TcpClient.ErrorMessage + ")"}");
                    tmp.AppendLine(new string('-', 48));
                    this.Invoke((MethodInvoker)delegate
                    {
                        txtReceive.Focus();
                        txtReceive.AppendText(tmp.ToString());
                    });
                    Log.WriteLog(tmp.ToString(), txtlogPath.Text);
                }
                // A reply block is written only when bytes came back. With res true it shows
                // ErrorCode and a hex dump of the reply; with res false it shows ErrorCode and
                // ErrorMessage instead of the bytes.
                if (rDA.Length != 0)
                {
                    tmp.Clear();
                    tmp.AppendLine(new string('-', 48));
                    tmp.AppendLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}");
                    if (res)
                    {
                        tmp.AppendLine($"受信データ【{TcpClient.ErrorCode}】");
                        tmp.AppendLine(BinaryToHexText(rDA));
                    }
                    else
                    {
                        tmp.AppendLine($"受信エラー【{TcpClient.ErrorCode}】");
                        tmp.AppendLine(TcpClient.ErrorMessage);
                    }
                    tmp.AppendLine(new string('-', 48));
                    this.Invoke((MethodInvoker)delegate
                    {
                        txtReceive.Focus();
                        txtReceive.AppendText(tmp.ToString());
                    });
                    Log.WriteLog(tmp.ToString(), txtlogPath.Text);
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        #endregion プライベートメソッド

        #region IDisposeの実装

        /// <summary>
        /// 解放時のイベント処理
        /// </summary>
        /// <param name="disposing">マネージオブジェクトの解放済フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the timers, client and extra windows are
            // released once.
            if (IsDisposedValue)
                return;

            if (disposing)
            {
                // Stops both timers, then closes the connection and every added window before the
                // base form releases its controls.
                KeepTimer?.Stop();
                KeepTimer?.Dispose();
                RecvTimer?.Stop();
                RecvTimer?.Dispose();
                TcpTerminate();
                foreach (var form in MaintenanceCommands)
                {
                    form?.Close();
                }
                MaintenanceCommands.Clear();
                MaintenanceCommands = null;
                // components is not assigned in InitializeComponent, so this null-conditional call
                // does nothing here.
                components?.Dispose();
            }
            base.Dispose(disposing);
            IsDisposedValue = true;
        }

        #endregion IDisposeの実装

        #region コンポーネント　デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.CheckBox chkKeepCmd;
        private System.Windows.Forms.GroupBox gbxIpAdr;
        private Common.Controls.UCIPTextBox iptxbIpAdr;
        private System.Windows.Forms.TextBox txbPortNo;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblIpAdr;
        private System.Windows.Forms.Label lblConnectStatus;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TableLayoutPanel tlpMainte;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox txtSend;
        /// <summary>
        /// Read-only transcript that collects every send, reply, status and error block.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtReceive;
        private System.Windows.Forms.Button btnDisConnect;
        private System.Windows.Forms.Button btnSendClear;
        private System.Windows.Forms.Button btnReceiveClear;
        /// <summary>
        /// Hex text resent by KeepTimer while chkKeepCmd is checked.
        /// </summary>
        private System.Windows.Forms.TextBox txtKeepCmd;
        /// <summary>
        /// Log file path passed to every WriteLog call; it is set through btnLog's save dialog.
        /// </summary>
        private System.Windows.Forms.TextBox txtlogPath;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Keep-send interval in seconds, with a minimum of 1 and the control's default maximum of
        /// 100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudKeepInterval;
        /// <summary>
        /// Local port used only while chkFixLocalPort is checked; preset to 60000 and limited to 5
        /// characters.
        /// </summary>
        private System.Windows.Forms.TextBox txbLocalPortNo;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.Label lblRemote;
        private Common.Controls.UCIPTextBox iptxbLocalIpAdr;
        private System.Windows.Forms.CheckBox chkFixLocalPort;
        private System.Windows.Forms.ComboBox cmbLocalIPList;

        /// <summary>
        ///  デザイナー サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintenanceCommand));
            this.btnExit = new System.Windows.Forms.Button();
            this.chkKeepCmd = new System.Windows.Forms.CheckBox();
            this.gbxIpAdr = new System.Windows.Forms.GroupBox();
            this.nudKeepInterval = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtKeepCmd = new System.Windows.Forms.TextBox();
            this.lblConnectStatus = new System.Windows.Forms.Label();
            this.lblLocal = new System.Windows.Forms.Label();
            this.lblRemote = new System.Windows.Forms.Label();
            this.lblIpAdr = new System.Windows.Forms.Label();
            this.chkFixLocalPort = new System.Windows.Forms.CheckBox();
            this.txbLocalPortNo = new System.Windows.Forms.TextBox();
            this.txbPortNo = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.btnDisConnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.iptxbLocalIpAdr = new Common.Controls.UCIPTextBox();
            this.iptxbIpAdr = new Common.Controls.UCIPTextBox();
            this.cmbLocalIPList = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.tlpMainte = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtSend = new System.Windows.Forms.RichTextBox();
            this.btnSendClear = new System.Windows.Forms.Button();
            this.txtlogPath = new System.Windows.Forms.TextBox();
            this.txtReceive = new System.Windows.Forms.RichTextBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnReceiveClear = new System.Windows.Forms.Button();
            this.gbxIpAdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepInterval)).BeginInit();
            this.tlpMainte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.Location = new System.Drawing.Point(637, 345);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "閉じる";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // chkKeepCmd
            // 
            this.chkKeepCmd.AutoSize = true;
            this.chkKeepCmd.Location = new System.Drawing.Point(294, 11);
            this.chkKeepCmd.Name = "chkKeepCmd";
            this.chkKeepCmd.Size = new System.Drawing.Size(72, 16);
            this.chkKeepCmd.TabIndex = 10;
            this.chkKeepCmd.Text = "定期通信";
            this.chkKeepCmd.UseVisualStyleBackColor = true;
            // 
            // gbxIpAdr
            // 
            this.gbxIpAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxIpAdr.Controls.Add(this.nudKeepInterval);
            this.gbxIpAdr.Controls.Add(this.btnAdd);
            this.gbxIpAdr.Controls.Add(this.txtKeepCmd);
            this.gbxIpAdr.Controls.Add(this.lblConnectStatus);
            this.gbxIpAdr.Controls.Add(this.lblLocal);
            this.gbxIpAdr.Controls.Add(this.lblRemote);
            this.gbxIpAdr.Controls.Add(this.lblIpAdr);
            this.gbxIpAdr.Controls.Add(this.chkFixLocalPort);
            this.gbxIpAdr.Controls.Add(this.chkKeepCmd);
            this.gbxIpAdr.Controls.Add(this.txbLocalPortNo);
            this.gbxIpAdr.Controls.Add(this.txbPortNo);
            this.gbxIpAdr.Controls.Add(this.lblPortNo);
            this.gbxIpAdr.Controls.Add(this.btnDisConnect);
            this.gbxIpAdr.Controls.Add(this.btnConnect);
            this.gbxIpAdr.Controls.Add(this.iptxbLocalIpAdr);
            this.gbxIpAdr.Controls.Add(this.iptxbIpAdr);
            this.gbxIpAdr.Controls.Add(this.cmbLocalIPList);
            this.gbxIpAdr.Location = new System.Drawing.Point(3, 3);
            this.gbxIpAdr.Name = "gbxIpAdr";
            this.gbxIpAdr.Size = new System.Drawing.Size(740, 63);
            this.gbxIpAdr.TabIndex = 0;
            this.gbxIpAdr.TabStop = false;
            this.gbxIpAdr.Text = "接続先";
            // 
            // nudKeepInterval
            // 
            this.nudKeepInterval.Location = new System.Drawing.Point(362, 8);
            this.nudKeepInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudKeepInterval.Name = "nudKeepInterval";
            this.nudKeepInterval.Size = new System.Drawing.Size(40, 19);
            this.nudKeepInterval.TabIndex = 11;
            this.nudKeepInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudKeepInterval.ValueChanged += new System.EventHandler(this.nudKeepInterval_ValueChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(672, 33);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(62, 24);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "画面追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtKeepCmd
            // 
            this.txtKeepCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeepCmd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKeepCmd.Location = new System.Drawing.Point(408, 8);
            this.txtKeepCmd.Name = "txtKeepCmd";
            this.txtKeepCmd.Size = new System.Drawing.Size(326, 19);
            this.txtKeepCmd.TabIndex = 12;
            // 
            // lblConnectStatus
            // 
            this.lblConnectStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnectStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblConnectStatus.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConnectStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectStatus.Location = new System.Drawing.Point(500, 36);
            this.lblConnectStatus.Name = "lblConnectStatus";
            this.lblConnectStatus.Size = new System.Drawing.Size(234, 18);
            this.lblConnectStatus.TabIndex = 15;
            this.lblConnectStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Location = new System.Drawing.Point(6, 46);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(43, 12);
            this.lblLocal.TabIndex = 6;
            this.lblLocal.Text = "ローカル";
            // 
            // lblRemote
            // 
            this.lblRemote.AutoSize = true;
            this.lblRemote.Location = new System.Drawing.Point(6, 27);
            this.lblRemote.Name = "lblRemote";
            this.lblRemote.Size = new System.Drawing.Size(39, 12);
            this.lblRemote.TabIndex = 3;
            this.lblRemote.Text = "リモート";
            // 
            // lblIpAdr
            // 
            this.lblIpAdr.AutoSize = true;
            this.lblIpAdr.Location = new System.Drawing.Point(54, 9);
            this.lblIpAdr.Name = "lblIpAdr";
            this.lblIpAdr.Size = new System.Drawing.Size(51, 12);
            this.lblIpAdr.TabIndex = 0;
            this.lblIpAdr.Text = "IPアドレス";
            // 
            // chkFixLocalPort
            // 
            this.chkFixLocalPort.AutoSize = true;
            this.chkFixLocalPort.Location = new System.Drawing.Point(116, 8);
            this.chkFixLocalPort.Name = "chkFixLocalPort";
            this.chkFixLocalPort.Size = new System.Drawing.Size(86, 16);
            this.chkFixLocalPort.TabIndex = 1;
            this.chkFixLocalPort.TabStop = false;
            this.chkFixLocalPort.Text = "ローカル固定";
            this.chkFixLocalPort.UseVisualStyleBackColor = true;
            this.chkFixLocalPort.CheckedChanged += new System.EventHandler(this.chkFixLocalPort_CheckedChanged);
            // 
            // txbLocalPortNo
            // 
            this.txbLocalPortNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txbLocalPortNo.Location = new System.Drawing.Point(220, 43);
            this.txbLocalPortNo.MaxLength = 5;
            this.txbLocalPortNo.Name = "txbLocalPortNo";
            this.txbLocalPortNo.Size = new System.Drawing.Size(49, 19);
            this.txbLocalPortNo.TabIndex = 9;
            this.txbLocalPortNo.Text = "60000";
            this.txbLocalPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbLocalPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPortNo_KeyPress);
            // 
            // txbPortNo
            // 
            this.txbPortNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txbPortNo.Location = new System.Drawing.Point(220, 24);
            this.txbPortNo.MaxLength = 5;
            this.txbPortNo.Name = "txbPortNo";
            this.txbPortNo.Size = new System.Drawing.Size(49, 19);
            this.txbPortNo.TabIndex = 5;
            this.txbPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPortNo_KeyPress);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(218, 9);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(57, 12);
            this.lblPortNo.TabIndex = 2;
            this.lblPortNo.Text = "ポート番号";
            // 
            // btnDisConnect
            // 
            this.btnDisConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisConnect.Location = new System.Drawing.Point(394, 32);
            this.btnDisConnect.Name = "btnDisConnect";
            this.btnDisConnect.Size = new System.Drawing.Size(100, 25);
            this.btnDisConnect.TabIndex = 14;
            this.btnDisConnect.Text = "切断";
            this.btnDisConnect.UseVisualStyleBackColor = false;
            this.btnDisConnect.Click += new System.EventHandler(this.btnDisConnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnConnect.Location = new System.Drawing.Point(288, 32);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 25);
            this.btnConnect.TabIndex = 13;
            this.btnConnect.Text = "接続";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // iptxbLocalIpAdr
            // 
            this.iptxbLocalIpAdr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iptxbLocalIpAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iptxbLocalIpAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iptxbLocalIpAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iptxbLocalIpAdr.Location = new System.Drawing.Point(56, 43);
            this.iptxbLocalIpAdr.Name = "iptxbLocalIpAdr";
            this.iptxbLocalIpAdr.Size = new System.Drawing.Size(150, 18);
            this.iptxbLocalIpAdr.TabIndex = 7;
            // 
            // iptxbIpAdr
            // 
            this.iptxbIpAdr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iptxbIpAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iptxbIpAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iptxbIpAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iptxbIpAdr.Location = new System.Drawing.Point(56, 24);
            this.iptxbIpAdr.Name = "iptxbIpAdr";
            this.iptxbIpAdr.Size = new System.Drawing.Size(150, 18);
            this.iptxbIpAdr.TabIndex = 4;
            // 
            // cmbLocalIPList
            // 
            this.cmbLocalIPList.FormattingEnabled = true;
            this.cmbLocalIPList.Location = new System.Drawing.Point(56, 41);
            this.cmbLocalIPList.Name = "cmbLocalIPList";
            this.cmbLocalIPList.Size = new System.Drawing.Size(164, 20);
            this.cmbLocalIPList.TabIndex = 8;
            this.cmbLocalIPList.SelectedIndexChanged += new System.EventHandler(this.cmbLocalIPList_SelectedIndexChanged);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.SystemColors.Control;
            this.btnSend.Location = new System.Drawing.Point(637, 101);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 46);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tlpMainte
            // 
            this.tlpMainte.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainte.ColumnCount = 1;
            this.tlpMainte.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainte.Controls.Add(this.gbxIpAdr, 0, 0);
            this.tlpMainte.Controls.Add(this.splitContainer1, 0, 1);
            this.tlpMainte.Location = new System.Drawing.Point(12, 12);
            this.tlpMainte.Name = "tlpMainte";
            this.tlpMainte.RowCount = 2;
            this.tlpMainte.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpMainte.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainte.Size = new System.Drawing.Size(746, 624);
            this.tlpMainte.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 73);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtSend);
            this.splitContainer1.Panel1.Controls.Add(this.btnSendClear);
            this.splitContainer1.Panel1.Controls.Add(this.btnSend);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtlogPath);
            this.splitContainer1.Panel2.Controls.Add(this.txtReceive);
            this.splitContainer1.Panel2.Controls.Add(this.btnLog);
            this.splitContainer1.Panel2.Controls.Add(this.btnReceiveClear);
            this.splitContainer1.Panel2.Controls.Add(this.btnExit);
            this.splitContainer1.Panel2MinSize = 130;
            this.splitContainer1.Size = new System.Drawing.Size(740, 548);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 1;
            // 
            // txtSend
            // 
            this.txtSend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSend.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSend.Location = new System.Drawing.Point(3, 3);
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(628, 144);
            this.txtSend.TabIndex = 0;
            this.txtSend.Text = "";
            // 
            // btnSendClear
            // 
            this.btnSendClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnSendClear.Location = new System.Drawing.Point(637, 3);
            this.btnSendClear.Name = "btnSendClear";
            this.btnSendClear.Size = new System.Drawing.Size(100, 46);
            this.btnSendClear.TabIndex = 1;
            this.btnSendClear.TabStop = false;
            this.btnSendClear.Text = "クリア";
            this.btnSendClear.UseVisualStyleBackColor = false;
            this.btnSendClear.Click += new System.EventHandler(this.btnSendClear_Click);
            // 
            // txtlogPath
            // 
            this.txtlogPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtlogPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtlogPath.Location = new System.Drawing.Point(3, 3);
            this.txtlogPath.Name = "txtlogPath";
            this.txtlogPath.Size = new System.Drawing.Size(628, 19);
            this.txtlogPath.TabIndex = 0;
            // 
            // txtReceive
            // 
            this.txtReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceive.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtReceive.Location = new System.Drawing.Point(3, 28);
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.Size = new System.Drawing.Size(628, 363);
            this.txtReceive.TabIndex = 2;
            this.txtReceive.Text = "";
            this.txtReceive.WordWrap = false;
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLog.BackColor = System.Drawing.SystemColors.Control;
            this.btnLog.Location = new System.Drawing.Point(637, 3);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(100, 19);
            this.btnLog.TabIndex = 1;
            this.btnLog.Text = "ログ出力先設定";
            this.btnLog.UseVisualStyleBackColor = false;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnReceiveClear
            // 
            this.btnReceiveClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReceiveClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnReceiveClear.Location = new System.Drawing.Point(637, 293);
            this.btnReceiveClear.Name = "btnReceiveClear";
            this.btnReceiveClear.Size = new System.Drawing.Size(100, 46);
            this.btnReceiveClear.TabIndex = 3;
            this.btnReceiveClear.TabStop = false;
            this.btnReceiveClear.Text = "クリア";
            this.btnReceiveClear.UseVisualStyleBackColor = false;
            this.btnReceiveClear.Click += new System.EventHandler(this.btnReceiveClear_Click);
            // 
            // frmMaintenanceCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.tlpMainte);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 380);
            this.Name = "frmMaintenanceCommand";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メンテナンス";
            this.Load += new System.EventHandler(this.frmMaintenanceCommand_Load);
            this.gbxIpAdr.ResumeLayout(false);
            this.gbxIpAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepInterval)).EndInit();
            this.tlpMainte.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion コンポーネント　デザイナーで生成されたコード

    }

}

/*
 * A modal wizard step where the user chooses whether a notice uses voice and mail, voice only, or
 * mail only. It shares state with the rest of the program only through Common.LocalData: on Load
 * it reads the NoticeLogic flags to set the captions and preselect a radio button. Next writes the
 * chosen flags back and stores the follow-on screen in NextChangeScreen before closing. Cancel
 * stores ScreenName.None and leaves the flags as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ARS_900PC.Base;
using AppCommon.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 機能名     ： 通知情報作成ウィザード
    /// 作成日     ： 2024/11/14
    /// 前提条件   ： なし
    /// </summary>
    public class frmNoticeWizard : frmWinProcBase
    {
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool IsDisposedValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmNoticeWizard()
        {
            // InitializeComponent attaches frmNoticeWizard_Load, so the designer captions set here
            // are replaced when the form loads.
            InitializeComponent();
        }

        /// <summary>
        /// 関数名  ： frmNoticeWizard_Load
        /// 機能    ： 通知情報作成ウィザード画面のLoadイベント
        /// 引数    ： object sender,  EventArgs e
        /// </summary>
        private void frmNoticeWizard_Load(object sender, EventArgs e)
        {
            // The same NoticeLogic instance is read here and written in btnNext_Click, so the
            // selection made on this form carries into the next opening.
            CNoticeLogic l = Common.LocalData.NoticeLogic;

            // タイトルタイトル
            Text = l.IsOneTouchPrc ? "通知情報作成ウィザード" : "通知情報登録ウィザード";
            // コメント
            lblComment2.Text = l.IsOneTouchPrc ? "ワンタッチに登録した情報メッセージ、メール内容\r\nではなく、選択した情報を通知に使用します。" : "音声情報（本人確認メッセージ、情報メッセージ）、\r\nメール情報を選択して通知を行います。";
            // Each label has a one-touch and a standard wording, chosen by IsOneTouchPrc; the
            // designer text matches the one-touch wording.
            lblVoiceAndMail.Text = l.IsOneTouchPrc ? "通知に使用する情報メッセージ（音声合成、\r\nまたは音声録音）、メール内容を作成します。" : "通知に使用する音声情報（本人確認メッセージ、\r\n情報メッセージ）、メール情報を選択します。";
            lblVoiceInfo.Text = l.IsOneTouchPrc ? "通知に使用する情報メッセージ（音声合成、\r\nまたは音声録音）を作成します。\r\n※メールの通知は行いません。" : "通知に使用する音声情報（本人確認メッセージ、\r\n情報メッセージ）を選択します。\r\n※メールの通知は行いません。";
            lblMailInfo.Text = l.IsOneTouchPrc ? "通知に使用するメール内容を作成します。\r\n※電話の通知は行いません。" : "通知に使用するメール情報を選択します。\r\n※電話の通知は行いません。";
            
            // 現在の選択状況に応じて表示を行う
            if (l.WizardTargetSound == true && l.WizardTargetMail == true)
            {
                // Both flags true selects the combined option; the branch order matters, because
                // testing sound alone first would hide this case.
                rcbVoiceAndMail.Checked = true;
            }
            else if (l.WizardTargetSound == true)
            {
                rcbVoiceInfo.Checked = true;
            }
            else if (l.WizardTargetMail == true)
            {
                rcbMailInfo.Checked = true;
            }
            else
            {
                // With neither flag set, for example when both are still false, the combined
                // option is chosen, the same default the designer sets.
                rcbVoiceAndMail.Checked = true;
            }
        }

        /// <summary>
        /// 機能名   ： btnNext_Click
        /// 機能概要 ： 次へボタン
        /// 引数     ： object sender,  EventArgs e
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            CNoticeLogic l = Common.LocalData.NoticeLogic;

            // 選択状況に応じてフラグをセット
            // 次の遷移先をセット
            // ワンタッチ呼出の場合
            if (rcbVoiceAndMail.Checked == true)
            {
                l.WizardTargetSound = true;
                l.WizardTargetMail = true;
                // In OneTouch mode the target is the Ot screen; any other WizardMode value goes to
                // the standard screen.
                Common.LocalData.NextChangeScreen =
                    l.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch ?
                    ScreenName.OtWizardNoticeVoiceAndMailPonCall : ScreenName.WizardNoticeVoiceAndMail;
            }
            else if (rcbVoiceInfo.Checked == true)
            {
                // Voice only leads to the same screens as the combined option, so the next screen
                // can tell them apart only by WizardTargetMail being false.
                l.WizardTargetSound = true;
                l.WizardTargetMail = false;
                Common.LocalData.NextChangeScreen =
                    l.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch ?
                    ScreenName.OtWizardNoticeVoiceAndMailPonCall : ScreenName.WizardNoticeVoiceAndMail;
            }
            else
            {
                // This else branch runs whenever neither of the first two radio buttons is
                // checked, so it records mail only.
                l.WizardTargetSound = false;
                l.WizardTargetMail = true;
                Common.LocalData.NextChangeScreen =
                    l.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch ?
                    ScreenName.OtWizardNoticeInfoMailPonCall : ScreenName.WizardNoticeInfoMail;
            }

            // 画面を閉じる
            Close();
        }

        /// <summary>
        /// 関数名  ： BtnCancel_Click
        /// 機能    ：　キャンセルボタン
        /// 引数    ： object sender,  EventArgs e
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // 遷移先をなしにする
            Common.LocalData.NextChangeScreen = ScreenName.None;

            // 画面を閉じる
            Close();
        }

        #region Windows Form デザイナーで生成されたコード

        /// <summary>
        /// デザイナづーで生成されたフィールドを使用
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblComment1;
        private System.Windows.Forms.Label lblVoiceAndMail;
        private System.Windows.Forms.Label lblVoiceInfo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rcbVoiceInfo;
        private System.Windows.Forms.RadioButton rcbVoiceAndMail;
        private System.Windows.Forms.RadioButton rcbMailInfo;
        private System.Windows.Forms.Label lblMailInfo;
        private System.Windows.Forms.Label lblComment2;

        /// <summary>
        /// 呼び出し元によって破棄されました。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、それ以外の場合は false を使用します。</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so components and the base form are disposed at
            // most once.
            if (IsDisposedValue)
                return;

            if (disposing)
            {
                // Designer components are released only on the explicit disposing path, not from a
                // finalizer.
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);

            // The flag is set only after base.Dispose returns, so an exception there leaves it
            // false.
            IsDisposedValue = true;
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeWizard));
            this.btnNext = new System.Windows.Forms.Button();
            this.lblComment1 = new System.Windows.Forms.Label();
            this.lblVoiceAndMail = new System.Windows.Forms.Label();
            this.lblVoiceInfo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rcbVoiceInfo = new System.Windows.Forms.RadioButton();
            this.rcbVoiceAndMail = new System.Windows.Forms.RadioButton();
            this.rcbMailInfo = new System.Windows.Forms.RadioButton();
            this.lblMailInfo = new System.Windows.Forms.Label();
            this.lblComment2 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //////////////////////////////////
            // btnNextイベント処理
            //////////////////////////////////
            this.btnNext.BackColor = SystemColors.Control;
            this.btnNext.Font = new Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(128))));
            this.btnNext.Location = new System.Drawing.Point(292, 400);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(116, 52);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "次\u3000へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);

            // 
            // lblComment1
            // 
            this.lblComment1.AutoSize = true;
            this.lblComment1.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment1.Location = new System.Drawing.Point(9, 26);
            this.lblComment1.Name = "lblComment1";
            this.lblComment1.Size = new System.Drawing.Size(273, 30);
            this.lblComment1.TabIndex = 0;
            this.lblComment1.Text = "通知情報を選択してください";

            //////////////////////////////////
            // lblVoiceAndMailイベント処理
            //////////////////////////////////
            this.lblVoiceAndMail.AutoSize = true;
            this.lblVoiceAndMail.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVoiceAndMail.Location = new System.Drawing.Point(82, 149);
            this.lblVoiceAndMail.Name = "lblVoiceAndMail";
            this.lblVoiceAndMail.Size = new System.Drawing.Size(304, 42);
            this.lblVoiceAndMail.TabIndex = 2;
            this.lblVoiceAndMail.Text = "通知に使用する情報メッセージ（音声合成、\r\nまたは音声録音）、メール内容を作成します。\r\n";

            //////////////////////////////////
            // lblVoiceInfoイベント処理
            //////////////////////////////////
            this.lblVoiceInfo.AutoSize = true;
            this.lblVoiceInfo.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVoiceInfo.Location = new System.Drawing.Point(82, 233);
            this.lblVoiceInfo.Name = "lblVoiceInfo";
            this.lblVoiceInfo.Size = new System.Drawing.Size(290, 63);
            this.lblVoiceInfo.TabIndex = 4;
            this.lblVoiceInfo.Text = "通知に使用する情報メッセージ（音声合成、\r\nまたは音声録音）を作成します。\r\n※メールの通知は行いません。\r\n";

            //////////////////////////////////
            // btnCancelイベント処理
            //////////////////////////////////
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.Font = new Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(128))));
            this.btnCancel.Location = new System.Drawing.Point(25, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 52);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);

            //////////////////////////////////
            // rcbVoiceInfoイベント処理
            //////////////////////////////////
            this.rcbVoiceInfo.AutoSize = true;
            this.rcbVoiceInfo.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rcbVoiceInfo.Location = new System.Drawing.Point(50, 201);
            this.rcbVoiceInfo.Name = "rcbVoiceInfo";
            this.rcbVoiceInfo.Size = new System.Drawing.Size(88, 27);
            this.rcbVoiceInfo.TabIndex = 3;
            this.rcbVoiceInfo.Text = "音声情報";
            this.rcbVoiceInfo.UseVisualStyleBackColor = true;
            // 
            // rcbVoiceAndMail
            // 
            this.rcbVoiceAndMail.AutoSize = true;
            this.rcbVoiceAndMail.Checked = true;
            this.rcbVoiceAndMail.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rcbVoiceAndMail.Location = new System.Drawing.Point(50, 117);
            this.rcbVoiceAndMail.Name = "rcbVoiceAndMail";
            this.rcbVoiceAndMail.Size = new System.Drawing.Size(178, 27);
            this.rcbVoiceAndMail.TabIndex = 1;
            this.rcbVoiceAndMail.TabStop = true;
            this.rcbVoiceAndMail.Text = "音声情報＋メール情報";
            this.rcbVoiceAndMail.UseVisualStyleBackColor = true;
            // 
            // rcbMailInfo
            // 
            this.rcbMailInfo.AutoSize = true;
            this.rcbMailInfo.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rcbMailInfo.Location = new System.Drawing.Point(50, 306);
            this.rcbMailInfo.Name = "rcbMailInfo";
            this.rcbMailInfo.Size = new System.Drawing.Size(103, 27);
            this.rcbMailInfo.TabIndex = 8;
            this.rcbMailInfo.Text = "メール情報";
            this.rcbMailInfo.UseVisualStyleBackColor = true;

            /////////////////////////////////////
            //lblMailInfo　イベント処理
            /////////////////////////////////////
            this.lblMailInfo.AutoSize = true;
            this.lblMailInfo.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailInfo.Location = new System.Drawing.Point(82, 338);
            this.lblMailInfo.Name = "lblMailInfo";
            this.lblMailInfo.Size = new System.Drawing.Size(276, 42);
            this.lblMailInfo.TabIndex = 9;
            this.lblMailInfo.Text = "通知に使用するメール内容を作成します。\r\n※電話の通知は行いません。\r\n";

            //////////////////////////////////
            // lblComment2イベント処理
            //////////////////////////////////
            this.lblComment2.AutoSize = true;
            this.lblComment2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment2.Location = new System.Drawing.Point(23, 56);
            this.lblComment2.Name = "lblComment2";
            this.lblComment2.Size = new System.Drawing.Size(378, 48);
            this.lblComment2.TabIndex = 2;
            this.lblComment2.Text = "ワンタッチに登録した情報メッセージ、メール内容\r\nではなく、選択した情報を通知に使用します。\r\n";

            //////////////////////////////////
            // frmNoticeWizard設定
            //////////////////////////////////
            // 
            // frmNoticeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 477);
            this.Controls.Add(this.rcbMailInfo);
            this.Controls.Add(this.lblMailInfo);
            this.Controls.Add(this.rcbVoiceAndMail);
            this.Controls.Add(this.rcbVoiceInfo);
            this.Controls.Add(this.lblVoiceInfo);
            this.Controls.Add(this.lblComment2);
            this.Controls.Add(this.lblVoiceAndMail);
            this.Controls.Add(this.lblComment1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(449, 516);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(449, 516);
            this.Name = "frmNoticeWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知情報作成ウィザード";
            this.Load += new System.EventHandler(this.frmNoticeWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

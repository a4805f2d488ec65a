/*
 * Main edit menu form. Each of five image buttons stores a target screen in
 * LocalData.NextChangeScreen and then passes this form to ProgramBase.DispForm, so the screen
 * choice travels through that shared field and must be set before the call. Closing the form
 * always goes through a confirmation dialog, and a No answer cancels the close. Mouse enter and
 * leave handlers switch each button between its 01 and 02 background images, and the designer code
 * starts every button on its 01 image.
 */
using ARS_900PC.Base;
using Common;
using Common.Logic;
using ARS_900PC.Properties;
using System;
using System.Windows.Forms;

namespace ARS_900PC
{
    public class frmEditMenu : frmWinProcBase
    {
        #region IDisposable Support
        private bool IsDisposedValue { get; set; }

        #endregion IDisposable Support

        #region フォームイベント

        public frmEditMenu()
        {
            // InitializeComponent runs first, so the title assigned below replaces the Text value
            // the designer code sets.
            this.InitializeComponent();

            //フォームのタイトルを設定
            this.Text = "ARS-900 制御用ソフト";
        }

        private void BtnInitSet_Click(object sender, EventArgs e)
        {
            // The field is assigned before DispForm so that the call sees the new target. Each of
            // the other four button handlers follows the same order.
            LocalData.NextChangeScreen = ScreenName.SetLine;
            ProgramBase.DispForm(this);
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.SetPerson;
            ProgramBase.DispForm(this);
        }

        private void BtnNoticeSet_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.NoticeContentSelect;
            ProgramBase.DispForm(this);
        }

        private void BtnOneTouch_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.SetOneTouch;
            ProgramBase.DispForm(this);
        }

        private void btnWriteData_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.FileWriteSelect;
            ProgramBase.DispForm(this);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEditMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including the one from the close button, reaches this prompt. Only a No
            // result keeps the form open; any other result lets the close go ahead.
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DataConf, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                // フォームを閉じない
                LocalData.NextChangeScreen = ScreenName.None;
                // Setting Cancel stops the close. NextChangeScreen was reset to None just before,
                // so no earlier target stays pending while the form remains open.
                e.Cancel = true;
            }
        }

        #endregion フォームイベント

        #region ボタン背景変更

        private void btnInitSet_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the 01 image and entering shows the 02 image. Every button pair
            // below follows this rule.
            this.btnInitSet.BackgroundImage = Resources.ARS900_ボタン_初期設定01;
        }

        private void btnInitSet_MouseEnter(object sender, EventArgs e)
        {
            this.btnInitSet.BackgroundImage = Resources.ARS900_ボタン_初期設定02;
        }

        private void btnNew_MouseLeave(object sender, EventArgs e)
        {
            this.btnNew.BackgroundImage = Resources.ARS900_ボタン_通知先設定01;
        }

        private void btnNew_MouseEnter(object sender, EventArgs e)
        {
            this.btnNew.BackgroundImage = Resources.ARS900_ボタン_通知先設定02;
        }

        private void btnNoticeSet_MouseLeave(object sender, EventArgs e)
        {
            this.btnNoticeSet.BackgroundImage = Resources.ARS900_ボタン_通知内容設定01;
        }

        private void btnNoticeSet_MouseEnter(object sender, EventArgs e)
        {
            this.btnNoticeSet.BackgroundImage = Resources.ARS900_ボタン_通知内容設定02;
        }

        private void btnOneTouch_MouseLeave(object sender, EventArgs e)
        {
            this.btnOneTouch.BackgroundImage = Resources.ARS900_ボタン_ワンタッチ設定01;
        }

        private void btnOneTouch_MouseEnter(object sender, EventArgs e)
        {
            this.btnOneTouch.BackgroundImage = Resources.ARS900_ボタン_ワンタッチ設定02;
        }

        private void btnWriteData_MouseLeave(object sender, EventArgs e)
        {
            this.btnWriteData.BackgroundImage = Resources.ARS900_ボタン_ファイル管理01;
        }

        private void btnWriteData_MouseEnter(object sender, EventArgs e)
        {
            this.btnWriteData.BackgroundImage = Resources.ARS900_ボタン_ファイル管理02;
        }
        #endregion ボタン背景変更

        #region UI部品

        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops, so components and the base form
            // are each released only once.
            if (!this.IsDisposedValue)
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
                this.IsDisposedValue = true;
            }
        }

        /// <summary>
        /// The five menu buttons share y=297 and sit 125 pixels apart: 117 wide plus an 8 pixel
        /// gap, so 79 becomes 204. Tab order runs 1 to 5 from left to right, and the close button
        /// is 0. Equal minimum and maximum sizes hold the window at 786 by 687.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditMenu));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnInitSet = new System.Windows.Forms.Button();
            this.btnNoticeSet = new System.Windows.Forms.Button();
            this.btnWriteData = new System.Windows.Forms.Button();
            this.btnOneTouch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(658, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnNew.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_通知先設定01;
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(204, 297);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(117, 122);
            this.btnNew.TabIndex = 2;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.BtnNew_Click);
            this.btnNew.MouseEnter += new System.EventHandler(this.btnNew_MouseEnter);
            this.btnNew.MouseLeave += new System.EventHandler(this.btnNew_MouseLeave);
            // 
            // btnInitSet
            // 
            this.btnInitSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_初期設定01;
            this.btnInitSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInitSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInitSet.FlatAppearance.BorderSize = 0;
            this.btnInitSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnInitSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnInitSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitSet.Location = new System.Drawing.Point(79, 297);
            this.btnInitSet.Name = "btnInitSet";
            this.btnInitSet.Size = new System.Drawing.Size(117, 122);
            this.btnInitSet.TabIndex = 1;
            this.btnInitSet.UseVisualStyleBackColor = true;
            this.btnInitSet.Click += new System.EventHandler(this.BtnInitSet_Click);
            this.btnInitSet.MouseEnter += new System.EventHandler(this.btnInitSet_MouseEnter);
            this.btnInitSet.MouseLeave += new System.EventHandler(this.btnInitSet_MouseLeave);
            // 
            // btnNoticeSet
            // 
            this.btnNoticeSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_通知内容設定01;
            this.btnNoticeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNoticeSet.FlatAppearance.BorderSize = 0;
            this.btnNoticeSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNoticeSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNoticeSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeSet.Location = new System.Drawing.Point(329, 297);
            this.btnNoticeSet.Name = "btnNoticeSet";
            this.btnNoticeSet.Size = new System.Drawing.Size(117, 122);
            this.btnNoticeSet.TabIndex = 3;
            this.btnNoticeSet.UseVisualStyleBackColor = true;
            this.btnNoticeSet.Click += new System.EventHandler(this.BtnNoticeSet_Click);
            this.btnNoticeSet.MouseEnter += new System.EventHandler(this.btnNoticeSet_MouseEnter);
            this.btnNoticeSet.MouseLeave += new System.EventHandler(this.btnNoticeSet_MouseLeave);
            // 
            // btnWriteData
            // 
            this.btnWriteData.BackColor = System.Drawing.SystemColors.Control;
            this.btnWriteData.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_ファイル管理01;
            this.btnWriteData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWriteData.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnWriteData.FlatAppearance.BorderSize = 0;
            this.btnWriteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnWriteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnWriteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteData.Location = new System.Drawing.Point(579, 297);
            this.btnWriteData.Name = "btnWriteData";
            this.btnWriteData.Size = new System.Drawing.Size(117, 122);
            this.btnWriteData.TabIndex = 5;
            this.btnWriteData.UseVisualStyleBackColor = true;
            this.btnWriteData.Click += new System.EventHandler(this.btnWriteData_Click);
            this.btnWriteData.MouseEnter += new System.EventHandler(this.btnWriteData_MouseEnter);
            this.btnWriteData.MouseLeave += new System.EventHandler(this.btnWriteData_MouseLeave);
            // 
            // btnOneTouch
            // 
            this.btnOneTouch.BackColor = System.Drawing.SystemColors.Control;
            this.btnOneTouch.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_ワンタッチ設定01;
            this.btnOneTouch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOneTouch.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOneTouch.FlatAppearance.BorderSize = 0;
            this.btnOneTouch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOneTouch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnOneTouch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOneTouch.Location = new System.Drawing.Point(454, 297);
            this.btnOneTouch.Name = "btnOneTouch";
            this.btnOneTouch.Size = new System.Drawing.Size(117, 122);
            this.btnOneTouch.TabIndex = 4;
            this.btnOneTouch.UseVisualStyleBackColor = true;
            this.btnOneTouch.Click += new System.EventHandler(this.BtnOneTouch_Click);
            this.btnOneTouch.MouseEnter += new System.EventHandler(this.btnOneTouch_MouseEnter);
            this.btnOneTouch.MouseLeave += new System.EventHandler(this.btnOneTouch_MouseLeave);
            // 
            // frmEditMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.AT1000ソフトバック_2_編集;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.btnOneTouch);
            this.Controls.Add(this.btnWriteData);
            this.Controls.Add(this.btnNoticeSet);
            this.Controls.Add(this.btnInitSet);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmEditMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ARS-900制御用ソフト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditMenu_FormClosing);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private Button btnNew;
        private Button btnInitSet;
        private Button btnNoticeSet;
        private Button btnWriteData;
        private Button btnOneTouch;

        #endregion UI部品
    }
}

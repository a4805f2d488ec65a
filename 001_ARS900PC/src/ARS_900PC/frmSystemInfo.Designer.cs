using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ARS_900PC
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmSystemInfo
	{
		#region プロパティ

		private IContainer components = null;
		private PictureBox picIcon;
		private Label lblCopyright;
		private Label lblApplicationName;
		private GroupBox gpbVersion;
		private Label lblSynthesis;
		private Label lblSynthesisName;
		private Label lblDb;
		private Label lblApp;
		private Label lblSoundEdit;
		private Label lblAppVersion;
		private Label lblSoundName;
		private Label lblDbVerson;
		private Button btnClose;

		#endregion

		#region Windows フォーム デザイナーで必要です。

		// メモ: 以下のプロシージャは、Windows フォーム デザイナーで必要です。
		// Windows フォーム デザイナーを使用して変更できます。  
		// コード エディターは使用しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemInfo));
			lblCopyright = new Label();
			lblApplicationName = new Label();
			gpbVersion = new GroupBox();
			lblSynthesis = new Label();
			lblSynthesisName = new Label();
			lblDb = new Label();
			lblApp = new Label();
			lblSoundEdit = new Label();
			lblAppVersion = new Label();
			lblSoundName = new Label();
			lblDbVerson = new Label();
			btnClose = new Button();
			picIcon = new PictureBox();
			gpbVersion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
			this.SuspendLayout();
			// 
			// lblCopyright
			// 
			lblCopyright.AutoSize = true;
			lblCopyright.Location = new Point(85, 37);
			lblCopyright.Name = "lblCopyright";
			lblCopyright.Size = new Size(108, 12);
			lblCopyright.TabIndex = 38;
			lblCopyright.Text = "（アセンブリcopyright）";
			// 
			// lblApplicationName
			// 
			lblApplicationName.AutoSize = true;
			lblApplicationName.Location = new Point(85, 17);
			lblApplicationName.Name = "lblApplicationName";
			lblApplicationName.Size = new Size(96, 12);
			lblApplicationName.TabIndex = 37;
			lblApplicationName.Text = "（アセンブリタイトル）";
			// 
			// gpbVersion
			// 
			gpbVersion.Controls.Add(lblSynthesis);
			gpbVersion.Controls.Add(lblSynthesisName);
			gpbVersion.Controls.Add(lblDb);
			gpbVersion.Controls.Add(lblApp);
			gpbVersion.Controls.Add(lblSoundEdit);
			gpbVersion.Controls.Add(lblAppVersion);
			gpbVersion.Controls.Add(lblSoundName);
			gpbVersion.Controls.Add(lblDbVerson);
			gpbVersion.Location = new Point(34, 55);
			gpbVersion.Name = "gpbVersion";
			gpbVersion.Size = new Size(417, 104);
			gpbVersion.TabIndex = 39;
			gpbVersion.TabStop = false;
			// 
			// lblSynthesis
			// 
			lblSynthesis.AutoSize = true;
			lblSynthesis.Location = new Point(180, 81);
			lblSynthesis.Name = "lblSynthesis";
			lblSynthesis.Size = new Size(55, 12);
			lblSynthesis.TabIndex = 9;
			lblSynthesis.Text = "Ver.1.0.0.0";
			// 
			// lblSynthesisName
			// 
			lblSynthesisName.AutoSize = true;
			lblSynthesisName.Location = new Point(57, 81);
			lblSynthesisName.Name = "lblSynthesisName";
			lblSynthesisName.Size = new Size(90, 12);
			lblSynthesisName.TabIndex = 8;
			lblSynthesisName.Text = "音声合成エンジン";
			// 
			// lblDb
			// 
			lblDb.AutoSize = true;
			lblDb.Location = new Point(57, 38);
			lblDb.Name = "lblDb";
			lblDb.Size = new Size(62, 12);
			lblDb.TabIndex = 4;
			lblDb.Text = "データベース";
			// 
			// lblApp
			// 
			lblApp.AutoSize = true;
			lblApp.Location = new Point(57, 17);
			lblApp.Name = "lblApp";
			lblApp.Size = new Size(98, 12);
			lblApp.TabIndex = 0;
			lblApp.Text = "（アプリケーション名）";
			// 
			// lblSoundEdit
			// 
			lblSoundEdit.AutoSize = true;
			lblSoundEdit.Location = new Point(180, 60);
			lblSoundEdit.Name = "lblSoundEdit";
			lblSoundEdit.Size = new Size(55, 12);
			lblSoundEdit.TabIndex = 7;
			lblSoundEdit.Text = "Ver.1.0.0.0";
			// 
			// lblAppVersion
			// 
			lblAppVersion.AutoSize = true;
			lblAppVersion.Location = new Point(180, 17);
			lblAppVersion.Name = "lblAppVersion";
			lblAppVersion.Size = new Size(55, 12);
			lblAppVersion.TabIndex = 1;
			lblAppVersion.Text = "Ver.1.0.0.0";
			// 
			// lblSoundName
			// 
			lblSoundName.AutoSize = true;
			lblSoundName.Location = new Point(57, 60);
			lblSoundName.Name = "lblSoundName";
			lblSoundName.Size = new Size(100, 12);
			lblSoundName.TabIndex = 6;
			lblSoundName.Text = "音声編集モジュール";
			// 
			// lblDbVerson
			// 
			lblDbVerson.AutoSize = true;
			lblDbVerson.Location = new Point(180, 38);
			lblDbVerson.Name = "lblDbVerson";
			lblDbVerson.Size = new Size(55, 12);
			lblDbVerson.TabIndex = 5;
			lblDbVerson.Text = "Ver.1.0.0.0";
			// 
			// btnClose
			// 
			btnClose.Location = new Point(351, 175);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(100, 35);
			btnClose.TabIndex = 40;
			btnClose.Text = "閉じる";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new EventHandler(BtnClose_Click);
			// 
			// picIcon
			// 
			picIcon.Image = global::ARS_900PC.Properties.Resources.ARSアイコン64px;
			picIcon.Location = new Point(34, 17);
			picIcon.Name = "picIcon";
			picIcon.Size = new Size(32, 32);
			picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			picIcon.TabIndex = 41;
			picIcon.TabStop = false;
			// 
			// frmSystemInfo
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 227);
			this.Controls.Add(picIcon);
			this.Controls.Add(lblCopyright);
			this.Controls.Add(lblApplicationName);
			this.Controls.Add(gpbVersion);
			this.Controls.Add(btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new Size(500, 266);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(500, 266);
			this.Name = "frmSystemInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "システム情報";
			gpbVersion.ResumeLayout(false);
			gpbVersion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

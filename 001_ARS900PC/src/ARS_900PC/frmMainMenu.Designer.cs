namespace ARS_900PC
{
    partial class frmMainMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMenu));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnMainte = new System.Windows.Forms.Button();
            this.btnMakeData = new System.Windows.Forms.Button();
            this.btnResult = new System.Windows.Forms.Button();
            this.btnOntNotice = new System.Windows.Forms.Button();
            this.btnRecOntNotice = new System.Windows.Forms.Button();
            this.btnRecManuNotice = new System.Windows.Forms.Button();
            this.btnManuNotice = new System.Windows.Forms.Button();
            this.lblMaintenance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(553, 299);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(138, 46);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // btnMainte
            // 
            this.btnMainte.BackColor = System.Drawing.Color.White;
            this.btnMainte.Location = new System.Drawing.Point(395, 299);
            this.btnMainte.Name = "btnMainte";
            this.btnMainte.Size = new System.Drawing.Size(138, 46);
            this.btnMainte.TabIndex = 6;
            this.btnMainte.Text = "メンテナンス";
            this.btnMainte.UseVisualStyleBackColor = false;
            this.btnMainte.Click += new System.EventHandler(this.btnMainte_Click);
            // 
            // btnMakeData
            // 
            this.btnMakeData.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_データ作成01;
            this.btnMakeData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMakeData.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMakeData.FlatAppearance.BorderSize = 0;
            this.btnMakeData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMakeData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMakeData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeData.Location = new System.Drawing.Point(553, 148);
            this.btnMakeData.Name = "btnMakeData";
            this.btnMakeData.Size = new System.Drawing.Size(138, 122);
            this.btnMakeData.TabIndex = 3;
            this.btnMakeData.UseVisualStyleBackColor = true;
            this.btnMakeData.Click += new System.EventHandler(this.btnMakeData_Click);
            this.btnMakeData.MouseEnter += new System.EventHandler(this.btnMakeData_MouseEnter);
            this.btnMakeData.MouseLeave += new System.EventHandler(this.btnMakeData_MouseLeave);
            // 
            // btnResult
            // 
            this.btnResult.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_結果集計01;
            this.btnResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnResult.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnResult.FlatAppearance.BorderSize = 0;
            this.btnResult.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnResult.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResult.Location = new System.Drawing.Point(395, 148);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(138, 122);
            this.btnResult.TabIndex = 2;
            this.btnResult.UseVisualStyleBackColor = true;
            this.btnResult.Click += new System.EventHandler(this.BtnResult_Click);
            this.btnResult.MouseEnter += new System.EventHandler(this.btnResult_MouseEnter);
            this.btnResult.MouseLeave += new System.EventHandler(this.btnResult_MouseLeave);
            // 
            // btnOntNotice
            // 
            this.btnOntNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_ワンタッチ通知01;
            this.btnOntNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOntNotice.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOntNotice.FlatAppearance.BorderSize = 0;
            this.btnOntNotice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOntNotice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnOntNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOntNotice.Location = new System.Drawing.Point(79, 148);
            this.btnOntNotice.Name = "btnOntNotice";
            this.btnOntNotice.Size = new System.Drawing.Size(138, 122);
            this.btnOntNotice.TabIndex = 0;
            this.btnOntNotice.UseVisualStyleBackColor = true;
            this.btnOntNotice.Click += new System.EventHandler(this.btnOntNotice_Click);
            this.btnOntNotice.MouseEnter += new System.EventHandler(this.btnOntNotice_MouseEnter);
            this.btnOntNotice.MouseLeave += new System.EventHandler(this.btnOntNotice_MouseLeave);
            // 
            // btnRecOntNotice
            // 
            this.btnRecOntNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_ワンタッチ録音ワンタッチ通知01;
            this.btnRecOntNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecOntNotice.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRecOntNotice.FlatAppearance.BorderSize = 0;
            this.btnRecOntNotice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnRecOntNotice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRecOntNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecOntNotice.Location = new System.Drawing.Point(79, 299);
            this.btnRecOntNotice.Name = "btnRecOntNotice";
            this.btnRecOntNotice.Size = new System.Drawing.Size(138, 122);
            this.btnRecOntNotice.TabIndex = 4;
            this.btnRecOntNotice.UseVisualStyleBackColor = true;
            this.btnRecOntNotice.Visible = false;
            this.btnRecOntNotice.MouseEnter += new System.EventHandler(this.btnRecOntNotice_MouseEnter);
            this.btnRecOntNotice.MouseLeave += new System.EventHandler(this.btnRecOntNotice_MouseLeave);
            // 
            // btnRecManuNotice
            // 
            this.btnRecManuNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_ワンタッチ録音マニュアル通知01;
            this.btnRecManuNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecManuNotice.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRecManuNotice.FlatAppearance.BorderSize = 0;
            this.btnRecManuNotice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnRecManuNotice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRecManuNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecManuNotice.Location = new System.Drawing.Point(237, 299);
            this.btnRecManuNotice.Name = "btnRecManuNotice";
            this.btnRecManuNotice.Size = new System.Drawing.Size(138, 122);
            this.btnRecManuNotice.TabIndex = 5;
            this.btnRecManuNotice.UseVisualStyleBackColor = true;
            this.btnRecManuNotice.Visible = false;
            this.btnRecManuNotice.MouseEnter += new System.EventHandler(this.btnRecManuNotice_MouseEnter);
            this.btnRecManuNotice.MouseLeave += new System.EventHandler(this.btnRecManuNotice_MouseLeave);
            // 
            // btnManuNotice
            // 
            this.btnManuNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_マニュアル通知01;
            this.btnManuNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnManuNotice.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnManuNotice.FlatAppearance.BorderSize = 0;
            this.btnManuNotice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnManuNotice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnManuNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManuNotice.Location = new System.Drawing.Point(237, 148);
            this.btnManuNotice.Name = "btnManuNotice";
            this.btnManuNotice.Size = new System.Drawing.Size(138, 122);
            this.btnManuNotice.TabIndex = 1;
            this.btnManuNotice.UseVisualStyleBackColor = true;
            this.btnManuNotice.Click += new System.EventHandler(this.btnManuNotice_Click);
            this.btnManuNotice.MouseEnter += new System.EventHandler(this.btnManuNotice_MouseEnter);
            this.btnManuNotice.MouseLeave += new System.EventHandler(this.btnManuNotice_MouseLeave);
            // 
            // lblMaintenance
            // 
            this.lblMaintenance.BackColor = System.Drawing.Color.Transparent;
            this.lblMaintenance.Location = new System.Drawing.Point(247, 60);
            this.lblMaintenance.Name = "lblMaintenance";
            this.lblMaintenance.Size = new System.Drawing.Size(18, 10);
            this.lblMaintenance.TabIndex = 33;
            this.lblMaintenance.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblMaintenance_MouseClick);
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900ソフトバック_1_起動;
            this.ClientSize = new System.Drawing.Size(770, 371);
            this.Controls.Add(this.lblMaintenance);
            this.Controls.Add(this.btnManuNotice);
            this.Controls.Add(this.btnRecManuNotice);
            this.Controls.Add(this.btnRecOntNotice);
            this.Controls.Add(this.btnOntNotice);
            this.Controls.Add(this.btnResult);
            this.Controls.Add(this.btnMakeData);
            this.Controls.Add(this.btnMainte);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 410);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 410);
            this.Name = "frmMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ARS-900制御用ソフト";
            this.Load += new System.EventHandler(this.FrmMainMenu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnMainte;
        private System.Windows.Forms.Button btnMakeData;
        private System.Windows.Forms.Button btnResult;
        private System.Windows.Forms.Button btnOntNotice;
        private System.Windows.Forms.Button btnRecOntNotice;
        private System.Windows.Forms.Button btnRecManuNotice;
        private System.Windows.Forms.Button btnManuNotice;
        private System.Windows.Forms.Label lblMaintenance;
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp
{
    partial class frmDlgDictionary
    {
        #region プロパティ

        private IContainer components = null;
        private ListView lvwWord;
        private ColumnHeader colWord;
        private ColumnHeader colPronunciation;
        private ColumnHeader colPart;
        private Label lblCount;
        private Label lblWord;
        private Label lblPronunciation;
        private Label lblPart;
        private TextBox txtWord;
        private TextBox txtPronunciation;
        private TextBox txtPart;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                DicLogic.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lvwWord = new ListView();
            this.colWord = new ColumnHeader();
            this.colPronunciation = new ColumnHeader();
            this.colPart = new ColumnHeader();
            this.lblCount = new Label();
            this.lblWord = new Label();
            this.lblPronunciation = new Label();
            this.lblPart = new Label();
            this.txtWord = new TextBox();
            this.txtPronunciation = new TextBox();
            this.txtPart = new TextBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvwWord
            // 
            this.lvwWord.Columns.AddRange(new ColumnHeader[] { this.colWord, this.colPronunciation, this.colPart });
            this.lvwWord.FullRowSelect = true;
            this.lvwWord.HideSelection = false;
            this.lvwWord.Location = new Point(12, 12);
            this.lvwWord.MultiSelect = false;
            this.lvwWord.Name = "lvwWord";
            this.lvwWord.Size = new Size(420, 240);
            this.lvwWord.TabIndex = 0;
            this.lvwWord.View = View.Details;
            this.lvwWord.SelectedIndexChanged += new System.EventHandler(this.lvwWord_SelectedIndexChanged);
            this.colWord.Text = "単語";
            this.colWord.Width = 160;
            this.colPronunciation.Text = "読み方";
            this.colPronunciation.Width = 160;
            this.colPart.Text = "品詞";
            this.colPart.Width = 80;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(12, 258);
            this.lblCount.Name = "lblCount";
            this.lblCount.TabIndex = 1;
            // 
            // lblWord / txtWord
            // 
            this.lblWord.AutoSize = true;
            this.lblWord.Location = new Point(12, 285);
            this.lblWord.Name = "lblWord";
            this.lblWord.Text = "単語";
            this.txtWord.Location = new Point(70, 282);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new Size(200, 19);
            this.txtWord.TabIndex = 2;
            // 
            // lblPronunciation / txtPronunciation
            // 
            this.lblPronunciation.AutoSize = true;
            this.lblPronunciation.Location = new Point(12, 310);
            this.lblPronunciation.Name = "lblPronunciation";
            this.lblPronunciation.Text = "読み方";
            this.txtPronunciation.Location = new Point(70, 307);
            this.txtPronunciation.Name = "txtPronunciation";
            this.txtPronunciation.Size = new Size(200, 19);
            this.txtPronunciation.TabIndex = 3;
            // 
            // lblPart / txtPart
            // 
            this.lblPart.AutoSize = true;
            this.lblPart.Location = new Point(12, 335);
            this.lblPart.Name = "lblPart";
            this.lblPart.Text = "品詞";
            this.txtPart.Location = new Point(70, 332);
            this.txtPart.Name = "txtPart";
            this.txtPart.Size = new Size(200, 19);
            this.txtPart.TabIndex = 4;
            this.txtPart.Text = "名詞";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(290, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(66, 26);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new Point(366, 280);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(66, 26);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "変更";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(290, 312);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(66, 26);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(250, 366);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(88, 28);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(344, 366);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDlgDictionary
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 406);
            this.Controls.AddRange(new Control[] { this.lvwWord, this.lblCount, this.lblWord, this.txtWord, this.lblPronunciation, this.txtPronunciation,
                this.lblPart, this.txtPart, this.btnAdd, this.btnUpdate, this.btnDelete, this.btnOK, this.btnCancel });
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDlgDictionary";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "辞書";
            this.Load += new System.EventHandler(this.frmDlgDictionary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

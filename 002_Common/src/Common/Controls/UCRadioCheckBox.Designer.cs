using System;
using System.ComponentModel;
using System.Drawing;

namespace Common.Controls
{
    partial class UCRadioCheckBox
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// チェックされていない
        /// </summary>
        private System.Windows.Forms.RadioButton rdoUnchecked;
        /// <summary>
        /// チェックされている
        /// </summary>
        private System.Windows.Forms.RadioButton rdoChecked;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 概要の説明
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoUnchecked = new System.Windows.Forms.RadioButton();
            this.rdoChecked = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoUnchecked
            // 
            this.rdoUnchecked.AutoSize = true;
            this.rdoUnchecked.Location = new System.Drawing.Point(72, 0);
            this.rdoUnchecked.Name = "rdoUnchecked";
            this.rdoUnchecked.Size = new System.Drawing.Size(52, 16);
            this.rdoUnchecked.TabIndex = 30;
            this.rdoUnchecked.Text = "しない";
            this.rdoUnchecked.UseVisualStyleBackColor = true;
            // 
            // rdoChecked
            // 
            this.rdoChecked.AutoSize = true;
            this.rdoChecked.Checked = true;
            this.rdoChecked.Location = new System.Drawing.Point(0, 0);
            this.rdoChecked.Name = "rdoChecked";
            this.rdoChecked.Size = new System.Drawing.Size(42, 16);
            this.rdoChecked.TabIndex = 29;
            this.rdoChecked.TabStop = true;
            this.rdoChecked.Text = "する";
            this.rdoChecked.UseVisualStyleBackColor = true;
            this.rdoChecked.CheckedChanged += new EventHandler(RdoChecked_CheckedChanged);
            // 
            // UCRadioCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoUnchecked);
            this.Controls.Add(this.rdoChecked);
            this.MaximumSize = new System.Drawing.Size(136, 16);
            this.MinimumSize = new System.Drawing.Size(136, 16);
            this.Name = "UCRadioCheckBox";
            this.Size = new System.Drawing.Size(136, 16);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}

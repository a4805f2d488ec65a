/*
 * Collects a sentence title, limited in length by CDefines.SentenceTitleLength, and allows saving
 * only once the title has visible text.
 */
using System;
using System.Windows.Forms;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 文章保存時にタイトルを入力するダイアログ
    /// </summary>
    public partial class frmDlgSentenceTitle : Form
    {
        public frmDlgSentenceTitle()
        {
            InitializeComponent();
            txtTitle.MaxLength = CDefines.SentenceTitleLength;
        }

        /// <summary>
        /// 入力された文章タイトル
        /// </summary>
        public string SentenceTitle
        {
            get { return txtTitle.Text; }
        }

        /// <summary>
        /// タイトルが空の間は保存できない
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            // A title made only of spaces keeps the save button disabled.
            btnOK.Enabled = !string.IsNullOrWhiteSpace(txtTitle.Text);
        }
    }
}

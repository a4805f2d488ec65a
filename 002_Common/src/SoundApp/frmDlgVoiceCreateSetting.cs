/*
 * Shows six numeric voice-creation settings in a dialog and writes the edits back. The constructor
 * pairs each setting key with its input box and loads the current KeyValue of each. The default
 * button reloads every box from DefaultValue once the user confirms. OK copies every box back into
 * the same TAB_SETTING objects, has MainForm write them and sets Updated so the caller knows to
 * rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Database.Entities;
using Common.Logic;

namespace SoundApp
{
    /// <summary>
    /// 音声合成詳細設定ダイアログ（t_Setting の Obnovik：速さ・音量・高さ・間の長さ 大／中／小）
    /// </summary>
    public partial class frmDlgVoiceCreateSetting : Form
    {
        /// <summary>設定を書き込む音声編集画面</summary>
        private readonly frmSoundMain MainForm;
        /// <summary>音声作成の設定（書き換えて MainForm に書き込ませる）</summary>
        private readonly List<TAB_SETTING> SetTbl;
        /// <summary>設定キーと入力欄</summary>
        private readonly KeyValuePair<string, NumericUpDown>[] Items;

        /// <summary>設定を書き換えた時true（呼出し元が間の一覧を作り直す）</summary>
        public bool Updated { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">音声編集画面</param>
        /// <param name="setTbl">音声作成の設定</param>
        public frmDlgVoiceCreateSetting(frmSoundMain mainForm, List<TAB_SETTING> setTbl)
        {
            InitializeComponent();
            this.MainForm = mainForm;
            this.SetTbl = setTbl;
            // Each key must match a KeyName in SetTbl exactly as spelled, because SetValues and
            // btnOK_Click both look it up with First, which throws when no entry matches.
            this.Items = new KeyValuePair<string, NumericUpDown>[] {
                new KeyValuePair<string, NumericUpDown>("Speed", nudSpeed),
                new KeyValuePair<string, NumericUpDown>("Volume", nudVolume),
                new KeyValuePair<string, NumericUpDown>("Pitch", nudPitch),
                new KeyValuePair<string, NumericUpDown>("PouseLong", nudPauseLong),
                new KeyValuePair<string, NumericUpDown>("PouseMiddle", nudPauseMiddle),
                new KeyValuePair<string, NumericUpDown>("PouseShort", nudPauseShort),
            };
            SetValues(x => x.KeyValue);
        }

        /// <summary>
        /// 設定の値（現在値または初期値）を入力欄に表示
        /// </summary>
        private void SetValues(Func<TAB_SETTING, string> value)
        {
            foreach (var item in Items)
            {
                // The value delegate chooses which column is read, so one loop serves both the
                // current and the default values; the text is turned into an int by Function.ToInt
                // before clamping.
                int val = Function.ToInt(value(SetTbl.First(x => x.KeyName == item.Key)));
                // Clamping keeps the NumericUpDown from throwing on an out-of-range value: a
                // stored speed of 500 shows as 400, and a pause of -10 shows as 0.
                item.Value.Value = Math.Max(item.Value.Minimum, Math.Min(item.Value.Maximum, val));
            }
        }

        /// <summary>
        /// 初期値ボタン
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundInitConf, CMessageDlg.MsgSubCode.NONE, "", "") == DialogResult.Yes)
            {
                SetValues(x => x.DefaultValue);
            }
        }

        /// <summary>
        /// OKボタン（設定を書き込んで音声ライブラリに反映）
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (var item in Items)
            {
                // Writes the text into the TAB_SETTING objects of the caller's own list, so the
                // write that MainForm does next sees the new values.
                SetTbl.First(x => x.KeyName == item.Key).KeyValue = ((int)item.Value.Value).ToString();
            }
            // 書き込みや音声ライブラリへの反映の失敗はVoiceCreateSettingWriteが表示する
            MainForm.VoiceCreateSettingWrite();
            // VoiceCreateSettingWrite returns nothing here, so Updated is set after it whatever
            // that call reports.
            Updated = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

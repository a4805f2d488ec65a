/*
 * Keeps every message row in memory sorted by message number and lets callers change the name,
 * color or sound fields of a row by number before writing all rows or one row back to the
 * database. Failures from the database, file deletion or the list file are reported through
 * ErrorMessage; only the database calls and DeleteChannelList return false. A delete removes the
 * sound file first and clears the row's sound fields only when that worked. Lookups match rows by
 * MessageNum rather than by list position, and each method that takes a number acts on every
 * matching row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.Base;
using Common.Database;
using Common.Database.Entities;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// メッセージ（チャンネル）一覧のロジック。t_Message の全行をメッセージ番号順に保持する
    /// （MesTbl[番号] で参照されるため）
    /// </summary>
    public class CChannelLogic : IDisposable
    {
        /// <summary>メッセージテーブル操作クラス</summary>
        private CDbTable_Message DbMessage = new CDbTable_Message();

        /// <summary>メッセージテーブル（メッセージ番号順）</summary>
        public List<TAB_MESSAGE> MesTbl { get; set; } = new List<TAB_MESSAGE>();

        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        #region データベース
        /// <summary>
        /// メッセージテーブルを読み込む
        /// </summary>
        /// <returns>true:成功 false:失敗（ErrorMessage に理由）</returns>
        public bool ReadChannel()
        {
            // Reads into a local list so MesTbl keeps its previous contents if the read fails.
            List<TAB_MESSAGE> tbl = new List<TAB_MESSAGE>();
            if (!DbMessage.ReadMessageTbl(ref tbl))
            {
                ErrorMessage = DbMessage.ErrorMessage;
                return false;
            }
            // Sorted ascending by message number; OrderBy keeps the database order among equal
            // numbers.
            MesTbl = tbl.OrderBy(x => x.MessageNum).ToList();
            return true;
        }

        /// <summary>
        /// 全メッセージをテーブルに書き込む
        /// </summary>
        public bool WriteChannel()
        {
            return Write(MesTbl);
        }

        /// <summary>
        /// 指定メッセージをテーブルに書き込む
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        public bool WriteChannel(int msgNum)
        {
            // Passes only the rows with that number; with no match an empty list is still handed
            // to the database writer.
            return Write(MesTbl.Where(x => x.MessageNum == msgNum));
        }

        /// <summary>
        /// テーブルへの書き込み
        /// </summary>
        private bool Write(IEnumerable<TAB_MESSAGE> rows)
        {
            // ToList builds the row list once before it goes to the writer; on failure the
            // writer's message is copied to ErrorMessage.
            if (!DbMessage.WriteMessageTbl(rows.ToList()))
            {
                ErrorMessage = DbMessage.ErrorMessage;
                return false;
            }
            return true;
        }
        #endregion

        #region 一覧の更新
        /// <summary>
        /// 表示色を更新する
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        /// <param name="viewColor">表示色（0xRRGGBB）</param>
        public void UpdateChannelList(int msgNum, int viewColor)
        {
            // Every row with the number is updated; an unknown number changes nothing.
            foreach (TAB_MESSAGE row in MesTbl.Where(x => x.MessageNum == msgNum))
            {
                row.ViewColor = viewColor;
            }
        }

        /// <summary>
        /// メッセージ名を更新する
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        /// <param name="name">メッセージ名</param>
        public void UpdateChannelList(int msgNum, string name)
        {
            foreach (TAB_MESSAGE row in MesTbl.Where(x => x.MessageNum == msgNum))
            {
                row.ChannelName = name;
            }
        }

        /// <summary>
        /// 音声の保存結果を更新する。白のままの音声ありメッセージは既定色にする
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        /// <param name="recLen">音声データ長（バイト）</param>
        /// <param name="hoyaFlag">話者（0:録音・取込）</param>
        /// <param name="existFlag">音声ファイルの有無</param>
        /// <param name="format">音声フォーマット</param>
        /// <param name="text">音声合成の文章</param>
        public void UpdateChannelList(int msgNum, int recLen, int hoyaFlag, int existFlag, int format, string text)
        {
            foreach (TAB_MESSAGE row in MesTbl.Where(x => x.MessageNum == msgNum))
            {
                row.RecordLength = recLen;
                row.HoyaFlag = hoyaFlag;
                row.ExistFlag = existFlag;
                row.Format = format;
                row.SpeechText = text;
                // A row that now has a sound file and is still white gets the default color; any
                // other color the user picked is kept.
                if (existFlag == (int)CDefines.TrueOrFalse.FLAG_TRUE && row.ViewColor == 0xFFFFFF)
                {
                    row.ViewColor = CDefines.DefaultColor;
                }
            }
        }

        /// <summary>
        /// メッセージの音声ファイルを削除し、音声の情報を消す
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        /// <returns>true:成功 false:ファイルを削除できない</returns>
        public bool DeleteChannelList(int msgNum)
        {
            // The file is deleted first; if that throws, false is returned and the row keeps its
            // sound information.
            try
            {
                string path = GetWaveFullPath(msgNum);
                if (File.Exists(path))
                {
                    // A file that is already missing counts as success.
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
            // Clears length, flags, format and text and marks the file absent; the display color
            // and name are kept.
            UpdateChannelList(msgNum, 0, 0, (int)CDefines.TrueOrFalse.FLAG_FALSE, 0, string.Empty);
            return true;
        }

        /// <summary>
        /// メッセージ名一覧ファイル（"番号:名前" の行、Shift_JIS）を作る
        /// </summary>
        public void CreateChannelListFile()
        {
            try
            {
                // The file is overwritten, not appended to, and written in Shift_JIS.
                using (StreamWriter sw = new StreamWriter(CDefines.MessageNameListFilePath, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Only numbers above CDefines.StopMessageNum are listed, in the ascending
                    // order set by ReadChannel.
                    foreach (TAB_MESSAGE row in MesTbl.Where(x => x.MessageNum > CDefines.StopMessageNum))
                    {
                        // The number is padded to three digits and each line ends in CRLF, e.g.
                        // message 7 named "A" gives "007:A".
                        sw.Write(string.Format("{0:D3}:{1}\r\n", row.MessageNum, row.ChannelName));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and kept in ErrorMessage, but the caller gets no return
                // value to check.
                ErrorMessage = ex.Message;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion

        #region 参照
        /// <summary>
        /// 表示色（0xRRGGBB、メッセージがなければ白）
        /// </summary>
        public int GetViewColor(int msgNum)
        {
            TAB_MESSAGE row = MesTbl.FirstOrDefault(x => x.MessageNum == msgNum);
            // An unknown number reads as white, the same value UpdateChannelList treats as no
            // color chosen.
            return (row == null) ? 0xFFFFFF : row.ViewColor;
        }

        /// <summary>
        /// メッセージに音声ファイルが割り当てられているか
        /// </summary>
        public bool GetFileAllocation(int msgNum)
        {
            return MesTbl.Any(x => x.MessageNum == msgNum && x.ExistFlag == (int)CDefines.TrueOrFalse.FLAG_TRUE);
        }

        /// <summary>
        /// 音声ファイル名（テーブルの WaveFile、空なら "番号.DAT"）
        /// </summary>
        public string GetWaveFile(int msgNum)
        {
            // Uses the first matching row; a missing row or an empty WaveFile falls back to the
            // name built from the number.
            string name = MesTbl.Where(x => x.MessageNum == msgNum).Select(x => x.WaveFile).FirstOrDefault();
            return string.IsNullOrEmpty(name) ? string.Format(LocalData.FILE_NAME_PATTERN_MSG, msgNum) : name;
        }

        /// <summary>
        /// 音声ファイルのフルパス
        /// </summary>
        public string GetWaveFullPath(int msgNum)
        {
            // Joins the sound directory and the file name with a backslash.
            return string.Format("{0}\\{1}", CDefines.SoundDirectory, GetWaveFile(msgNum));
        }
        #endregion

        #region IDisposable
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes later calls do nothing, so Dispose can be called more than once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    DbMessage?.Dispose();
                    DbMessage = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}

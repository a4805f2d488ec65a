/*
 * Keeps an in-memory list of dictionary entries and moves it to and from a Shift_JIS CSV file.
 * Entries are edited by index or found by exact word match. The update, delete and file methods
 * catch their exceptions, log them through CLogFile and report failure as false or -1 instead of
 * throwing. ReadDictionaryFile replaces the list and stops at DictionaryWordNum entries, and
 * WriteDictionaryFile overwrites the file with quoted fields that the reader parses back. After
 * Dispose the list is null, so no other method may be called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 辞書を管理するクラス
    /// </summary>
    /// <remarks></remarks>
    public class CDictionaryLogic : IDisposable
    {
        /// <summary>
        /// 辞書リスト
        /// </summary>
        public List<CDictionaryElement> WordList;
        public string ErrorMessage;

        /// <summary>
        /// 辞書管理のコンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public CDictionaryLogic()
        {
            this.WordList = new List<CDictionaryElement>();
            this.ErrorMessage = "";
        }
        /// <summary>
        /// 重複チェック
        /// </summary>
        /// <remarks></remarks>
        public bool ExsitSameWord(string word)
        {
            // The comparison is case-sensitive and ordinal, through string.Equals. Every stored
            // Word must be non-null, or this throws.
            return WordList.Any((x) => (x.Word.Equals(word)));
        }

        /// <summary>
        /// 単語の追加
        /// </summary>
        /// <remarks></remarks>
        public void AddWord(string word, string pronun, string part)
        {
            // Appends without a duplicate check or the DictionaryWordNum cap; ExsitSameWord has to
            // be asked separately when duplicates matter.
            WordList.Add(new CDictionaryElement(word, pronun, part));
        }

        /// <summary>
        /// 単語の更新
        /// </summary>
        /// <remarks></remarks>
        public void UpdateWord(int index, string word, string pronun, string part)
        {
            // An index outside the list makes the first assignment throw, so no field changes. The
            // error is only logged, and the caller gets no result that reports it.
            try
            {
                this.WordList[index].Word = word;
                this.WordList[index].Pronunciation = pronun;
                this.WordList[index].Part = part;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 単語の更新
        /// </summary>
        public int UpdateWord(string word, string pronun, string part)
        {
            try
            {
                // Finds the first entry whose Word equals the argument and rewrites only its
                // pronunciation and part. Returns that entry's index, or -1 both when nothing
                // matches and when an exception was logged.
                for (int i = 0; i < WordList.Count; i++)
                {
                    if (WordList[i].Word.Equals(word))
                    {
                        this.WordList[i].Pronunciation = pronun;
                        this.WordList[i].Part = part;
                        return i;
                    }
                }

                return -1;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 単語の削除
        /// </summary>
        /// <remarks></remarks>
        public bool DeleteWord(int index)
        {
            try
            {
                // Only the upper bound is tested. A negative index makes RemoveAt throw
                // ArgumentOutOfRangeException, which the catch turns into false.
                if (index < WordList.Count) 
                {
                    WordList.RemoveAt(index);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 単語の削除
        /// </summary>
        public bool DeleteWord(string word)
        {
            try
            {
                // First throws when no entry matches, and the catch logs that and returns false.
                // Only the first matching entry is removed, even if the word appears more than
                // once.
                return WordList.Remove(WordList.Where((x) => x.Word == word).First());
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 辞書ファイル読み込み
        /// </summary>
        public bool ReadDictionaryFile(string file)
        {
            try
            {
                // A missing file is not an error: the method returns true and leaves the current
                // list as it was.
                if (System.IO.File.Exists(file))
                {
                    // Clearing first means the list ends up holding only this file's rows. If
                    // parsing fails partway, the catch clears it again, so the list is left empty.
                    this.WordList.Clear();
                    using (TextFieldParser reader = new TextFieldParser(file, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        // TextFieldParser honours quoted fields by default, so rows written by
                        // WriteDictionaryFile, with commas inside fields and doubled quotes, come
                        // back as three fields.
                        reader.TextFieldType = FieldType.Delimited;
                        reader.SetDelimiters(",");
                        while (!reader.EndOfData)
                        {
                            // Checked before each add, so at most 300 entries are kept. When a
                            // 301st row exists, the dialog is shown once, the remaining rows are
                            // skipped and the method still returns true.
                            if (this.WordList.Count() >= CDefines.DictionaryWordNum)
                            {
                                Common.Logic.CMessageDlg.ShowMessageDialog(null, Common.Logic.CMessageDlg.MsgName.DicMaxOver,
                                    Common.Logic.CMessageDlg.MsgSubCode.FILE_READ, "", "");
                                break;
                            }
                            // A row that does not have three fields still becomes an entry, with
                            // empty strings, and it counts toward the cap.
                            this.WordList.Add(new CDictionaryElement(reader.ReadFields()));
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                this.WordList.Clear();
                return false;
            }
        }

        /// <summary>
        /// 辞書ファイル書き込み
        /// </summary>
        public bool WriteDictionaryFile(string file)
        {
            try
            {
                // Passing false for append truncates any existing file, so an empty list leaves an
                // empty file behind.
                using (StreamWriter sw = new StreamWriter(file, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {

                    // Aggregate without a seed throws on an empty sequence, and this check keeps
                    // that from happening.
                    if (WordList.Count != 0)
                    {
                        // Each field is wrapped in double quotes so commas inside a field survive
                        // a reread by TextFieldParser; embedded quotes are written doubled.
                        string str = WordList
                            .Select(s => string.Format("\"{0}\",\"{1}\",\"{2}\"", (s.Word ?? "").Replace("\"", "\"\""), (s.Pronunciation ?? "").Replace("\"", "\"\""), (s.Part ?? "").Replace("\"", "\"\"")))
                            .Aggregate((a, b) => a + Environment.NewLine + b);

                        // WriteLine adds a final line break after the last joined row.
                        sw.WriteLine(str);
                        
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);

                return false;
            }
        }
        #region "IDisposable Support"

        private bool disposedValue; // 重複する呼び出しを検出するには

        // IDisposable
        /// <summary>
        /// 辞書管理クラスを終了する時の処理
        /// </summary>
        /// <remarks></remarks>
        protected virtual void Dispose(bool disposing)
        {

            // disposedValue is set even on the first call, so a second Dispose does nothing. After
            // disposal WordList is null.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.WordList.Clear();
                    this.WordList = null;
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion
    }
}

/*
 * Reads and replaces TAB_MESSAGE rows, keyed by MessageNum, through a LINQ to SQL DataContext on a
 * CSqLite connection. Built without an argument, the object opens a fresh CSqLite for every call,
 * gives writes their own transaction and closes the session afterwards. Built with a CSqLite, it
 * runs inside that caller-owned session and neither opens, commits nor closes it. Failures during
 * a query or save are logged through CLogFile, copied to ErrorMessage and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using Common.Database.Entities;
using Common.Base;

namespace Common.Database
{
    /// <summary>
    /// データベースアクセスクラスMessage
    /// </summary>
    public class CDbTable_Message : IDisposable
    {
        private CSqLite Db; // データベースセッション
        /// <summary>
        /// True when this object owns its sessions. This decides whether the methods open, close,
        /// commit and roll back, and whether Dispose disposes Db.
        /// </summary>
        private bool ConnectMode = true;
        /// <summary>
        /// Holds the text of the latest failure and is not reset by a later success.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_Message()
        {
            this.ConnectMode = true;
        }
        public CDbTable_Message(CSqLite Db)
        {
            this.Db = Db;
            this.ConnectMode = false;
        }
        /// <summary>
        /// Message テーブルの読み込み
        /// </summary>
        /// <param name="tabMsg">Message エンティティ</param>
        /// <param name="tempConnect">読み込みのロックをスルーする</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool ReadMessageTbl(ref List<TAB_MESSAGE> tabMsg, bool tempConnect = false)
        { return (ReadMessageTbl(ref tabMsg, 0, tempConnect)); }
        /// <summary>
        /// A messageNum above zero filters to that MessageNum; zero or a negative value, which the
        /// shorter overload passes, loads every row. tabMsg is assigned only when the query
        /// succeeds, and tempConnect only matters when this object opens its own session.
        /// </summary>
        public bool ReadMessageTbl(ref List<TAB_MESSAGE> tabMsg, int messageNum, bool tempConnect = false)
        {
            bool result = true; // 処理結果

            //----------------------------------
            // データベースに接続
            //----------------------------------
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                // If the open fails, the method returns without calling Close, and the new CSqLite
                // remains in Db for Dispose.
                if (Db.Open(tempConnect) == false)
                {
                    this.ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                //-------------------------------
                // データベース呼出
                //-------------------------------
                using (DataContext cdb = new DataContext(Db.Conn))
                {
                    if(messageNum > 0)
                    {
                        tabMsg = cdb.GetTable<TAB_MESSAGE>().Where(x => x.MessageNum == messageNum).ToList();
                    }
                    else
                    {
                        tabMsg = cdb.GetTable<TAB_MESSAGE>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                    MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            //-------------------------------
            // データベースを切断
            //-------------------------------
            if (ConnectMode == true)
            {
                Db.Close();
            }
            return result;
        } // ReadMessageTbl().

        /// <summary>
        /// Message テーブルの書き込み
        /// </summary>
        /// <param name="tabMsg">Message エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool WriteMessageTbl(List<TAB_MESSAGE> tabMsg)
        { bool update = true; return (WriteMessageTbl(tabMsg, ref update)); }
        /// <summary>
        /// Each entity replaces all stored rows with its MessageNum: existing rows are queued for
        /// deletion, the entity for insertion, and a single SubmitChanges sends them together.
        /// update is set to true when a key already existed but is never set to false here, so pass
        /// false to use it as a signal.
        /// </summary>
        public bool WriteMessageTbl(List<TAB_MESSAGE> tabMsg, ref bool update)
        {
            bool result = true; // 処理結果

            //----------------------------------
            // データベースに接続
            //----------------------------------
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open() == false)
                {
                    this.ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                //-------------------------------
                // データベース呼出
                //-------------------------------
                using (DataContext cdb = new DataContext(Db.Conn))
                {
                    if(ConnectMode == true)
                        cdb.Transaction = Db.Conn.BeginTransaction();
                    try
                    {
                        foreach(var li in tabMsg)
                        {
                            // Because nothing is submitted until after the loop, this lookup does
                            // not see deletes or inserts queued earlier in this loop.
                            if (cdb.GetTable<TAB_MESSAGE>().Where(x => x.MessageNum == li.MessageNum).Any())
                            {
                                update = true;
                                // 削除
                                var query = cdb.GetTable<TAB_MESSAGE>().Where(x => x.MessageNum == li.MessageNum);
                                cdb.GetTable<TAB_MESSAGE>().DeleteAllOnSubmit(query.ToList());
                            }
                            // 登録
                            cdb.GetTable<TAB_MESSAGE>().InsertOnSubmit(li);
                       }
                       cdb.SubmitChanges();
                        if (ConnectMode == true)
                            cdb.Transaction.Commit();
					}
					catch (Exception ex2)
					{
						// A Rollback that throws lands in the outer catch, whose message then
						// replaces this one.
						if (ConnectMode == true)
							cdb.Transaction.Rollback();
						this.ErrorMessage = ex2.Message;
						result = false;
						CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex2.Message);
					}
				}
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" +
                    MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            //-------------------------------
            // データベースを切断
            //-------------------------------
            if (ConnectMode == true)
            {
                Db.Close();
            }
            return result;
        } // WriteMessageTbl().
        #region "IDisposable Support"
        private bool disposedValue; // 重複する呼び出しを検出するには

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">マネージリソース解放時True ableアンマネージリソース解放時False</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only a session this object created is disposed; a caller's session is just
                    // released.
                    if (ConnectMode == true)
                        Db?.Dispose();
                    Db = null;
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(Boolean) に記述します
            Dispose(true);
        }
        #endregion //"IDisposable Support".
    }// class CDbTable_Message.
}

/*
 * Reads, replaces and deletes TAB_MAIL rows through a LINQ to SQL DataContext built on a CSqLite
 * connection. The constructor chosen decides who owns the session. Without an argument, every
 * method opens its own CSqLite, wraps writes in its own transaction and closes the session before
 * returning. With a CSqLite argument, the methods work inside the caller's session and leave
 * opening, committing and closing to the caller. The read, write and delete methods catch
 * exceptions raised while querying or saving, log them through CLogFile, store the text in
 * ErrorMessage and return false.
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
    /// データベースアクセスクラスMail
    /// </summary>
    public class CDbTable_Mail : IDisposable
    {
        /// <summary>
        /// Holds a new session for each call when ConnectMode is true, and otherwise the caller's
        /// session given to the constructor.
        /// </summary>
        private CSqLite Db; // データベースセッション
        /// <summary>
        /// True means this object owns its sessions: each method opens and closes its own session,
        /// begins and commits its own transaction for writes, and Dispose disposes it.
        /// </summary>
        private bool ConnectMode = true;
        /// <summary>
        /// Set when a method fails and never cleared on success, so it can still hold an earlier
        /// call's message.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_Mail()
        {
            this.ConnectMode = true;
        }
        /// <summary>
        /// The caller must open this session beforehand and keeps ownership of it; no method here
        /// opens, closes, commits or disposes it.
        /// </summary>
        public CDbTable_Mail(CSqLite Db)
        {
            this.Db = Db;
            this.ConnectMode = false;
        }
        /// <summary>
        /// Mail テーブルの読み込み
        /// </summary>
        /// <param name="tabMal">Mail エンティティ</param>
        /// <param name="tempConnect">読み込みのロックをスルーする</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool ReadMailTbl(ref List<TAB_MAIL> tabMal, bool tempConnect = false)
        { return (ReadMailTbl(ref tabMal, 0, tempConnect)); }
        /// <summary>
        /// A mailNum above zero returns only rows with that MailNum; zero or below, which the
        /// shorter overload passes, returns the whole table. tabMal is replaced only when the query
        /// succeeds. tempConnect reaches CSqLite.Open alone, so it has no effect on a caller's
        /// session.
        /// </summary>
        public bool ReadMailTbl(ref List<TAB_MAIL> tabMal, int mailNum, bool tempConnect = false)
        {
            bool result = true; // 処理結果

            //----------------------------------
            // データベースに接続
            //----------------------------------
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                // On this early return Close is skipped, and the new CSqLite stays in Db until the
                // next call replaces it or Dispose disposes it.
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
                    if(mailNum > 0)
                    {
                        tabMal = cdb.GetTable<TAB_MAIL>().Where(x => x.MailNum == mailNum).ToList();
                    }
                    else
                    {
                        tabMal = cdb.GetTable<TAB_MAIL>().ToList();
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
        } // ReadMailTbl().

        /// <summary>
        /// Mail テーブルの書き込み
        /// </summary>
        /// <param name="tabMal">Mail エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool WriteMailTbl(List<TAB_MAIL> tabMal)
        { bool update = true; return (WriteMailTbl(tabMal, ref update)); }
        /// <summary>
        /// For each entity, stored rows with the same MailNum are queued for deletion and the
        /// entity is queued for insertion. One SubmitChanges then applies them all, so a row is
        /// replaced as a whole. update is only ever set to true, so a caller must pass false to
        /// learn whether any key already existed; the shorter overload passes true and drops it.
        /// </summary>
        public bool WriteMailTbl(List<TAB_MAIL> tabMal, ref bool update)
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
                        foreach(var li in tabMal)
                        {
                            // This check reads the database, which does not yet show deletes or
                            // inserts queued earlier in this loop.
                            if (cdb.GetTable<TAB_MAIL>().Where(x => x.MailNum == li.MailNum).Any())
                            {
                                update = true;
                                // 削除
                                var query = cdb.GetTable<TAB_MAIL>().Where(x => x.MailNum == li.MailNum);
                                cdb.GetTable<TAB_MAIL>().DeleteAllOnSubmit(query.ToList());
                            }
                            // 登録
                            cdb.GetTable<TAB_MAIL>().InsertOnSubmit(li);
                       }
                       cdb.SubmitChanges();
                        if (ConnectMode == true)
                            cdb.Transaction.Commit();
					}
					catch (Exception ex2)
					{
						// If Rollback itself throws, the outer catch overwrites ErrorMessage with
						// that exception's text.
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
        } // WriteMailTbl().
        /// <summary>
        /// Mail テーブル削除
        /// </summary>
        /// <param name="tabMal">Mail エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool DeleteMailTbl(List<TAB_MAIL> tabMal)
        {
            // Deletes stored rows whose MailNum matches any entity in tabMal, in ascending MailNum
            // order, submitting after each key. Only the key of each entity is read, and a key
            // with no stored row deletes nothing. In owned mode, a failure at one key also rolls
            // back the deletes already submitted for earlier keys.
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
                        foreach(var li in tabMal.OrderBy(x => x.MailNum))
                        {
                            var query = cdb.GetTable<TAB_MAIL>().Where(x => x.MailNum == li.MailNum);
                            cdb.GetTable<TAB_MAIL>().DeleteAllOnSubmit(query.ToList());
                            cdb.SubmitChanges();
                       }
                        if (ConnectMode == true)
                            cdb.Transaction.Commit();
					}
					catch (Exception ex2)
					{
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
        } // DeleteMailTbl().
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
                    // A caller's session is only dropped, not disposed, since the caller still
                    // owns it.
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
    }// class CDbTable_Mail.
}

/*
 * Reads, replaces and deletes TAB_ONETOUCH rows, keyed by OneTouchNum, through a LINQ to SQL
 * DataContext on a CSqLite connection. The constructor used decides session ownership. The
 * parameterless one makes each method open a new CSqLite, run writes and deletes in a transaction
 * of its own, and close the session on the way out. The one taking a CSqLite reuses that session
 * and leaves opening, committing and closing to the caller. Exceptions during queries and saves
 * are caught, logged through CLogFile and reported as a false result. Writes replace rows whole by
 * deleting and reinserting them, and deletes go by key only.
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
    /// データベースアクセスクラスOneTouch
    /// </summary>
    public class CDbTable_OneTouch : IDisposable
    {
        /// <summary>
        /// Holds either a fresh session for each call (ConnectMode true) or the caller's session
        /// from the constructor.
        /// </summary>
        private CSqLite Db; // データベースセッション
        /// <summary>
        /// When true, this object owns the session and so opens, closes, commits, rolls back and
        /// disposes it; when false, it does none of these.
        /// </summary>
        private bool ConnectMode = true;
        /// <summary>
        /// Holds failure text from a failed open or from the write and delete methods, and keeps it
        /// through later successful calls.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_OneTouch()
        {
            this.ConnectMode = true;
        }
        /// <summary>
        /// The session must already be open; the caller keeps it and must commit or close it, since
        /// nothing here does.
        /// </summary>
        public CDbTable_OneTouch(CSqLite Db)
        {
            this.Db = Db;
            this.ConnectMode = false;
        }
        /// <summary>
        /// OneTouch テーブルの読み込み
        /// </summary>
        /// <param name="tabOnt">OneTouch エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool ReadOneTouchTbl(ref List<TAB_ONETOUCH> tabOnt, bool tempConnect = false)
        { return (ReadOneTouchTbl(ref tabOnt, 0, tempConnect)); }
        /// <summary>
        /// A oneTouchNum above zero restricts the result to that OneTouchNum, and zero or below, as
        /// passed by the shorter overload, returns every row. tabOnt is left as it was if the query
        /// throws. tempConnect is forwarded to CSqLite.Open, so it only applies when this object
        /// opens its own session.
        /// </summary>
        public bool ReadOneTouchTbl(ref List<TAB_ONETOUCH> tabOnt, int oneTouchNum, bool tempConnect = false)
        {
            bool result = true; // 処理結果

            //----------------------------------
            // データベースに接続
            //----------------------------------
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                // Returning here skips Close; the new CSqLite stays in Db until the next call
                // replaces it or Dispose disposes it.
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
                    if(oneTouchNum > 0)
                    {
                        tabOnt = cdb.GetTable<TAB_ONETOUCH>().Where(x => x.OneTouchNum == oneTouchNum).ToList();
                    }
                    else
                    {
                        tabOnt = cdb.GetTable<TAB_ONETOUCH>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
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
        } // ReadOneTouchTbl().

        /// <summary>
        /// OneTouch テーブルの書き込み
        /// </summary>
        /// <param name="tabOnt">OneTouch エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool WriteOneTouchTbl(List<TAB_ONETOUCH> tabOnt)
        { bool update = true; return (WriteOneTouchTbl(tabOnt, ref update)); }
        /// <summary>
        /// Every entity replaces stored rows with its OneTouchNum: those rows are queued for
        /// deletion, the entity for insertion, and one SubmitChanges after the loop applies all of
        /// it. update can only be set to true here, so a caller must start it at false to learn
        /// that some key was already stored; the shorter overload starts it at true and ignores it.
        /// </summary>
        public bool WriteOneTouchTbl(List<TAB_ONETOUCH> tabOnt, ref bool update)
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
                        foreach(var li in tabOnt)
                        {
                            // The lookup reads the database, not the deletes and inserts queued
                            // earlier in this loop.
                            if (cdb.GetTable<TAB_ONETOUCH>().Where(x => x.OneTouchNum == li.OneTouchNum).Any())
                            {
                                update = true;
                                // 削除
                                var query = cdb.GetTable<TAB_ONETOUCH>().Where(x => x.OneTouchNum == li.OneTouchNum);
                                cdb.GetTable<TAB_ONETOUCH>().DeleteAllOnSubmit(query.ToList());
                            }
                            // 登録
                            cdb.GetTable<TAB_ONETOUCH>().InsertOnSubmit(li);
                       }
                       cdb.SubmitChanges();
                        if (ConnectMode == true)
                            cdb.Transaction.Commit();
					}
					catch (Exception ex2)
					{
						// Should Rollback throw, the outer catch records that exception in
						// ErrorMessage instead.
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
        } // WriteOneTouchTbl().
        /// <summary>
        /// OneTouch テーブル削除
        /// </summary>
        /// <param name="tabOnt">OneTouch エンティティ</param>
        /// <returns>結果(true:正常終了 false:異常終了)</returns>
        public bool DeleteOneTouchTbl(List<TAB_ONETOUCH> tabOnt)
        {
            // Removes stored rows whose OneTouchNum matches an entity in tabOnt, visiting keys in
            // ascending order and submitting after each one, so a repeated key finds nothing left
            // to delete. Only the key of each entity matters, and keys with no stored row are
            // skipped without error. In owned mode the whole call commits or rolls back together.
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
                        foreach(var li in tabOnt.OrderBy(x => x.OneTouchNum))
                        {
                            var query = cdb.GetTable<TAB_ONETOUCH>().Where(x => x.OneTouchNum == li.OneTouchNum);
                            cdb.GetTable<TAB_ONETOUCH>().DeleteAllOnSubmit(query.ToList());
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
        } // DeleteOneTouchTbl().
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
                    // The caller's session is released but not disposed, because the caller still
                    // owns it.
                    if (ConnectMode == true)
                        Db?.Dispose();
                    Db = null;
                }
            }
            // Marks the object disposed so a second Dispose call does nothing.
            disposedValue = true;
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(Boolean) に記述します
            Dispose(true);
        }
        #endregion //"IDisposable Support".
    }// class CDbTable_OneTouch.
}

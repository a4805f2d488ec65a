/*
 * Reads, replaces and deletes TAB_GROUP rows in SQLite through a LINQ to SQL DataContext wrapped
 * around a CSqLite connection. Every public method follows the same pattern. When the instance is
 * built without a connection, the method opens its own CSqLite, begins its own transaction for
 * writes and closes the connection afterwards. When a CSqLite is passed in, the method uses it as
 * given and leaves opening, transactions and closing to the caller. Failures are caught, logged
 * through CLogFile, stored in ErrorMessage and reported as a false return rather than thrown.
 * Writing a row first removes any existing rows with the same GroupNum, so writes act as
 * replace-by-group-number.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Reflection;
using Common.Base;
using Common.Database.Entities;

namespace Common.Database
{
    /// <summary>
    /// TAB_GROUPテーブルの制御を行います
    /// </summary>
    public class CDbTable_Group : IDisposable
    {
        /// <summary>
        /// DBのオブジェクト
        /// </summary>
        private CSqLite Db = null;
        #region "properties"

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }


        #endregion


        /// <summary>
        /// DBの接続（処理毎）
        /// </summary>
        private bool ConnectMode = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_Group()
        {
            // Self-connect mode: each read, write or delete call creates, opens and closes its own
            // CSqLite in Db, so the instance holds no open connection between calls.
            ConnectMode = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_Group(CSqLite Db)
        {
            // Shared-connection mode: the caller owns Db, so the methods never open, close, begin
            // a transaction on, or dispose it.
            this.Db = Db;
            ConnectMode = false;
        }


        /// <summary>
        /// TAB_GROUPテーブルの読み込みを行います
        /// </summary>
        /// <param name="tabGrp">グループリスト</param>
        /// <returns>true:正常</returns>
        public bool ReadGroupTbl(ref List<TAB_GROUP> tabGrp, bool tempConnect = false)
        {
            // A group number of 0 makes the overload below skip the filter and return every row.
            return this.ReadGroupTbl(ref tabGrp, 0, tempConnect);
        }


        /// <summary>
        /// TAB_GROUPテーブルの読み込みを行います
        /// </summary>
        /// <param name="tabGrp">グループリスト</param>
        /// <param name="groupNum">検索するグループ番号(0=全て検索)</param>
        /// <returns>true:正常</returns>
        public bool ReadGroupTbl(ref List<TAB_GROUP> tabGrp, int groupNum, bool tempConnect = false)
        {
            bool bolRet = true;

            // In self-connect mode a fresh CSqLite replaces Db on every call, and tempConnect is
            // passed through to Open. If opening fails, the connection's message is copied and the
            // method returns before any query runs.
            if (this.ConnectMode == true)
            {
                this.Db = new CSqLite();
                if (this.Db.Open(tempConnect, true) == false)
                {
                    this.ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                //sqlite
                using (DataContext db = new DataContext(this.Db.Conn))
                {
                    // Any positive groupNum filters on GroupNum, while zero or a negative number
                    // reads the whole table. ToList runs the query while the DataContext is still
                    // alive.
                    if (groupNum > 0)
                    {
                        tabGrp = db.GetTable<TAB_GROUP>().Where(x => x.GroupNum == groupNum).ToList();

                    }
                    else
                    {
                        tabGrp = db.GetTable<TAB_GROUP>().ToList();
                    }
                }


            }
            catch (Exception ex)
            {
                // tabGrp is assigned only after a query completes, so on failure the caller's list
                // keeps whatever it held before the call.
                this.ErrorMessage = ex.Message;
                bolRet = false;
                CLogFile.Error(
                        this.GetType().Namespace + "->" +
                        this.GetType().Name + "->" +
                        MethodBase.GetCurrentMethod().Name + "():" +
                        ex.Message);
            }

            // Closing sits after the catch, so a connection this call opened is closed on both
            // success and failure.
            if (this.ConnectMode == true)
            {
                this.Db.Close(true);
            }


            return bolRet;
        }





        /// <summary>
        /// TAB_GROUPテーブルの書き込みを行います
        /// </summary>
        /// <param name="tabGrp">グループリスト</param>
        /// <returns>true:正常</returns>
        public bool WriteGroupTbl(List<TAB_GROUP> tabGrp)
        {
            bool workOut = true;
            // workOut only collects the replaced-row flag, which this overload discards.
            return WriteGroupTbl(tabGrp, ref workOut);
        }


        /// <summary>
        /// TAB_GROUPテーブルの書き込みを行います
        /// </summary>
        /// <param name="tabGrp">グループリスト</param>
        /// <param name="update">true:更新した</param>
        /// <returns>true:正常</returns>
        public bool WriteGroupTbl(List<TAB_GROUP> tabGrp, ref bool update)
        {
            // This method only ever sets update to true and never resets it. Callers should pass
            // false to learn whether any existing group was replaced.
            bool sucessFlg = true;

            if (this.ConnectMode == true)
            {
                this.Db = new CSqLite();
                if (this.Db.Open(false, true) == false)
                {
                    this.ErrorMessage = this.Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                //sqlite
                using (DataContext db = new DataContext(this.Db.Conn))
                {

                    // A transaction is begun only in self-connect mode. With a shared CSqLite, any
                    // enclosing transaction is the caller's responsibility.
                    if (this.ConnectMode == true)
                    {
                        db.Transaction = this.Db.Conn.BeginTransaction();
                    }

                    try
                    {

                        foreach (var li in tabGrp)
                        {

                            // For each incoming row, existing rows with the same GroupNum are
                            // queued for deletion and the new row is queued for insert. For
                            // example, if group 3 exists and the list holds a group 3 and a group
                            // 5, the old group 3 rows are deleted, both list rows are inserted,
                            // and update becomes true. The lookup reads the database, not the
                            // pending inserts, so two list entries with the same GroupNum are both
                            // queued for insert.
                            if (db.GetTable<TAB_GROUP>().Where(x => x.GroupNum == li.GroupNum).Any())
                            {
                                update = true;

                                var table = db.GetTable<TAB_GROUP>()
                                            .Where(x => x.GroupNum == li.GroupNum);
                                db.GetTable<TAB_GROUP>().DeleteAllOnSubmit(table.ToList());
                            }

                            db.GetTable<TAB_GROUP>().InsertOnSubmit(li);

                        }
                        // All queued deletes and inserts are sent in a single SubmitChanges call.
                        // In self-connect mode they are then committed together.
                        db.SubmitChanges();

                        if (this.ConnectMode == true)
                        {
                            db.Transaction.Commit();
                        }

                    }
                    catch (Exception ex)
                    {
                        // The inner catch covers queuing, submitting and committing, and can roll
                        // back. The outer catch covers failures in creating the DataContext or
                        // beginning the transaction, where there is nothing to roll back.
                        if (this.ConnectMode == true)
                        {
                            db.Transaction.Rollback();
                        }

                        this.ErrorMessage = ex.Message;
                        sucessFlg = false;
                        CLogFile.Error(
                                this.GetType().Namespace + "->" +
                                this.GetType().Name + "->" +
                                MethodBase.GetCurrentMethod().Name + "():" +
                                ex.Message);

                    }
                }

            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                sucessFlg = false;
                CLogFile.Error(
                        this.GetType().Namespace + "->" +
                        this.GetType().Name + "->" +
                        MethodBase.GetCurrentMethod().Name + "():" +
                        ex.Message);
            }

            // As in the read method, a self-opened connection is closed whether or not the write
            // succeeded.
            if (this.ConnectMode == true)
            {
                this.Db.Close(true);
            }

            return sucessFlg;
        }


        /// <summary>
        /// TAB_GROUPテーブルのデータを削除する
        /// </summary>
        /// <param name="tabGrp">グループリスト</param>
        /// <returns>true:正常 false:エラー</returns>
        public bool DeleteGroupTbl(List<TAB_GROUP> tabGrp)
        {
            bool sucessFlg = true;

            if (this.ConnectMode == true)
            {
                this.Db = new CSqLite();
                if (this.Db.Open(false, true) == false)
                {
                    this.ErrorMessage = this.Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                //sqlite
                using (DataContext db = new DataContext(this.Db.Conn))
                {

                    if (this.ConnectMode == true)
                    {
                        db.Transaction = this.Db.Conn.BeginTransaction();
                    }

                    try
                    {

                        // Groups are processed in ascending GroupNum, with one SubmitChanges per
                        // group. In self-connect mode they all run inside the one transaction
                        // begun above, so a later failure also rolls back groups already deleted.
                        // A GroupNum with no matching rows simply deletes nothing.
                        foreach (var li in tabGrp.OrderBy(x => x.GroupNum))
                        {
                            var table = db.GetTable<TAB_GROUP>().Where(x => x.GroupNum == li.GroupNum);

                            db.GetTable<TAB_GROUP>().DeleteAllOnSubmit(table.ToList());
                            

                            db.SubmitChanges();

                        }

                        if (this.ConnectMode == true)
                        {
                            db.Transaction.Commit();
                        }

                    }
                    catch (Exception ex)
                    {
                        if (this.ConnectMode == true)
                        {
                            db.Transaction.Rollback();
                        }

                        this.ErrorMessage = ex.Message;
                        sucessFlg = false;
                        CLogFile.Error(
                                this.GetType().Namespace + "->" +
                                this.GetType().Name + "->" +
                                MethodBase.GetCurrentMethod().Name + "():" +
                                ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                sucessFlg = false;
                CLogFile.Error(
                        this.GetType().Namespace + "->" +
                        this.GetType().Name + "->" +
                        MethodBase.GetCurrentMethod().Name + "():" +
                        ex.Message);
            }

            if (this.ConnectMode == true)
            {
                this.Db.Close(true);
            }

            return sucessFlg;

        }


        /// <summary>
        /// クラスを破棄します
        /// </summary>
        /// <param name="disposing">True: 破棄する False: 破棄しない</param>
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue turns a second Dispose call into a no-op.
            if (!disposedValue)
            {
                if (disposing)
                {


                    // Only a self-connect instance disposes Db, because a CSqLite passed to the
                    // constructor belongs to the caller. In both modes the reference is dropped.
                    if (this.ConnectMode == true)
                    {
                        Db?.Dispose();
                    
                    }

                    Db = null;
                }
                disposedValue = true;
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// インスタンスの破棄に使用する処理
        /// </summary>
        public void Dispose()
        {
            // The class has no finalizer, so disposing is always true on this path.
            Dispose(true);
        }
        #endregion
    }
}

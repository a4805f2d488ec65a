/*
 * Reads, writes and deletes rows of the TAB_ONETOUCH_GROUP table through LINQ to SQL DataContexts
 * built on a CSqLite connection. The parameterless constructor makes the object open its own
 * connection at the start of each call, wrap the writes in its own transaction and close the
 * connection at the end. The other constructor borrows a caller's connection and leaves opening,
 * closing and transactions to the caller. Methods report failure by returning false with the
 * message in ErrorMessage, and exceptions are also logged through CLogFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Base;
using Common.Database.Entities;

namespace Common.Database
{
    internal class CDbTable_OneTouchGroup : IDisposable
    {
        /// <summary>
        /// In self-connect mode this is replaced by a new CSqLite on every call; otherwise it is
        /// the caller's instance.
        /// </summary>
        CSqLite Db;
        bool disposedValue;
        public string ErrorMessage { get; set; }
        /// <summary>
        /// True means this object owns the connection and each method opens, transacts and closes
        /// it itself; false means the caller manages all of that.
        /// </summary>
        bool ConnectMode = true;
        public CDbTable_OneTouchGroup()
        {
            ConnectMode = true;
        }
        public CDbTable_OneTouchGroup(CSqLite Db)
        {
            this.Db = Db;
            ConnectMode = false;
        }

        /// <summary>
        /// 读取单触组数据 ワンタッチグループを読み込む
        /// </summary>
        /// <param name="tabOgr">单触组数据 ワンタッチグループデータ</param>
        /// <param name="tempConnect">临时连接 一時的に接続</param>
        /// <returns>是否成功 成功したか</returns>
        public bool ReadOneTouchGroupTbl(ref List<TAB_ONETOUCH_GROUP> tabOgr, bool tempConnect = false)
        {
            // Passing 0 reads the whole table, because the other overload filters only when the
            // number is above zero.
            return ReadOneTouchGroupTbl(ref tabOgr, 0, tempConnect);
        }

        /// <summary>
        /// 读取单触组数据 ワンタッチグループを読み込む
        /// </summary>
        /// <param name="tabOgr">单触组数据 ワンタッチグループデータ</param>
        /// <param name="oneTouchNum">Oneタッチ番号 ワンタッチ番号</param>
        /// <param name="tempConnect">临时连接 一時的に接続</param>
        /// <returns>是否成功 成功したか</returns>
        public bool ReadOneTouchGroupTbl(ref List<TAB_ONETOUCH_GROUP> tabOgr, int oneTouchNum, bool tempConnect = false)
        {
            bool res = true;

            // If Open fails, the method returns before the try block, so Close is not called for
            // that attempt.
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(tempConnect, true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                using (System.Data.Linq.DataContext dc = new System.Data.Linq.DataContext(Db.Conn))
                {
                    // Zero or negative numbers select every row; for example 5 returns only rows
                    // whose OneTouchNum is 5.
                    if (oneTouchNum > 0)
                    {
                        tabOgr = dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x => x.OneTouchNum == oneTouchNum).ToList();
                    }
                    else
                    {
                        tabOgr = dc.GetTable<TAB_ONETOUCH_GROUP>().ToList();
                    }
                }
            }
            catch (Exception e)
            {
                // tabOgr is assigned only after ToList succeeds, so on failure the caller's list
                // is left as it was passed in.
                ErrorMessage = e.Message;
                res = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
            }

            // Both catch blocks swallow the exception, so this close runs after success and after
            // failure alike once the open has succeeded.
            if (ConnectMode) Db.Close(true);

            return res;
        }

        /// <summary>
        /// 写入单触组数据 ワンタッチグループを書き込む
        /// </summary>
        /// <param name="tabOgr">单触组数据 ワンタッチグループデータ</param>
        /// <returns>是否成功 成功したか</returns>
        public bool WriteOneTouchGroupTbl(List<TAB_ONETOUCH_GROUP> tabOgr)
        {
            // update is a local here, so the flag is discarded, and oneTouchNum 0 skips the bulk
            // pre-delete; each row is only replaced or added.
            bool update = true;
            return WriteOneTouchGroupTbl(tabOgr, 0, ref update);
        }

        /// <summary>
        /// 写入单触组数据 ワンタッチグループを書き込む
        /// </summary>
        /// <param name="tabOgr">单触组数据 ワンタッチグループデータ</param>
        /// <param name="oneTouchNum">Oneタッチ番号 ワンタッチ番号</param>
        /// <param name="update">更新标志 更新フラグ</param>
        /// <returns>是否成功 成功したか</returns>
        public bool WriteOneTouchGroupTbl(List<TAB_ONETOUCH_GROUP> tabOgr, int oneTouchNum, ref bool update)
        {
            bool res = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(false, true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                using (System.Data.Linq.DataContext dc = new System.Data.Linq.DataContext(Db.Conn))
                {
                    // A transaction is started only when this object owns the connection; with a
                    // borrowed connection, none is started here.
                    if (ConnectMode) dc.Transaction = Db.Conn.BeginTransaction();
                    try
                    {
                        // With a positive number, every stored row for that one-touch number is
                        // queued for deletion first, so the list becomes the new set of groups for
                        // that number.
                        if (oneTouchNum > 0)
                        {
                            var li = dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x => x.OneTouchNum == oneTouchNum);
                            dc.GetTable<TAB_ONETOUCH_GROUP>().DeleteAllOnSubmit(li.ToList());
                        }
                        foreach (var li in tabOgr)
                        {
                            // This existence query goes to the database, and a match on both
                            // OneTouchNum and GroupNum leads to delete-then-insert, so the pair
                            // acts as the replacement key.
                            if (dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x =>
                            x.OneTouchNum == li.OneTouchNum && x.GroupNum == li.GroupNum).Any())
                            {
                                // update is only ever set to true here and never reset, so the
                                // caller's starting value survives when no row matched.
                                update = true;
                                var li2 = dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x =>
                                    x.OneTouchNum == li.OneTouchNum &&
                                    x.GroupNum == li.GroupNum);
                                dc.GetTable<TAB_ONETOUCH_GROUP>().DeleteAllOnSubmit(li2.ToList());
                            }

                            dc.GetTable<TAB_ONETOUCH_GROUP>().InsertOnSubmit(li);
                        }

                        // All queued deletes and inserts are sent in this one call, so the commit
                        // after it covers the whole batch.
                        dc.SubmitChanges();
                        if (ConnectMode) dc.Transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // In self-connect mode this undoes the whole batch; with a borrowed
                        // connection, rollback is left to the caller.
                        if (ConnectMode) dc.Transaction.Rollback();
                        ErrorMessage = e.Message;
                        res = false;
                        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                // This outer catch handles failures outside the inner block, such as creating the
                // DataContext or beginning the transaction, where no rollback is attempted.
                ErrorMessage = e.Message;
                res = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
            }

            if (ConnectMode) Db.Close(true);

            return res;
        }

        /// <summary>
        /// 按单触号删除组数据 ワンタッチ番号ごとにグループを削除
        /// </summary>
        /// <param name="tabOgr">单触组数据 ワンタッチグループデータ</param>
        /// <returns>是否成功 成功したか</returns>
        public bool DeleteOneGroupTbl(List<TAB_ONETOUCH_GROUP> tabOgr)
        {
            bool res = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(false, true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {

                using (System.Data.Linq.DataContext dc = new System.Data.Linq.DataContext(Db.Conn))
                {
                    if (ConnectMode) dc.Transaction = Db.Conn.BeginTransaction();
                    try
                    {
                        // Each row's one-touch number removes all stored rows for that number,
                        // whatever their GroupNum; when a number repeats in the list, its later
                        // query finds nothing left to delete.
                        foreach (var li in tabOgr.OrderBy(x => x.OneTouchNum))
                        {
                            var li2 = dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x => x.OneTouchNum == li.OneTouchNum);
                            dc.GetTable<TAB_ONETOUCH_GROUP>().DeleteAllOnSubmit(li2.ToList());
                            // Changes are submitted on each pass, but in self-connect mode the
                            // surrounding transaction still makes the whole loop all-or-nothing.
                            dc.SubmitChanges();
                        }

                        // An empty tabOgr submits nothing and just commits the empty transaction.
                        if (ConnectMode) dc.Transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        if (ConnectMode) dc.Transaction.Rollback();
                        ErrorMessage = e.Message;
                        res = false;
                        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                res = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
            }

            if (ConnectMode) Db.Close(true);

            return res;
        }

        /// <summary>
        /// 按组号删除组数据 グループ番号ごとに削除
        /// </summary>
        /// <param name="groupNum">组号 グループ番号</param>
        /// <returns>是否成功 成功したか</returns>
        public bool DeleteOneGroupTbl(int groupNum)
        {
            bool res = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(false, true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {

                using (System.Data.Linq.DataContext dc = new System.Data.Linq.DataContext(Db.Conn))
                {
                    if (ConnectMode) dc.Transaction = Db.Conn.BeginTransaction();
                    try
                    {
                        // Removes this group number from every one-touch number at once.
                        var li2 = dc.GetTable<TAB_ONETOUCH_GROUP>().Where(x => x.GroupNum == groupNum);
                        dc.GetTable<TAB_ONETOUCH_GROUP>().DeleteAllOnSubmit(li2.ToList());
                        dc.SubmitChanges();

                        if (ConnectMode) dc.Transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        if (ConnectMode) dc.Transaction.Rollback();
                        ErrorMessage = e.Message;
                        res = false;
                        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                res = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
            }

            if (ConnectMode) Db.Close(true);

            return res;
        }

        #region IDisposable Support
        /// <summary>
        /// disposedValue turns repeated Dispose calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only a connection this object created is disposed; a borrowed one is just
                    // dereferenced and stays open for its owner.
                    if (ConnectMode) Db?.Dispose();
                    Db = null;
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

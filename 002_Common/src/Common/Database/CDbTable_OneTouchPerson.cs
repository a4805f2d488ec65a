/*
 * Reads, replaces and deletes O-TOUCH member rows (TAB_ONETOUCH_PERSON) through a LINQ to SQL
 * DataContext laid over a CSqLite connection, and builds such rows in memory from group data. The
 * constructor fixes one of two modes. With no argument, each database call opens its own CSqLite,
 * wraps its writes in its own transaction and closes the connection again. With a CSqLite passed
 * in, every call reuses that connection and leaves transactions and closing to the caller. The
 * short read and write overloads forward to the fullest one, with 0 meaning no filter, and each
 * database method signals failure by returning false with the reason in ErrorMessage.
 */
using Common.Base;
using Common.Database.Entities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace Common.Database
{
    public class CDbTable_OneTouchPerson : IDisposable
    {
        /// <summary>
        /// Connection wrapper the queries run on; in own-connection mode each database method
        /// replaces it with a fresh CSqLite, so only the last one opened is held and later
        /// disposed.
        /// </summary>
        private CSqLite Db;
        private bool disposedValue;
        /// <summary>
        /// True when this object opens and closes its own connections and transactions; false when
        /// a caller-supplied CSqLite is used, in which case no method begins, commits or rolls back
        /// a transaction or closes the connection.
        /// </summary>
        private bool ConnectMode = true;
        /// <summary>
        /// Text of the most recent failure; nothing clears it on success, so read it only after a
        /// call has returned false.
        /// </summary>
        public string ErrorMessage { get; set; }

        public CDbTable_OneTouchPerson()
        {
            ConnectMode = true;
        }

        /// <summary>
        /// No method opens the passed connection in this mode, so it must already be open when any
        /// method is called.
        /// </summary>
        public CDbTable_OneTouchPerson(CSqLite Db)
        {
            this.Db = Db;
            ConnectMode = false;
        }

        /// <summary>
        /// O-TOUCHメンバー情報を全て取得する
        /// </summary>
        /// <param name="tabOpe">[out] O-TOUCHメンバー</param>
        /// <param name="tempConnect">一時DBに接続する場合は、true(default:false)</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool ReadOneTouchPersonTbl(ref List<TAB_ONETOUCH_PERSON> tabOpe, bool tempConnect = false)
        {
            // Passing 0 as the O-TOUCH number selects the unfiltered read, so every row is
            // returned.
            return ReadOneTouchPersonTbl(ref tabOpe, 0, tempConnect);
        }

        /// <summary>
        /// O-TOUCHメンバー情報を取得する
        /// </summary>
        /// <param name="tabOpe">[out] O-TOUCHメンバー</param>
        /// <param name="oneTouchNum">O-TOUCH番号(指定なし:0)</param>
        /// <param name="tempConnect">一時DBに接続する場合は、true(default:false)</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool ReadOneTouchPersonTbl(ref List<TAB_ONETOUCH_PERSON> tabOpe, int oneTouchNum, bool tempConnect = false)
        {
            bool ret = true;

            if (ConnectMode == true)
            {
                // Only the read path forwards tempConnect to Open; the write and delete methods
                // always pass false.
                Db = new CSqLite();
                if (Db.Open(tempConnect, true) == false)
                {
                    // Returning here skips the Close at the end, since the open did not succeed.
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (System.Data.Linq.DataContext Context = new System.Data.Linq.DataContext(Db.Conn))
                {
                    // Zero or negative numbers fall through to the unfiltered read.
                    if (oneTouchNum > 0)
                    {
                        // tabOpe is replaced with a new list, not appended to; if the query
                        // throws, the assignment never happens and the caller's list is left as it
                        // was.
                        tabOpe = Context.GetTable<TAB_ONETOUCH_PERSON>()
                   .Where(x => x.OneTouchNum == oneTouchNum).ToList();
                    }
                    else
                    {
                        tabOpe = Context.GetTable<TAB_ONETOUCH_PERSON>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                    this.GetType().Namespace,
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));
            }

            if (ConnectMode == true)
            {
                // Close sits after the catch so it is reached on both success and failure; an
                // injected connection is not closed here.
                Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// O-TOUCHメンバー情報を新規登録する
        /// </summary>
        /// <param name="tabOpe">[in] O-TOUCHメンバー</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool WriteOneTouchPersonTbl(List<TAB_ONETOUCH_PERSON> tabOpe)
        {
            // Passing 0 for both numbers selects the replace-by-key path below; this update flag
            // is a local whose final value the caller never sees.
            var update = true;

            return WriteOneTouchPersonTbl(tabOpe, 0, 0, ref update);
        }

        /// <summary>
        /// O-TOUCHメンバー情報を新規登録する
        /// </summary>
        /// <param name="tabOpe">[in] O-TOUCHメンバー</param>
        /// <param name="oneTouchNum">O-TOUCH番号</param>
        /// <param name="update">[in] true:更新あり/false:更新なし</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool WriteOneTouchPersonTbl(List<TAB_ONETOUCH_PERSON> tabOpe, int oneTouchNum, ref bool update)
        {
            // groupNum 0 means only the O-TOUCH number limits which existing rows are deleted
            // before inserting.
            return WriteOneTouchPersonTbl(tabOpe, oneTouchNum, 0, ref update);
        }

        /// <summary>
        /// O-TOUCHメンバー情報を新規登録する
        /// </summary>
        /// <param name="tabOpe">[in] O-TOUCHメンバー</param>
        /// <param name="oneTouchNum">O-TOUCH番号</param>
        /// <param name="groupNum">グループ番号</param>
        /// <param name="update">[in] true:更新あり/false:更新なし</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool WriteOneTouchPersonTbl(List<TAB_ONETOUCH_PERSON> tabOpe, int oneTouchNum, int groupNum, ref bool update)
        {
            bool ret = true;

            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open(false, true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (System.Data.Linq.DataContext Context = new System.Data.Linq.DataContext(Db.Conn))
                {
                    if (ConnectMode == true)
                    {
                        // Attaching the transaction to the context makes every SubmitChanges below
                        // join it, so the delete and insert steps commit or roll back together.
                        Context.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        // Chooses the deletion scope. For example, oneTouchNum 3 with groupNum 0
                        // removes every row of O-TOUCH 3 before the new rows are inserted,
                        // replacing that O-TOUCH's whole membership; both positive narrows it to
                        // rows of that O-TOUCH and that group. Negative values match none of these
                        // branches and also skip the key check below, so rows are only inserted.
                        if ((oneTouchNum > 0) && (groupNum > 0))
                        {
                            var items = Context.GetTable<TAB_ONETOUCH_PERSON>()
                     .Where(x => x.OneTouchNum == oneTouchNum && x.GroupNum == groupNum);
                            Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items.ToList());
                            Context.SubmitChanges();
                        }
                        else if (oneTouchNum > 0)
                        {
                            var items = Context.GetTable<TAB_ONETOUCH_PERSON>()
                .Where(x => x.OneTouchNum == oneTouchNum);
                            Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items.ToList());
                            Context.SubmitChanges();
                        }
                        else if (groupNum > 0)
                        {
                            var items = Context.GetTable<TAB_ONETOUCH_PERSON>()
                .Where(x => x.GroupNum == groupNum);
                            Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items.ToList());
                            Context.SubmitChanges();
                        }

                        // With no scope given, only stored rows that share IdNum, OneTouchNum and
                        // GroupNum with an incoming item are deleted, so the insert overwrites
                        // exactly those entries and leaves all other rows alone.
                        if ((oneTouchNum == 0) && (groupNum == 0))
                        {
                            //☆♪0.00.11 更新有無チェック処理　ここから
                            var items1 = Context.GetTable<TAB_ONETOUCH_PERSON>().ToList();

                            // The whole table is read once into memory and matched there for each
                            // incoming item, rather than queried once per item.
                            var items2 = new List<TAB_ONETOUCH_PERSON>();
                            foreach (var item in tabOpe)
                            {
                                items2.AddRange(items1.Where(x => x.IdNum == item.IdNum && x.OneTouchNum == item.OneTouchNum && x.GroupNum == item.GroupNum).ToList());
                            }
                            if (items2.Any())
                            {
                                // update is only ever set to true here, to report that existing
                                // rows were overwritten; when nothing matches it keeps whatever
                                // value the caller passed in.
                                update = true;
                                Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items2);
                                Context.SubmitChanges();
                            }
                            //☆♪0.00.11 更新有無チェック処理　ここまで
                        }

                        // The insert runs in every path; an empty tabOpe inserts nothing, so a
                        // scoped call with an empty list just clears that scope.
                        Context.GetTable<TAB_ONETOUCH_PERSON>().InsertAllOnSubmit(tabOpe);
                        Context.SubmitChanges();

                        if (ConnectMode == true)
                        {
                            // Reached only when every SubmitChanges above has succeeded.
                            Context.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // In injected mode nothing is rolled back here: changes already submitted
                        // stay on the caller's connection for the caller to commit or undo.
                        if (ConnectMode == true)
                        {
                            Context.Transaction.Rollback();
                        }
                        ErrorMessage = ex.Message;
                        ret = false;
                        CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                            this.GetType().Namespace,
                            this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner block, such as creating the context,
                // beginning the transaction or a rollback that itself throws.
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                    this.GetType().Namespace,
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));

            }

            if (ConnectMode == true)
            {
                Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// O-TOUCHメンバー情報を削除する（ IDNUM指定）
        /// </summary>
        /// <param name="tabPer">[in] ﾒﾝﾊﾞｰ</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool DeleteOneTouchPersonTbl(List<TAB_PERSON> tabPer)
        {
            bool ret = true;

            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open(false, true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (System.Data.Linq.DataContext Context = new System.Data.Linq.DataContext(Db.Conn))
                {
                    if (ConnectMode == true)
                    {
                        Context.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        // Each person's rows are deleted and submitted in turn. In own-connection
                        // mode they share one transaction, so a failure partway undoes the earlier
                        // deletions. An empty list deletes nothing and still returns true.
                        foreach (TAB_PERSON tp in tabPer.OrderBy(x => x.IdNum))
                        {
                            var items = Context.GetTable<TAB_ONETOUCH_PERSON>()
                .Where(x => x.IdNum == tp.IdNum);
                            Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items.ToList());
                            Context.SubmitChanges();
                        }

                        if (ConnectMode == true)
                        {
                            Context.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode == true)
                        {
                            Context.Transaction.Rollback();
                        }
                        ErrorMessage = ex.Message;
                        ret = false;
                        CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                            this.GetType().Namespace,
                            this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                    this.GetType().Namespace,
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));

            }

            if (ConnectMode == true)
            {
                Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// O-TOUCHメンバー情報を削除する（ OneTouchNUM指定）
        /// </summary>
        /// <param name="oneTouchNum">OneTouchNUM</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool DeleteOneTouchPersonTbl(int oneTouchNum)
        {
            bool ret = true;

            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open(false, true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (System.Data.Linq.DataContext Context = new System.Data.Linq.DataContext(Db.Conn))
                {
                    if (ConnectMode == true)
                    {
                        Context.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        // 0 is not a wildcard here: it deletes only rows whose OneTouchNum is 0.
                        var items = Context.GetTable<TAB_ONETOUCH_PERSON>().Where(x => x.OneTouchNum == oneTouchNum);
                        Context.GetTable<TAB_ONETOUCH_PERSON>().DeleteAllOnSubmit(items.ToList());
                        Context.SubmitChanges();

                        if (ConnectMode == true)
                        {
                            Context.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode == true)
                        {
                            Context.Transaction.Rollback();
                        }
                        ErrorMessage = ex.Message;
                        ret = false;
                        CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                            this.GetType().Namespace,
                            this.GetType().Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                    this.GetType().Namespace,
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));

            }

            if (ConnectMode == true)
            {
                Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// O-TOUCHメンバー情報更新
        /// </summary>
        /// <param name="tabOpe">[out] O-TOUCHメンバー情報</param>
        /// <param name="tabOgr">[in] O-TOUCHグループ情報</param>
        /// <param name="tabGpe">[in] グループメンバー情報</param>
        /// <returns>true:正常/false:エラー</returns>
        public bool UpdateOneTouchPersonList(ref List<TAB_ONETOUCH_PERSON> tabOpe, List<TAB_ONETOUCH_GROUP> tabOgr, List<TAB_GROUP_PERSON> tabGpe)
        {
            bool ret = true;

            // Sequence numbers restart at 0 on each call, even though rows are appended after
            // whatever tabOpe already holds.
            int seqNum = 0;
            try
            {
                // Joining on GroupNum yields one row per pair of group member and O-TOUCH group,
                // so members of a group used by two O-TOUCH entries appear twice, and members of
                // groups absent from tabOgr are dropped. The final OrderBy/ThenBy sets the order:
                // O-TOUCH group SeqNum, then member SeqNum. For example, groups (SeqNum 0, group
                // 5) and (SeqNum 1, group 7) with members 30 (group 5, seq 0), 20 (group 5, seq 1)
                // and 10 (group 7, seq 0) give SeqNum 0, 1, 2 to 30, 20, 10.
                foreach (var item in tabGpe.Join(tabOgr,
                    gp => gp.GroupNum,
                    og => og.GroupNum,
                    (gp, og) => new
                    {
                        gp,
                        og
                    }).OrderBy(a => a.og.SeqNum).Select(a => new
                    {
                        idNum = a.gp.IdNum,
                        ogSeqNum = a.og.SeqNum,
                        oneTouchNum = a.og.OneTouchNum,
                        groupNo = a.og.GroupNum,
                        priority = a.gp.Priority,
                        gpSeqNum = a.gp.SeqNum,
                    }).ToList().OrderBy(x => x.ogSeqNum).ThenBy(x => x.gpSeqNum))
                {
                    tabOpe.Add(new TAB_ONETOUCH_PERSON
                    {
                        SeqNum = seqNum,
                        IdNum = item.idNum,
                        OneTouchNum = item.oneTouchNum,
                        GroupNum = item.groupNo,
                        Priority = item.priority,
                    });
                    seqNum++;
                }
            }
            catch (Exception ex)
            {
                // Unlike the database methods, this method leaves ErrorMessage unchanged, and rows
                // added before the exception stay in tabOpe.
                ret = false;
                CLogFile.Error(string.Format("{0}->{1}->{2}():{3}",
                    this.GetType().Namespace,
                    this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));

            }

            return ret;
        }

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only a connection this object created is disposed; an injected one is just
                    // dropped, leaving it to its owner.
                    if (ConnectMode == true)
                    {
                        Db?.Dispose();
                    }
                    Db = null;
                }

                // Marks this object as disposed, so later Dispose calls do nothing.
                disposedValue = true;
            }
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
    }
}

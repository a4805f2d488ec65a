/*
 * Reads, replaces and deletes group-member rows (TAB_GROUP_PERSON) through a LINQ to SQL
 * DataContext built on a CSqLite connection. Built with no arguments, each method creates and
 * opens its own CSqLite, wraps writes in its own transaction and closes the connection at the end.
 * Built with an existing CSqLite, it reuses that connection as is and starts no transaction of its
 * own. Failures never throw to the caller: they return false, set ErrorMessage and write a log
 * line. Writing removes matching rows before inserting the given list, so a write acts as a
 * replace.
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
    public class CDbTable_GroupPerson : IDisposable
    {
        /// <summary>
        /// In connect mode this is replaced by a fresh CSqLite on every call; otherwise it is the
        /// caller's connection and is used without opening or closing it.
        /// </summary>
        private CSqLite Db;
        /// <summary>
        /// Holds the message of the latest failure and is never cleared on success, so check the
        /// bool result before reading it.
        /// </summary>
        public string ErrorMessage { get; set; }

        #region Dispose
        /// <summary>
        /// True means this object owns the connection and any transaction; false means the caller
        /// owns both.
        /// </summary>
        private bool ConnectMode= true;

        public CDbTable_GroupPerson()
        {
            ConnectMode= true;
        }
        public CDbTable_GroupPerson(CSqLite Db)
        {
            this.Db = Db;
            ConnectMode = false;
        }

        private bool disposedValue;
        /// <summary>
        /// Disposes Db only when this object created it; a connection passed to the constructor is
        /// just dropped and stays with its owner.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if(ConnectMode) Db?.Dispose();
                    Db = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        #endregion

        /// <summary>
        /// 그룹회원 읽기
        /// </summary>
        /// <param name="tabGpe"></param>
        /// <param name="tempConnect"></param>
        /// <returns></returns>
        public bool ReadGroupPersonTbl(ref List<TAB_GROUP_PERSON> tabGpe, bool tempConnect = false)
        {
            // A group number of 0 means no filter, so this overload returns every row.
            return ReadGroupPersonTbl(ref tabGpe, 0, tempConnect);
        }

        /// <summary>
        /// groupNum above 0 limits the result to that group; 0 or a negative value returns all
        /// rows. On failure tabGpe keeps whatever the caller passed in.
        /// </summary>
        public bool ReadGroupPersonTbl(ref List<TAB_GROUP_PERSON> tabGpe, int groupNum, bool tempConnect = false)
        {
            var result = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(tempConnect))
                {
                    ErrorMessage =Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                // ToList runs the query before the using block disposes the context, so the
                // returned list does not depend on it.
                using (var data = new DataContext(Db.Conn))
                {
                    if(groupNum > 0)
                    {
                        tabGpe = data.GetTable<TAB_GROUP_PERSON>().Where(x => x.GroupNum == groupNum).ToList();
                    }
                    else
                    {
                        tabGpe = data.GetTable<TAB_GROUP_PERSON>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            // Reached on success and failure alike, because the catch above swallows the
            // exception.
            if (ConnectMode)
            {
                Db.Close();
            }

            return result;
        }

        /// <summary>
        /// 그룹회원 쓰기
        /// </summary>
        /// <param name="tabGpe"></param>
        /// <returns></returns>
        public bool WriteGroupPersonTbl(List<TAB_GROUP_PERSON> tabGpe)
        {
            var update = true;
            // groupId 0 selects the per-member replace path below; the local flag only satisfies
            // the ref parameter.
            return WriteGroupPersonTbl(tabGpe, 0, ref update);
        }

        /// <summary>
        /// 그룹회원 쓰기
        /// </summary>
        /// <param name="tabGpe"></param>
        /// <returns></returns>
        public bool WriteGroupPersonTbl(List<TAB_GROUP_PERSON> tabGpe, int groupId, ref bool update)
        {
            // groupId above 0 deletes the whole group and then inserts tabGpe; 0 deletes only rows
            // whose IdNum and GroupNum pair appears in tabGpe, then inserts; a negative value
            // skips both deletes and only inserts. update is set to true only when the 0 path
            // deleted rows and is otherwise left as passed.
            var result = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open())
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (var data = new DataContext(Db.Conn))
                {
                    // In connect mode all SubmitChanges calls below share this transaction, so a
                    // failed insert also undoes the deletes. With a caller's connection no
                    // transaction is started here.
                    if (ConnectMode) data.Transaction = Db.Conn.BeginTransaction();

                    try
                    {
                        if(groupId > 0)
                        {
                            // Example: groupId 3 removes every row with GroupNum 3, whatever IdNum
                            // it has.
                            var oldData = data.GetTable<TAB_GROUP_PERSON>().Where(x => x.GroupNum == groupId);
                            data.GetTable<TAB_GROUP_PERSON>().DeleteAllOnSubmit(oldData.ToList());
                            data.SubmitChanges();
                        }

                        if (groupId == 0)
                        {
                            // The whole table is loaded and matched in memory. Example: a list
                            // item (IdNum 5, GroupNum 2) removes the existing row (5, 2) but keeps
                            // (5, 3).
                            var nowBaseData = data.GetTable<TAB_GROUP_PERSON>().ToList();  //그룹회원데이터
                            var delTemp = new List<TAB_GROUP_PERSON>();
                            foreach(var li in tabGpe)
                            {
                                delTemp.AddRange(nowBaseData.Where(x => x.IdNum == li.IdNum && x.GroupNum == li.GroupNum).ToList());
                            }
                            if (delTemp.Any())
                            {
                                update= true;
                                data.GetTable<TAB_GROUP_PERSON>().DeleteAllOnSubmit(delTemp);
                                data.SubmitChanges();
                            }
                        }

                        // Runs after the deletes, so the new rows take the place of the matching
                        // old ones instead of sitting beside them.
                        data.GetTable<TAB_GROUP_PERSON>().InsertAllOnSubmit(tabGpe);
                        data.SubmitChanges();

                        if (ConnectMode) data.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Catches query and submit errors; in connect mode the whole transaction
                        // is undone.
                        if (ConnectMode) data.Transaction.Rollback();
                        ErrorMessage = ex.Message;
                        result = false;
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures that happen before the inner try, such as creating the context
                // or beginning the transaction.
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            if (ConnectMode)
            {
                Db.Close();
            }

            return result;

        }

        /// <summary>
        /// 그룹회원 삭제
        /// </summary>
        /// <param name="tabGpe"></param>
        /// <returns></returns>
        public bool DeleteGroupPersonTbl(List<TAB_GROUP_PERSON> tabGpe)
        {
            // Each item removes every row of its GroupNum, meaning the whole group and not just
            // that member. Example: items (IdNum 5, GroupNum 2) and (IdNum 7, GroupNum 2) both
            // clear group 2, and the second pass finds nothing left. Sorting only sets the order
            // of the deletes.
            var result = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open())
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (var data = new DataContext(Db.Conn))
                {
                    if (ConnectMode) data.Transaction = Db.Conn.BeginTransaction();

                    try
                    {
                        foreach (var li in tabGpe.OrderBy(x => x.GroupNum))
                        {
                            var oldData = data.GetTable<TAB_GROUP_PERSON>().Where(x => x.GroupNum == li.GroupNum);
                            data.GetTable<TAB_GROUP_PERSON>().DeleteAllOnSubmit(oldData.ToList());
                            // Submits once per item; in connect mode the commit below makes all of
                            // them permanent together.
                            data.SubmitChanges();
                        }

                        if (ConnectMode) data.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode) data.Transaction.Rollback();
                        ErrorMessage = ex.Message;
                        result = false;
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            if (ConnectMode)
            {
                Db.Close();
            }

            return result;
        }

        /// <summary>
        /// 그룹회원 삭제
        /// </summary>
        /// <param name="tabPer"></param>
        /// <returns></returns>
        public bool DeleteGroupPersonTbl(List<TAB_PERSON> tabPer)
        {
            // Removes every group membership of each given person by IdNum, across all groups.
            // Example: a person with IdNum 9 in groups 1 and 4 loses both rows.
            var result = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open())
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (var data = new DataContext(Db.Conn))
                {
                    if (ConnectMode) data.Transaction = Db.Conn.BeginTransaction();

                    try
                    {
                        foreach (var li in tabPer.OrderBy(x => x.IdNum))
                        {
                            var oldData = data.GetTable<TAB_GROUP_PERSON>().Where(x => x.IdNum == li.IdNum);
                            data.GetTable<TAB_GROUP_PERSON>().DeleteAllOnSubmit(oldData.ToList());
                            data.SubmitChanges();
                        }

                        if (ConnectMode) data.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode) data.Transaction.Rollback();
                        ErrorMessage = ex.Message;
                        result = false;
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            if (ConnectMode)
            {
                Db.Close();
            }

            return result;
        }
    }
}

/*
 * Reads, upserts and deletes line settings (TAB_LINE), matching rows by LineNum, through a LINQ to
 * SQL DataContext on a CSqLite connection. Built with no arguments, each method opens its own
 * CSqLite, runs writes in its own transaction and closes the connection at the end. Built with an
 * existing CSqLite, it uses that connection without opening, closing or starting a transaction.
 * Writing updates rows that already exist field by field and inserts the rest, then submits
 * everything in one step. Errors are reported as a false return and a log line, not as exceptions.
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
    public class CDbTable_Line : IDisposable
    {
        private CSqLite Db;
        public string ErrorMessage { get; set; }

        #region Dispose
        /// <summary>
        /// True means this object owns the connection and any transaction; false means the caller
        /// owns both.
        /// </summary>
        private bool ConnectMode = true;

        public CDbTable_Line()
        {
            ConnectMode = true;
        }
        public CDbTable_Line(CSqLite Db)
        {
            this.Db = Db;
            ConnectMode = false;
        }

        private bool disposedValue;
        /// <summary>
        /// Disposes Db only when this object created it; a connection passed to the constructor is
        /// left to its owner.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (ConnectMode) Db?.Dispose();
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
        /// 라인 읽기
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="tempConnect"></param>
        /// <returns></returns>
        public bool ReadTable(ref List<TAB_LINE> tab, bool tempConnect = false)
        {
            // Returns every line sorted by LineNum. If the query fails, this overload only logs
            // and returns false; ErrorMessage keeps whatever it held before.
            var result = true;

            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(tempConnect))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (var data = new DataContext(Db.Conn))
                {
                    tab = data.GetTable<TAB_LINE>().OrderBy(x => x.LineNum).ToList();
                }
            }
            catch (Exception ex)
            {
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
        /// Returns all rows with the given LineNum, or an empty list when there are none. The
        /// connection is opened with the default Open, without tempConnect.
        /// </summary>
        public bool ReadTable(ref List<TAB_LINE> tab, int LineNum)
        {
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
                    tab = data.GetTable<TAB_LINE>().Where(x => x.LineNum == LineNum).OrderBy(x => x.LineNum).ToList();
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
        /// 라인 쓰기
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        public bool WriteTable(List<TAB_LINE> tab)
        {
            var update = true;
            return WriteTable(tab, ref update);
        }

        /// <summary>
        /// 라인 쓰기
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        public bool WriteTable(List<TAB_LINE> tab, ref bool update)
        {
            // Upserts each item by LineNum. The passed update flag is not assigned here.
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
                        foreach (var li in tab)
                        {
                            // The existence check queries the database. Single then throws if two
                            // stored rows share the LineNum; the catch below handles that and, in
                            // connect mode, rolls back.
                            if (data.GetTable<TAB_LINE>().Where(x => x.LineNum == li.LineNum).Any())
                            {
                                // The row is tracked by the context, so these assignments become
                                // an update at SubmitChanges. Only the sixteen fields listed are
                                // copied; LineNum and any other column keep their stored values.
                                var row = data.GetTable<TAB_LINE>().Single(x => x.LineNum == li.LineNum);

                                row.UseFlag = li.UseFlag;
                                row.LineType = li.LineType;
                                row.DtCheck = li.DtCheck;
                                row.CallTime = li.CallTime;
                                row.BellCount = li.BellCount;
                                row.LineHoldTime = li.LineHoldTime;
                                row.TkCheck = li.TkCheck;
                                row.DisconnectCheck = li.DisconnectCheck;
                                row.PbxUse = li.PbxUse;
                                row.TrunkCallNum = li.TrunkCallNum;
                                row.TrunkResponse = li.TrunkResponse;
                                row.TrunkMfResponse = li.TrunkMfResponse;
                                row.TrunkResponseTime = li.TrunkResponseTime;
                                row.ExtResponse = li.ExtResponse;
                                row.ExtMfResponse = li.ExtMfResponse;
                                row.ExtResponseTime = li.ExtResponseTime;
                            }
                            else
                            {
                                // New lines are only queued here and reach the database at the
                                // single submit below.
                                data.GetTable<TAB_LINE>().InsertOnSubmit(li);
                            }
                        }

                        // One submit writes all updates and inserts together, so in connect mode
                        // the batch commits or rolls back as a whole.
                        data.SubmitChanges();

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
        /// 라인 삭제
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        public bool DeleteTable(List<TAB_LINE> tab)
        {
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
                        foreach (var li in tab.OrderBy(x => x.LineNum))
                        {
                            var deldata = data.GetTable<TAB_LINE>().Where(x => x.LineNum == li.LineNum);
                            data.GetTable<TAB_LINE>().DeleteAllOnSubmit(deldata.ToList());
                            // Submits once per item; in connect mode nothing is permanent until
                            // the commit that follows the loop.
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
                // Reached after success or a caught failure alike, so an owned connection is
                // always closed before the result is returned.
                Db.Close();
            }

            return result;
        }
    }
}

/*
 * Reads, writes and deletes rows of the t_Person table, using LINQ to SQL DataContext objects over
 * a CSqLite connection's Conn. Each data method follows the same pattern. With the parameterless
 * constructor (ConnectMode true) it creates and opens its own CSqLite, does its work and closes it
 * again. When built with an existing CSqLite it reuses that connection and, for writes, neither
 * begins, commits nor rolls back a transaction, leaving that to the caller. Failures are caught,
 * logged through CLogFile and reported as a false return; all but WritePersonAtBulk also store
 * them in ErrorMessage.
 */
using Common.Base;
using Common.Database.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace Common.Database
{
    /// <summary>
    /// t_Person から情報を読み取るテーブルクラス
    /// </summary>
    public class CDbTable_Person : IDisposable
    {
        /// <summary>
        /// 1件更新用sql文
        /// </summary>
        private const string SQL_UPDATE_PPERSON = "UPDATE \"t_Person\" SET " +
            "\"IdNum\" = @p0, " +
            "\"IdNumDisp\" = @p1, " +
            "\"NoticeStop\" = @p2, " +
            "\"Name\" = @p3, " +
            "\"Ident\" = @p4, " +
            "\"TelNum1\" = @p5, " +
            "\"Tel1Type\" = @p6, " +
            "\"TelNum2\" = @p7, " +
            "\"Tel2Type\" = @p8, " +
            "\"Mail1\" = @p9, " +
            "\"Mail2\" = @p10, " +
            "\"Memo\" = @p11, " +
            "\"WebPassword\" = @p12 " +
            "WHERE \"IdNum\" = @p13";

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Connection used by every data method. It is replaced by a fresh CSqLite on each call
        /// when ConnectMode is true; otherwise it is the instance passed to the constructor.
        /// </summary>
        private CSqLite Db;
        private Boolean disposedValue;
        /// <summary>
        /// True when this instance owns its connection: it then opens and closes Db per call,
        /// starts and ends its own transactions, and disposes Db. False means the caller's
        /// connection is used as it stands.
        /// </summary>
        private bool ConnectMode = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDbTable_Person()
        {
            ConnectMode = true;
        }

        /// <summary>
        /// コンストラクタ(既存の接続を維持する場合はこちら）
        /// </summary>
        /// <param name="Db"></param>
        public CDbTable_Person(CSqLite Db)
        {
            // Keep the caller's connection; with ConnectMode false no method here opens, closes,
            // commits on or disposes it.
            this.Db = Db;
            ConnectMode = false;
        }

        /// <summary>
        /// t_Person 読み出し
        /// </summary>
        /// <param name="tabPer"></param>
        /// <param name="tempConnect"></param>
        /// <returns></returns>
        public bool ReadPersonTbl(ref List<TAB_PERSON> tabPer, bool tempConnect = false)
        {
            // idNum 0 takes the unfiltered branch of the overload below, so every row is returned.
            return ReadPersonTbl(ref tabPer, 0, tempConnect);
        }

        /// <summary>
        /// t_Person 読み出し
        /// </summary>
        /// <param name="tabPer"></param>
        /// <param name="idNum"></param>
        /// <param name="tempConnect"></param>
        /// <returns></returns>
        public bool ReadPersonTbl(ref List<TAB_PERSON> tabPer, int idNum, bool tempConnect = false)
        {
            bool ret = true;

            // Linqのdbへの読み込み
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(connectTemp: false, readOnly: true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                // A new DataContext wraps the open connection for this call only and is disposed
                // when the block ends.
                using (DataContext dbLinq = new DataContext(Db.Conn))
                {
                    // Any positive idNum filters to that key; zero or a negative value returns the
                    // whole table without ordering. When no row matches, the list is empty and the
                    // method still returns true.
                    if (idNum > 0)
                    {
                        tabPer = dbLinq.GetTable<TAB_PERSON>()
                            .Where(x => x.IdNum == idNum)
                            .OrderBy(y => y.IdNum).ToList();
                    }
                    else
                    {
                        tabPer = dbLinq.GetTable<TAB_PERSON>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // On a query failure tabPer keeps whatever it held before the call.
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            // The owned connection is closed after both success and failure; an injected
            // connection stays open.
            if (ConnectMode)
            {
                Db.Close(closeTemp: true);
            }

            return ret;
        }

        /// <summary>
        /// t_Person idnumの空きを探す
        /// </summary>
        /// <param name="nextId"></param>
        /// <param name="tempConnect"></param>
        /// <returns></returns>
        public bool ReadNextIdPersonTbl(ref int nextId, bool tempConnect = false)
        {
            bool ret = true;
            // Linqのdbへの読み込み
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(connectTemp: false, readOnly: true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (DataContext dbLinq = new DataContext(Db.Conn))
                {
                    // All rows are loaded into memory, and the loop probes ids 1 to 2000 in order,
                    // so the result is the lowest free id. For example, with existing ids 1, 2 and
                    // 4, i = 3 is the first missing value and becomes nextId. If all 2000 are
                    // taken, nextId keeps its incoming value and the method still returns true.
                    var AllItems = dbLinq.GetTable<TAB_PERSON>().OrderBy(y => y.IdNum).ToList();
                    for (int i = 1; i <= 2000; i++)
                    {
                        if (!AllItems.Select(x => x.IdNum).Contains(i))
                        {
                            nextId = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            if (ConnectMode)
            {
                Db.Close(closeTemp: true);
            }

            return ret;
        }

        /// <summary>
        /// t_Person 識別の一覧読み出し
        /// </summary>
        /// <param name="Ident"></param>
        /// <returns></returns>
        public bool ReadIdentPersonTbl(ref List<string> Ident)
        {
            bool ret = true;

            // Linqのdbへの読み込み
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(connectTemp: false, readOnly: true))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using (DataContext dbLinq = new DataContext(Db.Conn))
                {
                    var AllItems = dbLinq.GetTable<TAB_PERSON>().OrderBy(y => y.IdNum).ToList();
                    // Distinct keeps each Ident once, in order of first appearance by IdNum. For
                    // example, rows 1:A, 2:B and 3:A give [A, B].
                    Ident = AllItems.Select(x => x.Ident).Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            if (ConnectMode)
            {
                Db.Close(closeTemp: true);
            }

            return ret;
        }

        /// <summary>
        /// t_Person 書き込み
        /// </summary>
        /// <param name="tabPer"></param>
        /// <returns></returns>
        public bool WritePersonTbl(List<TAB_PERSON> tabPer)
        {
            // update goes in as true, and the other overload only ever sets it to true, so this
            // wrapper discards it. The default updateId of -1 selects insert mode.
            bool update = true;
            return WritePersonTbl(tabPer, ref update);
        }

        /// <summary>
        /// t_Person 書き込み
        /// </summary>
        /// <param name="tabPer"></param>
        /// <param name="update">更新したらTRUE、追加したら何もしない</param>
        /// <returns></returns>
        public bool WritePersonTbl(List<TAB_PERSON> tabPer, ref bool update, int updateId = -1)
        {
            bool ret = true;

            // Linqのdbへの読み込み
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(connectTemp: false, readOnly: false))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                using (DataContext dbLinq = new DataContext(Db.Conn))
                {
                    if (ConnectMode)   // 接続を引き継ぐ場合はここでトランザクションを開始しない
                    {
                        dbLinq.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        foreach (TAB_PERSON li in tabPer)
                        {
                            // Any negative updateId means insert mode. Zero or a positive value
                            // runs the UPDATE once for every item in tabPer, all aimed at the same
                            // row updateId.
                            if (updateId < 0)  // 追加モード
                            {
                                // 追加時に同じキーが見付かったら一度削除してから追加する
                                if (dbLinq.GetTable<TAB_PERSON>().Where(x => x.IdNum == li.IdNum).Any())
                                {
                                    // update is set only when an existing row was found; a plain
                                    // insert leaves the caller's value unchanged.
                                    update = true;
                                    var deleteList = dbLinq.GetTable<TAB_PERSON>().Where(x => x.IdNum == li.IdNum);
                                    // The delete and the insert are only queued here. Both are
                                    // applied together by SubmitChanges after the whole loop,
                                    // inside the same transaction.
                                    dbLinq.GetTable<TAB_PERSON>().DeleteAllOnSubmit(deleteList.ToList());
                                }
                                dbLinq.GetTable<TAB_PERSON>().InsertOnSubmit(li);
                            }
                            else  // 更新モード
                            {
                                using (IDbCommand cmd = Db.Conn.CreateCommand())
                                {
                                    // The command shares the DataContext's transaction, so the
                                    // UPDATE is committed or rolled back together with the queued
                                    // inserts and deletes.
                                    cmd.Transaction = dbLinq.Transaction;
                                    cmd.CommandText = SQL_UPDATE_PPERSON;
                                    object[] values = {
                                        li.IdNum, li.IdNumDisp, li.NoticeStop, li.Name, li.Ident,
                                        li.TelNum1, li.Tel1Type, li.TelNum2, li.Tel2Type, li.Mail1, li.Mail2, li.Memo, li.WebPassword };
                                    for (int i = 0; i < values.Length; i++)
                                    {
                                        // Every SET value is bound as a string through
                                        // Convert.ToString; a null Memo, for example, is written
                                        // as an empty string.
                                        AddParameter(cmd, "@p" + i, Convert.ToString(values[i]));
                                    }
                                    // The key is bound as an int, unlike the SET values above.
                                    AddParameter(cmd, "@p13", updateId);

                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                        update = true;
                                    }
                                    catch (Exception exUpd)
                                    {
                                        ErrorMessage = exUpd.Message;
                                        CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + exUpd.Message);
                                        // The exception is rethrown so the outer handler rolls
                                        // back the owned transaction and returns false; the
                                        // remaining items are not processed.
                                        throw;
                                    }
                                }
                            }
                        }

                        // Sends the queued deletes and inserts; any UPDATE statements have already
                        // run directly on the connection.
                        dbLinq.SubmitChanges();

                        if (ConnectMode)
                        {
                            dbLinq.Transaction.Commit();
                        }

                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode)
                        {
                            // Rolling back undoes both the raw UPDATEs and anything SubmitChanges
                            // managed to write before failing.
                            dbLinq.Transaction.Rollback();
                        }
                        ErrorMessage = ex.Message;
                        ret = false;
                        CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            if (ConnectMode)
            {
                Db.Close(closeTemp: true);
            }

            return ret;
        }

        /// <summary>
        /// コマンドにパラメタを追加する
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            // The parameter is created from the command so its type belongs to the same provider;
            // the value's database type is left for the provider to infer.
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// 一括格納(処理間でもコネクション維持対応)
        /// </summary>
        /// <param name="personList"></param>
        /// <returns></returns>
        public bool WritePersonAtBulk(List<TAB_PERSON> personList, bool tempConnect=false)
        {
            bool ret = true;

            try
            {
                if (ConnectMode)
                {
                    Db = new CSqLite();
                    // Unlike the other methods, this one passes tempConnect through to Open.
                    ret = Db.Open(connectTemp: tempConnect, readOnly: false);
                }

                // This return happens inside the try, so the finally block below still calls Close
                // when ConnectMode is true.
                if (!ret)
                {
                    return ret;
                }

                using (var linq = new DataContext(Db.Conn))
                {

                    if (ConnectMode)   // 接続を引き継ぐ場合はここでトランザクションを開始しない
                    {
                        linq.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        foreach (TAB_PERSON data in personList)
                        {
                            // The whole table is read again for each incoming item to test whether
                            // its key exists.
                            if (linq.GetTable<TAB_PERSON>().ToList().Any(x => x.IdNum == data.IdNum))
                            {
                                // Existing rows are changed through the DataContext's change
                                // tracking, copying every column except IdNum; SubmitChanges then
                                // writes them. Items with new keys are queued for insert instead.
                                linq.GetTable<TAB_PERSON>().Where(x => x.IdNum == data.IdNum).ToList().ForEach(x =>
                                {
                                    x.IdNumDisp = data.IdNumDisp;
                                    x.NoticeStop = data.NoticeStop;
                                    x.Name = data.Name;
                                    x.Ident = data.Ident;
                                    x.TelNum1 = data.TelNum1;
                                    x.Tel1Type = data.Tel1Type;
                                    x.TelNum2 = data.TelNum2;
                                    x.Tel2Type = data.Tel2Type;
                                    x.Mail1 = data.Mail1;
                                    x.Mail2 = data.Mail2;
                                    x.Memo = data.Memo;
                                    x.WebPassword = data.WebPassword;
                                });
                            }
                            else
                            {
                                linq.GetTable<TAB_PERSON>().InsertOnSubmit(data);
                            }
                        }

                        linq.SubmitChanges();

                        if (ConnectMode)
                        {
                            linq.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        ret = false;
                        if (ConnectMode)
                        {
                            linq.Transaction.Rollback();
                        }
                        // Failures here are logged at Info level with the full exception text and
                        // leave ErrorMessage unchanged.
                        CLogFile.Info(MethodInfo.GetCurrentMethod().Name + "(): " + "_Reason => " + ex.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                ret = false;
                CLogFile.Info(MethodInfo.GetCurrentMethod().Name + "(): " + "_Reason => " + ex.ToString());
            }
            finally
            {
                if (ConnectMode)
                {
                    // A failure to close is only logged and does not change the return value.
                    if (!Db.Close(closeTemp: true))
                    {
                        CLogFile.Info("DB Close Failed: " + MethodInfo.GetCurrentMethod().Name + "(): " + "_Reason => " + Db.ErrorMessage);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// t_Person から削除
        /// </summary>
        /// <param name="tabPer"></param>
        /// <returns></returns>
        public bool DeletePersonTbl(List<TAB_PERSON> tabPer)
        {
            bool ret = true;

            // Linqのdbへの読み込み
            if (ConnectMode)
            {
                Db = new CSqLite();
                if (!Db.Open(connectTemp: false, readOnly: false))
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }
            try
            {
                using (DataContext dbLinq = new DataContext(Db.Conn))
                {
                    if (ConnectMode)
                    {
                        dbLinq.Transaction = Db.Conn.BeginTransaction();
                    }

                    try
                    {
                        // Matching is done in memory against the full table by IdNum, so items in
                        // tabPer only need IdNum set. Ids that are not in the table are ignored.
                        List<TAB_PERSON> AllData = dbLinq.GetTable<TAB_PERSON>().ToList();
                        List<TAB_PERSON> delData = new List<TAB_PERSON>();
                        foreach (var li in tabPer.OrderBy(x => x.IdNum))
                        {
                            delData.AddRange(AllData.Where(x => x.IdNum == li.IdNum).ToList());
                        }
                        // When nothing matches, SubmitChanges is skipped, but the owned
                        // transaction is still committed and true is returned.
                        if (delData.Any())
                        {
                            dbLinq.GetTable<TAB_PERSON>().DeleteAllOnSubmit(delData);
                            dbLinq.SubmitChanges();
                        }

                        if (ConnectMode)
                        {
                            dbLinq.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ConnectMode)
                        {
                            dbLinq.Transaction.Rollback();
                        }
                        ErrorMessage = ex.Message;
                        ret = false;
                        CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                ret = false;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            if (ConnectMode)
            {
                Db.Close(closeTemp: true);
            }

            return ret;
        }

        /// <summary>
        /// Only an owned connection (ConnectMode true) is disposed; an injected one is left to its
        /// owner, though the reference is dropped in both cases. disposedValue makes repeated calls
        /// do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (ConnectMode)
                    {
                        Db?.Dispose();
                    }
                    Db = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}

/*
 * Loads the program's stored settings from a SQLite database into the Tab* lists, and reloads the
 * initial selection and system settings. ReadDb opens a CSqLite connection and fills fresh setting
 * lists from the READ_LIST_ constants. Inside one transaction it reads each table whose flag (Set,
 * Line, Remocon, PcSet, MuCnf, Per, Grp, Gpe, Ont, Ogr, Ope, Msg, Mal) is true, using one table
 * helper per table. The first failed read puts a message and that helper's error into ErrorMessage
 * and returns false. SetInitialData reads the initial selection and system setting through
 * CSettingLogic and hands them straight back to its update methods.
 */
using ARS_900PC.Logic;
using Common.Database;
using Common.Database.Entities;
using System.Collections.Generic;

namespace Common.Logic
{
    public partial class CFileLogic : System.IDisposable
    {
        /// <summary>
        /// Returns true only when the connection opens and every table selected by its flag is
        /// read; a table whose flag is false is skipped and its Tab field is left as it was.
        /// </summary>
        private bool ReadDb()
        {
            bool res = true;

            using (var sql = new CSqLite())
            {
                // If the connection cannot be opened, the connection's own error text is passed on
                // unchanged and nothing below runs.
                if (!sql.Open(false, true))
                {
                    // The Tab* lists are not touched on this path, so they keep whatever they held
                    // before the call.
                    ErrorMessage = sql.ErrorMessage;
                    return false;
                }

                // Each list is a new List holding the entries of its READ_LIST_ constant, so the
                // reads below fill a new list and not the constant's own list.
                TabSet = new List<TAB_SETTING>(READ_LIST_SETTING);
                TabPcSet = new List<TAB_SETTING>(READ_LIST_PC_SETTING);
                TabMuReg = new List<TAB_SETTING>(READ_LIST_MAIN_UNIT_REG);
                TabMuCnf = new List<TAB_SETTING>(READ_LIST_MAIN_UNIT_CNF);

                // トランザクション使用
                using (var tran = sql.Conn.BeginTransaction())
                {
                    // 初期設定読込み
                    using (var db = new CDbTable_Setting(sql))
                    {
                        // One CDbTable_Setting instance serves TabSet, TabPcSet and TabMuCnf.
                        // Because the flag is tested first, a false flag skips the read entirely
                        // and cannot cause an error.
                        if (Set && !db.ReadSystemSetting(ref TabSet, false))
                        {
                            this.ErrorMessage = "初期設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                            return false;
                        }

                        // 回線設定テーブル.
                        if (Line)
                        {
                            // The Line and Remocon tables use their own helpers on the same
                            // connection, still inside the setting helper's using block and the
                            // open transaction.
                            using (var lineTbl = new CDbTable_Line(sql))
                            {
                                if (!lineTbl.ReadTable(ref TabLine, false))
                                {
                                    // Every error follows the same pattern: a fixed Japanese
                                    // message with the helper's ErrorMessage appended, then an
                                    // immediate return false that skips the later tables and the
                                    // commit.
                                    this.ErrorMessage = "回線設定読み込み中にエラー発生しました。" + lineTbl.ErrorMessage;
                                    return false;
                                }
                            }
                        }

                        // リモコン設定テーブル.
                        if (Remocon)
                        {
                            using (var remoTbl = new CDbTable_Remocon(sql))
                            {
                                if (!remoTbl.ReadTable(ref TabRemocon, false))
                                {
                                    this.ErrorMessage = "リモコン設定読み込み中にエラー発生しました。" + remoTbl.ErrorMessage;
                                    return false;
                                }
                            }
                        }

                        // PCコンフィグ.
                        if (PcSet && !db.ReadSystemSetting(ref TabPcSet, false))
                        {
                            // PC settings and main unit config read into separate lists through
                            // the same ReadSystemSetting call as TabSet; only the list passed by
                            // ref differs.
                            ErrorMessage = "初期設定（PC）読み込み中にエラーが発生しました。" + db.ErrorMessage;
                            return false;
                        }

                        // 本体コンフィグ（MIB）
                        if (MuCnf && !db.ReadSystemSetting(ref TabMuCnf, false))
                        {
                            ErrorMessage = "本体コンフィグ情報読み込み中にエラーが発生しました。" + db.ErrorMessage;
                            return false;
                        }
                    }

                    // 個人設定読み出し.
                    if (res && Per)
                    {
                        using (var db = new CDbTable_Person(sql))
                        {
                            if (!db.ReadPersonTbl(ref TabPer, false))
                            {
                                this.ErrorMessage = "個人設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                            // Person rows are put in ascending IdNum order after reading, whatever
                            // order the table returned them in; for example IdNum values 3, 1, 2
                            // become 1, 2, 3.
                            TabPer.Sort((x, y) => x.IdNum.CompareTo(y.IdNum));
                        }
                    }

                    // グループ設定読み出し.
                    if (res && Grp)
                    {
                        using (var db = new CDbTable_Group(sql))
                        {
                            // Group, group person, one-touch, one-touch group, one-touch person,
                            // message and mail tables are read in that order. Each uses a helper
                            // that is disposed right after its single read.
                            if (!db.ReadGroupTbl(ref TabGrp, false))
                            {
                                this.ErrorMessage = "グループ設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // グループ個人設定読み出し.
                    if (res && Gpe)
                    {
                        using (var db = new CDbTable_GroupPerson(sql))
                        {
                            if (!db.ReadGroupPersonTbl(ref TabGpe, false))
                            {
                                this.ErrorMessage = "グループ個人設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // ワンタッチ設定読み出し
                    if (res && Ont)
                    {
                        using (var db = new CDbTable_OneTouch(sql))
                        {
                            if (!db.ReadOneTouchTbl(ref TabOnt, false))
                            {
                                this.ErrorMessage = "ワンタッチ設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // ワンタッチグループ設定読み出し.
                    if (res && Ogr)
                    {
                        using (var db = new CDbTable_OneTouchGroup(sql))
                        {
                            if (!db.ReadOneTouchGroupTbl(ref TabOgr, false))
                            {
                                this.ErrorMessage = "ワンタッチグループ設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // ワンタッチ個人設定読み出し.
                    if (res && Ope)
                    {
                        using (var db = new CDbTable_OneTouchPerson(sql))
                        {
                            if (!db.ReadOneTouchPersonTbl(ref TabOpe, false))
                            {
                                this.ErrorMessage = "ワンタッチ個人設定読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // メッセージチャネル
                    if (res && Msg)
                    {
                        using (var db = new CDbTable_Message(sql))
                        {
                            if (!db.ReadMessageTbl(ref TabMsg, false))
                            {
                                this.ErrorMessage = "メッセージチャネル読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // メールデータ
                    if (res && Mal)
                    {
                        using (var db = new CDbTable_Mail(sql))
                        {
                            if (!db.ReadMailTbl(ref TabMal, false))
                            {
                                this.ErrorMessage = "メールデータ読み込み中にエラーが発生しました。" + db.ErrorMessage;
                                return false;
                            }
                        }
                    }

                    // トランザクションを終了する、トランザクション中の動作のコミット
                    if (res)
                        tran.Commit();
                    else
                        tran.Rollback();
                }
            }
            // Only reached after the transaction block has ended, so a true result means the
            // commit branch has run.
            return res;
        }

        /// <summary>
        /// Returns false with ErrorMessage set if either read fails; otherwise it applies both
        /// values that were read and returns true.
        /// </summary>
        public bool SetInitialData()
        {
            bool res = true;

            StInitSelect initSelect = new StInitSelect();
            StSetting systemSetting = new StSetting();

            using (CSettingLogic cSettingLogic = new CSettingLogic())
            {
                // ReadSetting runs only when ReadInitSelect succeeded. A failure in either read
                // gives the same message, so the text does not show which of the two failed.
                res = cSettingLogic.ReadInitSelect(ref initSelect, false);
                if (res)
                    res = cSettingLogic.ReadSetting(ref systemSetting, false);

                if (!res)
                {
                    ErrorMessage = "初期選択読み込み中にエラー発生しました。";
                    return false;
                }

                // Both update calls run only after both reads succeeded, and they receive exactly
                // the values just read, system setting first and initial selection second.
                cSettingLogic.UpdateSettingData(systemSetting);
                cSettingLogic.UpdateSelectData(initSelect);
            }

            // res is always true here, because any false value returned earlier.
            return res;
        }
    }
}

/*
 * Exports the in-memory setting tables to separate files under a chosen folder, and imports the
 * initial and line setting files back into tables. Each export builds its target path as
 * folder\subfolder\file name and has a helper serialise one or more tables into a MemoryStream. It
 * then computes a checksum over that buffer and asks HeaderInfo for a header holding the current
 * time, an identifier, the body length and the checksum. The first 64 header bytes are written,
 * then the body. On an exception an export deletes its target file and reports failure through
 * ErrorMessage and a false result. The two imports have HeaderInfo validate the file, parse its
 * key:value lines from HeaderInfo.Data, and require an exact line count.
 */
using Common.Base;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System;
using System.Text;
using System.Linq;
using Common.Database.Entities;
using ARS_900PC.Base;

namespace Common.Logic
{
    /// <summary>
    /// 新設定ファイル入出力処理
    /// </summary>
    public partial class CFileLogic : IDisposable
    {
        /// <summary>
        /// エクスポートＰＣ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WritePcSet(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_SETTING, DEFAULT_FILE_NAME_PC_SETTING);

            // Any exception from opening the file, producing the body or writing it lands in the
            // catch below, so the caller always gets a bool rather than an exception.
            try
            {
                // The body is built in memory first because its length and checksum must both go
                // into the header, and the header is written to the file ahead of the body.
                using (MemoryStream ms = new MemoryStream())
                {
                    // This is the only export here that uses a text StreamWriter.
                    // UTF8Encoding(false) has no preamble, so no byte-order mark is put at the
                    // start of the body.
                    using (StreamWriter sw = new StreamWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WritePcSetting(sw, TabPcSet);
                            // Flushing pushes the writer's buffered text into ms. Without it,
                            // ms.Length and the checksum would cover only part of what
                            // WritePcSetting produced.
                            sw.Flush();

                            // Rewinds ms to its start once the body is complete. Nothing is
                            // written to it after this point.
                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            // The checksum is taken over the stream's buffer obtained through
                            // GetBuffer. The same buffer is written to the file below, limited to
                            // ms.Length bytes.
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The length passed is the body size only, without the header. For
                            // example, a 1,200-byte body gives 1200. The Setting identifier is
                            // also used by WriteMuReg and the two imports.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Setting, (uint)ms.Length, sum);
                            // An empty array is how header creation signals failure. The reason is
                            // then copied from HeaderInfo, and neither header nor body bytes reach
                            // the file.
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            //ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Because exactly 64 header bytes go first, the body always starts at
                            // file offset 64, and its size matches the length recorded in that
                            // header.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // The cleanup has its own try so that a failure while deleting cannot escape the
                // catch block. Only that secondary failure is written to the log.
                try
                {
                    // DeleteFileDir is passed the full target file path built at the top of this
                    // method.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    // The log entry is built from the namespace, class name and current method
                    // name via reflection, followed by the delete error's message.
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The message joins a fixed label for the initial PC settings with the original
                // exception's text. The original exception is not logged on this path.
                ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（初期PC）{0}", ex.Message);
                return false;
            }

            // Reached only when the header was built and both writes finished without an
            // exception.
            return true;
        }

        /// <summary>
        /// エクスポート個人設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WritePer(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_PERSON);

            // Same flow as WritePcSet, except that the body is binary and is written to the notice
            // folder rather than the setting folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // A BinaryWriter is used, so the body layout is whatever WritePerson emits.
                    // The BOM-less UTF-8 encoding governs how any strings written through it are
                    // encoded.
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WritePerson(bw, TabPer);
                            // The BinaryWriter keeps its own buffer, so it must be flushed before
                            // ms.Length and the buffer are read for the header and checksum.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // IdentFier.Notice marks every notice-folder export in this file:
                            // person, group, group-person and the one-touch variants, each with
                            // and without the PC prefix.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            //ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The header and body go out in two consecutive writes through a
                            // handle opened with FileShare.None, so no other open of the file can
                            // succeed until the using block closes it.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Only the person file is passed for deletion. Other notice files written by
                    // separate calls are not touched here.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label in parentheses names the person file, so callers can tell which of
                // several notice exports failed.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（個人）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートＰＣ個人設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WritePcPer(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_PC_PERSON);

            // Mirrors WritePer but produces the PC person file.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Uses the same writer setup as WritePer: a binary body over BOM-less UTF-8.
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WritePcPerson(bw, TabPer);
                            // WritePcPerson reads the same TabPer table as WritePer. The two
                            // exports differ only in the body writer and the file name.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Shares the Notice identifier with WritePer, so the header identifier
                            // does not tell the two files apart. Only the file name does.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Removes only the PC person file. A person file already written by WritePer
                    // stays in place.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label marks the PC variant of the person settings.
                this.ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（個人（PC））{0}", ex.Message);
                return false;
            }

            // True only after the header and full body have been written.
            return true;
        }

        /// <summary>
        /// エクスポートグループ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteGrp(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_GROUP);

            // Writes the group table to the notice folder in the same header-plus-body layout as
            // the other exports.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // BinaryWriter again. Any string lengths and values inside the body follow
                    // WriteGroup's format over UTF-8.
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteGroup(bw, TabGrp);
                            // Flushing first keeps the header length and checksum in step with
                            // what WriteGroup emitted.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier, with the body length from ms.Length and the
                            // checksum just computed.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The body follows the 64 header bytes directly, with no padding
                            // between them.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Deletes only the group file built at the top of this method.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the group settings.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（グループ）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートＰＣグループ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WritePcGrp(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_PC_GROUP);

            // PC counterpart of WriteGrp, built from the same TabGrp table.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WritePcGroup(bw, TabGrp);
                            // WritePcGroup's output is flushed into ms here, before the length and
                            // checksum are read.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The header fields come from this call's own stream. No value is
                            // reused from WriteGrp.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Only ms.Length bytes of the buffer are written, starting after the
                            // 64 header bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // A delete failure here is logged but does not change the false result or the
                    // error message.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label marks the PC group variant.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（グループ（PC））{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートグループ個人設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteGpe(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_GROUP_PERSON);

            // Exports group membership to the notice folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteGroupPerson(bw, TabGpe, TabPer);
                            // WriteGroupPerson receives both TabGpe and TabPer, so the body
                            // depends on the person table as well as the group-person table.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier with this body's length and checksum.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The header and body are written back to back, header first.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Removes the group-person file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the group-person settings.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（グループ個人）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートワンタッチ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteOnt(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_ONETOUCH);

            // Exports the one-touch table to the notice folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteOneTouch(bw, TabOnt);
                            // Flushes WriteOneTouch's output into ms before the header is built.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The one-touch files carry the same Notice identifier as the person
                            // and group files.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The body is written after the 64 header bytes, limited to ms.Length
                            // bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Deletes the one-touch file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the one-touch settings.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（ワンタッチ）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートＰＣワンタッチ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WritePcOnt(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_PC_ONETOUCH);

            // PC counterpart of WriteOnt, built from the same TabOnt table.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WritePcOneTouch(bw, TabOnt);
                            // WritePcOneTouch's body is completed in ms here.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier, with the length and checksum taken from this
                            // stream.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Header first, then body.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Deletes the PC one-touch file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label marks the PC one-touch variant.
                this.ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（ワンタッチ（PC））{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートワンタッチグループ設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteOgr(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_ONETOUCH_GROUP);

            // Exports the one-touch group table to the notice folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteOneTouchGroup(bw, TabOgr);
                            // Flushes WriteOneTouchGroup's output before the length and checksum
                            // are read.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier with this body's figures.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The body is written after the 64 header bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Deletes the one-touch group file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the one-touch group settings.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（ワンタッチグループ）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートワンタッチ個人設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteOpe(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_ONETOUCH_PERSON);

            // Exports one-touch person data, built from four tables at once.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteOneTouchPerson(bw, TabPer, TabGrp, TabOnt, TabOpe);
                            // WriteOneTouchPerson gets the person, group, one-touch and
                            // one-touch-person tables. The error label below calls this the
                            // variant without duplicates.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier, with the length and checksum of this combined
                            // body.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The header and body are written in two calls, as in the other
                            // exports.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Deletes the file at DEFAULT_FILE_NAME_ONETOUCH_PERSON. The file written by
                    // WriteOpeAll has a different name and is not affected.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label marks the variant without duplicates.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（ワンタッチ個人：重複なし）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポートワンタッチ個人設定（グループに全メンバーを含める）
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteOpeAll(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_NOTICE, DEFAULT_FILE_NAME_ONETOUCH_PERSON_ALL);

            // Same inputs as WriteOpe but a different body writer and file name. Per its summary,
            // groups are expanded to all of their members.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteOneTouchPersonAll(bw, TabPer, TabGrp, TabOnt, TabOpe);
                            // WriteOneTouchPersonAll receives the same four tables in the same
                            // order as WriteOneTouchPerson.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Notice identifier again, so this file and WriteOpe's file share an
                            // identifier and differ by name.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Notice, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Header first, then the body limited to ms.Length bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Deletes only the DEFAULT_FILE_NAME_ONETOUCH_PERSON_ALL file.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label marks the variant with duplicates.
                ErrorMessage = string.Format("通知先設定書き込み中にエラーが発生しました。（ワンタッチ個人：重複あり）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポート通知内容設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteMsg(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_MESSAGE, DEFAULT_FILE_NAME_MESSAGE);

            // Writes the message settings file and, when requested, the voice body files as well.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteMessage(bw, TabMsg, ExpMsg);
                            // WriteMessage takes TabMsg and ExpMsg, so the main body can depend on
                            // the export selection as well as the table.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The Message identifier is used only by this export.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Message, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // After the main file is written, WriteMessageFile runs if at least
                            // one ExpMsg entry has Check set. It receives filePath and TabMsg by
                            // ref, so it can change TabMsg. This still happens inside the open fs
                            // block, and an exception from it reaches the catch below, which
                            // deletes the message file just written.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);

                            // 音声本文も書き込む
                            if (ExpMsg.Any(x => x.Check))
                            {
                                // 音声本文ファイル書き込み
                                this.WriteMessageFile(ref TabMsg, ExpMsg, filePath);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Deletes the main message file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the message settings.
                ErrorMessage = string.Format("通知内容設定書き込み中にエラーが発生しました。（個人）{0}", ex.Message);
                return false;
            }

            // True only after the main file and any selected voice body files were written without
            // an exception.
            return true;
        }

        /// <summary>
        /// エクスポートメール設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteMal(string filePath)
        {
            // ファイルパス作成
            string msgDirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_MESSAGE, DEFAULT_FILE_NAME_MESSAGE);

            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_MAIL, DEFAULT_FILE_NAME_MAIL);

            // Writes the mail table to the mail folder. On failure it also clears the message
            // file.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteMail(bw, TabMal);
                            // Flushes WriteMail's output into ms before the length and checksum
                            // are read.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The Mail identifier is used only by this export.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Mail, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Header first, then the body.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Both paths are deleted on failure: the message file at
                    // filePath\DIR_NAME_MESSAGE\DEFAULT_FILE_NAME_MESSAGE and this mail file. A
                    // failed mail export therefore also removes a message file written earlier to
                    // the same folder.
                    this.DeleteFileDir(msgDirPath);          // 通知内容設定
                    // If deleting the message file throws, this line is skipped and the mail file
                    // is left in place, since both deletes share one try.
                    this.DeleteFileDir(dirPath);             // メール設定
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                ErrorMessage = string.Format("通知内容設定書き込み中にエラーが発生しました。（個人）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポート本体登録設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteMuReg(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_SETTING, DEFAULT_FILE_NAME_MAIN_UNIT_REG);

            // Writes the main-unit registration table to the setting folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteMainUnitReg(bw, TabMuReg);
                            // Flushes WriteMainUnitReg's output before the header is built.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // Uses the Setting identifier, the same one as the PC settings file in
                            // this folder.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Setting, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // The body follows the 64 header bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Deletes the registration file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the main-unit registration settings.
                ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（本体登録）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポート本体コンフィグ情報設定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>True or False</returns>
        private bool WriteMuCnf(string filePath)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_SETTING, DEFAULT_FILE_NAME_MAIN_UNIT_CNF);

            // Writes the main-unit config table to the setting folder.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(false)))
                    {
                        // 明示的にファイルを初めから作り直す
                        using (FileStream fs = File.Open(dirPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //// ファイル書き込み
                            // ファイル本文作成
                            this.WriteMainUnitCnf(bw, TabMuCnf);
                            // WriteMainUnitCnf's output is flushed into ms here.
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = MakeSum(ms.GetBuffer());

                            // The only export that uses IdentFier.Hide, even though its file sits
                            // in the setting folder next to files marked Setting.
                            byte[] hBuff = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Hide, (uint)ms.Length, sum);
                            if (hBuff.Length == 0)
                            {
                                this.ErrorMessage = HeaderInfo.ErrorMessage;
                                return false;
                            }

                            // ファイルに書き込み
                            fs.Write(hBuff, 0, 64);
                            // Header first, then the body limited to ms.Length bytes.
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    // Deletes the config file only.
                    this.DeleteFileDir(dirPath);
                }
                catch (Exception exeption)
                {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + exeption.Message);
                }

                // The label names the main-unit config settings.
                ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（本体コンフィグ情報）{0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// インポート初期設定ファイル読込
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="inportFileExists">ファイル有無</param>
        /// <returns>True or False</returns>
        private bool ReadSet(string filePath, ref bool inportFileExists)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}",
                filePath, DIR_NAME_SETTING, DEFAULT_FILE_NAME_SETTING);

            // Any exception below, including a parse failure on a malformed line, is logged and
            // turned into a false result.
            try
            {
                // TabSet is emptied before the existence check, so a missing file leaves the table
                // empty. The result is then true, and inportFileExists keeps whatever value the
                // caller passed in.
                TabSet.Clear();

                if (!FileSystem.FileExists(dirPath))
                {
                    return true;
                }

                // Set only once the file is known to exist, so the caller can tell "no file to
                // import" apart from "file imported".
                inportFileExists = true;

                // Opened read-only with FileShare.Read, so other readers can open the file at the
                // same time but writers cannot.
                using (FileStream fs = File.Open(dirPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("utf-8")))
                {
                    string line = string.Empty;

                    // CheckHeader gets both the raw stream and the reader, the expected Setting
                    // identifier and true. On success the body text is read from HeaderInfo.Data,
                    // not from sr.
                    if (!HeaderInfo.CheckHeader(fs, sr, IdentFier.Setting, true))
                    {
                        ErrorMessage = HeaderInfo.ErrorMessage;
                        return false;
                    }

                    // The header-stripped body is split into lines with a StringReader over that
                    // text.
                    StringReader stringReader = new StringReader(HeaderInfo.Data);

                    // cnt counts only the lines handed to ReadSetting. A key that appears twice is
                    // counted twice.
                    int cnt = 0;
                    while ((line = stringReader.ReadLine()) != null)
                    {
                        // Blank lines, the [t_Setting] section line and the bracketed
                        // EXPORT_FILE_EOF marker are skipped. Every other line must be a key:value
                        // pair.
                        if (string.IsNullOrEmpty(line) || line == string.Format("[{0}]", "t_Setting") || line == string.Format("[{0}]", EXPORT_FILE_EOF))
                        {
                            continue;
                        }

                        // IndexOf finds the first colon, so Volume:3:1 splits into key Volume and
                        // value 3:1. A line with no colon gives -1, Substring(0, -1) throws, and
                        // the catch reports a read error.
                        int split_index = line.IndexOf(":");
                        string key_name = line.Substring(0, split_index);
                        // Length - split_index - 1 takes everything after the first colon. For
                        // Volume:3:1 that is 10 - 6 - 1 = 3 characters, giving 3:1.
                        string key_value = line.Substring(split_index + 1, line.Length - split_index - 1);

                        // ReadSetting is given TabSet by ref together with each pair. How a pair
                        // becomes a table entry is decided there.
                        this.ReadSetting(ref TabSet, key_name, key_value);
                        cnt++;
                    }

                    // Any count other than DATA_COUNT_SETTING fails the import, whether lines are
                    // missing or extra. The count is appended to the message, so 41 parsed lines
                    // end the message with ：41. TabSet_Keep is not rebuilt on this path.
                    if (cnt != DATA_COUNT_SETTING)
                    {
                        ErrorMessage = "フォーマットエラー。（初期）：" + cnt.ToString();
                        return false;
                    }
                }

                // リストの中をコピーする
                TabSet_Keep.Clear();
                // TabSet_Keep is rebuilt only after a fully successful parse. Each entry gets a
                // new TAB_SETTING copying Section, KeyName, KeyValue and DefaultValue, so the kept
                // list holds its own entries rather than the same instances as TabSet.
                foreach (var tab in TabSet)
                {
                    TabSet_Keep.Add(new TAB_SETTING()
                    {
                        Section = tab.Section,
                        KeyName = tab.KeyName,
                        KeyValue = tab.KeyValue,
                        DefaultValue = tab.DefaultValue
                    });
                }
            }
            catch (Exception ex)
            {
                // Unlike the exports, a read failure is both logged with the exception message and
                // reported through ErrorMessage. No file is deleted.
                ErrorMessage = string.Format("初期設定読み込み中にエラーが発生しました。（初期）{0}", ex.Message);
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }

            // True either when no file exists or when the header was valid and exactly the
            // expected number of pairs was parsed.
            return true;
        }

        /// <summary>
        /// インポート回線設定ファイル読込
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="inportFileExists">ファイル有無</param>
        /// <returns>True or False</returns>
        private bool ReadLine(string filePath, ref bool inportFileExists)
        {
            // ファイルパス作成
            string dirPath = string.Format(@"{0}\{1}\{2}", filePath, DIR_NAME_SETTING, DEFAULT_FILE_NAME_LINE);

            // Same structure as ReadSet, but for the line settings file.
            try
            {
                // TabLine is cleared before the file check, so a missing line file leaves the
                // table empty and is not treated as an error.
                TabLine.Clear();

                if (!FileSystem.FileExists(dirPath))
                {
                    return true;
                }

                // Flagged only after the file is found.
                inportFileExists = true;

                // Read-only open that lets other readers share the file.
                using (FileStream fs = File.Open(dirPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("utf-8")))
                {
                    string line = string.Empty;

                    // The line file is checked against the Setting identifier, the same one
                    // ReadSet expects.
                    if (!HeaderInfo.CheckHeader(fs, sr, IdentFier.Setting, true))
                    {
                        ErrorMessage = HeaderInfo.ErrorMessage;
                        return false;
                    }

                    // Parsing runs over the validated body text in HeaderInfo.Data.
                    StringReader stringReader = new StringReader(HeaderInfo.Data);

                    // Counts parsed pairs for the exact-count check below.
                    int cnt = 0;
                    while ((line = stringReader.ReadLine()) != null)
                    {
                        // The skipped section line here is [t_Line]. Blank lines and the EOF
                        // marker are skipped as in ReadSet.
                        if (string.IsNullOrEmpty(line) || line == string.Format("[{0}]", "t_Line") || line == string.Format("[{0}]", EXPORT_FILE_EOF))
                        {
                            continue;
                        }

                        // Splits at the first colon. A line with no colon makes Substring throw,
                        // and the catch reports a read error.
                        int split_index = line.IndexOf(":");
                        string key_name = line.Substring(0, split_index);
                        string key_value = line.Substring(split_index + 1, line.Length - split_index - 1);

                        // This resolves to a different ReadLine overload, the one taking the table
                        // by ref plus a key and value. It is not a recursive call to this method.
                        this.ReadLine(ref TabLine, key_name, key_value);
                        cnt++;
                    }

                    // The count must equal DATA_COUNT_LINE exactly. The actual count is appended
                    // to the error text.
                    if (cnt != DATA_COUNT_LINE)
                    {
                        ErrorMessage = "フォーマットエラー。（回線）：" + cnt.ToString();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The read failure is reported with the line-settings label and logged with the
                // exception's message.
                ErrorMessage = string.Format("初期設定読み込み中にエラーが発生しました。（回線）{0}", ex.Message);
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }

            // Unlike ReadSet, no kept copy of TabLine is made after a successful read.
            return true;
        }
    }
}

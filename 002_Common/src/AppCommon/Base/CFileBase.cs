/*
 * Moves a source file into the system temporary folder under a fixed extension so it can be worked
 * on there, then later either moves it back over its original path or deletes it. The constructor
 * sets SrcFilePath once. DstFilePath stays null until MoveFileTempFolder runs, and until then
 * GetDstFilePath falls back to the source path. Failures while putting back or deleting are logged
 * and swallowed, so callers only learn of them through the log; a failure while moving into the
 * temp folder reaches the caller.
 */
using System;
using System.Reflection;
using Microsoft.VisualBasic.FileIO;
using System.IO;

using Common.Base;


namespace AppCommon.Base
{
    internal class CFileBase : System.IDisposable
    {
        public CFileBase(string fPath)
        {

            this.SrcFilePath = fPath;
        }

        #region Properties
        protected string SrcFilePath { get; set; } = null;

        protected String DstFilePath { get; set; } = null;
        #endregion

        private bool disposedValue;

        /// <summary>
        /// Only the file name without its extension is kept, so a.wav and a.mp3 both map to the
        /// same name.temp path in the temporary folder, and the later move overwrites whatever is
        /// there.
        /// </summary>
        private string TempExtension       = ".temp";    //  一時フォルダに作るテンポラリファイルの拡張子
        /// <summary>
        /// Set to the system temporary folder; MoveFileTempFolder builds DstFilePath inside it.
        /// </summary>
        private string TempFolderPath      = Path.GetTempPath();          //  使った後に消す時用に、該当ファイルがある一時フォルダ

        /// <summary>
        /// ファイル削除
        /// </summary>
        public static void DeleteFile(string fPath)
        {
            // A missing file is ignored without logging; any other failure, such as a locked file,
            // is logged as a warning and not rethrown.
            try
            {
                if (File.Exists(fPath))
                {
                    File.Delete(fPath);
                }
            }
            catch(Exception e)
            {
                CLogFile.Warning($"{System.Reflection.MethodBase.GetCurrentMethod().Name}(): _Reason => {e.Message}" );
            }        
        }

        /// <summary>
        /// ファイルを元のフォルダに戻す
        /// </summary>
        protected void PutBackFileSourceFolder()
        {
            try
            {
                // File.Exists returns false for a null path, so nothing happens when
                // MoveFileTempFolder has never run.
                if (File.Exists(this.DstFilePath))
                {
                    // The third argument lets the move overwrite the file now sitting at the
                    // original path.
                    FileSystem.MoveFile(DstFilePath, SrcFilePath, true);
                }
            }
            catch (Exception e)
            {
                // A failed put-back is logged only at Info level and the file stays in the
                // temporary folder.
                CLogFile.Info($"{System.Reflection.MethodBase.GetCurrentMethod().Name}(): _Reason => {e.Message}");
            }        
        }

        /// <summary>
        /// 操作対象ファイルを削除
        /// </summary>
        protected void DeleteDstFile()
        {
            try
            {
                if (File.Exists(this.DstFilePath))
                {
                    FileSystem.DeleteFile(this.DstFilePath);
                }
            }
            catch (Exception e)
            {
                CLogFile.Warning($"{System.Reflection.MethodBase.GetCurrentMethod().Name}(): _Reason => {e.Message}" );
            }        
        }

        protected void MoveFileTempFolder()
        {
            try
            {
                if (!(Directory.Exists(TempFolderPath)))
                {
                    Directory.CreateDirectory(TempFolderPath);
                }

                // Example: a source path ending in voice.wav gives a destination of the temp path
                // followed by voice.temp.
                string fileName = Path.GetFileNameWithoutExtension(this.SrcFilePath);
                DstFilePath = TempFolderPath + @"\" + fileName + TempExtension;

                // Exceptions from this move reach the caller, and DstFilePath is already set even
                // when the move fails.
                FileSystem.MoveFile(SrcFilePath, DstFilePath, true);
            }
            catch
            {
                throw;
            }
        }

        protected string GetDstFilePath()
        {
            if (string.IsNullOrEmpty(this.DstFilePath) == true)
            {
                return this.SrcFilePath;
            }

            return this.DstFilePath;
        }



        /// <summary>
        /// Only records that disposal happened; no file is moved back or deleted here, so callers
        /// must call PutBackFileSourceFolder or DeleteDstFile themselves.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }
    }
}

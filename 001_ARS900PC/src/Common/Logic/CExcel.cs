/*
 * Wraps an Excel automation session started through COM interop and tracks the COM objects taken
 * from it so they can be released. Worksheets and ranges assigned through ws and range go onto a
 * release list. Assigning a different workbook to book, or disposing, releases that list and
 * closes and releases the current workbook. Dispose then quits the application, releases it, and
 * kills the Excel process found from its window handle; callers can check IsExcelInstalled first,
 * since the constructor throws when Excel cannot be created.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;

namespace Common.Logic
{
    class CExcel : IDisposable
    {
        /// <summary>
        /// MS Excelがインストールされているかどうかを示します。
        /// </summary>
        public static bool IsExcelInstalled
        {
            // Checks only that the ProgID is registered; it does not start Excel.
            get
            {
                // Excel.Application という ProgID を持つ Type が存在していれば、
                // MS Excelがインストールされていると判定します。
                return Type.GetTypeFromProgID("Excel.Application") != null;
            }
        }
        public Application app { get; set; }
        private Workbook workBook;
        public Workbook book
        {
            get
            {
                return this.workBook;
            }
            set
            {
                // Assigning the workbook already held does nothing. Any other value first releases
                // the tracked sheets and ranges and closes the old workbook with its changes
                // saved, then stores the new one.
                if(!value.Equals(this.workBook))
                {
                    ReleaseBook(value);
                    this.workBook = value;
                }
            }
        }
        private Worksheet workSheet;
        public Worksheet ws
        {
            get
            {
                return this.workSheet;
            }
            set
            {
                // Each assigned sheet is added to the release list; it is released only when the
                // workbook changes or the object is disposed, not when ws is reassigned.
                this.disposeList.Add(value);
                this.workSheet = value;
            }
        }
        private Microsoft.Office.Interop.Excel.Range workRange;
        public Microsoft.Office.Interop.Excel.Range range
        {
            get
            {
                return this.workRange;
            }
            set
            {
                // Ranges follow the same rule as sheets and stay on the list until the workbook
                // changes or Dispose runs.
                this.disposeList.Add(value);
                this.workRange = value;
            }
        }
        /// <summary>
        /// COM objects handed out through ws and range, released and cleared in ReleaseBook.
        /// </summary>
        private List<Object> disposeList = new List<Object>();

        #region コンストラクター
        /// <exception cref="COMException">Excel アプリケーションを作成できなかった場合に発生します。</exception>
        public CExcel()
        {
            this.app = new Application();
        }

        private void ReleaseBook(Workbook newBook)
        {
            try
            {
                // With no workbook held, the method returns before touching the list, so sheets
                // and ranges tracked at that point stay on it.
                if (this.workBook == null)
                {
                    return;
                }

                foreach (Object item in this.disposeList)
                {
                    try
                    {
                        // Each object is released separately and failures are logged, so one
                        // failing release does not stop the rest.
                        Marshal.ReleaseComObject(item);
                    }
                    catch(Exception e)
                    {
                        Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name
                                                                  + "->" + MethodBase.GetCurrentMethod().Name
                                                                  + "():" + e.Message);
                    }
                }
                this.disposeList.Clear();

                // When newBook is the workbook already held, only sheets and ranges are released
                // and the workbook stays open; Dispose passes null, so there the workbook is
                // always closed.
                if (!this.workBook.Equals(newBook))
                {
                    this.workBook?.Close(true);
                    Marshal.ReleaseComObject(this.workBook);
                    this.workBook = null;
                }
            }
            catch (Exception e)
            {
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name
                                                          + "->" + MethodBase.GetCurrentMethod().Name
                                                          + "():" + e.Message);
            }
        }

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// このオブジェクトが既に破棄されているかどうかを示します。
        /// </summary>
        private bool disposedValue;
        /// <summary>
        /// このオブジェクトによって確保される
        /// アンマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ/アンマネージ リソースの
        /// クリーンアップが必要かどうか判定する。</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // The workbook and its sheets are released before the application that owns them.
                this.ReleaseBook(null);
                if (this.app == null)
                {
                    this.disposedValue = true;
                    return;
                }
                int pid;
                // The process id is read from the window handle before Quit and the release, after
                // which the application object can no longer be queried.
                ARS_900PC.Base.ProgramBase.GetWindowThreadProcessId(this.app.Hwnd, out pid);
                this.app?.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.app);
                try
                {
                    // If the process has already exited, GetProcessById throws and the error is
                    // only logged.
                    var p = System.Diagnostics.Process.GetProcessById(pid);
                    p?.Kill();
                }
                catch(Exception e)
                {
                    Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name
                                                              + "->" + MethodBase.GetCurrentMethod().Name
                                                              + "():" + e.Message);
                }
                // Set at the end so a repeated call does nothing.
                this.disposedValue = true;
            }
        }

        // デストラクタ
        ~CExcel()
        {
            // このコードを変更しないでください。クリーンアップ コードを Dispose(bool disposing) の中に記述します。
            Dispose(false);
        }

        /// <summary>
        /// このオブジェクトによって確保された
        /// アンマネージ リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを Dispose(bool disposing) の中に記述します。
            this.Dispose(true);
            // Dispose(true) has already released everything, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

/*
 * Reads, inserts or updates, and deletes TAB_REMOCON rows through a LINQ to SQL DataContext over a
 * CSqLite connection. The constructor sets the connection mode. With the parameterless one, every
 * read, write and delete opens its own CSqLite, does its work and closes it before returning, and
 * writes and deletes run inside a transaction they commit or roll back. With the one taking a
 * CSqLite, the caller's connection is used and opening, closing and transactions are left to the
 * caller. Each read, write and delete returns false on failure and logs the exception through
 * CLogFile.Error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

using Common.Database.Entities;

namespace Common.Database {

	///==============================================================================
	////<summary>
	/// t_remoconのDB切り替えせ要求クラス
	////</summary>
	///==============================================================================
	public class CDbTable_Remocon:IDisposable {
		//=====================================================================
		// メンバ変数
		//=====================================================================
		private CSqLite Db;

		////<summary>エラーメッセージ</summary>
		public string ErrorMessage { get; set; }

		//<summary>接続モード</summary>
		//  TRUE :CDbTable_Remocon生成時に接続、解放時に切断する。
		//  FALSE:上位から渡されたOpenされたCSqLiteクラスを使用する。
		private readonly bool ConnectMode = true;

		//=====================================================================
		// コンストラクタ
		//=====================================================================
		////<summary>コンストラクタ（CDbTable_Remocon単独動作用）</summary>
		public CDbTable_Remocon() {
			// Owning mode: no connection exists until a read, write or delete opens one, so
			// constructing this object touches no database.
			ConnectMode = true;
		}
		/// <summary>
		/// Shared mode: the given CSqLite must already be open when a method runs, because no
		/// method here calls Open on it, and neither the methods nor Dispose close or dispose it.
		/// </summary>
		public CDbTable_Remocon( CSqLite Db ) {
			this.Db = Db;
			ConnectMode = false;
		}

		//=====================================================================
		// パブリック メソッド
		//=====================================================================
		////<summary>DBを取得する</summary>
		////<param name="tab">取得結果出力パラメータ</param>
		////<param name="tempConnect">接続プロセス毎切り替え要求 [True:毎回Connect/False:固定Connect]</param>
		////<return> TRUE :取得成功 / FALSE:取得失敗 </return>
		public bool ReadTable( ref List<TAB_REMOCON> tab, bool tempConnect = false ) {
			bool ret = true;

			// In owning mode each call replaces Db with a new CSqLite. If Open fails, the method
			// returns at once with the CSqLite's message copied into ErrorMessage, skipping the
			// try block and the later Close. Only this overload forwards tempConnect to Open; the
			// other methods pass false.
			if ( ConnectMode == true ) {
				Db = new CSqLite();
				if ( !Db.Open( tempConnect, true ) ) {
					ErrorMessage = Db.ErrorMessage;
					return false;
				}
			}

			try {
				using ( DataContext ctx = new DataContext( Db.Conn ) ) {
					// ToList runs the query while the DataContext is still alive, so the rows are
					// in memory before the using block disposes it, in ascending Primarykey order.
					// If the query throws, tab keeps whatever list the caller passed in.
					tab = ctx.GetTable<TAB_REMOCON>().OrderBy( x => x.Primarykey ).ToList();
				}
			} catch ( Exception e ) {
				ret = false;
				Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );
			}
			// Close runs after both the success and the exception path, but not when Open failed,
			// since that path already returned.
			if ( ConnectMode == true ) {
				Db.Close( true );
			}
			return ret;
		}

		////<summary>DBを取得する</summary>
		////<param name="tab">取得結果出力パラメータ</param>
		////<param name="primarykey">取得条件PrimaryKey</param>
		////<return>TRUE:取得成功 / FALSE:取得失敗</return>
		public bool ReadTable( ref List<TAB_REMOCON> tab, int primarykey ) {
			bool ret = true;

			if ( ConnectMode == true ) {
				Db = new CSqLite();
				if ( !Db.Open( false, true ) ) {
					ErrorMessage = Db.ErrorMessage;
					return false;
				}
			}

			try {
				using ( DataContext ctx = new DataContext( Db.Conn ) ) {
					// A key with no stored row gives an empty list and still returns true, so the
					// row's existence shows in the list's Count, not in the return value.
					tab = ctx.GetTable<TAB_REMOCON>()
						.Where( x => x.Primarykey == primarykey ).ToList();
				}
			} catch ( Exception e ) {
				ErrorMessage = e.Message;
				ret = false;
				Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );
			}
			if ( ConnectMode == true ) {
				Db.Close( true );
			}
			return ret;
		}

		////<summary>DBを更新する</summary>
		////<param name="tab">更新DataContext</param>
		////<return>更新結果(TRUE:正常、FALSE:エラー)</return>
		public bool WriteTable( List<TAB_REMOCON> tab ) {
			bool update = true;        // <--- ダミー変数
			// Delegates to the overload below with a local flag, so callers need not declare one.
			return WriteTable( tab, ref update );
		}

		////<summary>DBを更新する</summary>
		////<param name="tab">更新DataContext</param>
		/////<param name="update">INSERT/UPDATEの区別を返すフラグ</param>
		////<return>更新結果(TRUE:正常、FALSE:エラー)</return>
		public bool WriteTable( List<TAB_REMOCON> tab, ref bool update ) {
			bool ret = true;

			if ( ConnectMode == true ) {
				Db = new CSqLite();
				if ( !Db.Open( false, true ) ) {
					ErrorMessage = Db.ErrorMessage;
					return false;
				}
			}

			try {
				using ( DataContext ctx = new DataContext( Db.Conn ) ) {
					if ( ConnectMode == true ) {
						// The transaction is begun only when this instance opened the connection.
						// In shared mode nothing here begins, commits or rolls back, so any
						// grouping of the writes is up to the caller.
						ctx.Transaction = Db.Conn.BeginTransaction();
					}
					try {
						foreach ( var li in tab ) {
							// Each item costs a lookup by Primarykey. If a row exists it is
							// fetched with Single and overwritten, otherwise the item itself is
							// queued for insert. Example: for items with keys 1 and 5 where only
							// key 1 is stored, row 1 gets the new values and item 5 is inserted,
							// both sent by the one SubmitChanges below. Single throws if more than
							// one stored row has the key, which lands in the inner catch.
							if ( ctx.GetTable<TAB_REMOCON>().Where( x => x.Primarykey == li.Primarykey )
									.Any() ) {
								// ------------
								// 更新
								// ------------
								var query = ctx.GetTable<TAB_REMOCON>()
								.Single( x => x.Primarykey == li.Primarykey );

								// Every column but Primarykey is copied onto the tracked entity so
								// SubmitChanges writes it. A column added to TAB_REMOCON keeps its
								// stored value on update unless an assignment for it is added
								// here.
								query.RemoconUse = li.RemoconUse;
								query.DoAuth = li.DoAuth;
								query.RemoconId1 = li.RemoconId1;
								query.RemoconName1 = li.RemoconName1;
								query.RemoconId2 = li.RemoconId2;
								query.RemoconName2 = li.RemoconName2;
								query.RemoconId3 = li.RemoconId3;
								query.RemoconName3 = li.RemoconName3;
								query.RemoconId4 = li.RemoconId4;
								query.RemoconName4 = li.RemoconName4;
								query.RemoconId5 = li.RemoconId5;
								query.RemoconName5 = li.RemoconName5;
								query.RemoconId6 = li.RemoconId6;
								query.RemoconName6 = li.RemoconName6;
								query.RemoconId7 = li.RemoconId7;
								query.RemoconName7 = li.RemoconName7;
								query.RemoconId8 = li.RemoconId8;
								query.RemoconName8 = li.RemoconName8;
								query.RemoconId9 = li.RemoconId9;
								query.RemoconName9 = li.RemoconName9;
								query.RemoconId10 = li.RemoconId10;
								query.RemoconName10 = li.RemoconName10;
								query.AuthCallNumDigits = li.AuthCallNumDigits;
								query.AuthCallNum1 = li.AuthCallNum1;
								query.AuthCallNum2 = li.AuthCallNum2;
								query.AuthCallNum3 = li.AuthCallNum3;
								query.AuthCallNum4 = li.AuthCallNum4;
								query.AuthCallNum5 = li.AuthCallNum5;
								query.AuthCallNum6 = li.AuthCallNum6;
								query.AuthCallNum7 = li.AuthCallNum7;
								query.AuthCallNum8 = li.AuthCallNum8;
								query.AuthCallNum9 = li.AuthCallNum9;
								query.AuthCallNum10 = li.AuthCallNum10;
								query.RemoconMode = li.RemoconMode;
								query.RemoconMethod = li.RemoconMethod;
								query.RemoconStopMethod = li.RemoconStopMethod;
								query.ShortRemoconOnetouchNum = li.ShortRemoconOnetouchNum;
								query.ShortRemoconGuidanceNum = li.ShortRemoconGuidanceNum;
								query.ShortRemoconUseStop = li.ShortRemoconUseStop;

								query.LineType = li.LineType;
								query.BellCount = li.BellCount;
								query.LineDisconnectAlarm = li.LineDisconnectAlarm;
								query.BellOnMs = li.BellOnMs;
								query.BellOffMs = li.BellOffMs;
								query.BellNoneMs = li.BellNoneMs;
								query.ParallelPhoneDetect = li.ParallelPhoneDetect;
								query.ParallelPhoneDetectDelayMs = li.ParallelPhoneDetectDelayMs;
								query.DialActiveGuardEnable = li.DialActiveGuardEnable;
								query.BusyToneJudgeCount = li.BusyToneJudgeCount;
								query.OperationTimeoutMs = li.OperationTimeoutMs;
								query.DtmfIntervalMs = li.DtmfIntervalMs;
								query.OperableCount = li.OperableCount;
								query.BusyToneDetectMethod = li.BusyToneDetectMethod;
								query.BusyToneDetectHz = li.BusyToneDetectHz;
								query.OnHookDetectReverse = li.OnHookDetectReverse;
								query.OnHookDetectBusyTone = li.OnHookDetectBusyTone;
								query.OnHookDetectCpc = li.OnHookDetectCpc;
								query.CpcDetectMs = li.CpcDetectMs;
								query.BusyToneOnDetectDelayMs = li.BusyToneOnDetectDelayMs;
								query.BusyToneOffDetectDelayMs = li.BusyToneOffDetectDelayMs;
								query.EchoCancelEnable = li.EchoCancelEnable;
								query.LineOutVolumeGain = li.LineOutVolumeGain;
								query.OnHookDetectDelayMs = li.OnHookDetectDelayMs;
								query.VoltageLevelFixMs = li.VoltageLevelFixMs;
								query.VoltageLevelRefixMs = li.VoltageLevelRefixMs;
								query.BellDetectPolarityJudge = li.BellDetectPolarityJudge;

							} else {
								// ------------
								// 追加
								// ------------
								ctx.GetTable<TAB_REMOCON>().InsertOnSubmit( li );
							}
						}

						//SQLを発行する
						ctx.SubmitChanges();
						// Commit comes only after SubmitChanges succeeded. An exception anywhere
						// in the loop or the submit goes to the catch, which rolls back, so in
						// owning mode either the whole list is stored or none of it.
						if ( ConnectMode == true ) {
							ctx.Transaction.Commit();
						}
					} catch ( Exception e ) {
						if ( ConnectMode == true ) {
							ctx.Transaction.Rollback();
						}
						ErrorMessage = e.Message;
						ret = false;
						Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );

					}
				}
			} catch ( Exception e ) {
				// This outer catch covers failures outside the inner try, such as building the
				// DataContext or beginning the transaction.
				ErrorMessage = e.Message;
				ret = false;
				Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );
			}
			if ( ConnectMode == true ) {
				Db.Close( true );
			}
			return ret;
		}

		////<summary>DBから指定データを削除する</summary>
		////<param name="tab">削除対象DataContext</param>
		////<return>削除結果(TRUE:正常、FALSE:エラー)</return>
		public bool DeleteTable( List<TAB_REMOCON> tab ) {
			bool ret = true;

			if ( ConnectMode == true ) {
				Db = new CSqLite();
				if ( !Db.Open( false, true ) ) {
					ErrorMessage = Db.ErrorMessage;
					return false;
				}
			}

			try {
				using ( DataContext ctx = new DataContext( Db.Conn ) ) {
					if ( ConnectMode == true ) {
						ctx.Transaction = Db.Conn.BeginTransaction();
					}
					try {
						// Items are handled in ascending Primarykey order, and only their
						// Primarykey is used; each key's rows are deleted and submitted one key at
						// a time. A key with no stored row yields an empty list and deletes
						// nothing without error. In owning mode the one transaction still spans
						// every key, so a failure on a later key rolls back the earlier deletes.
						foreach ( var li in tab.OrderBy( x => x.Primarykey ) ) {
							var query = ctx.GetTable<TAB_REMOCON>()
								.Where( x => x.Primarykey == li.Primarykey );

							ctx.GetTable<TAB_REMOCON>().DeleteAllOnSubmit( query.ToList() );

							//SQLを発行する
							ctx.SubmitChanges();

						}
						if ( ConnectMode == true ) {
							ctx.Transaction.Commit();
						}
					} catch ( Exception e ) {
						if ( ConnectMode == true ) {
							ctx.Transaction.Rollback();
						}
						ErrorMessage = e.Message;
						ret = false;
						Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );
					}
				}
			} catch ( Exception e ) {
				ErrorMessage = e.Message;
				ret = false;
				Common.Base.CLogFile.Error( GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message );
			}
			if ( ConnectMode == true ) {
				Db.Close( true );
			}
			return ret;
		}

		//=====================================================================
		// プロテクト メソッド
		//=====================================================================
		/**********************************************************************/
		/*  機　能  リソースの解放                                            */
		/*  引　数  disposing   マネージ/アンマネージリソース解放指示         */
		/*          TRUE    マネージ/アンマネージリソースを解放する           */
		/*          FALSE   アンマネージリソースのみ解放する                  */
		/*  戻り値  Ｎｏｎｅ                                                  */
		/**********************************************************************/
		// 重複する呼び出しを検出するには
		private bool disposedValue = false;

		/// <summary>
		/// disposedValue makes repeated Dispose calls do nothing. The CSqLite is disposed only in
		/// owning mode; in shared mode the reference is just dropped and the caller keeps
		/// ownership.
		/// </summary>
		protected virtual void Dispose( bool disposing ) {
			if ( !disposedValue ) {
				if ( disposing ) {
					if ( ConnectMode == true ) {
						Db?.Dispose();
					}
					Db = null;
				}

				disposedValue = true;
			}
		}

		// このコードは、破棄可能なパターンを正しく実装できるように追加されました。
		public void Dispose() {
			// このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing） に記述します。
			Dispose( true );
		}
	}
}

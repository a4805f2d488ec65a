/*
 * Manages one SQLite connection per instance and turns every database failure into a false return
 * plus a message, so callers never see the exception. Each Open overload builds a connection
 * string and passes it to Open(string). That method opens the connection, turns foreign keys on
 * through ExecNonQuery, and on any failure disposes the connection and sets Conn to null.
 * ExecNonQuery and CreateSqlCommand share the pending ParamInfo, which CreateSqlCommand clears
 * once a command takes it. CSqLiteCommandConnectionHelper listens to connection events from every
 * SQLiteConnection and, when any connection closes, detaches the commands whose connection is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Common.Base;

namespace Common.Database
{
	#region CSqLite

	public class CSqLite : IDisposable
	{
		private SQLiteDataReader _Reader;

		/// <summary>
		/// Applied to each command's CommandTimeout, which SQLiteCommand counts in seconds.
		/// </summary>
		private const int DEFAULT_TIMEOUT = 30;

		private int CommandTimeout = DEFAULT_TIMEOUT;

		/// <summary>
		/// Parallel arrays read by index 0 to Count-1 in CreateSqlCommand, so Type, Size, Direction
		/// and Value each need at least Count entries.
		/// </summary>
		public struct StParameter
		{
			public int Count;
			public DbType[] Type;
			public int[] Size;
			public ParameterDirection[] Direction;
			public object[] Value;
		}
		private StParameter ParamInfo;

		public static readonly DateTime DATETIME_MINVALUE = new DateTime(2000, 1, 1, 0, 0, 0); // 最小
		public static readonly DateTime DATETIME_MAXVALUE = new DateTime(2099, 12, 31, 0, 0, 0); // 最大

		public SQLiteConnection Conn { get; private set; }

		private string ErrorMsg = "";
		/// <summary>
		/// Puts a fixed Japanese notice in front of the last recorded error text; the text is empty
		/// after a successful call, because each method clears ErrorMsg first.
		/// </summary>
		public string ErrorMessage
		{
			get { return "サーバがメンテナンス中の可能性があります。\n" + "しばらく経ってから操作するか、管理者に連絡してください。\n" + ErrorMsg; }
		}

		public CSqLite()
		{
			Conn = new SQLiteConnection();
		}

		public static string ConnectionString
		{
			// Rebuilt on every read, so a change to LocalData.DatabaseFilePath takes effect at the
			// next Open.
			get { return string.Format("Data Source={0};password={1}", LocalData.DatabaseFilePath, "<database-password>"); }
		}

		public static string ConnectionStringTemp
		{
			get { return string.Format("Data Source={0};password={1}", LocalData.DatabaseTempFilePath, "<database-password>"); }
		}
		
		public static string ConnectionStringMaster
		{
			// Points to a database file in the application's startup folder and, unlike the other
			// two, carries no password.
			get { return string.Format("Data Source={0}", $"{Application.StartupPath}\\{"ars-900.db"}"); }
		}
		
		/// <summary>
		/// Chooses the temp or the main local database; both use the same password. temp and
		/// connectTemp are other names for tempConnect; readOnly opens the file read-only; useLinq
		/// marks a connection handed open to a System.Data.Linq DataContext, which uses it as is.
		/// </summary>
		public bool Open(bool tempConnect = false, bool foreingnKey = true, bool useLinq = false, bool temp = false, bool connectTemp = false, bool readOnly = false)
		{
			string connectionString = (tempConnect || temp || connectTemp) ? CSqLite.ConnectionStringTemp : CSqLite.ConnectionString;
			// Adding ";Read Only=True" after the password keeps both settings, because SQLite
			// reads the connection string as a list of key=value pairs.
			return Open(readOnly ? connectionString + ";Read Only=True" : connectionString, foreingnKey);
		}

		public bool OpenMaster(bool pcDBConnect = false)
		{
			// ars900.dbへの問い合わせはすべてパスワードなし
			return Open(CSqLite.ConnectionStringMaster);
		}

		public bool OpenSrc(string srcPath, bool foreingnKey = true)
		{
			// ソースファイルを開きたい
			return Open(string.Format("Data Source={0};password={1}", srcPath, "<database-password>"), foreingnKey);
		}

		public bool Open(string connectionString, bool foreingnKey = true)
		{
			bool RetValue = false;
			bool result = true;

			ErrorMsg = string.Empty;

			try
			{
				// Conn is null after a failed Open or after Dispose, so a new connection object is
				// made before reuse.
				if (this.Conn == null)
				{
					this.Conn = new SQLiteConnection();

				}
				this.Conn.ConnectionString = connectionString;

				this.Conn.Open();
				if (foreingnKey)
				{
					// SQLite keeps foreign_keys per connection and starts it off, so it has to be
					// set again after each open.
					result = ExecNonQuery("PRAGMA foreign_keys = ON;");
					if (result == false)
					{
						this.Conn.Close();
					}
				}
				RetValue = result;
			}
			catch (Exception e)
			{
				// Gives the fixed text, not e.Message, to callers; the exception text goes only to
				// the log.
				ErrorMsg = "サーバに接続できません。";
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
			}
			// Releases the connection on every failure path and sets Conn to null, so the next
			// Open starts from a fresh object.
			if (RetValue == false)
			{
				if (this.Conn?.State == System.Data.ConnectionState.Open)
				{
					this.Conn?.Close();
				}
				this.Conn?.Dispose();
				this.Conn = null;
			}

			return RetValue;
		}

		/// <summary>
		/// Returns true when nothing was open; with withDispose the whole object is disposed and
		/// cannot be reopened, unless closeTemp asks only for a temporary close.
		/// </summary>
		public bool Close(bool withDispose = false, bool closeTemp = false)
		{
			// Both early returns report success: a connection that is null or already closed
			// counts as closed.
			ErrorMsg = string.Empty;

			try
			{
				// この接続がまだ開けられていなかったら、何も処理せず成功で戻る 
				if (this.Conn == null)
				{
					return true;
				}

				if (this.Conn.State == ConnectionState.Closed)
				{
					return true;
				}

				this.Conn.Close();
				// この接続はもういらないので Dispose する
				if (withDispose && !closeTemp)
				{
					// Dispose sets disposedValue, so later Dispose calls do nothing even though
					// Open can still create a new Conn.
					this.Dispose();
				}

				return true;
			}
			catch (SQLiteException e)
			{
				ErrorMsg = e.Message;
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
			}
			catch (Exception e)
			{
				ErrorMsg = e.Message;
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
			}
			return false;
		}

		/// <summary>
		/// Returns false rather than throwing: ErrorMsg gets the exception text and the error is
		/// logged.
		/// </summary>
		public bool ExecNonQuery(string sqlText)
		{
			bool RetValue = true;

			ErrorMsg = string.Empty;

			try
			{
				SQLiteCommand cmd = new SQLiteCommand(sqlText, this.Conn);
				cmd.CommandTimeout = this.CommandTimeout;

				// Pending parameters are attached only when ParamInfo has entries; the default
				// struct has Count 0, so plain SQL runs as is.
				if (ParamInfo.Count > 0)
				{
					CreateSqlCommand(false, ref cmd);
				}

				cmd.ExecuteNonQuery();
			}
			catch (SQLiteException e)
			{
				ErrorMsg = e.Message;
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
				RetValue = false;
			}
			catch (Exception e)
			{
				ErrorMsg = e.Message;
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
				RetValue = false;
			}

			return RetValue;
		}

		/// <summary>
		/// Takes cmd by ref only to set its properties; the same command object remains in the
		/// caller.
		/// </summary>
		private void CreateSqlCommand(bool isProcedure, ref SQLiteCommand cmd)
		{
			if (isProcedure)
			{
				cmd.CommandType = CommandType.StoredProcedure;
			}
			else
			{
				cmd.CommandType = CommandType.Text;
			}

			if (ParamInfo.Count > 0)
			{
				for (int i = 0; i < ParamInfo.Count; i++)
				{
					SQLiteParameter sp = new SQLiteParameter();
					{
						// Names come from the position, not from any name in the SQL: Count 3
						// gives p01, p02 and p03, so the SQL text has to use those names.
						sp.ParameterName = string.Format("p{0:D2}", i + 1);
						sp.DbType = ParamInfo.Type[i];
						// A size is given only for DbType.String; every other type gets 0.
						sp.Size = (ParamInfo.Type[i] == DbType.String) ? ParamInfo.Size[i] : 0;
						sp.Direction = ParamInfo.Direction[i];
						sp.Value = ParamInfo.Value[i];
					}
					;
					cmd.Parameters.Add(sp);
				}
				// Clears the pending parameters so that the next command does not add them again.
				ParamInfo = new StParameter();
			}
		}

		#region サーバに保存されているパスワードを変更する

		/// <summary>
		/// サーバに保存されているパスワードを変更する
		/// </summary>
		/// <returns>成功：true、失敗：false</returns>
		public bool SqlitePassSet(bool tempConnect = false)
		{
			try
			{
				string connectionString;
				if (tempConnect)
				{
					// The variable holds a file path, and the connection string built from it has
					// no password part.
					connectionString = LocalData.DatabaseTempFilePath;
				}
				else
				{
					connectionString = LocalData.DatabaseFilePath;
				}

				using (var tempConn = new SQLiteConnection($"Data Source={connectionString}"))
				{
					tempConn.Open();
					// Sets the same password that ConnectionString and ConnectionStringTemp send,
					// so those strings can open the file afterwards.
					tempConn.ChangePassword("<database-password>");
					tempConn.Close();
				}
			}
			catch (Exception e)
			{
				ErrorMsg = e.Message;
				CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + e.Message);
				return false;
			}
			return true;
		}

		#endregion

		#region IDisposable Support
		private bool disposedValue = false;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					// The reader is closed before the connection.
					if (_Reader?.IsClosed == false)
					{
						_Reader?.Close();
					}
					_Reader?.Dispose();
					_Reader = null;

					if (this.Conn?.State == ConnectionState.Open)
					{
						// Dispose(bool) calls Close(false), which closes without disposing, so
						// this path does not recurse into Dispose.
						Close(false);
					}
					this.Conn?.Dispose();
					this.Conn = null;
				}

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

	/// <summary>
	///  SQLiteCommand Connectionプロパティ代入時処理
	/// </summary>
	public static class CSqLiteCommandConnectionHelper
	{
		/// <summary>
		///  SQLiteコマンド管理リスト
		/// </summary>
		private class CommandControl
		{
			public System.Data.SQLite.SQLiteCommand sqLiteCommand { get; set; }
			public bool IsDisposed { get; set; }

			public CommandControl(System.Data.SQLite.SQLiteCommand cmd)
			{
				this.sqLiteCommand = cmd;
				this.IsDisposed = false;
			}
		}

		/// <summary>
		/// Shared by every SQLiteConnection in the process and read and written only while
		/// CCommandControlLock is held, because the Changed event can be raised on any thread.
		/// </summary>
		private static readonly List<CommandControl> OpenCommands = new List<CommandControl>();

		private static readonly object CCommandControlLock = new object();

		/// <summary>
		/// Subscribes to a static event; each call adds one more handler, so calling it twice adds
		/// every new command to the list twice.
		/// </summary>
		public static void Initialise()
		{
			System.Data.SQLite.SQLiteConnection.Changed += new SQLiteConnectionEventHandler(SqLiteConnectionOnChanged);
		}

		private static void SqLiteConnectionOnChanged(object sender, ConnectionEventArgs connectionEventArgs)
		{
			lock (CCommandControlLock)
			{
				try
				{
					if (connectionEventArgs.EventType == SQLiteConnectionEventType.NewCommand)
					{
						// コネクションイベントがNewCommandだったら
						SQLiteCommand command_add = connectionEventArgs.Command as SQLiteCommand;
						if (command_add != null)
						{
							OpenCommands?.Add(new CommandControl(command_add));
						}
					}
					else if (connectionEventArgs.EventType == SQLiteConnectionEventType.DisposingCommand)
					{
						// コネクションイベントがDisposingCommandだったら
						IDbCommand command_dispose = connectionEventArgs.Command;

						SQLiteCommand command_remove = command_dispose as SQLiteCommand;
						if (command_remove != null)
						{
							// Finds the entry by reference; a command that was never recorded is
							// ignored.
							CommandControl comlist_remove = OpenCommands?.FirstOrDefault(w => w.sqLiteCommand == command_remove);
							if (comlist_remove != null)
							{
								comlist_remove.IsDisposed = true;
								OpenCommands?.Remove(comlist_remove);
							}
						}
					}

					// 接続がクローズされたら、クローズ状態の接続を持つCommandオブジェクトから接続を外す
					if (connectionEventArgs.EventType == SQLiteConnectionEventType.Closed)
					{
						// Disposedオブジェクトを削除する
						OpenCommands?.RemoveAll(r => r.IsDisposed);

						// Loops over a copy, so entries can be removed from OpenCommands during
						// the loop.
						foreach (var command in OpenCommands?.ToList())
						{
							if (command == null)
							{
								// Nullだったら除去する
								OpenCommands?.Remove(command);
							}
							else if (command?.IsDisposed == true)
							{
								// Disposedだったら除去する
								OpenCommands?.Remove(command);
							}
							else if (command?.sqLiteCommand == null)
							{
								// SqliteCommand Nullだったら管理リストから削除する
								command.IsDisposed = true;
								OpenCommands?.Remove(command);
							}
							else if (command?.sqLiteCommand?.Connection == null)
							{
								// Sqlite Connection Nullだったら管理リストから削除する
								command.IsDisposed = true;
								OpenCommands?.Remove(command);
							}
							else if (command?.sqLiteCommand?.Connection?.State == ConnectionState.Closed)
							{
								// Sqlite Connection Closedだったら管理リストから削除する
								command.IsDisposed = true;
								// Sets Connection to null on each command whose connection is
								// closed before dropping it from the list.
								command.sqLiteCommand.Connection = null;
								OpenCommands?.Remove(command);
							}
						}
					}
				}
				catch (Exception e)
				{
					// Errors are logged and not rethrown, so the connection operation that raised
					// the event still goes on.
					CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + e.Message + Environment.NewLine + e.StackTrace);
				}
			}
		}
	}//public static class CSqLiteCommandConnectionHelper

	#endregion CSqLite
}

/*
 * Maps t_Line, one row per line number, to a class that a copy constructor can duplicate and
 * Equals can compare column by column. Any new mapped column needs to be added to both of them.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	/// <summary>
	/// 回線テーブル
	/// </summary>
	[Table(Name = "t_Line")]
	public class TAB_LINE
	{
		/// <summary>
		/// Declaring the copy constructor removes the implicit parameterless one, and LINQ to SQL
		/// builds entities through a parameterless constructor.
		/// </summary>
		public TAB_LINE() { }
		/// <summary>
		/// Copies all 17 mapped properties; the two strings are shared, which is harmless because
		/// strings cannot be changed. A null tbl throws NullReferenceException.
		/// </summary>
		public TAB_LINE(TAB_LINE tbl)
		{
			LineNum = tbl.LineNum;
			UseFlag = tbl.UseFlag;
			LineType = tbl.LineType;
			DtCheck = tbl.DtCheck;
			CallTime = tbl.CallTime;
			BellCount = tbl.BellCount;
			LineHoldTime = tbl.LineHoldTime;
			TkCheck = tbl.TkCheck;
			DisconnectCheck = tbl.DisconnectCheck;
			PbxUse = tbl.PbxUse;
			TrunkCallNum = tbl.TrunkCallNum;
			TrunkResponse = tbl.TrunkResponse;
			TrunkMfResponse = tbl.TrunkMfResponse;
			TrunkResponseTime = tbl.TrunkResponseTime;
			ExtResponse = tbl.ExtResponse;
			ExtMfResponse = tbl.ExtMfResponse;
			ExtResponseTime = tbl.ExtResponseTime;
		}

		/// <summary>
		/// 回線番号
		/// </summary>
		[Column(Name = "LineNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int LineNum { get; set; }
		/// <summary>
		/// 使用フラグ
		/// </summary>
		[Column(Name = "UseFlag", DbType = "INT NOT NULL", CanBeNull = false)]
		public int UseFlag { get; set; }
		/// <summary>
		/// 回線種別
		/// </summary>
		[Column(Name = "LineType", DbType = "INT NOT NULL", CanBeNull = false)]
		public int LineType { get; set; }
		/// <summary>
		/// インチ/プッシュ判定
		/// </summary>
		[Column(Name = "DtCheck", DbType = "INT NOT NULL", CanBeNull = false)]
		public int DtCheck { get; set; }
		/// <summary>
		/// 最大通話時間
		/// </summary>
		[Column(Name = "CallTime", DbType = "INT NOT NULL", CanBeNull = false)]
		public int CallTime { get; set; }
		/// <summary>
		/// 呼出回数
		/// </summary>
		[Column(Name = "BellCount", DbType = "INT NOT NULL", CanBeNull = false)]
		public int BellCount { get; set; }
		/// <summary>
		/// 割込みタイマー
		/// </summary>
		[Column(Name = "LineHoldTime", DbType = "INT NOT NULL", CanBeNull = false)]
		public int LineHoldTime { get; set; }
		/// <summary>
		/// TK有無
		/// </summary>
		[Column(Name = "TkCheck", DbType = "INT NOT NULL", CanBeNull = false)]
		public int TkCheck { get; set; }
		/// <summary>
		/// 無音切断判定
		/// </summary>
		[Column(Name = "DisconnectCheck", DbType = "INT NOT NULL", CanBeNull = false)]
		public int DisconnectCheck { get; set; }
		/// <summary>
		///  ボタンプッシュ後の検出
		/// </summary>
		[Column(Name = "PbxUse", DbType = "INT NOT NULL", CanBeNull = false)]
		public int PbxUse { get; set; }
		/// <summary>
		///  ボタンプッシュ後の無音判定時間
		/// </summary>
		[Column(Name = "TrunkCallNum", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string TrunkCallNum { get; set; }
		/// <summary>
		///  内線使用チェックフラグ
		/// </summary>
		[Column(Name = "TrunkResponse", DbType = "INT NOT NULL", CanBeNull = false)]
		public int TrunkResponse { get; set; }
		/// <summary>
		///  内線使用7km
		/// </summary>
		[Column(Name = "TrunkMfResponse", DbType = "VarChar(2) NOT NULL", CanBeNull = false)]
		public string TrunkMfResponse { get; set; }
		/// <summary>
		///  内線使用_無音検出時間
		/// </summary>
		[Column(Name = "TrunkResponseTime", DbType = "INT NOT NULL", CanBeNull = false)]
		public int TrunkResponseTime { get; set; }
		/// <summary>
		///  折り返し通話検出
		/// </summary>
		[Column(Name = "ExtResponse", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ExtResponse { get; set; }
		/// <summary>
		///  折り返し通話検出_7km
		/// </summary>
		[Column(Name = "ExtMfResponse", DbType = "VarChar(2) NOT NULL", CanBeNull = false)]
		public string ExtMfResponse { get; set; }
		/// <summary>
		///  折り返し通話_無音検出時間
		/// </summary>		
		[Column(Name = "ExtResponseTime", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ExtResponseTime { get; set; }

		/// <summary>
		/// Returns false for null and otherwise true only when all 17 properties match. Strings
		/// compare by value, so null equals only null. The class does not override object.Equals or
		/// GetHashCode, so collections and object.Equals still compare references.
		/// </summary>
		public bool Equals(TAB_LINE tbl)
		{
			if (tbl == null)
			{
				return false;
			}


			return ((this.LineNum == tbl.LineNum)
				&& (this.UseFlag == tbl.UseFlag)
				&& (this.LineType == tbl.LineType)
				&& (this.DtCheck == tbl.DtCheck)
				&& (this.CallTime == tbl.CallTime)
				&& (this.BellCount == tbl.BellCount)
				&& (this.LineHoldTime == tbl.LineHoldTime)
				&& (this.TkCheck == tbl.TkCheck)
				&& (this.DisconnectCheck == tbl.DisconnectCheck)
				&& (this.PbxUse == tbl.PbxUse)
				&& (this.TrunkCallNum == tbl.TrunkCallNum)
				&& (this.TrunkResponse == tbl.TrunkResponse)
				&& (this.TrunkMfResponse == tbl.TrunkMfResponse)
				&& (this.TrunkResponseTime == tbl.TrunkResponseTime)
				&& (this.ExtResponse == tbl.ExtResponse)
				&& (this.ExtMfResponse == tbl.ExtMfResponse)
				&& (this.ExtResponseTime == tbl.ExtResponseTime)
				);
		}
	}
}

/*
 * Maps t_Person, keyed by IdNum, to a class with a display ID, a notice-stop flag, a name, two
 * phone numbers with types, two mail addresses, a memo and a web password.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_PERSON
	
	[Table(Name = "t_Person")]
	public class TAB_PERSON
	{
		[Column(Name = "IdNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int IdNum { get; set; }

		/// <summary>
		/// The display ID is text of up to nine characters, kept apart from the integer key IdNum.
		/// </summary>
		[Column(Name = "IdNumDisp", DbType = "VarChar(9) NOT NULL", CanBeNull = false)]
		public string IdNumDisp { get; set; }

		[Column(Name = "NoticeStop", DbType = "INT NOT NULL", CanBeNull = false)]
		public int NoticeStop { get; set; }

		[Column(Name = "Name", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string Name { get; set; }

		[Column(Name = "Ident", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string Ident { get; set; }

		[Column(Name = "TelNum1", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string TelNum1 { get; set; }

		[Column(Name = "Tel1Type", DbType = "INT NOT NULL", CanBeNull = false)]
		public int Tel1Type { get; set; }

		[Column(Name = "TelNum2", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string TelNum2 { get; set; }

		[Column(Name = "Tel2Type", DbType = "INT NOT NULL", CanBeNull = false)]
		public int Tel2Type { get; set; }

		[Column(Name = "Mail1", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string Mail1 { get; set; }

		[Column(Name = "Mail2", DbType = "VarChar(128) NOT NULL", CanBeNull = false)]
		public string Mail2 { get; set; }

		[Column(Name = "Memo", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
		public string Memo { get; set; }


		/// <summary>
		/// Starts as an empty string, so new objects can be inserted without setting it; every
		/// other string property starts as null and needs a value before an insert into these NOT
		/// NULL columns.
		/// </summary>
		[Column(Name = "WebPassword", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string WebPassword { get; set; } = "";
	}

	#endregion
}

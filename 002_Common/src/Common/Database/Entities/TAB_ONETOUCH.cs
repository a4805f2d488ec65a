/*
 * Maps t_OneTouch, keyed by OneTouchNum, to a class holding a name and three numbers for the
 * messages and the mail it uses.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_ONETOUCH

	[Table(Name = "t_OneTouch")]
	public class TAB_ONETOUCH
	{
		[Column(Name = "OneTouchNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int OneTouchNum { get; set; }

		[Column(Name = "OneTouchName", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string OneTouchName { get; set; }

		/// <summary>
		/// These three numbers are plain INT columns with no association mapping, so any join on
		/// them has to be written out in the query.
		/// </summary>
		[Column(Name = "PreMessageNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int PreMessageNum { get; set; }

		[Column(Name = "InfoMessageNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int InfoMessageNum { get; set; }

		[Column(Name = "MailNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int MailNum { get; set; }
	}

	#endregion
}

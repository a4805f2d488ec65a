/*
 * Maps t_Mail to a class holding a mail template's name, subject, content and notice time, keyed
 * by number.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_MAIL

	[Table(Name = "t_Mail")]
	public class TAB_MAIL
	{
		[Column(Name = "MailNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int MailNum { get; set; }

		[Column(Name = "MailName", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string MailName { get; set; }

		[Column(Name = "Subject", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string Subject { get; set; }

		/// <summary>
		/// SQLite does not enforce VarChar lengths, so the 510 here is only declared.
		/// </summary>
		[Column(Name = "MailContent", DbType = "VarChar(510) NOT NULL", CanBeNull = false)]
		public string MailContent { get; set; }

		[Column(Name = "NoticeTime", DbType = "INT NOT NULL", CanBeNull = false)]
		public int NoticeTime { get; set; }
	}

	#endregion
}

/*
 * Maps t_OneTouchPerson, linking a person to a one-touch entry within a group, with an ordering
 * number and a priority flag.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_ONETOUCH_PERSON

	[Table(Name = "t_OneTouchPerson")]
	public class TAB_ONETOUCH_PERSON
	{
		[Column(Name = "SeqNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int SeqNum { get; set; }

		/// <summary>
		/// The key spans IdNum, OneTouchNum and GroupNum, so the same person can appear once for
		/// each one-touch entry and group pair.
		/// </summary>
		[Column(Name = "IdNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int IdNum { get; set; }

		[Column(Name = "OneTouchNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int OneTouchNum { get; set; }

		[Column(Name = "GroupNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int GroupNum { get; set; }

		/// <summary>
		/// Stored as an INT column but read as a bool.
		/// </summary>
		[Column(Name = "Priority", DbType = "INT NOT NULL", CanBeNull = false)]
		public bool Priority { get; set; }
	}

	#endregion
}

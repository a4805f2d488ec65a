/*
 * Maps t_OneTouchGroup, linking one-touch entries to groups, with an ordering number.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_ONETOUCH_GROUP

	[Table(Name = "t_OneTouchGroup")]
	public class TAB_ONETOUCH_GROUP
	{
		[Column(Name = "SeqNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int SeqNum { get; set; }

		/// <summary>
		/// OneTouchNum and GroupNum together form the key.
		/// </summary>
		[Column(Name = "OneTouchNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int OneTouchNum { get; set; }

		[Column(Name = "GroupNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int GroupNum { get; set; }
	}

	#endregion
}

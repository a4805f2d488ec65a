/*
 * Maps t_GroupPerson, linking person and group numbers, with an ordering number and a priority
 * flag.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_GROUP_PERSON

	[Table(Name = "t_GroupPerson")]
	public class TAB_GROUP_PERSON
	{
		[Column(Name = "SeqNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int SeqNum { get; set; }

		/// <summary>
		/// IdNum and GroupNum together form the key; SeqNum is not part of it.
		/// </summary>
		[Column(Name = "IdNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int IdNum { get; set; }

		[Column(Name = "GroupNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int GroupNum { get; set; }

		/// <summary>
		/// The column is declared INT, but the property is a bool.
		/// </summary>
		[Column(Name = "Priority", DbType = "INT NOT NULL", CanBeNull = false)]
		public bool Priority { get; set; }
	}

	#endregion
}

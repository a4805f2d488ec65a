/*
 * Maps t_Group to a class with a group number as key and a name.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_GROUP

	[Table(Name = "t_Group")]
	public class TAB_GROUP
	{
		[Column(Name = "GroupNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int GroupNum { get; set; }

		[Column(Name = "GroupName", DbType = "VarChar(30) NOT NULL", CanBeNull = false)]
		public string GroupName { get; set; }
	}

	#endregion
}

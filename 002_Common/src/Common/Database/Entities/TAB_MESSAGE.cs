/*
 * Maps t_Message, keyed by message number, to a class that holds each message's channel details,
 * audio file name, recording length, display colour and flags. The last three properties are
 * mapped like the others, so every query on t_Message selects them and the table has to contain
 * those columns.
 */
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
	#region TAB_MESSAGE

	[Table(Name = "t_Message")]
	public class TAB_MESSAGE
	{
		[Column(Name = "MessageNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
		public int MessageNum { get; set; }

		[Column(Name = "ChannelNum", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ChannelNum { get; set; }

		[Column(Name = "ChannelType", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ChannelType { get; set; }

		[Column(Name = "ChannelName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string ChannelName { get; set; }

		[Column(Name = "DefaultChannelName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string DefaultChannelName { get; set; }

		[Column(Name = "WaveFile", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
		public string WaveFile { get; set; }

		[Column(Name = "RecordLength", DbType = "INT NOT NULL", CanBeNull = false)]
		public int RecordLength { get; set; }

		[Column(Name = "ViewColor", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ViewColor { get; set; }

		[Column(Name = "HoyaFlag", DbType = "INT NOT NULL", CanBeNull = false)]
		public int HoyaFlag { get; set; }

		[Column(Name = "UseFlag", DbType = "INT NOT NULL", CanBeNull = false)]
		public int UseFlag { get; set; }

		#region ver2020対応

		[Column(Name = "ExistFlag", DbType = "INT NOT NULL", CanBeNull = false)]
		public int ExistFlag { get; set; }

		[Column(Name = "Format", DbType = "INT NOT NULL", CanBeNull = false)]
		public int Format { get; set; }

		/// <summary>
		/// The longest text column in these entities at a declared 2500 characters; as with the
		/// other VarChar lengths, SQLite does not enforce it.
		/// </summary>
		[Column(Name = "SpeechText", DbType = "VarChar(2500) NOT NULL", CanBeNull = false)]
		public string SpeechText { get; set; }

		#endregion
	}

	#endregion
}

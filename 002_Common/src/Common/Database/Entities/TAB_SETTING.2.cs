namespace Common.Database.Entities
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 設定値(Setting)テーブル構造体
    /// </summary>
    [Table(Name = "t_Setting")]
    public class TAB_SETTING
	{
		/// <summary>セクション</summary>
		[Column(Name="Section", IsPrimaryKey=true, DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string Section { get; set; }

        /// <summary>キー名</summary>
        [Column(Name = "KeyName", IsPrimaryKey = true, DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string KeyName { get; set; }

        /// <summary>現在値</summary>
        [Column(Name = "KeyValue", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string KeyValue { get; set; }

        /// <summary>初期値</summary>
        [Column(Name = "DefaultValue", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string DefaultValue { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TAB_SETTING() { }
	}
}

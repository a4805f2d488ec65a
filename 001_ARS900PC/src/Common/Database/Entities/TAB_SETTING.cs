/*
 * Maps the t_Setting table, a string key/value store keyed by the pair Section and KeyName, each
 * up to 20 characters; KeyValue and DefaultValue are both NOT NULL text up to 256 characters.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
    [Table(Name = "t_Setting")]
    public class TAB_SETTING
    {
        /// <summary>
        /// Section and KeyName both carry IsPrimaryKey and together form a composite key, so the
        /// same KeyName may repeat under different sections.
        /// </summary>
        [Column(Name = "Section", IsPrimaryKey = true, DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string Section { get; set; } // 統合端末PCから参照されるキー名

        [Column(Name = "KeyName", IsPrimaryKey = true, DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string KeyName { get; set; } // 統合端末PCから参照されるキー名

        [Column(Name = "KeyValue", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string KeyValue { get; set; } // 統合端末PCから参照されるデータ

        [Column(Name = "DefaultValue", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string DefaultValue { get; set; } // 統合端末PCから参照されるデータ
    }
}

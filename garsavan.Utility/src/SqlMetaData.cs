using System;
using System.Data;

namespace garsavan.Utility
{
    /// <summary>
    /// One column of a record or one parameter of a statement: its name, value, type and whether
    /// it belongs to the key. It rides inside the entities across remoting, so it is serializable.
    /// </summary>
    [Serializable]
    public class SqlMetaData
    {
        public SqlMetaData() { }

        public SqlMetaData(string colName, DbType colType, bool isKey)
            : this(colName, null, colType, isKey) { }

        public SqlMetaData(string colName, object colValue, DbType colType, bool isKey)
        {
            ColName = colName;
            ColValue = colValue;
            ColType = colType;
            IsKey = isKey;
        }

        public string ColName { get; set; }
        public object ColValue { get; set; }
        public DbType ColType { get; set; }
        public bool IsKey { get; set; }
    }
}

/*
 * Holds a user's linked Taobao account name, password and a data type, keyed by user name, as a
 * serializable BaseEntity. Each setter records a SqlMetaData change only when isMeta is true and
 * the value differs from the stored one, then stores it; UserName is the only property built with
 * true as the last argument.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbTaobao
	/// </summary>
	[Serializable]
	public class EntYbTaobao :BaseEntity
	{

		#region Model
		private string userName;
		private string taobaoName;
		private string taobaoPassword;
		private int dataType;
        protected SqlMetaData meta;
		public string UserName
		{
			set
			{
				if(isMeta && this.userName!=value)
				{
					meta = new SqlMetaData("userName",value,DbType.AnsiString,true);
					AddToChangeProperty(meta);
				}
				this.userName=value;
			}
			get{return userName;}
		}
        /// <summary>
        /// 淘宝帐号
        /// </summary>
        public string TaobaoName
        {
            set
            {
                if (isMeta && this.taobaoName != value)
                {
                    meta = new SqlMetaData("taobaoName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.taobaoName = value;
            }
            get { return taobaoName; }
        }
        /// <summary>
        /// 淘宝密码
        /// </summary>
        public string TaobaoPassword
        {
            set
            {
                if (isMeta && this.taobaoPassword != value)
                {
                    // The password is stored and recorded exactly as given, as an AnsiString
                    // value, with no transformation in this class.
                    meta = new SqlMetaData("taobaoPassword", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.taobaoPassword = value;
            }
            get { return taobaoPassword; }
        }
        public int DataType
        {
            set
            {
                // DataType is a plain int starting at 0; assigning 0 on a new object records
                // nothing, and any other value is recorded without a range check.
                if (isMeta && this.dataType != value)
                {
                    meta = new SqlMetaData("dataType", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.dataType = value;
            }
            get { return dataType; }
        }
		#endregion Model

		#region  构造函数
		public EntYbTaobao()
		{
		}
		#endregion
	}
}

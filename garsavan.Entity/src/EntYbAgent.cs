/*
 * Holds one agent record as a serializable entity derived from BaseEntity: id, the adding user,
 * account name, user type, prepaid money, add date and a flag. Every property setter follows the
 * same path. When the inherited isMeta is true and the new value differs from the stored one, it
 * builds a SqlMetaData from the column name, the value, a DbType and a flag, and passes it to the
 * inherited AddToChangeProperty. It then stores the value. Values assigned while isMeta is false,
 * or equal to the current value, are stored without being recorded.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbAgent
	/// </summary>
	[Serializable]
	public class EntYbAgent : BaseEntity
	{
		
		#region Model
		private long id;
		private string addUser;
		private string userName;
		private int userTypeID;
		private double money;
		private DateTime addDate;
		private int flag;
        /// <summary>
        /// Holds only the SqlMetaData built by the most recent recorded change; each recorded
        /// assignment overwrites it, so it does not keep a history of changes.
        /// </summary>
        protected SqlMetaData meta;
		public long Id
		{
			set
			{
				// The comparison runs against the field before it is overwritten; on a new object
				// id is 0, so assigning 0 records nothing while assigning 5 records one change.
				if(isMeta && this.id!=value)
				{
					// Id is the only property in this class that passes true as the last argument.
					meta = new SqlMetaData("id",value,DbType.Int64,true);
					AddToChangeProperty(meta);
				}
				this.id=value;
			}
			get{return id;}
		}
        /// <summary>
        /// 添加用户 
        /// </summary>
        public string AddUser
        {
            set
            {
                if (isMeta && this.addUser != value)
                {
                    meta = new SqlMetaData("addUser", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.addUser = value;
            }
            get { return addUser; }
        }
        /// <summary>
        /// 帐号
        /// </summary>
        public string UserName
        {
            set
            {
                if (isMeta && this.userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
            get { return userName; }
        }
        /// <summary>
        /// 用户类型ID 
        /// </summary>
        public int UserTypeID
        {
            set
            {
                if (isMeta && this.userTypeID != value)
                {
                    meta = new SqlMetaData("userTypeID", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.userTypeID = value;
            }
            get { return userTypeID; }
        }
        /// <summary>
        /// 用户预存款
        /// </summary>
        public double Money
        {
            set
            {
                // Uses double inequality, so assigning NaN twice records a change each time, since
                // NaN never equals itself.
                if (isMeta && this.money != value)
                {
                    meta = new SqlMetaData("money", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.money = value;
            }
            get { return money; }
        }
        /// <summary>
        /// 添加时间 
        /// </summary>
        public DateTime AddDate
        {
            set
            {
                if (isMeta && this.addDate != value)
                {
                    meta = new SqlMetaData("addDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addDate = value;
            }
            get { return addDate; }
        }
        /// <summary>
        /// 标记 
        /// </summary>
        public int Flag
        {
            set
            {
                if (isMeta && this.flag != value)
                {
                    meta = new SqlMetaData("flag", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.flag = value;
            }
            get { return flag; }
        }
		#endregion Model

		#region  构造函数
		public EntYbAgent()
		{
		}

		#endregion 
	}
}

/*
 * Represents one automatic-add record as a serializable BaseEntity: an id string, the user name,
 * add time, logistics id, deducted cost, order id and a flag. Each setter records a change through
 * the inherited AddToChangeProperty only when isMeta is true and the value differs from the stored
 * field. The value is then always stored. The string Id is the only property built with true as
 * the last SqlMetaData argument.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbAutoAdd
	/// </summary>
	[Serializable]
	public class EntYbAutoAdd : BaseEntity
	{

		#region Model
		private string id;
		private string userName;
		private DateTime addTime;
		private string logisticsId;
		private double cost;
		private string orderId;
		private int flag;
        /// <summary>
        /// Overwritten by every recorded assignment, so after several setters run it refers only to
        /// the last one's metadata.
        /// </summary>
        protected SqlMetaData meta;
		/// <summary>
		/// 唯一标识 
		/// </summary>
		public string Id
		{
			set
			{
				// String inequality compares contents, so null and an empty string count as
				// different: assigning "" to a new object, whose id starts null, records a change.
				if(isMeta && this.id!=value)
				{
					meta = new SqlMetaData("id",value,DbType.AnsiString,true);
					AddToChangeProperty(meta);
				}
				this.id=value;
			}
			get{return id;}
		}
        /// <summary>
        /// 当前用户名称 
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
        /// 添加时间
        /// </summary>
        public DateTime AddTime
        {
            set
            {
                // DateTime inequality compares ticks only, so a value that differs from the stored
                // one only in Kind records nothing; on a new object addTime starts at
                // DateTime.MinValue.
                if (isMeta && this.addTime != value)
                {
                    meta = new SqlMetaData("addTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addTime = value;
            }
            get { return addTime; }
        }
        /// <summary>
        /// 物流ID
        /// </summary>
        public string LogisticsId
        {
            set
            {
                if (isMeta && this.logisticsId != value)
                {
                    meta = new SqlMetaData("logisticsId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.logisticsId = value;
            }
            get { return logisticsId; }
        }
        /// <summary>
        /// 扣费金额
        /// </summary>
        public double Cost
        {
            set
            {
                if (isMeta && this.cost != value)
                {
                    meta = new SqlMetaData("cost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.cost = value;
            }
            get { return cost; }
        }
        /// <summary>
        /// 订单编号 
        /// </summary>
        public string OrderId
        {
            set
            {
                if (isMeta && this.orderId != value)
                {
                    meta = new SqlMetaData("orderId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.orderId = value;
            }
            get { return orderId; }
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
		/// <summary>
		/// Leaves every field at its default, so the first assignment of a default value such as
		/// Flag = 0 or Cost = 0 records no change.
		/// </summary>
		public EntYbAutoAdd()
		{
		}
		#endregion
	}
}

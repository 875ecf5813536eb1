/*
 * Models one game product as a serializable BaseEntity: ids, name, several prices and discounts,
 * interface names, update date, amount, supplier type and an online switch. Every setter shares
 * one path. When the inherited isMeta is true and the incoming value differs from the field, it
 * builds a SqlMetaData from the column name, value, DbType and a flag and hands it to
 * AddToChangeProperty. The field is assigned in every case, and only ProductId passes true as the
 * flag. Assignments made while isMeta is false leave no change record, so when isMeta turns on
 * decides which assignments are tracked.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbGameProduct
	/// </summary>
	[Serializable]
	public class EntYbGameProduct :BaseEntity
	{
		#region Model
		private long productId;
		private long gameTypeId;
		private string productName;
		private double buyPrice;
		private double fullcostPrice;
		private string interfaceName;
		private double diamondDisCountCost;
		private double populaceDisCountCost;
		private DateTime updateDate;
		private int amount;
		private int victualerType;
		private int onLine;
		private string interfaceProName;
        /// <summary>
        /// Each recorded change replaces it, so it holds only the latest metadata object.
        /// </summary>
        protected SqlMetaData meta;
		/// <summary>
		/// 游戏产品编号
		/// </summary>
		public long ProductId
		{
			set
			{
				// On a new object productId is 0, so assigning 0 records nothing, while assigning
				// 1001 records a single change carrying 1001 as Int64.
				if(isMeta && this.productId!=value)
				{
					meta = new SqlMetaData("productId",value,DbType.Int64,true);
					AddToChangeProperty(meta);
				}
				this.productId=value;
			}
			get{return productId;}
		}
        /// <summary>
        /// 游戏帐户类型Id
        /// </summary>
        public long GameTypeId
        {
            set
            {
                if (isMeta && this.gameTypeId != value)
                {
                    // GameTypeId is a long like ProductId but passes false as the last argument.
                    meta = new SqlMetaData("gameTypeId", value, DbType.Int64, false);
                    AddToChangeProperty(meta);
                }
                this.gameTypeId = value;
            }
            get { return gameTypeId; }
        }
        /// <summary>
        /// 游戏产品名称
        /// </summary>
        public string ProductName
        {
            set
            {
                if (isMeta && this.productName != value)
                {
                    // ProductName, like the other strings in this class, is mapped as
                    // DbType.AnsiString rather than a Unicode type.
                    meta = new SqlMetaData("productName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.productName = value;
            }
            get { return productName; }
        }
        /// <summary>
        /// 代理更新产品价格
        /// </summary>
        public double BuyPrice
        {
            set
            {
                if (isMeta && this.buyPrice != value)
                {
                    meta = new SqlMetaData("buyPrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.buyPrice = value;
            }
            get { return buyPrice; }
        }
        /// <summary>
        /// Follows the same rule as BuyPrice: a change is recorded only when the new double differs
        /// from the stored one, so 0.0 on a fresh object records nothing.
        /// </summary>
        public double FullcostPrice
        {
            set
            {
                if (isMeta && this.fullcostPrice != value)
                {
                    meta = new SqlMetaData("fullcostPrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.fullcostPrice = value;
            }
            get { return fullcostPrice; }
        }
        /// <summary>
        /// 接口中心的商品信息中的属性interfaceName
        /// </summary>
        public string InterfaceName
        {
            set
            {
                if (isMeta && this.interfaceName != value)
                {
                    meta = new SqlMetaData("interfaceName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.interfaceName = value;
            }
            get { return interfaceName; }
        }
        /// <summary>
        /// 钻石用户折扣
        /// </summary>
        public double DiamondDisCountCost
        {
            set
            {
                // Double inequality means NaN never matches the stored value, so repeated NaN
                // assignments each record a change.
                if (isMeta && this.diamondDisCountCost != value)
                {
                    meta = new SqlMetaData("diamondDisCountCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.diamondDisCountCost = value;
            }
            get { return diamondDisCountCost; }
        }
        /// <summary>
        /// 平民用户折扣
        /// </summary>
        public double PopulaceDisCountCost
        {
            set
            {
                if (isMeta && this.populaceDisCountCost != value)
                {
                    meta = new SqlMetaData("populaceDisCountCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.populaceDisCountCost = value;
            }
            get { return populaceDisCountCost; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue; inequality compares ticks only, so a value equal in ticks
        /// but of another Kind records nothing.
        /// </summary>
        public DateTime UpdateDate
        {
            set
            {
                if (isMeta && this.updateDate != value)
                {
                    meta = new SqlMetaData("updateDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.updateDate = value;
            }
            get { return updateDate; }
        }
        /// <summary>
        /// 充值产品数量
        /// </summary>
        public int Amount
        {
            set
            {
                if (isMeta && this.amount != value)
                {
                    // The int amount is compared by value; setting the same count twice records at
                    // most one change.
                    meta = new SqlMetaData("amount", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.amount = value;
            }
            get { return amount; }
        }
        /// <summary>
        /// 游戏商类型
        /// </summary>
        public int VictualerType
        {
            set
            {
                if (isMeta && this.victualerType != value)
                {
                    meta = new SqlMetaData("victualerType", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.victualerType = value;
            }
            get { return victualerType; }
        }
        /// <summary>
        /// 是否取用该商品,1为取用
        /// </summary>
        public int OnLine
        {
            set
            {
                // OnLine is stored as a plain int with no range check, so any value, not only 0 or
                // 1, is recorded and stored.
                if (isMeta && this.onLine != value)
                {
                    meta = new SqlMetaData("onLine", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.onLine = value;
            }
            get { return onLine; }
        }
        /// <summary>
        /// 接口中心的商品信息中的属性interfaceProName
        /// </summary>
        public string InterfaceProName
        {
            set
            {
                if (isMeta && this.interfaceProName != value)
                {
                    // InterfaceProName and InterfaceName are tracked independently; changing one
                    // records a change under that column's name only.
                    meta = new SqlMetaData("interfaceProName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.interfaceProName = value;
            }
            get { return interfaceProName; }
        }
		#endregion Model

		#region  构造函数
		/// <summary>
		/// Sets nothing, so all numbers start at 0, strings at null and UpdateDate at
		/// DateTime.MinValue.
		/// </summary>
		public EntYbGameProduct()
		{
		}
		#endregion
	}
}

/*
 * Represents one charge order as a serializable BaseEntity: account, charged number, operator,
 * prices, area, times and status. It also carries interface codes, order ids, product data,
 * delivery and message flags, and the game region and server. Each setter records a change only
 * when the inherited isMeta is true and the new value differs from the stored field. It builds a
 * SqlMetaData from the column name, value, DbType and a flag and passes it to AddToChangeProperty,
 * then assigns the field, which happens even when nothing is recorded. Only Id passes true as the
 * flag, and several id-like values are strings while Id is a long.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbOrder
	/// </summary>
	[Serializable]
	public class EntYbOrder : BaseEntity
	{
		#region Model
		private long id;
		private string userName;
		private string chargeNum;
		private int operatorId;
		private double disCountCost;
		private double fullCost;
		private string area;
		private DateTime addTime;
		private DateTime chargeTime;
		private int status;
		private string interFaceFlag;
		private string ip;
		private string orderId;
		private int chargeType;
		private int interfaceType;
		private int chargeAmount;
		private string buyUserName;
		private string sid;
		private double salePrice;
		private string logisticeId;
		private string product;
		private int types;
		private string title;
		private int isDownLoad;
		private int isDelivery;
		private string productId;
		private string typorderId;
		private string remoteId;
		private double buyMoney;
		private int flag;
		private int msgState;
		private string gameServerName;
		private string gameRegionName;
		private string interfaceOrderId;
        /// <summary>
        /// Replaced by each recorded assignment, so it refers only to the latest change's metadata.
        /// </summary>
        protected SqlMetaData meta;
		public long Id
		{
			set
			{
				// A fresh order has id 0, so assigning 0 records nothing; assigning 42 records one
				// Int64 change for the id column.
				if(isMeta && this.id!=value)
				{
					meta = new SqlMetaData("id",value,DbType.Int64,true);
					AddToChangeProperty(meta);
				}
				this.id=value;
			}
			get{return id;}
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
                    // UserName is compared with ordinal string equality before assignment; on a
                    // new order it is null, so any non-null account name records a change.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
            get { return userName; }
        }
        /// <summary>
        /// 充值账号
        /// </summary>
        public string ChargeNum
        {
            set
            {
                // ChargeNum is kept as a string, so leading zeros in a charged number survive;
                // null and "" count as different values.
                if (isMeta && this.chargeNum != value)
                {
                    meta = new SqlMetaData("chargeNum", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.chargeNum = value;
            }
            get { return chargeNum; }
        }
        /// <summary>
        /// 运营商 
        /// </summary>
        public int OperatorId
        {
            set
            {
                // OperatorId is an int with no check on its range; any value that differs is
                // recorded.
                if (isMeta && this.operatorId != value)
                {
                    meta = new SqlMetaData("operatorId", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.operatorId = value;
            }
            get { return operatorId; }
        }
        /// <summary>
        /// 优惠价格
        /// </summary>
        public double DisCountCost
        {
            set
            {
                // DisCountCost and FullCost are independent doubles with nothing here relating one
                // to the other; setting FullCost to 100 and DisCountCost to 95 records two
                // separate changes, and setting DisCountCost to 95 again records none.
                if (isMeta && this.disCountCost != value)
                {
                    meta = new SqlMetaData("disCountCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.disCountCost = value;
            }
            get { return disCountCost; }
        }
        /// <summary>
        /// 原价 
        /// </summary>
        public double FullCost
        {
            set
            {
                if (isMeta && this.fullCost != value)
                {
                    meta = new SqlMetaData("fullCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.fullCost = value;
            }
            get { return fullCost; }
        }
        /// <summary>
        /// 省份地区
        /// </summary>
        public string Area
        {
            set
            {
                if (isMeta && this.area != value)
                {
                    meta = new SqlMetaData("area", value, DbType.AnsiString, false);
                    // Area is free text with no validation; assigning the same text in different
                    // case records a change, since string inequality is case-sensitive.
                    AddToChangeProperty(meta);
                }
                this.area = value;
            }
            get { return area; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime
        {
            set
            {
                if (isMeta && this.addTime != value)
                {
                    // AddTime and ChargeTime both start at DateTime.MinValue, and a value is
                    // recorded only when its ticks differ from the stored one, regardless of Kind;
                    // an order whose ChargeTime was never assigned still reports DateTime.MinValue
                    // rather than null.
                    meta = new SqlMetaData("addTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addTime = value;
            }
            get { return addTime; }
        }
        /// <summary>
        /// 充值成功时间
        /// </summary>
        public DateTime ChargeTime
        {
            set
            {
                if (isMeta && this.chargeTime != value)
                {
                    meta = new SqlMetaData("chargeTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.chargeTime = value;
            }
            get { return chargeTime; }
        }
        /// <summary>
        /// 订单状态 
        /// </summary>
        public int Status
        {
            set
            {
                // Status is a plain int that is not checked against any set of statuses; each
                // assignment of a different number records one change, so moving from 0 to 1 and
                // then to 2 calls AddToChangeProperty twice.
                if (isMeta && this.status != value)
                {
                    meta = new SqlMetaData("status", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.status = value;
            }
            get { return status; }
        }
        /// <summary>
        /// 接口联系码 
        /// </summary>
        public string InterFaceFlag
        {
            set
            {
                if (isMeta && this.interFaceFlag != value)
                {
                    // InterFaceFlag is recorded under the interFaceFlag column, with the capital F
                    // kept, which is separate from the interfaceType column.
                    meta = new SqlMetaData("interFaceFlag", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.interFaceFlag = value;
            }
            get { return interFaceFlag; }
        }
        /// <summary>
        /// 充值ip 
        /// </summary>
        public string Ip
        {
            set
            {
                // Ip is held as an ANSI string without format checking; whatever text is assigned
                // is recorded and stored.
                if (isMeta && this.ip != value)
                {
                    meta = new SqlMetaData("ip", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.ip = value;
            }
            get { return ip; }
        }
        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderId
        {
            set
            {
                // OrderId, TyporderId, RemoteId and InterfaceOrderId are tracked as separate
                // columns, so updating one records only that column's change; all four start null
                // and are compared as case-sensitive strings, so "A1" and "a1" differ.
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
        /// 充值类型
        /// </summary>
        public int ChargeType
        {
            set
            {
                // ChargeType and InterfaceType are ints compared by value; assigning the current
                // value, including 0 on a new order, records nothing.
                if (isMeta && this.chargeType != value)
                {
                    meta = new SqlMetaData("chargeType", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.chargeType = value;
            }
            get { return chargeType; }
        }
        /// <summary>
        /// 接口类型
        /// </summary>
        public int InterfaceType
        {
            set
            {
                if (isMeta && this.interfaceType != value)
                {
                    meta = new SqlMetaData("interfaceType", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.interfaceType = value;
            }
            get { return interfaceType; }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        public int ChargeAmount
        {
            set
            {
                // ChargeAmount is an int, unlike the double price fields, so it holds whole
                // numbers only.
                if (isMeta && this.chargeAmount != value)
                {
                    meta = new SqlMetaData("chargeAmount", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.chargeAmount = value;
            }
            get { return chargeAmount; }
        }
        public string BuyUserName
        {
            set
            {
                // BuyUserName is a separate column from UserName; both follow the same
                // differ-then-record rule.
                if (isMeta && this.buyUserName != value)
                {
                    meta = new SqlMetaData("buyUserName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.buyUserName = value;
            }
            get { return buyUserName; }
        }
        public string Sid
        {
            // Sid is an AnsiString column passed false as its flag, like every property except Id.
            set
            {
                if (isMeta && this.sid != value)
                {
                    meta = new SqlMetaData("sid", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.sid = value;
            }
            get { return sid; }
        }
        public double SalePrice
        {
            set
            {
                if (isMeta && this.salePrice != value)
                {
                    // SalePrice is a double compared with !=, so assigning NaN records a change on
                    // every call.
                    meta = new SqlMetaData("salePrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.salePrice = value;
            }
            get { return salePrice; }
        }
        /// <summary>
        /// 物流号
        /// </summary>
        public string LogisticeId
        {
            set
            {
                if (isMeta && this.logisticeId != value)
                {
                    // The column name passed is logisticeId, spelled like the field, so the
                    // recorded change carries that name.
                    meta = new SqlMetaData("logisticeId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.logisticeId = value;
            }
            get { return logisticeId; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string Product
        {
            set
            {
                if (isMeta && this.product != value)
                {
                    // Product holds the product name text while ProductId holds its number as a
                    // string; they are recorded under separate columns.
                    meta = new SqlMetaData("product", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.product = value;
            }
            get { return product; }
        }
        /// <summary>
        /// 产品种类 
        /// </summary>
        public int Types
        {
            set
            {
                if (isMeta && this.types != value)
                {
                    // Types starts at 0 and is stored as an int without a range check.
                    meta = new SqlMetaData("types", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.types = value;
            }
            get { return types; }
        }
        public string Title
        {
            set
            {
                if (isMeta && this.title != value)
                {
                    // Title records only when its text changes; an identical string assigned again
                    // records nothing.
                    meta = new SqlMetaData("title", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.title = value;
            }
            get { return title; }
        }
        /// <summary>
        /// 是否下载到本地，0为没下载
        /// </summary>
        public int IsDownLoad
        {
            set
            {
                // IsDownLoad is an int rather than a bool, so values other than 0 and 1 are
                // accepted and recorded.
                if (isMeta && this.isDownLoad != value)
                {
                    meta = new SqlMetaData("isDownLoad", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.isDownLoad = value;
            }
            get { return isDownLoad; }
        }
        /// <summary>
        /// 是否发货 1为发货
        /// </summary>
        public int IsDelivery
        {
            set
            {
                // IsDelivery likewise accepts any int; setting it from 0 to 1 records one change,
                // and setting 1 again records none.
                if (isMeta && this.isDelivery != value)
                {
                    meta = new SqlMetaData("isDelivery", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.isDelivery = value;
            }
            get { return isDelivery; }
        }
        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductId
        {
            set
            {
                if (isMeta && this.productId != value)
                {
                    // ProductId is a string here, stored as DbType.AnsiString, while
                    // EntYbGameProduct keeps its ProductId as a long.
                    meta = new SqlMetaData("productId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.productId = value;
            }
            get { return productId; }
        }
        /// <summary>
        /// 平台订单查询时，根据platform_Sid 获得数据，然后拿当前数据表订单编号与platform_tid 对比，相同则更新此数据
        /// </summary>
        public string TyporderId
        {
            set
            {
                if (isMeta && this.typorderId != value)
                {
                    // As with RemoteId, a changed TyporderId records one AnsiString change under
                    // the typorderId column.
                    meta = new SqlMetaData("typorderId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.typorderId = value;
            }
            get { return typorderId; }
        }
        /// <summary>
        /// 接口订单查询时，根据interface_supplyOrderNo 获得数据，然后拿当前数据表源订单编号 与info_orderNo 对比，相同则更新此数据
        /// </summary>
        public string RemoteId
        {
            set
            {
                if (isMeta && this.remoteId != value)
                {
                    // RemoteId is compared with the stored string before being replaced; if the
                    // same identifier arrives twice, the second assignment records nothing.
                    meta = new SqlMetaData("remoteId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.remoteId = value;
            }
            get { return remoteId; }
        }
        /// <summary>
        /// 购买金额
        /// </summary>
        public double BuyMoney
        {
            set
            {
                // BuyMoney is a separate double from SalePrice, DisCountCost and FullCost; each is
                // recorded under its own column.
                if (isMeta && this.buyMoney != value)
                {
                    meta = new SqlMetaData("buyMoney", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.buyMoney = value;
            }
            get { return buyMoney; }
        }
        /// <summary>
        /// 用户充值标记(为了查询分类用)
        /// </summary>
        public int Flag
        {
            set
            {
                // Flag starts at 0 and is recorded only when the assigned int differs.
                if (isMeta && this.flag != value)
                {
                    meta = new SqlMetaData("flag", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.flag = value;
            }
            get { return flag; }
        }
        /// <summary>
        /// 是否发送短信的状态数据
        /// </summary>
        public int MsgState
        {
            set
            {
                // MsgState, like the other int state fields, has no range check and records only
                // actual changes.
                if (isMeta && this.msgState != value)
                {
                    meta = new SqlMetaData("msgState", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.msgState = value;
            }
            get { return msgState; }
        }
        /// <summary>
        /// 游戏区服
        /// </summary>
        public string GameServerName
        {
            set
            {
                if (isMeta && this.gameServerName != value)
                {
                    meta = new SqlMetaData("gameServerName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.gameServerName = value;
            }
            get { return gameServerName; }
        }
        /// <summary>
        /// 游戏大区
        /// </summary>
        public string GameRegionName
        {
            set
            {
                if (isMeta && this.gameRegionName != value)
                {
                    // GameRegionName and GameServerName are independent strings; setting one to
                    // null after it held a value records a change whose value is null.
                    meta = new SqlMetaData("gameRegionName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.gameRegionName = value;
            }
            get { return gameRegionName; }
        }
        public string InterfaceOrderId
        {
            set
            {
                if (isMeta && this.interfaceOrderId != value)
                {
                    // InterfaceOrderId starts null, so its first non-null assignment records a
                    // change.
                    meta = new SqlMetaData("interfaceOrderId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.interfaceOrderId = value;
            }
            get { return interfaceOrderId; }
        }
		#endregion Model

		#region  构造函数
		/// <summary>
		/// All fields start at defaults: numbers 0, strings null, and both times DateTime.MinValue.
		/// </summary>
		public EntYbOrder()
		{
		}
		#endregion
	}
}

/*
 * Holds a product record: two long ids, names, four double prices, an update time, a stock count,
 * two int codes and an interface product name. Every setter follows one order. If the inherited
 * isMeta flag is on and the value differs from the stored one, it builds a SqlMetaData from the
 * field name, value, a DbType and a flag and passes it to AddToChangeProperty. It then stores the
 * value, even when nothing was recorded. Only productId sets the flag argument to true.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbNetGameProduct 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbNetGameProduct :BaseEntity
	{
		#region Model

		private long productId;
		private long netGameId;
		private string productName;
		/// <summary>
		/// The four price fields are doubles, each passed as DbType.Double. No setter relates them
		/// to one another, so a discount price above the buy price is stored as given.
		/// </summary>
		private double buyPrice;
		private double fullcostPrice;
		private string interfaceName;
		private double diamondDisCountCost;
		private double populaceDisCountCost;
		/// <summary>
		/// updateDate starts at DateTime.MinValue. No setter here touches it when other fields
		/// change; it changes only through its own property.
		/// </summary>
		private DateTime updateDate;
		/// <summary>
		/// amount is an int count that accepts negatives and any other value without a bounds
		/// check.
		/// </summary>
		private int amount;
		/// <summary>
		/// victualerType and onLine are plain ints. Their code meanings appear only in the property
		/// comments, and the setters accept any int, such as 5.
		/// </summary>
		private int victualerType;
		/// <summary>
		/// onLine starts at 0, so a new object reads as the first code in its property comment
		/// until it is set.
		/// </summary>
		private int onLine;
		/// <summary>
		/// interfaceProName and interfaceName are separate AnsiString fields, and each is tracked
		/// on its own.
		/// </summary>
		private string interfaceProName;

		/// <summary>
		/// 产品ID
		/// </summary>
		public long ProductId
		{
				set{ 
                    // Changes to productId are reported with the flag true; with isMeta off,
                    // changing it just overwrites the field.
                    if( isMeta && productId != value )
                    {
                        meta = new SqlMetaData( "productId",value , DbType.Int64 ,true );
                        AddToChangeProperty(meta);
                    }
                    productId=value;               
                    
                }
			get{return productId;}
		}
		/// <summary>
		/// 游戏ID
		/// </summary>
		public long NetGameId
		{
			set{ 
                    if( isMeta && netGameId != value )
                    {
                        // netGameId is described with the flag false, so of the two ids only
                        // productId carries true.
                        meta = new SqlMetaData( "netGameId",value , DbType.Int64 ,false );
                        AddToChangeProperty(meta);
                    }
                    netGameId=value;               
                    
                }
			get{return netGameId;}
		}
		/// <summary>
		/// 产品名称
		/// </summary>
		public string ProductName
		{
			set{ 
                    if( isMeta && productName != value )
                    {
                        meta = new SqlMetaData( "productName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    productName=value;               
                    
                }
			get{return productName;}
		}
		/// <summary>
		/// 原始进价
		/// </summary>
		public double BuyPrice
		{
			set{ 
                    if( isMeta && buyPrice != value )
                    {
                        // Example: with isMeta on and buyPrice at 10.0, assigning 10.0 records
                        // nothing, while assigning 9.5 records one DbType.Double descriptor and
                        // then stores 9.5.
                        meta = new SqlMetaData( "buyPrice",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    buyPrice=value;               
                    
                }
			get{return buyPrice;}
		}
		/// <summary>
		/// 满币进价
		/// </summary>
		public double FullcostPrice
		{
			set{ 
                    if( isMeta && fullcostPrice != value )
                    {
                        meta = new SqlMetaData( "fullcostPrice",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    fullcostPrice=value;               
                    
                }
			get{return fullcostPrice;}
		}
		/// <summary>
		/// 接口名称
		/// </summary>
		public string InterfaceName
		{
			set{ 
                    if( isMeta && interfaceName != value )
                    {
                        meta = new SqlMetaData( "interfaceName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    interfaceName=value;               
                    
                }
			get{return interfaceName;}
		}
		/// <summary>
		/// 钻石折扣价
		/// </summary>
		public double DiamondDisCountCost
		{
			set{ 
                    if( isMeta && diamondDisCountCost != value )
                    {
                        meta = new SqlMetaData( "diamondDisCountCost",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    diamondDisCountCost=value;               
                    
                }
			get{return diamondDisCountCost;}
		}
		/// <summary>
		/// 平民折扣价
		/// </summary>
		public double PopulaceDisCountCost
		{
			set{ 
                    if( isMeta && populaceDisCountCost != value )
                    {
                        meta = new SqlMetaData( "populaceDisCountCost",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    populaceDisCountCost=value;               
                    
                }
			get{return populaceDisCountCost;}
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		public DateTime UpdateDate
		{
			set{ 
                    if( isMeta && updateDate != value )
                    {
                        meta = new SqlMetaData( "updateDate",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    updateDate=value;               
                    
                }
			get{return updateDate;}
		}
		/// <summary>
		/// 库存
		/// </summary>
		public int Amount
		{
			set{ 
                    if( isMeta && amount != value )
                    {
                        // Setting amount to 0 on a new object records nothing, because the field
                        // already defaults to 0.
                        meta = new SqlMetaData( "amount",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    amount=value;               
                    
                }
			get{return amount;}
		}
		/// <summary>
		/// 是否为充值接口:0充值 1查询 2实时游戏
		/// </summary>
		public int VictualerType
		{
			set{ 
                    if( isMeta && victualerType != value )
                    {
                        meta = new SqlMetaData( "victualerType",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    victualerType=value;               
                    
                }
			get{return victualerType;}
		}
		/// <summary>
		/// 0:在线1:不在线 2:暂停服务
		/// </summary>
		public int OnLine
		{
			set{ 
                    if( isMeta && onLine != value )
                    {
                        meta = new SqlMetaData( "onLine",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    onLine=value;               
                    
                }
			get{return onLine;}
		}
		/// <summary>
		/// 接口产品名称
		/// </summary>
		public string InterfaceProName
		{
			set{ 
                    if( isMeta && interfaceProName != value )
                    {
                        meta = new SqlMetaData( "interfaceProName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    interfaceProName=value;               
                    
                }
			get{return interfaceProName;}
		}
		#endregion Model
        public EntYbNetGameProduct()
		{ }


        /// <summary>
        /// Replaced by each setter that records a change; the class itself never reads it.
        /// </summary>
        protected SqlMetaData meta;
    }
}

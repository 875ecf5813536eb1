/*
 * Records one click event: a clicking user, a second user name, a product id, three double prices,
 * a time, IP text and an int flag. While the inherited isMeta flag is true and the new value
 * differs, each setter wraps the field name, value, a DbType and a flag in SqlMetaData and hands
 * it to AddToChangeProperty. It then stores the value in all cases. Only id passes the flag
 * argument as true.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbClickRemark 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbClickRemark :BaseEntity
	{
		#region Model

		/// <summary>
		/// id starts at 0, so a fresh object that never gets a non-zero id records nothing for it.
		/// </summary>
		private long id;
		private string userName;
		private string clickUserName;
		private long productId;
		/// <summary>
		/// The three price fields are doubles compared with exact !=. Assigning 0.1 + 0.2 over a
		/// stored 0.3 counts as a change, because the sum is 0.30000000000000004.
		/// </summary>
		private double clickPrice;
		private DateTime clickDate;
		private string ip;
		private double beginPrice;
		private double endPrice;
		/// <summary>
		/// flag starts at 0, which is neither of the values its property comment names, so a new
		/// object reads 0 until it is set.
		/// </summary>
		private int flag;

		public long Id
		{
				set{ 
                    if( isMeta && id != value )
                    {
                        meta = new SqlMetaData( "id",value , DbType.Int64 ,true );
                        AddToChangeProperty(meta);
                    }
                    id=value;               
                    
                }
			get{return id;}
		}
		/// <summary>
		/// 点击的会员
		/// </summary>
		public string UserName
		{
			set{ 
                    if( isMeta && userName != value )
                    {
                        meta = new SqlMetaData( "userName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    userName=value;               
                    
                }
			get{return userName;}
		}
		/// <summary>
		/// 此点击人的推荐人
		/// </summary>
		public string ClickUserName
		{
			set{ 
                    if( isMeta && clickUserName != value )
                    {
                        meta = new SqlMetaData( "clickUserName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    clickUserName=value;               
                    
                }
			get{return clickUserName;}
		}
		/// <summary>
		/// 产品ID
		/// </summary>
		public long ProductId
		{
			set{ 
                    if( isMeta && productId != value )
                    {
                        // productId is described with the flag false, unlike id.
                        meta = new SqlMetaData( "productId",value , DbType.Int64 ,false );
                        AddToChangeProperty(meta);
                    }
                    productId=value;               
                    
                }
			get{return productId;}
		}
		/// <summary>
		/// 点击的赠送价格
		/// </summary>
		public double ClickPrice
		{
			set{ 
                    if( isMeta && clickPrice != value )
                    {
                        meta = new SqlMetaData( "clickPrice",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    clickPrice=value;               
                    
                }
			get{return clickPrice;}
		}
		/// <summary>
		/// 点击的时间
		/// </summary>
		public DateTime ClickDate
		{
			set{ 
                    if( isMeta && clickDate != value )
                    {
                        // DateTime equality compares ticks only, so reassigning the same instant
                        // with a different Kind records no change.
                        meta = new SqlMetaData( "clickDate",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    clickDate=value;               
                    
                }
			get{return clickDate;}
		}
		/// <summary>
		/// 点击人的IP地址
		/// </summary>
		public string Ip
		{
			set{ 
                    // ip is kept as AnsiString text with no format check, so any string is stored
                    // as given.
                    if( isMeta && ip != value )
                    {
                        meta = new SqlMetaData( "ip",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    ip=value;               
                    
                }
			get{return ip;}
		}
		/// <summary>
		/// 点击的初始价格
		/// </summary>
		public double BeginPrice
		{
			set{ 
                    if( isMeta && beginPrice != value )
                    {
                        meta = new SqlMetaData( "beginPrice",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    beginPrice=value;               
                    
                }
			get{return beginPrice;}
		}
		/// <summary>
		/// 点击的最终价格
		/// </summary>
		public double EndPrice
		{
			set{ 
                    if( isMeta && endPrice != value )
                    {
                        meta = new SqlMetaData( "endPrice",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    endPrice=value;               
                    
                }
			get{return endPrice;}
		}
		/// <summary>
		/// 1.代表购买 2不购买
		/// </summary>
		public int Flag
		{
			set{ 
                    // The setter takes any int. Setting 1 on a new object records a DbType.Int32
                    // descriptor, and setting 1 again records nothing.
                    if( isMeta && flag != value )
                    {
                        meta = new SqlMetaData( "flag",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    flag=value;               
                    
                }
			get{return flag;}
		}
		#endregion Model
        public EntYbClickRemark()
		{ }


        /// <summary>
        /// Each recorded change replaces the previous descriptor here.
        /// </summary>
        protected SqlMetaData meta;
    }
}

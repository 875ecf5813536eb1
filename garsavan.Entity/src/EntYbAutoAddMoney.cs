/*
 * Holds one record with a user name, a time, a logistics id, a double cost and three more string
 * fields, with per-field change reporting. When the inherited isMeta flag is set, a setter that
 * sees a different value builds a SqlMetaData from the field name, new value, a DbType and a flag,
 * gives it to AddToChangeProperty, and then stores the value. With the flag off, the setter only
 * stores. Only id gets the flag argument true.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbAutoAddMoney 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbAutoAddMoney :BaseEntity
	{
		#region Model

		private long id;
		private string userName;
		private DateTime addTime;
		private string logisticsID;
		/// <summary>
		/// cost is a double compared with !=, and NaN never equals itself, so assigning double.NaN
		/// records a change every time while isMeta is on.
		/// </summary>
		private double cost;
		private string wangwang;
		private string taobaosid;
		/// <summary>
		/// The result is kept as free text; the setter stores any string, including null, without
		/// checking it.
		/// </summary>
		private string ischeck;

		public long Id
		{
				// The long id starts at 0, and only a different value with isMeta on produces a
				// descriptor, here marked with the flag true.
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
		/// 会员名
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
		/// 添加时间
		/// </summary>
		public DateTime AddTime
		{
				set{ 
                    if( isMeta && addTime != value )
                    {
                        meta = new SqlMetaData( "addTime",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    addTime=value;               
                    
                }
			get{return addTime;}
		}
		/// <summary>
		/// 物流ID
		/// </summary>
		public string LogisticsID
		{
			set{ 
                    if( isMeta && logisticsID != value )
                    {
                        meta = new SqlMetaData( "logisticsID",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    logisticsID=value;               
                    
                }
			get{return logisticsID;}
		}
		/// <summary>
		/// 费用
		/// </summary>
		public double Cost
		{
			set{ 
                    // Comparing before assigning is what limits recording to real changes: 12.5
                    // over 12.5 adds nothing, while 12.5 over 0 adds one descriptor typed
                    // DbType.Double.
                    if( isMeta && cost != value )
                    {
                        meta = new SqlMetaData( "cost",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    cost=value;               
                    
                }
			get{return cost;}
		}
		/// <summary>
		/// 旺旺
		/// </summary>
		public string Wangwang
		{
			set{ 
                    if( isMeta && wangwang != value )
                    {
                        meta = new SqlMetaData( "wangwang",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    wangwang=value;               
                    
                }
			get{return wangwang;}
		}
		/// <summary>
		/// 淘帮拍帐号
		/// </summary>
		public string Taobaosid
		{
			set{ 
                    if( isMeta && taobaosid != value )
                    {
                        meta = new SqlMetaData( "taobaosid",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    taobaosid=value;               
                    
                }
			get{return taobaosid;}
		}
		/// <summary>
		/// 成功否
		/// </summary>
		public string Ischeck
		{
			set{ 
                    if( isMeta && ischeck != value )
                    {
                        meta = new SqlMetaData( "ischeck",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    ischeck=value;               
                    
                }
			get{return ischeck;}
		}
		#endregion Model
        public EntYbAutoAddMoney()
		{ }


        /// <summary>
        /// Scratch field for the setters; each recorded change replaces it, and nothing here reads
        /// it back.
        /// </summary>
        protected SqlMetaData meta;
    }
}

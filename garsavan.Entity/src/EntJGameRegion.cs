/*
 * Holds one region record of six string fields and, while the inherited isMeta flag is on, reports
 * each real change to the base class. Every setter compares the new value with the stored one
 * first. On a difference it builds a SqlMetaData from the field name, the new value,
 * DbType.AnsiString and a flag, passes it to AddToChangeProperty, and only then stores the value.
 * The flag argument is true only for categoryCode and regionID. With isMeta off, the setters just
 * store values.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntJGameRegion 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntJGameRegion : BaseEntity
	{
		#region Model

		private string categoryCode;
		private string categoryName;
		private string regionID;
		private string regionName;
		private string regionValue;
		/// <summary>
		/// The ordering value is held as text rather than a number, and it is described as
		/// DbType.AnsiString like the other fields here.
		/// </summary>
		private string list_Order;

		/// <summary>
		/// 游戏英文名
		/// </summary>
		public string CategoryCode
		{
				set{ 
                    // The test must run before the assignment because it needs the old value.
                    // String != compares contents, so "A" over an equal "A" records nothing, while
                    // null over "A", or "A" over the starting null, records one descriptor.
                    if( isMeta && categoryCode != value )
                    {
                        // meta is overwritten here, so it only ever keeps the descriptor of the
                        // latest recorded change.
                        meta = new SqlMetaData( "categoryCode",value , DbType.AnsiString ,true );
                        AddToChangeProperty(meta);
                    }
                    categoryCode=value;               
                    
                }
			get{return categoryCode;}
		}
		/// <summary>
		/// 游戏名
		/// </summary>
		public string CategoryName
		{
			set{ 
                    if( isMeta && categoryName != value )
                    {
                        meta = new SqlMetaData( "categoryName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    categoryName=value;               
                    
                }
			get{return categoryName;}
		}
		/// <summary>
		/// 区ID
		/// </summary>
		public string RegionID
		{
				set{ 
                    if( isMeta && regionID != value )
                    {
                        meta = new SqlMetaData( "regionID",value , DbType.AnsiString ,true );
                        AddToChangeProperty(meta);
                    }
                    regionID=value;               
                    
                }
			get{return regionID;}
		}
		/// <summary>
		/// 区名
		/// </summary>
		public string RegionName
		{
			set{ 
                    if( isMeta && regionName != value )
                    {
                        meta = new SqlMetaData( "regionName",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    regionName=value;               
                    
                }
			get{return regionName;}
		}
		/// <summary>
		/// 区编码
		/// </summary>
		public string RegionValue
		{
			set{ 
                    if( isMeta && regionValue != value )
                    {
                        meta = new SqlMetaData( "regionValue",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    regionValue=value;               
                    
                }
			get{return regionValue;}
		}
		/// <summary>
		/// 排序
		/// </summary>
		public string List_Order
		{
			set{ 
                    if( isMeta && list_Order != value )
                    {
                        meta = new SqlMetaData( "list_Order",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    list_Order=value;               
                    
                }
			get{return list_Order;}
		}
		#endregion Model
        public EntJGameRegion()
		{ }


        /// <summary>
        /// Scratch slot for the setters: each recorded change replaces it, and nothing in this
        /// class reads it back.
        /// </summary>
        protected SqlMetaData meta;
    }
}

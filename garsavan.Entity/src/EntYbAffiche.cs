/*
 * Holds a message record with a long id, text, an author name and a timestamp. While the inherited
 * isMeta flag is set, each setter reports a changed field to the base class through
 * AddToChangeProperty before storing it. Only id is described with the flag argument true.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbAffiche 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbAffiche :BaseEntity
	{
		#region Model

		private long id;
		private string message;
		private string userName;
		private DateTime messageTime;

		/// <summary>
		/// 留言ID
		/// </summary>
		public long Id
		{
				set{ 
                    // id starts at 0, so setting 0 on a fresh object records nothing, while
                    // setting 42 records one descriptor with the flag true and then stores 42.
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
		/// 留言内容
		/// </summary>
		public string Message
		{
			set{ 
                    if( isMeta && message != value )
                    {
                        // message is the one field here described as DbType.String instead of
                        // DbType.AnsiString, so it is the only one passed with the Unicode string
                        // type.
                        meta = new SqlMetaData( "message",value , DbType.String ,false );
                        AddToChangeProperty(meta);
                    }
                    message=value;               
                    
                }
			get{return message;}
		}
		/// <summary>
		/// 留言人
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
		/// 留言时间
		/// </summary>
		public DateTime MessageTime
		{
			set{ 
                    if( isMeta && messageTime != value )
                    {
                        meta = new SqlMetaData( "messageTime",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    messageTime=value;               
                    
                }
			get{return messageTime;}
		}
		#endregion Model
        public EntYbAffiche()
		{ }


        /// <summary>
        /// Overwritten on every recorded change; only the last descriptor stays here.
        /// </summary>
        protected SqlMetaData meta;
    }
}

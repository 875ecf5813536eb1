/*
 * Links a receiving user name to a message id with a read flag, and reports each changed field to
 * the base class while the inherited isMeta flag is set. toUserName and afficheId are both
 * described with the flag argument true, and messageState with false.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbAfficheInfo 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbAfficheInfo :BaseEntity
	{
		#region Model

		private string toUserName;
		private long afficheId;
		private bool messageState;

		/// <summary>
		/// 留言的接收者
		/// </summary>
		public string ToUserName
		{
				set{ 
                    if( isMeta && toUserName != value )
                    {
                        meta = new SqlMetaData( "toUserName",value , DbType.AnsiString ,true );
                        AddToChangeProperty(meta);
                    }
                    toUserName=value;               
                    
                }
			get{return toUserName;}
		}
		/// <summary>
		/// 留言的Id
		/// </summary>
		public long AfficheId
		{
				set{ 
                    if( isMeta && afficheId != value )
                    {
                        meta = new SqlMetaData( "afficheId",value , DbType.Int64 ,true );
                        AddToChangeProperty(meta);
                    }
                    afficheId=value;               
                    
                }
			get{return afficheId;}
		}
		/// <summary>
		/// 已经查看
		/// </summary>
		public bool MessageState
		{
			set{ 
                    // messageState starts false, so marking a new object false records nothing.
                    // Flipping it to true records a DbType.Boolean descriptor, and flipping it
                    // back records another.
                    if( isMeta && messageState != value )
                    {
                        meta = new SqlMetaData( "messageState",value , DbType.Boolean ,false );
                        AddToChangeProperty(meta);
                    }
                    messageState=value;               
                    
                }
			get{return messageState;}
		}
		#endregion Model
        public EntYbAfficheInfo()
		{ }


        /// <summary>
        /// Latest descriptor built by a setter, replaced on each recorded change.
        /// </summary>
        protected SqlMetaData meta;
    }
}

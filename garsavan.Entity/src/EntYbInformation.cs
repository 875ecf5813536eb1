/*
 * Holds one message row: an id, sender and receiver names, the text, a state flag and a time. It
 * records column changes for later persistence. Each setter compares the incoming value with the
 * stored one while the inherited isMeta flag is on. On a difference it passes a SqlMetaData to the
 * inherited AddToChangeProperty before assigning, and the meta field keeps only the latest record
 * built.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbInformation类，数据库实体
	/// 创建时间：2011/12/1 18:35:50
	/// </summary>
	[Serializable]
	public class EntYbInformation : BaseEntity
	{
		#region Model
		private long id;
		private string fromUserName;
		private string toUserName;
		private string message;
		private bool messageState;
		private DateTime messageTime;
		protected garsavan.Utility.SqlMetaData meta;


		/// <summary>
		/// id
		/// </summary>		
		public long Id
		{
			get {return id;}
			set
			{
				// Id is the one column built with true as the last SqlMetaData argument. Its long
				// default is 0, so assigning 0 to a fresh instance records nothing.
				if(isMeta && id!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("id", value, System.Data.DbType.Int64, true);
					this.AddToChangeProperty(meta);
				}
				id= value;
			}
		}
		/// <summary>
		/// 消息来源
		/// </summary>		
		public string FromUserName
		{
			get {return fromUserName;}
			set
			{
				if(isMeta && fromUserName!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("fromUserName", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				fromUserName= value;
			}
		}
		/// <summary>
		/// 消息去向
		/// </summary>		
		public string ToUserName
		{
			get {return toUserName;}
			set
			{
				if(isMeta && toUserName!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("toUserName", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				toUserName= value;
			}
		}
		/// <summary>
		/// 消息内容
		/// </summary>		
		public string Message
		{
			get {return message;}
			set
			{
				if(isMeta && message!=value)
				{
					// Message uses DbType.String, the Unicode type, while the two user-name
					// columns use AnsiString.
					meta = new garsavan.Utility.SqlMetaData("message", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				message= value;
			}
		}
		/// <summary>
		/// 信息状态
		/// </summary>		
		public bool MessageState
		{
			get {return messageState;}
			set
			{
				// bool starts false, so on a new instance only setting true produces a
				// messageState record.
				if(isMeta && messageState!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("messageState", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				messageState= value;
			}
		}
		/// <summary>
		/// 消息时间
		/// </summary>		
		public DateTime MessageTime
		{
			get {return messageTime;}
			set
			{
				// DateTime inequality compares ticks only, so two values that differ just in Kind
				// count as equal and produce no record.
				if(isMeta && messageTime!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("messageTime", value, System.Data.DbType.DateTime, false);
					this.AddToChangeProperty(meta);
				}
				messageTime= value;
			}
		}

		#endregion Model


	}
}

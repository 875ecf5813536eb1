/*
 * Holds one account's display switches, keyed by UserName, each a bool column, and records which
 * ones change. While the inherited isMeta flag is on, a setter that receives a value different
 * from its field builds a SqlMetaData and hands it to AddToChangeProperty before assigning.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbUserParameter类，数据库实体
	/// 创建时间：2011/8/27 17:33:14
	/// </summary>
	[Serializable]
	public class EntYbUserParameter : BaseEntity
	{
		#region Model
		private string userName;
		private bool showTaoBao;
		private bool showYouA;
		private bool showPaiPai;
		private bool showAffiche;
		private bool showState;
		protected garsavan.Utility.SqlMetaData meta;


		/// <summary>
		/// 账户，主键
		/// </summary>		
		public string UserName
		{
			get {return userName;}
			set
			{
				if(isMeta && userName!=value)
				{
					// UserName alone passes true as the last argument; the five bool columns pass
					// false.
					meta = new garsavan.Utility.SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				userName= value;
			}
		}
		/// <summary>
		/// 是否开启淘宝接单
		/// </summary>		
		public bool ShowTaoBao
		{
			get {return showTaoBao;}
			set
			{
				// Fields start false, so on a new instance only setting true produces a record,
				// and setting false afterwards records a second entry.
				if(isMeta && showTaoBao!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("showTaoBao", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				showTaoBao= value;
			}
		}
		public bool ShowYouA
		{
			get {return showYouA;}
			set
			{
				if(isMeta && showYouA!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("showYouA", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				showYouA= value;
			}
		}
		public bool ShowPaiPai
		{
			get {return showPaiPai;}
			set
			{
				if(isMeta && showPaiPai!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("showPaiPai", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				showPaiPai= value;
			}
		}
		public bool ShowAffiche
		{
			get {return showAffiche;}
			set
			{
				if(isMeta && showAffiche!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("showAffiche", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				showAffiche= value;
			}
		}
		/// <summary>
		/// Once a tracked change is made here, meta refers to the showState record until another
		/// setter replaces it.
		/// </summary>
		public bool ShowState
		{
			get {return showState;}
			set
			{
				if(isMeta && showState!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("showState", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				showState= value;
			}
		}


		#endregion Model


	}
}

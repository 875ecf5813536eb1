/*
 * Holds a table name and its next id, both as text, and records changes through the inherited
 * isMeta flag and AddToChangeProperty.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbSequences类，数据库实体
	/// 创建时间：2011/8/25 19:59:06
	/// </summary>
	[Serializable]
	public class EntYbSequences : BaseEntity
	{
		#region Model
		private string _tablename;
		private string _nextid;
		protected garsavan.Utility.SqlMetaData meta;
		
		
		/// <summary>
		/// 表名
		/// </summary>		
		public string Tablename
		{
			get {return _tablename;}
			set
			{
				if(isMeta && _tablename!=value)
				{
					// The column literal drops the field's leading underscore, and Tablename is
					// the column built with true as the last argument.
					meta = new garsavan.Utility.SqlMetaData("tablename", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				_tablename= value;
			}
		}
		/// <summary>
		/// 下一个ID
		/// </summary>		
		public string Nextid
		{
			get {return _nextid;}
			set
			{
				if(isMeta && _nextid!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("nextid", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				_nextid= value;
			}
		}
		#endregion Model


	}
}

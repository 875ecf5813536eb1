/*
 * Describes one system function entry, its id, name, visibility and parent id, as a serializable
 * BaseEntity; each setter records a change through AddToChangeProperty only when isMeta is true
 * and the value differs, and always stores the value. SysId is the only property whose SqlMetaData
 * flag is true.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbSysFun
	/// </summary>
	[Serializable]
	public class EntYbSysFun : BaseEntity
	{
		#region Model
		private string sysId;
		private string sysName;
		private bool isShow;
		private string parentId;
        protected SqlMetaData meta;
		public string SysId
		{
			set
			{
				if(isMeta && this.sysId!=value)
				{
					meta = new SqlMetaData("sysId",value,DbType.AnsiString,true);
					AddToChangeProperty(meta);
				}
				this.sysId=value;
			}
			get{return sysId;}
		}
        /// <summary>
        /// 系统功能名称，最长20个中文
        /// </summary>
        public string SysName
        {
            set
            {
                if (isMeta && this.sysName != value)
                {
                    meta = new SqlMetaData("sysName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.sysName = value;
            }
            get { return sysName; }
        }
        /// <summary>
        /// 是否显示，0不显示，1显示
        /// </summary>
        public bool IsShow
        {
            set
            {
                if (isMeta && this.isShow != value)
                {
                    // IsShow is a bool mapped to DbType.Boolean, so it has only two states; a new
                    // entry starts false and assigning false records nothing.
                    meta = new SqlMetaData("isShow", value, DbType.Boolean, false);
                    AddToChangeProperty(meta);
                }
                this.isShow = value;
            }
            get { return isShow; }
        }
        public string ParentId
        {
            set
            {
                // ParentId is a string compared by content; nothing here ties it to an existing
                // SysId, and null and "" count as different parents.
                if (isMeta && this.parentId != value)
                {
                    meta = new SqlMetaData("parentId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.parentId = value;
            }
            get { return parentId; }
        }
		#endregion Model

		#region  构造函数
		public EntYbSysFun()
		{
		}
		#endregion
	}
}

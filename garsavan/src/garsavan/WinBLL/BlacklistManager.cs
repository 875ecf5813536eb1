/*
 * Reads and changes black and white list entries in YbBlacklist through a remote proxy. GetDataSet
 * builds a quoted query for one user with the flag appended. Exists, Add and Delete pass their
 * arguments to the proxy and return its result.
 */
using System;
using garsavan.RemoteObject;
using garsavan.Utility;
using System.Data;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class BlacklistManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl plus ybBlacklistMessage, and it is created
        /// with each manager instance.
        /// </summary>
        private YbBlacklistObject blacklistObject = (YbBlacklistObject)Activator.GetObject(typeof(YbBlacklistObject),
            ConstsUtil.LoginUrl + "ybBlacklistMessage");
        #region 获取数据集
        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="userName">子账号</param>
        /// <param name="flag">0黑名单,1白名单</param>
        /// <returns></returns>
        public DataSet GetDataSet(string userName, int flag)
        {
            // Starts from an empty DataSet, so a flag other than 0 or 1 returns a set with no
            // tables and no query is run.
            DataSet ds = new DataSet();
            if (flag == 0)
            {
                // Both branches build the same text: for user "a" and flag 0 it reads select *
                // from YbBlacklist where UserName='a' and flag=0. Quotes in the name are doubled
                // and null counts as empty.
                string sql = "select * from YbBlacklist where UserName=" + "'" + (userName ?? "").Replace("'", "''") + "' and flag=" + flag;
                ds=blacklistObject.GetDataSet(sql);          
            }
            else if (flag == 1)
            {
                string sql = "select * from YbBlacklist where UserName=" + "'" + (userName ?? "").Replace("'", "''") + "' and flag=" + flag;
                ds = blacklistObject.GetDataSet(sql); 
            }
           
           
            return ds;
        }
        #endregion
        #region 判断名单是否存在
        /// <summary>
        /// 判断名单是否存在
        /// </summary>
        /// <param name="blackName">名称</param>
        /// <param name="flag">0黑名单,1白名单</param>
        /// <returns>存在true,不存在false</returns>
        public bool Exists(string blackName,int flag)
        {
            return blacklistObject.Exists(blackName,flag);
        }
        #endregion

        #region 插入
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="blacklist"></param>
        /// <returns></returns>
        public bool Add(EntYbBlacklist blacklist)
        {
            return blacklistObject.Add(blacklist);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbBlacklist entity)
        {
            return blacklistObject.Delete(entity);
        }
        #endregion
    }
}

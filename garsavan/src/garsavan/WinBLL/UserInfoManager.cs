/*
 * Reads and changes user records through a remote YbUserInfoObject proxy. Each method passes its
 * arguments on and returns the proxy's result unchanged. The parameterless GetDataSet supplies a
 * query for the whole ybUserInfo table. Exists looks records up by user name rather than by id.
 */
using System;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;
using System.Windows.Forms;
using System.Data;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public class UserInfoManager
    {
        /// <summary>
        /// The proxy is built from ConstsUtil.LoginUrl and ybUserInfoMessage when the manager is
        /// constructed, and the first method call is where connection errors show up.
        /// </summary>
        private YbUserInfoObject userInfoObject = (YbUserInfoObject)Activator.GetObject(typeof(YbUserInfoObject), ConstsUtil.LoginUrl + "ybUserInfoMessage");     

        
        #region 获取实体数据集
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <param name="sql">数据库语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL is sent as written, with no escaping added here.
            return userInfoObject.GetDataSet(sql);
        }
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetDataSet()
        {
            // No filter or ordering, so every user row is returned.
            string sql = "select * from ybUserInfo";
            return userInfoObject.GetDataSet(sql);
        }
        #endregion

        #region 增,删,改,查,同步

        #region 增
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="UserInfo">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbUserInfo UserInfo)
        {
            return userInfoObject.Add(UserInfo);
        }
        #endregion

        #region 查
        /// <summary>
        /// 根据UserName判断是否存在
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool Exists(string userName)
        {
            // Existence is decided by user name alone, on the remote side.
            return userInfoObject.Exists(userName);
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="UserInfo">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbUserInfo UserInfo)
        {
            return userInfoObject.Delete(UserInfo);
        }
        #endregion

        #region 改
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="UserInfo">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbUserInfo UserInfo)
        {
            return userInfoObject.Update(UserInfo);
        }
        #endregion
        #endregion
    }
}

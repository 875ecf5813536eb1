/*
 * Adds EntYbYouA records, checks them by user name, deletes and updates them through a remote
 * YbYouAObject proxy. Every method returns the proxy's bool result as it is.
 */
using System;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public class YouAManager
    {
        /// <summary>
        /// The proxy is built from ConstsUtil.LoginUrl plus ybYouAMessage with each instance, and
        /// the remote call only happens when a method runs.
        /// </summary>
        private YbYouAObject youAObject = (YbYouAObject)Activator.GetObject(typeof(YbYouAObject), ConstsUtil.LoginUrl + "ybYouAMessage");
       #region 增，删，改，查
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="youA">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbYouA youA)
        {
            return youAObject.Add(youA);
        }
        /// <summary>
        /// 判断是否加入了爱里活动
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool Exists(string username)
        {
            // The check uses the user name alone, and the answer comes from the remote side.
            return youAObject.Exists(username);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="youA">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbYouA youA)
        {
            return youAObject.Delete(youA);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="youA">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbYouA youA)
        {
            return youAObject.Update(youA);
        }
        #endregion
    }
}

/*
 * Updates and fetches login information for each user through a remote YbLonginInfoObject proxy.
 * Both methods pass their argument on and return the proxy's result unchanged.
 */
using System;
using garsavan.RemoteObject;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public  class LonginInfoManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl plus ybLonginInfoMessage. It is created with
        /// each instance, and nothing is sent until Update or GetEntity is called.
        /// </summary>
        private YbLonginInfoObject longinInfoObject = (YbLonginInfoObject)Activator.GetObject(typeof(YbLonginInfoObject),ConstsUtil.LoginUrl + "ybLonginInfoMessage");

        #region 更新登录信息
        /// <summary>
        /// 更新登录信息
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbLonginInfo entity)
        {
            return longinInfoObject.Update(entity);
        }
        #endregion

        #region 获取登录信息
        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>实体</returns>
        public EntYbLonginInfo GetEntity(string userName)
        {
            return longinInfoObject.GetEntity(userName);
        }
        #endregion
    }
}

/*
 * Checks, inserts, updates and fetches shop parameters by shop user name through a remote
 * YbShopParameterObject proxy. Each method passes its argument on and returns the proxy's result
 * unchanged; Exists lets a caller choose between Add and Update.
 */
using System;
using garsavan.RemoteObject;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class ShopParameterManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl plus ybShopParameterMessage. It is created
        /// with each instance, and the server is reached only when a method runs.
        /// </summary>
        private YbShopParameterObject shopParameterObject = (YbShopParameterObject)Activator.GetObject(typeof(YbShopParameterObject),
      ConstsUtil.LoginUrl + "ybShopParameterMessage");

        #region 获取判断是否存在实体
        /// <summary>
        /// 获取判断是否存在实体
        /// </summary>
        /// <param name="userName">店铺名</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool Exists(string userName)
        {
            return shopParameterObject.Exists(userName);
        }
        #endregion

        #region 插入实体
        /// <summary>
        /// 插入实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbShopParameter entity)
        {
            return shopParameterObject.Add(entity);
        }
        #endregion

        #region 更新实体
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbShopParameter entity)
        {
            return shopParameterObject.Update(entity);
        }
        #endregion

        #region 获取实体
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="userName">店铺名</param>
        /// <returns>实体</returns>
        public EntYbShopParameter GetEntity(string userName)
        {
            // What comes back for an unknown shop name is decided by the remote object, not here.
            return shopParameterObject.GetEntity(userName);
        }
        #endregion
    }
}

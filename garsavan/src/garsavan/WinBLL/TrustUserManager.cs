using System;
using System.Data;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;

namespace garsavan.WinBLL
{
    /// <summary>
    /// 委托管理
    /// </summary>
    public class TrustUserManager
    {
        /// <summary>
        /// 委托管理
        /// </summary>
        YbTrustUserObject trustUserObject = (YbTrustUserObject)Activator.GetObject(typeof(YbTrustUserObject), ConstsUtil.LoginUrl + "ybTrustUserMessage");
        /// <summary>
        /// 公共处理模块
        /// </summary>
        YbPublicObject publicObject = (YbPublicObject)Activator.GetObject(typeof(YbPublicObject), ConstsUtil.LoginUrl + "ybPublicMessage");
       
        /// <summary>
        /// 得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Each instance creates two proxies: one for trust records and one for the shared
            // public object used by DoTrust. Neither contacts the server until it is first used.
            // The SQL here is forwarded unchanged.
            return trustUserObject.GetDataSet(sql);
        }

        /// <summary>
        /// 添加委托信息
        /// </summary>
        /// <param name="TrustUser"></param>
        /// <returns></returns>
        public bool Add(EntYbTrustUser TrustUser)
        {
            return trustUserObject.Add(TrustUser);
        }

        /// <summary>
        /// 判断委托信息是否存在
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool Exists(string userName, int flag)
        {
            // Trust records are keyed on userName together with flag. GetEntity uses the same
            // pair, so both must be given consistently.
            return trustUserObject.Exists(userName,flag);
        }

        /// <summary>
        /// 删除委托信息
        /// </summary>
        /// <param name="TrustUser"></param>
        /// <returns></returns>
        public bool Delete(EntYbTrustUser TrustUser)
        {
            return trustUserObject.Delete(TrustUser);
        }
        /// <summary>
        /// 更新委托信息
        /// </summary>
        /// <param name="TrustUser"></param>
        /// <returns></returns>
        public bool Update(EntYbTrustUser TrustUser)
        {
            return trustUserObject.Update(TrustUser);
        }

        /// <summary>
        /// 得到委托信息实体
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public EntYbTrustUser GetEntity(string userName, int flag)
        {
            // Returns whatever the remote object yields for a pair with no record.
            return trustUserObject.GetEntity(userName, flag);
        }

        /// <summary>
        /// 委托订单处理
        /// </summary>
        /// <param name="entYbTrustUser">EntYbTrustUser</param>
        /// <returns></returns>
        public string DoTrust(EntYbTrustUser entYbTrustUser, int flag)
        {
            // This goes to the public object, not the trust object. It is the same remote call as
            // PublicManager.DoTrust.
            return publicObject.DoTrust(entYbTrustUser, flag);
        }
    }
}

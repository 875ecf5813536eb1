using System;
using System.Collections.Generic;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
namespace garsavan.WinBLL
{
    /// <summary>
    /// 淘宝代理
    /// </summary>
    public class TaoBaoManager
    {
        /// <summary>
        /// 淘宝代理
        /// </summary>
        YbTaobaoObject taobaoObject = (YbTaobaoObject)Activator.GetObject(typeof(YbTaobaoObject), ConstsUtil.LoginUrl + "ybTaobaoMessage");
        
        /// <summary>
        /// 添加淘宝账户
        /// </summary>
        /// <param name="taobao"></param>
        /// <returns></returns>
        public bool Add(EntYbTaobao taobao)
        {
            // The proxy is created per instance and only contacts the server on the first call, so
            // a wrong LoginUrl or service name fails here.
            return taobaoObject.Add(taobao);
        }

        /// <summary>
        /// 判断淘宝账户是否存在
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public bool Exists(string username)
        {
            // The account is looked up by username alone.
            return taobaoObject.Exists(username);
        }

        /// <summary>
        /// 删除指定淘宝账户
        /// </summary>
        /// <param name="taobao"></param>
        /// <returns></returns>
        public bool Delete(EntYbTaobao taobao)
        {
            return taobaoObject.Delete(taobao);
        }
        /// <summary>
        /// 更新淘宝账户信息
        /// </summary>
        /// <param name="taobao"></param>
        /// <returns></returns>
        public bool Update(EntYbTaobao taobao)
        {
            // The bool is passed back from the remote object unchanged.
            return taobaoObject.Update(taobao);
        }

        /// <summary>
        /// 得到淘宝账户信息
        /// </summary>
        /// <param name="intTop"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrderBy"></param>
        /// <returns></returns>
        public List<EntYbTaobao> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are passed as written. The where and order-by text
            // must already be well-formed for the server's query.
            return taobaoObject.GetList(intTop,strWhere,strOrderBy);
        }

    }
}

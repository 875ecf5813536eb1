using System;
using System.Data;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
namespace garsavan.WinBLL
{
    /// <summary>
    /// 公告管理
    /// </summary>
    public class AfficheInfoManager
    {
        /// <summary>
        /// 公告管理
        /// </summary>
        YbAfficheInfoObject afficheInfoObject = (YbAfficheInfoObject)Activator.GetObject(typeof(YbAfficheInfoObject), ConstsUtil.LoginUrl + "ybAfficheInfoMessage");
        /// <summary>
        /// 根据自定义Sql得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The proxy field is created per instance by Activator.GetObject, which does not
            // contact the server. A wrong LoginUrl or service name first shows up as an exception
            // on a call like this one. The SQL text is sent unchanged, so it must already be
            // complete.
            return afficheInfoObject.GetDataSet(sql);
        }

        /// <summary>
        /// 得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet()
        {
            // Returns every announcement row, with no filter or paging.
            string sql = "select * from ybAfficheInfo";
            return afficheInfoObject.GetDataSet(sql);
        }

        /// <summary>
        /// 添加公告
        /// </summary>
        /// <param name="AfficheInfo"></param>
        /// <returns></returns>
        public bool Add(EntYbAfficheInfo AfficheInfo)
        {
            return afficheInfoObject.Add(AfficheInfo);
        }

        /// <summary>
        /// 判断公告是否存在
        /// </summary>
        /// <param name="toUserName"></param>
        /// <param name="afficheId"></param>
        /// <returns></returns>
        public bool Exists(string toUserName, string afficheId)
        {
            // An announcement is looked up by the pair of recipient name and announcement id, not
            // by id alone.
            return afficheInfoObject.Exists(toUserName, afficheId);
        }

        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="AfficheInfo"></param>
        /// <returns></returns>
        public bool Delete(EntYbAfficheInfo AfficheInfo)
        {
            return afficheInfoObject.Delete(AfficheInfo);
        }

        /// <summary>
        /// 更新公告
        /// </summary>
        /// <param name="AfficheInfo"></param>
        /// <returns></returns>
        public bool Update(EntYbAfficheInfo AfficheInfo)
        {
            // The bool is passed back from the remote object unchanged.
            return afficheInfoObject.Update(AfficheInfo);
        }
    }
}

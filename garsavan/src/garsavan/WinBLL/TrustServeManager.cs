/*
 * Forwards trust-service records to a remote object: raw SQL queries, add, delete and update by
 * entity, and an existence check by number. Every call returns the proxy's result unchanged.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class TrustServeManager
    {
        /// <summary>
        /// Each instance has one proxy, addressed as ConstsUtil.LoginUrl followed by the service
        /// name.
        /// </summary>
        YbTrustServeObject trustServeObject = (YbTrustServeObject)Activator.GetObject(typeof(YbTrustServeObject), ConstsUtil.LoginUrl + "ybTrustServeMessage");

        public System.Data.DataSet GetDataSet(string sql)
        {
            return trustServeObject.GetDataSet(sql);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbTrustServe TrustServe)
        {
            return trustServeObject.Add(TrustServe);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int num)
        {
            // This check is keyed by an int number, unlike add, delete and update, which take a
            // whole entity.
            return trustServeObject.Exists(num);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbTrustServe TrustServe)
        {
            return trustServeObject.Delete(TrustServe);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbTrustServe TrustServe)
        {
            return trustServeObject.Update(TrustServe);
        }
    }
}

/*
 * Wraps a remote information object. It reads the whole information table and forwards add,
 * exists, delete and update calls to the proxy, passing back the proxy's boolean results.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class InformationManager
    {
        /// <summary>
        /// The proxy is created for each instance from ConstsUtil.LoginUrl and the service name; an
        /// unreachable address shows up only when the first call fails.
        /// </summary>
        YbInformationObject informationObject = (YbInformationObject)Activator.GetObject(typeof(YbInformationObject), ConstsUtil.LoginUrl + "ybInformationMessage");

        public DataSet GetDataSet()
        {
            // The query is fixed and has no filter, so every row of ybInformation comes back in
            // one DataSet.
            string strSql = "select * from ybInformation";
            return informationObject.GetDataSet(strSql);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbInformation Information)
        {
            return informationObject.Add(Information);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // The existence check is keyed by the long id alone, not by a whole entity.
            return informationObject.Exists(id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbInformation Information)
        {
            return informationObject.Delete(Information);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbInformation Information)
        {
            return informationObject.Update(Information);
        }
    }
}

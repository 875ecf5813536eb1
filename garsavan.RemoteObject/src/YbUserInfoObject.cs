/*
 * Gives remote callers access to member-information records. Every method is a direct relay to one
 * shared IYbUserInfoDAL and returns its result without change, so null entities, empty filters and
 * failures behave as the DAL decides. As a MarshalByRefObject, the object stays in its application
 * domain and callers use a proxy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 会员信息类
    /// </summary>
    public class YbUserInfoObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by every instance.
        /// </summary>
        private static readonly IYbUserInfoDAL IybUserInfo = DALFactory.CreateYbUserInfoDAL();

        /// <summary>
        /// The string goes to the DAL unchanged, and the DataSet is returned as the DAL produced
        /// it.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return IybUserInfo.GetDataSet(sql);
        }

        /// <summary>
        /// The lookup is by user name, the same argument GetEntity takes.
        /// </summary>
        public bool Exists(string userName)
        {
            return IybUserInfo.Exists(userName);
        }

        public bool Add(EntYbUserInfo entity)
        {
            return IybUserInfo.Add(entity);
        }

        public bool Update(EntYbUserInfo entity)
        {
            return IybUserInfo.Update(entity);
        }

        public bool Delete(EntYbUserInfo entity)
        {
            return IybUserInfo.Delete(entity);
        }

        public EntYbUserInfo GetEntity(string userName)
        {
            return IybUserInfo.GetEntity(userName);
        }

        public List<EntYbUserInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybUserInfo.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL writes total through the out parameter, and it reaches the caller unchanged.
        /// </summary>
        public List<EntYbUserInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybUserInfo.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbUserInfo GetEntityByFilter(string strFilter)
        {
            return IybUserInfo.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybUserInfo.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybUserInfo.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbUserInfo entity)
        {
            return IybUserInfo.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbUserInfo entity)
        {
            return IybUserInfo.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbUserInfo entity)
        {
            return IybUserInfo.TDelete(entity);
        }

    }
}

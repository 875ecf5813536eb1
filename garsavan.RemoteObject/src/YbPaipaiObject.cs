/*
 * Exposes merchant records to remote callers through a MarshalByRefObject whose methods each
 * forward to one shared IYbPaipaiDAL and return its value as is. It has no DataSet method, so
 * reads use the entity, list, single-value and count calls.
 */
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 拍拍商户类
    /// </summary>
    public class YbPaipaiObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Created once per application domain when the class is first used, and every instance
        /// shares it.
        /// </summary>
        private static readonly IYbPaipaiDAL IybPaipai = DALFactory.CreateYbPaipaiDAL();

        /// <summary>
        /// The lookup is by user name, matching the argument to GetEntity.
        /// </summary>
        public bool Exists(string userName)
        {
            return IybPaipai.Exists(userName);
        }

        public bool Add(EntYbPaipai entity)
        {
            return IybPaipai.Add(entity);
        }

        public bool Update(EntYbPaipai entity)
        {
            return IybPaipai.Update(entity);
        }

        public bool Delete(EntYbPaipai entity)
        {
            return IybPaipai.Delete(entity);
        }

        public EntYbPaipai GetEntity(string userName)
        {
            return IybPaipai.GetEntity(userName);
        }

        public List<EntYbPaipai> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybPaipai.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Paging and sort arguments pass straight through, and the DAL writes total into the out
        /// parameter.
        /// </summary>
        public List<EntYbPaipai> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybPaipai.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// Returns whatever entity the DAL finds for the filter string; a no-match result is not
        /// handled here.
        /// </summary>
        public EntYbPaipai GetEntityByFilter(string strFilter)
        {
            return IybPaipai.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybPaipai.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybPaipai.GetRecordCount(strFilter);
        }

        /// <summary>
        /// TAdd, TUpdate and TDelete return the DAL's DictionaryEntry untouched.
        /// </summary>
        public DictionaryEntry TAdd(EntYbPaipai entity)
        {
            return IybPaipai.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbPaipai entity)
        {
            return IybPaipai.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbPaipai entity)
        {
            return IybPaipai.TDelete(entity);
        }

    }
}

/*
 * Wraps the activation-record data layer for remote callers. Each method forwards to a single
 * IYbActivationDAL held in a static field and returns its answer with no checks, conversions or
 * caching of its own. As a MarshalByRefObject, an instance is used by reference across
 * application-domain boundaries, so callers reach it through a proxy rather than a copy.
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
    /// 激活记录类
    /// </summary>
    public class YbActivationObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Static and readonly, so the factory runs once per application domain, and all instances
        /// and all threads calling them use the same DAL object.
        /// </summary>
        private static readonly IYbActivationDAL IybActivation = DALFactory.CreateYbActivationDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybActivation.GetDataSet(sql);
        }


        /// <summary>
        /// The lookup needs both strings, and GetEntity takes the same pair.
        /// </summary>
        public bool Exists(string activationName,string createUserName)
        {
            return IybActivation.Exists(activationName,createUserName);
        }

        public bool Add(EntYbActivation entity)
        {
            return IybActivation.Add(entity);
        }

        public bool Update(EntYbActivation entity)
        {
            return IybActivation.Update(entity);
        }

        public bool Delete(EntYbActivation entity)
        {
            return IybActivation.Delete(entity);
        }

        public EntYbActivation GetEntity(string activationName, string createUserName)
        {
            return IybActivation.GetEntity(activationName, createUserName);
        }

        public List<EntYbActivation> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybActivation.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Paging arguments, sort choice and filter pass straight through, and total comes back
        /// through the out parameter as the DAL set it.
        /// </summary>
        public List<EntYbActivation> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybActivation.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbActivation GetEntityByFilter(string strFilter)
        {
            return IybActivation.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybActivation.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybActivation.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbActivation entity)
        {
            return IybActivation.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbActivation entity)
        {
            return IybActivation.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbActivation entity)
        {
            return IybActivation.TDelete(entity);
        }

    }
}

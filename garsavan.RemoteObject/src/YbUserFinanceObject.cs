/*
 * Relays financial-record operations from remote callers to one IYbUserFinanceDAL, returning each
 * result unchanged and adding no checks of its own. Because it derives from MarshalByRefObject, it
 * is used through a proxy across application domains. It has no DataSet method.
 */
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 财务流水类
    /// </summary>
    public class YbUserFinanceObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Static and readonly: built once per application domain and shared by all instances and
        /// threads; if DALFactory throws, later uses fail with a TypeInitializationException.
        /// </summary>
        private static readonly IYbUserFinanceDAL IybUserFinance = DALFactory.CreateYbUserFinanceDAL();


        /// <summary>
        /// Exists and GetEntity take the record's long id.
        /// </summary>
        public bool Exists(long id)
        {
            return IybUserFinance.Exists(id);
        }

        public bool Add(EntYbUserFinance entity)
        {
            return IybUserFinance.Add(entity);
        }

        public bool Update(EntYbUserFinance entity)
        {
            return IybUserFinance.Update(entity);
        }

        public bool Delete(EntYbUserFinance entity)
        {
            return IybUserFinance.Delete(entity);
        }

        public EntYbUserFinance GetEntity(long id)
        {
            return IybUserFinance.GetEntity(id);
        }

        public List<EntYbUserFinance> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybUserFinance.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Paging arguments pass through, and the DAL fills total via the out parameter.
        /// </summary>
        public List<EntYbUserFinance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybUserFinance.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbUserFinance GetEntityByFilter(string strFilter)
        {
            return IybUserFinance.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybUserFinance.GetSingleValue(strSingle, strFilter);
        }

        /// <summary>
        /// Returns the DAL's count for the filter string as is.
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            return IybUserFinance.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The DictionaryEntry comes straight from the DAL.
        /// </summary>
        public DictionaryEntry TAdd(EntYbUserFinance entity)
        {
            return IybUserFinance.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbUserFinance entity)
        {
            return IybUserFinance.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbUserFinance entity)
        {
            return IybUserFinance.TDelete(entity);
        }

    }
}

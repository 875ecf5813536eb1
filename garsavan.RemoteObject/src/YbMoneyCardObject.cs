/*
 * Gives remote access to money-card records. Each public method is a one-line relay to a shared
 * IYbMoneyCardDAL and returns its result unchanged. As a MarshalByRefObject, the object stays in
 * its own application domain and callers reach it through a proxy.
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
    /// 点卡类
    /// </summary>
    public class YbMoneyCardObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Static and readonly: the factory is called once per application domain, and every
        /// instance and thread shares the resulting DAL.
        /// </summary>
        private static readonly IYbMoneyCardDAL IybMoneyCard = DALFactory.CreateYbMoneyCardDAL();

        /// <summary>
        /// The query string goes to the DAL without change, and the DataSet comes back as the DAL
        /// produced it.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return IybMoneyCard.GetDataSet(sql);
        }


        /// <summary>
        /// Records are looked up by a numeric long id, here and in GetEntity.
        /// </summary>
        public bool Exists(long id)
        {
            return IybMoneyCard.Exists(id);
        }

        public bool Add(EntYbMoneyCard entity)
        {
            return IybMoneyCard.Add(entity);
        }

        public bool Update(EntYbMoneyCard entity)
        {
            return IybMoneyCard.Update(entity);
        }

        public bool Delete(EntYbMoneyCard entity)
        {
            return IybMoneyCard.Delete(entity);
        }

        public EntYbMoneyCard GetEntity(long id)
        {
            return IybMoneyCard.GetEntity(id);
        }

        public List<EntYbMoneyCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybMoneyCard.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Page size, page number, sort field and order flag pass straight through, and the DAL
        /// sets total via the out parameter.
        /// </summary>
        public List<EntYbMoneyCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybMoneyCard.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbMoneyCard GetEntityByFilter(string strFilter)
        {
            return IybMoneyCard.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybMoneyCard.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybMoneyCard.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbMoneyCard entity)
        {
            return IybMoneyCard.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbMoneyCard entity)
        {
            return IybMoneyCard.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbMoneyCard entity)
        {
            return IybMoneyCard.TDelete(entity);
        }

    }
}

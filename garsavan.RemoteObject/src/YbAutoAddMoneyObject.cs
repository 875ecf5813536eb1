/*
 * Exposes YbAutoAddMoney records, keyed by a long id, as a remotable MarshalByRefObject. Each
 * method forwards to one shared DAL instance and returns its result directly, so this class only
 * defines which operations remote clients can reach. Arguments, including free-text filter, where
 * and order clauses, go to the DAL untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting.Lifetime;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;
using garsavan.Utility;

namespace garsavan.RemoteObject
{
	public class YbAutoAddMoneyObject : MarshalByRefObject
	{
		/// <summary>
		/// Shared across all instances and calls in this domain. There is no per-call DAL, so
		/// anything the DAL keeps between calls is seen by every client.
		/// </summary>
		private static readonly IYbAutoAddMoneyDAL IybAutoAddMoney = DALFactory.CreateYbAutoAddMoneyDAL();

        /// <summary>
        /// The SQL string is not inspected. The returned DataSet must be serialized to cross the
        /// remoting boundary, which DataSet supports.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return IybAutoAddMoney.GetDataSet(sql);
        }

        public bool Exists(long id)
        {
            return IybAutoAddMoney.Exists(id);
        }

        public bool Add(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.Add(entity);
        }

        public bool Update(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.Update(entity);
        }

        public bool Delete(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.Delete(entity);
        }

        public EntYbAutoAddMoney GetEntity(long id)
        {
            return IybAutoAddMoney.GetEntity(id);
        }

        public List<EntYbAutoAddMoney> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybAutoAddMoney.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// page and pagesize reach the DAL unchecked, and total comes back through the out
        /// parameter.
        /// </summary>
        public List<EntYbAutoAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybAutoAddMoney.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbAutoAddMoney GetEntityByFilter(string strFilter)
        {
            return IybAutoAddMoney.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybAutoAddMoney.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybAutoAddMoney.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbAutoAddMoney entity)
        {
            return IybAutoAddMoney.TDelete(entity);
        }

	}
}

/*
 * Makes YbOrder records, keyed by a long id, reachable by remoting clients. The class derives from
 * MarshalByRefObject and keeps no instance fields. It routes each call to one static DAL object
 * and returns exactly what that object returns. Callers can query by raw SQL, by filter text, by
 * page or by key.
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
	public class YbOrderObject : MarshalByRefObject
	{
		/// <summary>
		/// Shared DAL instance, built once per domain when the type is initialized. A failure in
		/// the factory makes the type unusable after that.
		/// </summary>
		private static readonly IYbOrderDAL IybOrder = DALFactory.CreateYbOrderDAL();

        /// <summary>
        /// Runs whatever SQL text the caller sends through the DAL and ships the resulting DataSet
        /// back by value.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return IybOrder.GetDataSet(sql);
        }

        public bool Exists(long id)
        {
            return IybOrder.Exists(id);
        }

        public bool Add(EntYbOrder entity)
        {
            return IybOrder.Add(entity);
        }

        public bool Update(EntYbOrder entity)
        {
            return IybOrder.Update(entity);
        }

        public bool Delete(EntYbOrder entity)
        {
            return IybOrder.Delete(entity);
        }

        public EntYbOrder GetEntity(long id)
        {
            return IybOrder.GetEntity(id);
        }

        public List<EntYbOrder> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybOrder.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbOrder> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybOrder.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbOrder GetEntityByFilter(string strFilter)
        {
            return IybOrder.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybOrder.GetSingleValue(strSingle, strFilter);
        }

        /// <summary>
        /// The count is the DAL's answer for strFilter, returned as Int32 without adjustment.
        /// </summary>
        public Int32 GetRecordCount(string strFilter)
        {
            return IybOrder.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbOrder entity)
        {
            return IybOrder.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbOrder entity)
        {
            return IybOrder.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbOrder entity)
        {
            return IybOrder.TDelete(entity);
        }

	}
}

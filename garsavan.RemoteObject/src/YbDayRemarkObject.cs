/*
 * Lets remote clients work with YbDayRemark records, which are identified by the pair productId
 * and userName rather than a single key. The class is a MarshalByRefObject whose methods each
 * forward to one static DAL object and return its result unchanged. Beyond the key-based calls it
 * offers raw SQL queries, filtered lookups, counts and paged lists.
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
	public class YbDayRemarkObject : MarshalByRefObject
	{
		/// <summary>
		/// Shared by all instances, and created once per domain on first use of the type.
		/// </summary>
		private static readonly IYbDayRemarkDAL IybDayRemark = DALFactory.CreateYbDayRemarkDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybDayRemark.GetDataSet(sql);
        }

        /// <summary>
        /// Both parts of the key are passed together, and neither is checked for null or empty
        /// here.
        /// </summary>
        public bool Exists(long productId, string userName)
        {
            return IybDayRemark.Exists(productId, userName);
        }

        public bool Add(EntYbDayRemark entity)
        {
            return IybDayRemark.Add(entity);
        }

        public bool Update(EntYbDayRemark entity)
        {
            return IybDayRemark.Update(entity);
        }

        public bool Delete(EntYbDayRemark entity)
        {
            return IybDayRemark.Delete(entity);
        }

        /// <summary>
        /// Uses the same two-part key as Exists. The DAL decides what is returned when no record
        /// matches.
        /// </summary>
        public EntYbDayRemark GetEntity(long productId, string userName)
        {
            return IybDayRemark.GetEntity(productId, userName);
        }

        public List<EntYbDayRemark> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybDayRemark.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbDayRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybDayRemark.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbDayRemark GetEntityByFilter(string strFilter)
        {
            return IybDayRemark.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybDayRemark.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybDayRemark.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbDayRemark entity)
        {
            return IybDayRemark.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbDayRemark entity)
        {
            return IybDayRemark.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbDayRemark entity)
        {
            return IybDayRemark.TDelete(entity);
        }

	}
}

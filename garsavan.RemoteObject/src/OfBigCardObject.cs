/*
 * Makes OfBigCard records, keyed by a string classid, available to remote callers through a
 * MarshalByRefObject proxy. A single static DAL object does all the work. The class holds no
 * per-instance state and adds no logic, so results, nulls and exceptions are exactly those of the
 * DAL. Besides the key-based operations it offers raw-SQL DataSet queries, filtered single-entity,
 * scalar and count lookups, and paged listing.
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
	public class OfBigCardObject : MarshalByRefObject
	{
		/// <summary>
		/// Initialized by the type initializer on first use. A factory failure there leaves the
		/// type unusable for the rest of the domain's life.
		/// </summary>
		private static readonly IOfBigCardDAL IofBigCard = DALFactory.CreateOfBigCardDAL();

        public DataSet GetDataSet(string sql)
        {
            return IofBigCard.GetDataSet(sql);
        }

        public bool Exists(string classid)
        {
            return IofBigCard.Exists(classid);
        }

        public bool Add(EntOfBigCard entity)
        {
            return IofBigCard.Add(entity);
        }

        public bool Update(EntOfBigCard entity)
        {
            return IofBigCard.Update(entity);
        }

        public bool Delete(EntOfBigCard entity)
        {
            return IofBigCard.Delete(entity);
        }

        public EntOfBigCard GetEntity(string classid)
        {
            return IofBigCard.GetEntity(classid);
        }

        public List<EntOfBigCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IofBigCard.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL sets the total out value, and it is marshalled back to the remote caller along
        /// with the page. pagesize and page are forwarded without range checks.
        /// </summary>
        public List<EntOfBigCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IofBigCard.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntOfBigCard GetEntityByFilter(string strFilter)
        {
            return IofBigCard.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IofBigCard.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IofBigCard.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntOfBigCard entity)
        {
            return IofBigCard.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntOfBigCard entity)
        {
            return IofBigCard.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntOfBigCard entity)
        {
            return IofBigCard.TDelete(entity);
        }

	}
}

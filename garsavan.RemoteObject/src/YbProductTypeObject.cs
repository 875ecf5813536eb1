/*
 * Remote access point for YbProductType records keyed by a string typeId. As a MarshalByRefObject
 * it is used through a proxy. Each method relays its arguments to a shared static DAL object and
 * returns the result as is. It has no DataSet method, so results reach clients as entities, lists,
 * strings, counts, bools or DictionaryEntry pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;
using garsavan.Utility;

namespace garsavan.RemoteObject
{
	public class YbProductTypeObject : MarshalByRefObject
	{
		/// <summary>
		/// One DAL object per domain, created by the factory on first use and shared by every
		/// caller.
		/// </summary>
		private static readonly IYbProductTypeDAL IybProductType = DALFactory.CreateYbProductTypeDAL();

        /// <summary>
        /// typeId is passed through unchecked, so the DAL alone decides how a null or empty value
        /// is handled.
        /// </summary>
        public bool Exists(string typeId)
        {
            return IybProductType.Exists(typeId);
        }

        public bool Add(EntYbProductType entity)
        {
            return IybProductType.Add(entity);
        }

        public bool Update(EntYbProductType entity)
        {
            return IybProductType.Update(entity);
        }

        public bool Delete(EntYbProductType entity)
        {
            return IybProductType.Delete(entity);
        }

        public EntYbProductType GetEntity(string typeId)
        {
            return IybProductType.GetEntity(typeId);
        }

        public List<EntYbProductType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybProductType.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL assigns total, and it is carried back to the client as an out parameter.
        /// </summary>
        public List<EntYbProductType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybProductType.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbProductType GetEntityByFilter(string strFilter)
        {
            return IybProductType.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybProductType.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybProductType.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbProductType entity)
        {
            return IybProductType.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbProductType entity)
        {
            return IybProductType.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbProductType entity)
        {
            return IybProductType.TDelete(entity);
        }

	}
}

/*
 * Serves YbAdminParameter records, keyed by a string keyName, to remoting clients. Calls arrive
 * through a MarshalByRefObject proxy and are forwarded one-for-one to a static DAL object, whose
 * return values travel back unchanged. Unlike the other remote classes here, it also offers
 * GetValue, a direct lookup of one value by key name.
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
	public class YbAdminParameterObject : MarshalByRefObject
	{
		/// <summary>
		/// One DAL instance per domain, created when the type is first touched and shared by all
		/// clients.
		/// </summary>
		private static readonly IYbAdminParameterDAL IybAdminParameter = DALFactory.CreateYbAdminParameterDAL();

        /// <summary>
        /// Returns the DAL's value for keyName as is. The DAL, not this method, decides what comes
        /// back for an unknown key.
        /// </summary>
        public string GetValue(string keyName)
        {
            return IybAdminParameter.GetValue(keyName);
        }

        public DataSet GetDataSet(string sql)
        {
            return IybAdminParameter.GetDataSet(sql);
        }

        public bool Exists(string keyName)
        {
            return IybAdminParameter.Exists(keyName);
        }

        public bool Add(EntYbAdminParameter entity)
        {
            return IybAdminParameter.Add(entity);
        }

        public bool Update(EntYbAdminParameter entity)
        {
            return IybAdminParameter.Update(entity);
        }

        public bool Delete(EntYbAdminParameter entity)
        {
            return IybAdminParameter.Delete(entity);
        }

        public EntYbAdminParameter GetEntity(string keyName)
        {
            return IybAdminParameter.GetEntity(keyName);
        }

        public List<EntYbAdminParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybAdminParameter.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbAdminParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybAdminParameter.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbAdminParameter GetEntityByFilter(string strFilter)
        {
            return IybAdminParameter.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybAdminParameter.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybAdminParameter.GetRecordCount(strFilter);
        }

        /// <summary>
        /// TAdd, TUpdate and TDelete return the DAL's DictionaryEntry pair rather than a bool. This
        /// wrapper neither reads nor changes it.
        /// </summary>
        public DictionaryEntry TAdd(EntYbAdminParameter entity)
        {
            return IybAdminParameter.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbAdminParameter entity)
        {
            return IybAdminParameter.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbAdminParameter entity)
        {
            return IybAdminParameter.TDelete(entity);
        }

	}
}

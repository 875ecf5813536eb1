/*
 * Provides remote access to YbGameType records keyed by a long gameTypeId. Instances are
 * MarshalByRefObject, so a client works through a proxy, and every call runs in the server domain
 * against one shared DAL object. No method adds logic: results, empty lists, nulls and DAL
 * exceptions pass through to the client.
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
	public class YbGameTypeObject : MarshalByRefObject
	{
		/// <summary>
		/// Static readonly, so the factory runs only once per domain and all clients and instances
		/// share the result.
		/// </summary>
		private static readonly IYbGameTypeDAL IybGameType = DALFactory.CreateYbGameTypeDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybGameType.GetDataSet(sql);
        }

        public bool Exists(long gameTypeId)
        {
            return IybGameType.Exists(gameTypeId);
        }

        public bool Add(EntYbGameType entity)
        {
            return IybGameType.Add(entity);
        }

        public bool Update(EntYbGameType entity)
        {
            return IybGameType.Update(entity);
        }

        public bool Delete(EntYbGameType entity)
        {
            return IybGameType.Delete(entity);
        }

        public EntYbGameType GetEntity(long gameTypeId)
        {
            return IybGameType.GetEntity(gameTypeId);
        }

        public List<EntYbGameType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybGameType.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Paging inputs are not validated. A zero or negative page or pagesize is sent to the DAL
        /// as given, and the DAL fills total.
        /// </summary>
        public List<EntYbGameType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybGameType.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbGameType GetEntityByFilter(string strFilter)
        {
            return IybGameType.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybGameType.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybGameType.GetRecordCount(strFilter);
        }

        /// <summary>
        /// Returns the DAL's DictionaryEntry pair untouched. It is a serializable struct, so it
        /// crosses the remoting boundary by value.
        /// </summary>
        public DictionaryEntry TAdd(EntYbGameType entity)
        {
            return IybGameType.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbGameType entity)
        {
            return IybGameType.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbGameType entity)
        {
            return IybGameType.TDelete(entity);
        }

	}
}

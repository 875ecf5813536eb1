/*
 * Gives remoting clients access to JGameRegion records keyed by a string category code. As a
 * MarshalByRefObject it is reached through a proxy, so each call executes in the hosting domain
 * and its return value must be serializable to travel back. Each member is a one-line pass-through
 * to a shared DAL object. Nothing is validated or transformed here, so null or empty arguments and
 * any DAL exception reach the caller as the DAL leaves them.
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
	public class JGameRegionObject : MarshalByRefObject
	{
		/// <summary>
		/// Static, so the factory builds it once per domain and all instances and all clients reuse
		/// it.
		/// </summary>
		private static readonly IJGameRegionDAL IjGameRegion = DALFactory.CreateJGameRegionDAL();

        /// <summary>
        /// Hands the caller's SQL text to the DAL unchanged and returns whatever DataSet it builds.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return IjGameRegion.GetDataSet(sql);
        }

        public bool Exists(string categoryCode)
        {
            return IjGameRegion.Exists(categoryCode);
        }

        public bool Add(EntJGameRegion entity)
        {
            return IjGameRegion.Add(entity);
        }

        public bool Update(EntJGameRegion entity)
        {
            return IjGameRegion.Update(entity);
        }

        public bool Delete(EntJGameRegion entity)
        {
            return IjGameRegion.Delete(entity);
        }

        public EntJGameRegion GetEntity(string categoryCode)
        {
            return IjGameRegion.GetEntity(categoryCode);
        }

        public List<EntJGameRegion> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IjGameRegion.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntJGameRegion> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IjGameRegion.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntJGameRegion GetEntityByFilter(string strFilter)
        {
            return IjGameRegion.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IjGameRegion.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IjGameRegion.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntJGameRegion entity)
        {
            return IjGameRegion.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntJGameRegion entity)
        {
            return IjGameRegion.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntJGameRegion entity)
        {
            return IjGameRegion.TDelete(entity);
        }

	}
}

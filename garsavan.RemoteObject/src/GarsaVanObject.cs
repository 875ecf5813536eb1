/*
 * Exposes the GarsaVan record operations to remoting clients. Because the class derives from
 * MarshalByRefObject, callers in another application domain hold a proxy, and each call runs here.
 * Every public method passes its arguments straight to one DAL object and returns its result
 * unchanged, with no checks, caching or error handling of its own. Records are keyed by a long id.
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
	public class GarsaVanObject : MarshalByRefObject
	{
		/// <summary>
		/// Created once, when the type is first used, and shared by every instance in this domain,
		/// so all remote clients go through this one DAL object. If the factory throws, the type
		/// fails to initialize and later calls fail too.
		/// </summary>
		private static readonly IGarsaVanDAL IybCz = DALFactory.CreateGarsaVanDAL();

        public bool Exists(long id)
        {
            return IybCz.Exists(id);
        }

        public bool Add(EntGarsaVan entity)
        {
            return IybCz.Add(entity);
        }

        public bool Update(EntGarsaVan entity)
        {
            return IybCz.Update(entity);
        }

        public bool Delete(EntGarsaVan entity)
        {
            return IybCz.Delete(entity);
        }

        public EntGarsaVan GetEntity(long id)
        {
            return IybCz.GetEntity(id);
        }

        public List<EntGarsaVan> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybCz.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntGarsaVan> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybCz.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntGarsaVan GetEntityByFilter(string strFilter)
        {
            return IybCz.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybCz.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybCz.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntGarsaVan entity)
        {
            return IybCz.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntGarsaVan entity)
        {
            return IybCz.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntGarsaVan entity)
        {
            return IybCz.TDelete(entity);
        }

	}
}

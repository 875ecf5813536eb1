/*
 * Remoting front for YbAutoAdd records keyed by a string id. Clients in other domains call through
 * a MarshalByRefObject proxy, and each call is handed to a static DAL object with its answer
 * returned as is. This class has no DataSet query method, so reads come back only as entities,
 * lists, a single string value, a count or a bool.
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
	public class YbAutoAddObject : MarshalByRefObject
	{
		/// <summary>
		/// Built once by the factory when the type initializes, and reused for every call from
		/// every client.
		/// </summary>
		private static readonly IYbAutoAddDAL IybAutoAdd = DALFactory.CreateYbAutoAddDAL();

        /// <summary>
        /// The id is a string here, so a null or empty id is passed on and judged by the DAL.
        /// </summary>
        public bool Exists(string id)
        {
            return IybAutoAdd.Exists(id);
        }

        public bool Add(EntYbAutoAdd entity)
        {
            return IybAutoAdd.Add(entity);
        }

        public bool Update(EntYbAutoAdd entity)
        {
            return IybAutoAdd.Update(entity);
        }

        public bool Delete(EntYbAutoAdd entity)
        {
            return IybAutoAdd.Delete(entity);
        }

        public EntYbAutoAdd GetEntity(string id)
        {
            return IybAutoAdd.GetEntity(id);
        }

        public List<EntYbAutoAdd> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybAutoAdd.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbAutoAdd> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybAutoAdd.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbAutoAdd GetEntityByFilter(string strFilter)
        {
            return IybAutoAdd.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybAutoAdd.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybAutoAdd.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbAutoAdd entity)
        {
            return IybAutoAdd.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbAutoAdd entity)
        {
            return IybAutoAdd.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbAutoAdd entity)
        {
            return IybAutoAdd.TDelete(entity);
        }

	}
}

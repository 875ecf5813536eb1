/*
 * Publishes YbLonginInfo records, keyed by userName, to callers in other application domains via
 * MarshalByRefObject. A static DAL object does all the work. Each method is a direct pass-through
 * with the same arguments and return value, so behaviour on missing records, bad filters or
 * failures belongs to the DAL.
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
	public class YbLonginInfoObject : MarshalByRefObject
	{
		/// <summary>
		/// Created on first use of the type and kept for the life of the domain. Every instance and
		/// client calls through it.
		/// </summary>
		private static readonly IYbLonginInfoDAL IybLonginInfo = DALFactory.CreateYbLonginInfoDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybLonginInfo.GetDataSet(sql);
        }

        /// <summary>
        /// A null or empty userName is not rejected here.
        /// </summary>
        public bool Exists(string userName)
        {
            return IybLonginInfo.Exists(userName);
        }

        public bool Add(EntYbLonginInfo entity)
        {
            return IybLonginInfo.Add(entity);
        }

        public bool Update(EntYbLonginInfo entity)
        {
            return IybLonginInfo.Update(entity);
        }

        public bool Delete(EntYbLonginInfo entity)
        {
            return IybLonginInfo.Delete(entity);
        }

        public EntYbLonginInfo GetEntity(string userName)
        {
            return IybLonginInfo.GetEntity(userName);
        }

        public List<EntYbLonginInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybLonginInfo.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The out total is assigned inside the DAL call and returned to the remote caller with the
        /// list.
        /// </summary>
        public List<EntYbLonginInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybLonginInfo.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbLonginInfo GetEntityByFilter(string strFilter)
        {
            return IybLonginInfo.GetEntityByFilter(strFilter);
        }

        /// <summary>
        /// strSingle and strFilter go to the DAL as they are, and the single result comes back as a
        /// string.
        /// </summary>
        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybLonginInfo.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybLonginInfo.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbLonginInfo entity)
        {
            return IybLonginInfo.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbLonginInfo entity)
        {
            return IybLonginInfo.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbLonginInfo entity)
        {
            return IybLonginInfo.TDelete(entity);
        }

	}
}

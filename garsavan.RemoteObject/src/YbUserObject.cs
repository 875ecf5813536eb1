/*
 * Exposes YbUser records, keyed by userName, to remoting clients through a MarshalByRefObject.
 * Each method forwards to one static DAL object and returns its answer unchanged. Two paging
 * styles are available: GetUserPaged returns a DataSet from a start index and page size, while
 * GetListBySP returns typed entities and reports the total through an out parameter.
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
	public class YbUserObject : MarshalByRefObject
	{
		/// <summary>
		/// Created once per domain and shared by all clients, so every request for user data goes
		/// through this single DAL object.
		/// </summary>
		private static readonly IYbUserDAL IybUser = DALFactory.CreateYbUserDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybUser.GetDataSet(sql);
        }

        /// <summary>
        /// startIndex, pageSize, sortExpress and strWhere are forwarded exactly. The wrapper does
        /// not check ranges or clamp the page size.
        /// </summary>
        public DataSet GetUserPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            return IybUser.GetUserPaged(startIndex, pageSize, sortExpress, strWhere);
        }

        /// <summary>
        /// userName is the lookup key, and it reaches the DAL without trimming or null checks.
        /// </summary>
        public bool Exists(string userName)
        {
            return IybUser.Exists(userName);
        }

        public bool Add(EntYbUser entity)
        {
            return IybUser.Add(entity);
        }

        public bool Update(EntYbUser entity)
        {
            return IybUser.Update(entity);
        }

        public bool Delete(EntYbUser entity)
        {
            return IybUser.Delete(entity);
        }

        public EntYbUser GetEntity(string userName)
        {
            return IybUser.GetEntity(userName);
        }

        public List<EntYbUser> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybUser.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybUser.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbUser GetEntityByFilter(string strFilter)
        {
            return IybUser.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybUser.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybUser.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbUser entity)
        {
            return IybUser.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbUser entity)
        {
            return IybUser.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbUser entity)
        {
            return IybUser.TDelete(entity);
        }

	}
}

/*
 * Remoting front for YbYouA records keyed by userName. Clients hold a MarshalByRefObject proxy,
 * and every call runs on the server and is relayed, arguments and result unchanged, to a single
 * static DAL object. No raw-SQL DataSet method is offered here.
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
	public class YbYouAObject : MarshalByRefObject
	{
		/// <summary>
		/// Built by the factory once, when the type is first used, and shared by all instances and
		/// clients in the domain.
		/// </summary>
		private static readonly IYbYouADAL IybYouA = DALFactory.CreateYbYouADAL();

        public bool Exists(string userName)
        {
            return IybYouA.Exists(userName);
        }

        /// <summary>
        /// Add, Update and Delete report success as the DAL's bool. The T-prefixed variants below
        /// return the DAL's DictionaryEntry instead.
        /// </summary>
        public bool Add(EntYbYouA entity)
        {
            return IybYouA.Add(entity);
        }

        public bool Update(EntYbYouA entity)
        {
            return IybYouA.Update(entity);
        }

        public bool Delete(EntYbYouA entity)
        {
            return IybYouA.Delete(entity);
        }

        public EntYbYouA GetEntity(string userName)
        {
            return IybYouA.GetEntity(userName);
        }

        public List<EntYbYouA> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybYouA.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbYouA> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybYouA.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbYouA GetEntityByFilter(string strFilter)
        {
            return IybYouA.GetEntityByFilter(strFilter);
        }

        public String GetSingleValue(string strSingle, string strFilter)
        {
            return IybYouA.GetSingleValue(strSingle, strFilter);
        }

        public Int32 GetRecordCount(string strFilter)
        {
            return IybYouA.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbYouA entity)
        {
            return IybYouA.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbYouA entity)
        {
            return IybYouA.TUpdate(entity);
        }

        /// <summary>
        /// Exceptions raised by the DAL are not caught here, so a remote caller receives them
        /// through the remoting channel.
        /// </summary>
        public DictionaryEntry TDelete(EntYbYouA entity)
        {
            return IybYouA.TDelete(entity);
        }

	}
}

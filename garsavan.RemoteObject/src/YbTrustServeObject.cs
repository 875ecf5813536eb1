/*
 * Relays trust-service record operations from remote callers to a single data-access object that
 * DALFactory creates. Each method forwards its arguments to the same-named IYbTrustServeDAL member
 * and returns that result, with no added logic. Unlike the card and login-log objects, Exists and
 * GetEntity look records up by an int num, not a long id.
 */
using System;
using System.Collections.Generic;
using System.Data;

using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    public class YbTrustServeObject : MarshalByRefObject//继承MarshalByRefObject类, 才符合定义远程对象的说明
    {
        /// <summary>
        /// Created on first use of the class and shared by all instances in the AppDomain; if
        /// DALFactory throws, the class cannot be used again in that AppDomain and reports
        /// TypeInitializationException.
        /// </summary>
        private static readonly IYbTrustServeDAL IybTrustServe = DALFactory.CreateYbTrustServeDAL();
        #region IYbTrustServeDAL 成员
        public DataSet GetDataSet(string sql)
        {
            return IybTrustServe.GetDataSet(sql);
        }
        /// <summary>
        /// Takes an int rather than a long, matching the IYbTrustServeDAL signature; GetEntity uses
        /// the same key type.
        /// </summary>
        public bool Exists(int num)
        {
            return IybTrustServe.Exists(num);
        }

        public bool Add(EntYbTrustServe entity)
        {
            return IybTrustServe.Add(entity);
        }

        public bool Update(EntYbTrustServe entity)
        {
            return IybTrustServe.Update(entity);
        }

        public bool Delete(EntYbTrustServe entity)
        {
            return IybTrustServe.Delete(entity);
        }

        public EntYbTrustServe GetEntity(int num)
        {
            return IybTrustServe.GetEntity(num);
        }

        public List<EntYbTrustServe> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybTrustServe.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The out total is set by the data-access call and is passed back unchanged along with the
        /// list.
        /// </summary>
        public List<EntYbTrustServe> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybTrustServe.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbTrustServe GetEntityByFilter(string strFilter)
        {
            return IybTrustServe.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybTrustServe.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybTrustServe.GetRecordCount(strFilter);
        }

        public System.Collections.DictionaryEntry TAdd(EntYbTrustServe entity)
        {
            return IybTrustServe.TAdd(entity);
        }

        public System.Collections.DictionaryEntry TUpdate(EntYbTrustServe entity)
        {
            return IybTrustServe.TUpdate(entity);
        }

        public System.Collections.DictionaryEntry TDelete(EntYbTrustServe entity)
        {
            return IybTrustServe.TDelete(entity);
        }
        #endregion
    }
}

/*
 * Offers IYbAfficheDAL operations on EntYbAffiche records to remote callers, keyed by a long id.
 * It has the usual existence check, add, update, delete, lookups, list queries, count and
 * T-prefixed variants. It also forwards AddAffiche, which returns an int rather than a bool. Every
 * method hands its arguments to one static data-access object created by DALFactory and returns
 * that object's answer untouched.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using garsavan.IDAL;
using garsavan.Factory;
using garsavan.Entity;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// The static IybAffiche field is initialized once per AppDomain before first use and shared by
    /// all instances. Any state the DAL object keeps is therefore shared as well.
    /// </summary>
    public class YbAfficheObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbAfficheDAL IybAffiche = Factory.DALFactory.CreateYbAfficheDAL();

        public int AddAffiche(EntYbAffiche entity)
        {
            // Here AddAffiche differs from Add only in its int return type; the DAL defines what
            // that number means.
            return IybAffiche.AddAffiche(entity);
        }
        public DataSet GetDataSet(string sql)
        {
            return IybAffiche.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            return IybAffiche.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbAffiche entity)
        {
            return IybAffiche.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbAffiche entity)
        {
            return IybAffiche.Update(entity);
        }

        public bool Delete(EntYbAffiche entity)
        {
            return IybAffiche.Delete(entity);
        }

        public EntYbAffiche GetEntity(long id)
        {
            return IybAffiche.GetEntity(id);
        }
        public List<EntYbAffiche> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybAffiche.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbAffiche> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // pagesize, page, orderby and strWhere go through as given, and total receives the
            // DAL's out value.
            return IybAffiche.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbAffiche GetEntityByFilter(string strFilter)
        {
            return IybAffiche.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybAffiche.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybAffiche.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbAffiche entity)
        {
            // The returned DictionaryEntry is the DAL's own result and is neither built nor
            // inspected here.
            return IybAffiche.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbAffiche entity)
        {
            return IybAffiche.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbAffiche entity)
        {
            return IybAffiche.TDelete(entity);
        }
        #endregion  成员方法
    }
}

/*
 * Exposes IYbUserFavorDAL for EntYbUserFavor records keyed by a string userName, for use from
 * another AppDomain through MarshalByRefObject. Each method is a plain forward: arguments go to a
 * shared static data-access object created by DALFactory. Its return value or exception goes back
 * to the caller. Nothing is cached or validated at this layer.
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
    /// The DAL field is static and readonly, set once during type initialization and reused for
    /// every call on every instance.
    /// </summary>
    public class YbUserFavorObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbUserFavorDAL IybUserFavor = Factory.DALFactory.CreateYbUserFavorDAL();
        public DataSet GetDataSet(string sql)
        {
            // The sql string is handed to the DAL as is, and the DataSet the DAL returns is passed
            // back.
            return IybUserFavor.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            return IybUserFavor.Exists(userName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbUserFavor entity)
        {
            return IybUserFavor.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUserFavor entity)
        {
            return IybUserFavor.Update(entity);
        }

        public bool Delete(EntYbUserFavor entity)
        {
            return IybUserFavor.Delete(entity);
        }

        public EntYbUserFavor GetEntity(string userName)
        {
            return IybUserFavor.GetEntity(userName);
        }
        public List<EntYbUserFavor> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybUserFavor.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbUserFavor> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // sortField, pagesize, page, orderby and strWhere reach the DAL in the same order, and
            // total is the DAL's out result.
            return IybUserFavor.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbUserFavor GetEntityByFilter(string strFilter)
        {
            return IybUserFavor.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybUserFavor.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybUserFavor.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbUserFavor entity)
        {
            return IybUserFavor.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbUserFavor entity)
        {
            // The DictionaryEntry is the DAL's result, passed back without change.
            return IybUserFavor.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbUserFavor entity)
        {
            return IybUserFavor.TDelete(entity);
        }
        #endregion  成员方法
    }
}

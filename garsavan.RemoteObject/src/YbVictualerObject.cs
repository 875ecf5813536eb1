/*
 * Relays EntYbVictualer operations from remote callers to IYbVictualerDAL, with records keyed by
 * an int victualerId. Every method calls the same static data-access object, which DALFactory
 * supplies once per AppDomain, and returns its result as received. The caller sees whatever the
 * DAL does on a missing id, an empty filter or a database error.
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
    /// Derives from MarshalByRefObject so a client can call it by reference across an AppDomain
    /// boundary; it carries no instance fields.
    /// </summary>
    public class YbVictualerObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbVictualerDAL IybVictualer = Factory.DALFactory.CreateYbVictualerDAL();
        public DataSet GetDataSet(string sql)
        {
            return IybVictualer.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int victualerId)
        {
            // victualerId is an int here, unlike the long ids used by several of the other
            // objects, and it is passed to the DAL unchanged.
            return IybVictualer.Exists(victualerId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbVictualer entity)
        {
            return IybVictualer.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbVictualer entity)
        {
            return IybVictualer.Update(entity);
        }

        public bool Delete(EntYbVictualer entity)
        {
            return IybVictualer.Delete(entity);
        }

        public EntYbVictualer GetEntity(int victualerId)
        {
            return IybVictualer.GetEntity(victualerId);
        }
        public List<EntYbVictualer> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybVictualer.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbVictualer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The DAL assigns total, and it is passed back unaltered.
            return IybVictualer.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbVictualer GetEntityByFilter(string strFilter)
        {
            return IybVictualer.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybVictualer.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybVictualer.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbVictualer entity)
        {
            // Returns the DAL's DictionaryEntry as is, without reading its key or value.
            return IybVictualer.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbVictualer entity)
        {
            return IybVictualer.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbVictualer entity)
        {
            return IybVictualer.TDelete(entity);
        }
        #endregion  成员方法
    }
}

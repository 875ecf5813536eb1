/*
 * Exposes the records handled by IOfDetileCardInfoDAL as a remotable object. Every public method
 * passes its arguments unchanged to one data-access instance and returns that instance's result.
 * It adds no checks, caching or exception handling of its own. DALFactory builds the data-access
 * instance during type initialization and keeps it in a static field, so all instances of this
 * class in an AppDomain share it. No call order is required beyond that initialization.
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
    /// Deriving from MarshalByRefObject lets callers in another AppDomain reach an instance through
    /// a proxy, so each forwarded call runs where the object was created. If the factory call
    /// throws during type initialization, every later use of this type in that AppDomain fails with
    /// TypeInitializationException.
    /// </summary>
    public class OfDetileCardInfoObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IOfDetileCardInfoDAL IofDetileCardInfo = Factory.DALFactory.CreateOfDetileCardInfoDAL();

        public DataSet GetDataSet(string sql)
        {
            // The sql text reaches the DAL exactly as given, and the DAL alone decides what the
            // returned DataSet contains.
            return IofDetileCardInfo.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string cardid)
        {
            return IofDetileCardInfo.Exists(cardid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntOfDetileCardInfo entity)
        {
            return IofDetileCardInfo.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntOfDetileCardInfo entity)
        {
            return IofDetileCardInfo.Update(entity);
        }

        public bool Delete(EntOfDetileCardInfo entity)
        {
            return IofDetileCardInfo.Delete(entity);
        }

        public EntOfDetileCardInfo GetEntity(string cardid)
        {
            return IofDetileCardInfo.GetEntity(cardid);
        }
        public List<EntOfDetileCardInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IofDetileCardInfo.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntOfDetileCardInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is an out parameter that the DAL call fills and that goes back to the caller
            // as is. How pagesize, page and orderby are read is left entirely to the DAL.
            return IofDetileCardInfo.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntOfDetileCardInfo GetEntityByFilter(string strFilter)
        {
            return IofDetileCardInfo.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IofDetileCardInfo.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IofDetileCardInfo.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntOfDetileCardInfo entity)
        {
            // The DictionaryEntry comes back exactly as the DAL builds it; TUpdate and TDelete
            // below follow the same pattern.
            return IofDetileCardInfo.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntOfDetileCardInfo entity)
        {
            return IofDetileCardInfo.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntOfDetileCardInfo entity)
        {
            return IofDetileCardInfo.TDelete(entity);
        }
        #endregion  成员方法
    }
}

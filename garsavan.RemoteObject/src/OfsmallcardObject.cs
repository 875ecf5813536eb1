/*
 * Wraps IOfsmallcardDAL for remote use, with Exists and GetEntity keyed by a string cardid. Each
 * method is a single pass-through call: the arguments go straight to the shared data-access
 * object, and its return value or any exception it throws goes straight back to the caller. The
 * data-access object lives in a static readonly field set once by DALFactory. Every
 * OfsmallcardObject in the AppDomain therefore shares it, and it cannot be replaced afterwards.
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
    /// As a MarshalByRefObject, an instance can be handed across AppDomain boundaries by reference.
    /// The class keeps no per-instance state, so any instance behaves the same as any other.
    /// </summary>
    public class OfsmallcardObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IOfsmallcardDAL Iofsmallcard = Factory.DALFactory.CreateOfsmallcardDAL();
        public DataSet GetDataSet(string sql)
        {
            return Iofsmallcard.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string cardid)
        {
            // No null or empty check is made on cardid here; the DAL decides that case.
            return Iofsmallcard.Exists(cardid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntOfsmallcard entity)
        {
            return Iofsmallcard.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntOfsmallcard entity)
        {
            return Iofsmallcard.Update(entity);
        }

        public bool Delete(EntOfsmallcard entity)
        {
            return Iofsmallcard.Delete(entity);
        }

        public EntOfsmallcard GetEntity(string cardid)
        {
            return Iofsmallcard.GetEntity(cardid);
        }
        public List<EntOfsmallcard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return Iofsmallcard.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntOfsmallcard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Only the forwarding happens here: the DAL call assigns total before this method
            // returns.
            return Iofsmallcard.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntOfsmallcard GetEntityByFilter(string strFilter)
        {
            return Iofsmallcard.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return Iofsmallcard.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return Iofsmallcard.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntOfsmallcard entity)
        {
            return Iofsmallcard.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntOfsmallcard entity)
        {
            return Iofsmallcard.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntOfsmallcard entity)
        {
            return Iofsmallcard.TDelete(entity);
        }
        #endregion  成员方法
    }
}

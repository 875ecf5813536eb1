/*
 * Forwards agent record operations from remote callers to IYbAgentDAL. Besides the standard
 * members it exposes GetAgentPaged, which takes startIndex, pageSize, sortExpress and strWhere and
 * returns a DataSet. By contrast, GetListBySP takes a page number and returns a list of entities.
 * The data-access object is a static readonly field that DALFactory fills during type
 * initialization, shared across all instances.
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
    /// The MarshalByRefObject base lets a remote client hold a proxy to an instance, so the
    /// forwarding below runs on the hosting side.
    /// </summary>
    public class YbAgentObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbAgentDAL IybAgent = Factory.DALFactory.CreateYbAgentDAL();
        public DataSet GetDataSet(string sql)
        {
            return IybAgent.GetDataSet(sql);
        }
        public DataSet GetAgentPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The four arguments are passed to the DAL in the same order; none is checked for
            // range or null here.
            return IybAgent.GetAgentPaged(startIndex, pageSize, sortExpress, strWhere);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            return IybAgent.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbAgent entity)
        {
            return IybAgent.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbAgent entity)
        {
            return IybAgent.Update(entity);
        }

        public bool Delete(EntYbAgent entity)
        {
            return IybAgent.Delete(entity);
        }

        public EntYbAgent GetEntity(long id)
        {
            // An id with no matching record yields whatever the DAL returns for that case.
            return IybAgent.GetEntity(id);
        }

        public List<EntYbAgent> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybAgent.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbAgent> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The DAL sets total, and this method passes it straight out.
            return IybAgent.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbAgent GetEntityByFilter(string strFilter)
        {
            return IybAgent.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybAgent.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybAgent.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbAgent entity)
        {
            return IybAgent.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbAgent entity)
        {
            return IybAgent.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbAgent entity)
        {
            return IybAgent.TDelete(entity);
        }
        #endregion  成员方法
    }
}

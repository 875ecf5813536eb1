/*
 * Declares data access for YbAgent records keyed by an Int64 id. It provides the shared read,
 * count and write members plus a paged DataSet query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAgent: the public instance methods of garsavan.SqlServerDAL.YbAgentDAL.
    /// </summary>
    public interface IYbAgentDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Takes a start index and page size rather than a page number, and returns a DataSet
        /// rather than entities.
        /// </summary>
        DataSet GetAgentPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(Int64 id);
        bool Add(EntYbAgent entity);
        bool Update(EntYbAgent entity);
        bool Delete(EntYbAgent entity);
        EntYbAgent GetEntity(Int64 id);
        List<EntYbAgent> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbAgent> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAgent GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbAgent entity);
        System.Collections.DictionaryEntry TUpdate(EntYbAgent entity);
        System.Collections.DictionaryEntry TDelete(EntYbAgent entity);
    }
}

/*
 * Declares the data-access contract for YbVipIntegral records, identified by a long id. It covers
 * entity CRUD and text-filtered queries. Paging comes in two forms: GetListBySP by page number
 * with an out total, and GetVipIntegralPaged by start index returning a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbVipIntegral: the public instance methods of garsavan.SqlServerDAL.YbVipIntegralDAL.
    /// </summary>
    public interface IYbVipIntegralDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Rows are selected from a start index and page size. The result is an untyped DataSet,
        /// not a list of entities.
        /// </summary>
        DataSet GetVipIntegralPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long id);
        bool Add(EntYbVipIntegral entity);
        bool Update(EntYbVipIntegral entity);
        bool Delete(EntYbVipIntegral entity);
        EntYbVipIntegral GetEntity(long id);
        List<EntYbVipIntegral> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbVipIntegral> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbVipIntegral GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbVipIntegral entity);
        DictionaryEntry TUpdate(EntYbVipIntegral entity);
        DictionaryEntry TDelete(EntYbVipIntegral entity);
    }
}

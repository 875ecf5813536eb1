/*
 * Declares the data contract for EntYbPaipai records, found by a string userName, with lookups,
 * lists, paging, counts and DictionaryEntry-returning writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbPaipai: the public instance methods of garsavan.SqlServerDAL.YbPaipaiDAL.
    /// </summary>
    public interface IYbPaipaiDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(EntYbPaipai entity);
        bool Update(EntYbPaipai entity);
        bool Delete(EntYbPaipai entity);
        EntYbPaipai GetEntity(string userName);
        List<EntYbPaipai> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// Pages are requested by number and size, and the total matching count is returned through
        /// total.
        /// </summary>
        List<EntYbPaipai> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbPaipai GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbPaipai entity);
        System.Collections.DictionaryEntry TUpdate(EntYbPaipai entity);
        System.Collections.DictionaryEntry TDelete(EntYbPaipai entity);
    }
}

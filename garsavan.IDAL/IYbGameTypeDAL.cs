/*
 * Declares the data contract for EntYbGameType records, keyed by a long gameTypeId. Paging is
 * available both as an index-based DataSet and as typed pages with a total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbGameType: the public instance methods of garsavan.SqlServerDAL.YbGameTypeDAL.
    /// </summary>
    public interface IYbGameTypeDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// The page starts at startIndex and is returned as a DataSet, with the sort passed as a
        /// single expression string.
        /// </summary>
        DataSet GetGameTypePaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long gameTypeId);
        bool Add(EntYbGameType entity);
        bool Update(EntYbGameType entity);
        bool Delete(EntYbGameType entity);
        EntYbGameType GetEntity(long gameTypeId);
        List<EntYbGameType> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// String here is the same type as string in the other parameters.
        /// </summary>
        List<EntYbGameType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, String strWhere);
        EntYbGameType GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbGameType entity);
        DictionaryEntry TUpdate(EntYbGameType entity);
        DictionaryEntry TDelete(EntYbGameType entity);
    }
}

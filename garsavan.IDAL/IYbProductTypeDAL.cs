/*
 * Declares the data contract for EntYbProductType records, keyed by a string typeId, with lookups,
 * filtered and paged lists, counts and two forms of each write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbProductType: the public instance methods of garsavan.SqlServerDAL.YbProductTypeDAL.
    /// </summary>
    public interface IYbProductTypeDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity share the string typeId key, so a check and a load use the same
        /// argument.
        /// </summary>
        bool Exists(string typeId);
        bool Add(EntYbProductType entity);
        bool Update(EntYbProductType entity);
        bool Delete(EntYbProductType entity);
        EntYbProductType GetEntity(string typeId);
        List<EntYbProductType> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbProductType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbProductType GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbProductType entity);
        DictionaryEntry TUpdate(EntYbProductType entity);
        DictionaryEntry TDelete(EntYbProductType entity);
    }
}

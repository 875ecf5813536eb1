/*
 * Declares the data contract for EntYbNetGameProduct records, keyed by a long productId, covering
 * lookups, filtered and paged lists, counts and both bool and DictionaryEntry forms of the writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbNetGameProduct: the public instance methods of garsavan.SqlServerDAL.YbNetGameProductDAL.
    /// </summary>
    public interface IYbNetGameProductDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(long productId);
        bool Add(EntYbNetGameProduct entity);
        bool Update(EntYbNetGameProduct entity);
        bool Delete(EntYbNetGameProduct entity);
        EntYbNetGameProduct GetEntity(long productId);
        List<EntYbNetGameProduct> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The page comes back as a typed list, and the overall count comes back through the out
        /// total.
        /// </summary>
        List<EntYbNetGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbNetGameProduct GetEntityByFilter(string strFilter);
        /// <summary>
        /// String is the same type as string.
        /// </summary>
        String GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbNetGameProduct entity);
        System.Collections.DictionaryEntry TUpdate(EntYbNetGameProduct entity);
        System.Collections.DictionaryEntry TDelete(EntYbNetGameProduct entity);
    }
}

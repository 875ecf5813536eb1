/*
 * Declares the data contract for EntYbDayRemark records, whose key combines an Int64 productId
 * with a string userName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbDayRemark: the public instance methods of garsavan.SqlServerDAL.YbDayRemarkDAL.
    /// </summary>
    public interface IYbDayRemarkDAL
    {
        System.Data.DataSet GetDataSet(string sql);
        /// <summary>
        /// Both parts of the key are needed, so one product can hold separate records for different
        /// user names.
        /// </summary>
        bool Exists(Int64 productId, string userName);
        bool Add(EntYbDayRemark entity);
        bool Update(EntYbDayRemark entity);
        bool Delete(EntYbDayRemark entity);
        EntYbDayRemark GetEntity(Int64 productId, string userName);
        List<EntYbDayRemark> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The out total lets a caller size its paging from the same call that returns the
        /// entities.
        /// </summary>
        List<EntYbDayRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbDayRemark GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbDayRemark entity);
        System.Collections.DictionaryEntry TUpdate(EntYbDayRemark entity);
        System.Collections.DictionaryEntry TDelete(EntYbDayRemark entity);
    }
}

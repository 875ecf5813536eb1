/*
 * Declares data access for OfDetileCardInfo records keyed by a string cardid. It adds a paged
 * DataSet query and a delete by where string to the shared members, which cover existence checks,
 * add, update and delete, lookups, lists, counts and DictionaryEntry-returning writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of OfDetileCardInfo: the public instance methods of garsavan.SqlServerDAL.OfDetileCardInfoDAL.
    /// </summary>
    public interface IOfDetileCardInfoDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Takes startIndex and pageSize, so a caller working with page numbers has to convert them
        /// to a start index first.
        /// </summary>
        DataSet GetOfDetileCardInfoPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool MyDelete(string strWhere);
        bool Exists(string cardid);
        bool Add(EntOfDetileCardInfo entity);
        bool Update(EntOfDetileCardInfo entity);
        bool Delete(EntOfDetileCardInfo entity);
        EntOfDetileCardInfo GetEntity(string cardid);
        List<EntOfDetileCardInfo> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntOfDetileCardInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntOfDetileCardInfo GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntOfDetileCardInfo entity);
        DictionaryEntry TUpdate(EntOfDetileCardInfo entity);
        DictionaryEntry TDelete(EntOfDetileCardInfo entity);
    }
}

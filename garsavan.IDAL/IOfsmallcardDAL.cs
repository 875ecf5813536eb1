/*
 * Declares data access for Ofsmallcard records keyed by a string cardid. It has the same member
 * set as IOfDetileCardInfoDAL: the shared members plus a delete by where string and a paged
 * DataSet query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of Ofsmallcard: the public instance methods of garsavan.SqlServerDAL.OfsmallcardDAL.
    /// </summary>
    public interface IOfsmallcardDAL
    {
        DataSet GetDataSet(string sql);
        bool MyDelete(string strWhere);
        DataSet GetOfsmallcardPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(string cardid);
        bool Add(EntOfsmallcard entity);
        bool Update(EntOfsmallcard entity);
        bool Delete(EntOfsmallcard entity);
        EntOfsmallcard GetEntity(string cardid);
        List<EntOfsmallcard> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntOfsmallcard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntOfsmallcard GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        /// <summary>
        /// Returns the count as an int, whereas GetListBySP reports its total as a long.
        /// </summary>
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntOfsmallcard entity);
        System.Collections.DictionaryEntry TUpdate(EntOfsmallcard entity);
        System.Collections.DictionaryEntry TDelete(EntOfsmallcard entity);
    }
}

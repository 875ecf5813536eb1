/*
 * Declares the data-access contract for YbUser records, keyed by string userName. Besides the
 * usual operations, it offers a start-index paging query returning a DataSet and a where-text
 * MyUpdate. It also has a second TUpdate overload that takes explicit condition text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUser: the public instance methods of garsavan.SqlServerDAL.YbUserDAL.
    /// </summary>
    public interface IYbUserDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        /// <summary>
        /// GetUserPaged takes a row start index rather than the page number GetListBySP uses. It
        /// returns an untyped DataSet instead of entities.
        /// </summary>
        DataSet GetUserPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool MyUpdate(string strWhere);
        bool Add(EntYbUser entity);
        bool Update(EntYbUser entity);
        bool Delete(EntYbUser entity);
        EntYbUser GetEntity(string userName);
        List<EntYbUser> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUser GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUser entity);
        DictionaryEntry TUpdate(EntYbUser entity);
        DictionaryEntry TDelete(EntYbUser entity);
        /// <summary>
        /// This overload of TUpdate adds a strwhere argument, so the condition is given as text
        /// rather than derived from the entity alone.
        /// </summary>
        DictionaryEntry TUpdate(EntYbUser entity, string strwhere);
    }
}

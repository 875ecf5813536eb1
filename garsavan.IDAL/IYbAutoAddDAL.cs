/*
 * Declares data access for YbAutoAdd records keyed by a string id, unlike the numeric ids that
 * several of the other interfaces use. It has only the shared members, with no paged DataSet query
 * and no delete by where string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAutoAdd: the public instance methods of garsavan.SqlServerDAL.YbAutoAddDAL.
    /// </summary>
    public interface IYbAutoAddDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string id);
        bool Add(EntYbAutoAdd entity);
        bool Update(EntYbAutoAdd entity);
        bool Delete(EntYbAutoAdd entity);
        EntYbAutoAdd GetEntity(string id);
        List<EntYbAutoAdd> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbAutoAdd> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAutoAdd GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// Like TUpdate and TDelete, it returns a DictionaryEntry instead of the bool that Add
        /// returns.
        /// </summary>
        DictionaryEntry TAdd(EntYbAutoAdd entity);
        DictionaryEntry TUpdate(EntYbAutoAdd entity);
        DictionaryEntry TDelete(EntYbAutoAdd entity);
    }
}

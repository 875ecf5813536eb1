/*
 * Declares the data contract for EntYbFriendList records, found by a string userName, with typed
 * lists, paging, counts and DictionaryEntry-returning variants of the write methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbFriendList: the public instance methods of garsavan.SqlServerDAL.YbFriendListDAL.
    /// </summary>
    public interface IYbFriendListDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity share the userName key, so an existence check and a load use the
        /// same argument.
        /// </summary>
        bool Exists(string userName);
        bool Add(EntYbFriendList entity);
        bool Update(EntYbFriendList entity);
        bool Delete(EntYbFriendList entity);
        EntYbFriendList GetEntity(string userName);
        List<EntYbFriendList> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbFriendList> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbFriendList GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbFriendList entity);
        DictionaryEntry TUpdate(EntYbFriendList entity);
        DictionaryEntry TDelete(EntYbFriendList entity);
    }
}

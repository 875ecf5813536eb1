/*
 * Declares data access for YbAfficheInfo records whose key is the pair toUserName and afficheId,
 * both strings. Existence checks and single lookups need both parts, and everything else goes
 * through filter strings or the entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAfficheInfo: the public instance methods of garsavan.SqlServerDAL.YbAfficheInfoDAL.
    /// </summary>
    public interface IYbAfficheInfoDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Both key parts are strings, so the compiler will not catch them passed in the wrong
        /// order.
        /// </summary>
        bool Exists(string toUserName, string afficheId);
        bool Add(EntYbAfficheInfo entity);
        bool Update(EntYbAfficheInfo entity);
        bool Delete(EntYbAfficheInfo entity);
        EntYbAfficheInfo GetEntity(string toUserName, string afficheId);
        List<EntYbAfficheInfo> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbAfficheInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAfficheInfo GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbAfficheInfo entity);
        DictionaryEntry TUpdate(EntYbAfficheInfo entity);
        DictionaryEntry TDelete(EntYbAfficheInfo entity);
    }
}

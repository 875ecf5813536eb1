/*
 * Declares the data contract for EntYbBlacklist records, found by a blackName string combined with
 * an int flag rather than by a single key. GetList comes in two forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbBlacklist: the public instance methods of garsavan.SqlServerDAL.YbBlacklistDAL.
    /// </summary>
    public interface IYbBlacklistDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity need both the name and the flag, so the same name with a different
        /// flag is a different key.
        /// </summary>
        bool Exists(string blackName, int flag);
        bool Add(EntYbBlacklist entity);
        bool Update(EntYbBlacklist entity);
        bool Delete(EntYbBlacklist entity);
        EntYbBlacklist GetEntity(string blackName, int flag);
        List<EntYbBlacklist> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// This overload takes only a filter string, without the top count and ordering of the
        /// three-argument form.
        /// </summary>
        List<EntYbBlacklist> GetList(string strWhere);
        List<EntYbBlacklist> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbBlacklist GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbBlacklist entity);
        DictionaryEntry TUpdate(EntYbBlacklist entity);
        DictionaryEntry TDelete(EntYbBlacklist entity);
    }
}

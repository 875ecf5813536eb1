/*
 * Declares data access for YbAdminSysFun records keyed by an int nodeId. The remaining members
 * follow the shared shape: lookups by filter string, top-N and paged lists with an out total,
 * counts, and writes returning a bool or a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAdminSysFun: the public instance methods of garsavan.SqlServerDAL.YbAdminSysFunDAL.
    /// </summary>
    public interface IYbAdminSysFunDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(int nodeId);
        bool Add(EntYbAdminSysFun entity);
        bool Update(EntYbAdminSysFun entity);
        bool Delete(EntYbAdminSysFun entity);
        /// <summary>
        /// Uses the same int nodeId key as Exists.
        /// </summary>
        EntYbAdminSysFun GetEntity(int nodeId);
        List<EntYbAdminSysFun> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbAdminSysFun> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAdminSysFun GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbAdminSysFun entity);
        System.Collections.DictionaryEntry TUpdate(EntYbAdminSysFun entity);
        System.Collections.DictionaryEntry TDelete(EntYbAdminSysFun entity);
    }
}

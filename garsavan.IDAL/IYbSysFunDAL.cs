/*
 * Declares the data-access contract for YbSysFun records. Single records are checked and fetched
 * by a string sysId. Lists, pages and counts are selected by filter and order text. The T-prefixed
 * Add, Update and Delete return a DictionaryEntry instead of a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbSysFun: the public instance methods of garsavan.SqlServerDAL.YbSysFunDAL.
    /// </summary>
    public interface IYbSysFunDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string sysId);
        bool Add(garsavan.Entity.EntYbSysFun entity);
        bool Update(garsavan.Entity.EntYbSysFun entity);
        bool Delete(garsavan.Entity.EntYbSysFun entity);
        garsavan.Entity.EntYbSysFun GetEntity(string sysId);
        List<garsavan.Entity.EntYbSysFun> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// Besides the returned page, the caller gets a second result through the out parameter
        /// total. The sort direction travels as the int orderby, separate from the sortField name.
        /// </summary>
        List<garsavan.Entity.EntYbSysFun> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbSysFun GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// DictionaryEntry is the item type that DbHelper.ExecuteCommandMoney takes, with the SQL
        /// as key and its parameters as value. That method runs all the statements in one
        /// transaction and rolls back if any fails or affects no row.
        /// </summary>
        System.Collections.DictionaryEntry TAdd(garsavan.Entity.EntYbSysFun entity);
        System.Collections.DictionaryEntry TUpdate(garsavan.Entity.EntYbSysFun entity);
        System.Collections.DictionaryEntry TDelete(garsavan.Entity.EntYbSysFun entity);
    }
}

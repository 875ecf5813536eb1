/*
 * Declares the data contract for EntYbLonginInfo records, found by a string userName. The entity
 * type is written fully qualified, which names the same type as the using directive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbLonginInfo: the public instance methods of garsavan.SqlServerDAL.YbLonginInfoDAL.
    /// </summary>
    public interface IYbLonginInfoDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity share the userName key.
        /// </summary>
        bool Exists(string userName);
        bool Add(garsavan.Entity.EntYbLonginInfo entity);
        bool Update(garsavan.Entity.EntYbLonginInfo entity);
        bool Delete(garsavan.Entity.EntYbLonginInfo entity);
        garsavan.Entity.EntYbLonginInfo GetEntity(string userName);
        List<garsavan.Entity.EntYbLonginInfo> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The page comes back as typed entities, and the total matching count comes back through
        /// the out parameter.
        /// </summary>
        List<garsavan.Entity.EntYbLonginInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        garsavan.Entity.EntYbLonginInfo GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(garsavan.Entity.EntYbLonginInfo entity);
        DictionaryEntry TUpdate(garsavan.Entity.EntYbLonginInfo entity);
        DictionaryEntry TDelete(garsavan.Entity.EntYbLonginInfo entity);
    }
}

/*
 * Declares the data contract for EntYbBuyProduct records, keyed by a long productId. It offers two
 * paging styles: GetBuyProductPaged and GetListBySP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbBuyProduct: the public instance methods of garsavan.SqlServerDAL.YbBuyProductDAL.
    /// </summary>
    public interface IYbBuyProductDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Paging here starts from a row index and returns an untyped DataSet. GetListBySP instead
        /// takes a page number and returns typed entities plus a total.
        /// </summary>
        DataSet GetBuyProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long productId);
        bool Add(EntYbBuyProduct entity);
        bool Update(EntYbBuyProduct entity);
        bool Delete(EntYbBuyProduct entity);
        EntYbBuyProduct GetEntity(long productId);
        List<EntYbBuyProduct> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbBuyProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbBuyProduct GetEntityByFilter(string strFilter);
        /// <summary>
        /// String and string are the same type, so this member matches GetSingleValue elsewhere.
        /// </summary>
        String GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbBuyProduct entity);
        DictionaryEntry TUpdate(EntYbBuyProduct entity);
        DictionaryEntry TDelete(EntYbBuyProduct entity);
    }
}

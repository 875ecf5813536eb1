/*
 * Exposes store product records to remote callers: each method forwards to a single shared
 * IYbProductDAL and returns its result unchanged. Besides the usual entity, list and count calls,
 * it offers two paging paths. GetProductPaged returns a DataSet from a start index, and
 * GetListBySP returns entities with a total count. As a MarshalByRefObject it is reached through a
 * proxy across application domains.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 商城商品表
    /// </summary>
    public class YbProductObject : System.MarshalByRefObject
    {
        /// <summary>
        /// DALFactory creates this on first use of the type, and every instance shares it.
        /// </summary>
        private static readonly IYbProductDAL IybProduct = DALFactory.CreateYbProductDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybProduct.GetDataSet(sql);
        }

        /// <summary>
        /// Start index, page size, sort expression and filter go to the DAL unchanged, and that
        /// layer decides how to interpret them.
        /// </summary>
        public DataSet GetProductPaged(int startIndex,int pageSize,string sortExpress,string strWhere)
        {
            return IybProduct.GetProductPaged(startIndex, pageSize, sortExpress, strWhere);
        }

        /// <summary>
        /// Records are looked up by a long id, here and in GetEntity.
        /// </summary>
        public bool Exists(long id)
        {
            return IybProduct.Exists(id);
        }

        public bool Add(EntYbProduct entity)
        {
            return IybProduct.Add(entity);
        }

        public bool Update(EntYbProduct entity)
        {
            return IybProduct.Update(entity);
        }

        public bool Delete(EntYbProduct entity)
        {
            return IybProduct.Delete(entity);
        }

        public EntYbProduct GetEntity(long id)
        {
            return IybProduct.GetEntity(id);
        }

        public List<EntYbProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybProduct.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL sets total through the out parameter, and it is passed back unchanged.
        /// </summary>
        public List<EntYbProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybProduct.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbProduct GetEntityByFilter(string strFilter)
        {
            return IybProduct.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybProduct.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybProduct.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbProduct entity)
        {
            return IybProduct.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbProduct entity)
        {
            return IybProduct.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbProduct entity)
        {
            return IybProduct.TDelete(entity);
        }

    }
}

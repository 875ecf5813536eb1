/*
 * Exposes data access for EntJProduct records as a remotable object. Every public method hands its
 * arguments unchanged to one shared IJProductDAL and returns that call's result as is, so missing
 * rows, empty filters and failures behave however the DAL handles them. Because the class derives
 * from MarshalByRefObject, a caller in another application domain works through a proxy, and each
 * call runs where this object lives.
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
    /// 商品类别（维护方）
    /// </summary>
    public class JProductObject : System.MarshalByRefObject
    {
        /// <summary>
        /// DALFactory builds this once, when the class is first used, and all instances share it;
        /// if that creation throws, every later use of the type fails with a
        /// TypeInitializationException.
        /// </summary>
        private static readonly IJProductDAL IjProduct = DALFactory.CreateJProductDAL();

        public DataSet GetDataSet(string sql)
        {
            return IjProduct.GetDataSet(sql);
        }


        public bool Exists(string categoryCode)
        {
            return IjProduct.Exists(categoryCode);
        }

        public bool Add(EntJProduct entity)
        {
            return IjProduct.Add(entity);
        }

        public bool Update(EntJProduct entity)
        {
            return IjProduct.Update(entity);
        }

        public bool Delete(EntJProduct entity)
        {
            return IjProduct.Delete(entity);
        }

        public EntJProduct GetEntity(string categoryCode)
        {
            return IjProduct.GetEntity(categoryCode);
        }

        public List<EntJProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IjProduct.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL writes the total count into the out parameter, and it reaches the caller
        /// untouched.
        /// </summary>
        public List<EntJProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IjProduct.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntJProduct GetEntityByFilter(string strFilter)
        {
            return IjProduct.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IjProduct.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IjProduct.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The T-prefixed methods return the DAL's DictionaryEntry without reading it.
        /// </summary>
        public DictionaryEntry TAdd(EntJProduct entity)
        {
            return IjProduct.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntJProduct entity)
        {
            return IjProduct.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntJProduct entity)
        {
            return IjProduct.TDelete(entity);
        }

    }
}

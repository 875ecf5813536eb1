/*
 * Gives remote callers access to product discount records. Every method hands its arguments to one
 * IYbProductDiscountDAL and returns the result unchanged, with no checks, conversions or caching
 * here. Because it derives from MarshalByRefObject, the object is used by reference across
 * application domains through a proxy. No DataSet method is exposed.
 */
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 商品折扣表
    /// </summary>
    public class YbProductDiscountObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Static and readonly, so DALFactory runs once per application domain; a throw there makes
        /// every later use of the type fail with a TypeInitializationException.
        /// </summary>
        private static readonly IYbProductDiscountDAL IybProductDiscount = DALFactory.CreateYbProductDiscountDAL();


        /// <summary>
        /// Exists and GetEntity both take the product type id string as their only argument.
        /// </summary>
        public bool Exists(string productTypeId)
        {
            return IybProductDiscount.Exists(productTypeId);
        }

        public bool Add(EntYbProductDiscount entity)
        {
            return IybProductDiscount.Add(entity);
        }

        public bool Update(EntYbProductDiscount entity)
        {
            return IybProductDiscount.Update(entity);
        }

        public bool Delete(EntYbProductDiscount entity)
        {
            return IybProductDiscount.Delete(entity);
        }

        public EntYbProductDiscount GetEntity(string productTypeId)
        {
            return IybProductDiscount.GetEntity(productTypeId);
        }

        public List<EntYbProductDiscount> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybProductDiscount.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL computes total and returns it through the out parameter; this method only passes
        /// it on.
        /// </summary>
        public List<EntYbProductDiscount> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybProductDiscount.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbProductDiscount GetEntityByFilter(string strFilter)
        {
            return IybProductDiscount.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybProductDiscount.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybProductDiscount.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The DictionaryEntry returned is the DAL's own.
        /// </summary>
        public DictionaryEntry TAdd(EntYbProductDiscount entity)
        {
            return IybProductDiscount.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbProductDiscount entity)
        {
            return IybProductDiscount.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbProductDiscount entity)
        {
            return IybProductDiscount.TDelete(entity);
        }

    }
}

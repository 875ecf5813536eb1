/*
 * Serves card-type records to remote callers through a thin MarshalByRefObject: every method
 * relays its arguments to one shared IYbCardTypeDAL and returns that result as is. No DataSet
 * method is exposed, so reads go through the entity, list, single-value and count calls.
 */
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 卡类型
    /// </summary>
    public class YbCardTypeObject : System.MarshalByRefObject
    {
        /// <summary>
        /// DALFactory builds one DAL instance when the type is first touched, and every instance of
        /// this class reuses it.
        /// </summary>
        private static readonly IYbCardTypeDAL IybCardType = DALFactory.CreateYbCardTypeDAL();


        /// <summary>
        /// Exists and GetEntity both take the card type id string and hand it to the DAL untouched.
        /// </summary>
        public bool Exists(string cardTypeId)
        {
            return IybCardType.Exists(cardTypeId);
        }

        public bool Add(EntYbCardType entity)
        {
            return IybCardType.Add(entity);
        }

        public bool Update(EntYbCardType entity)
        {
            return IybCardType.Update(entity);
        }

        public bool Delete(EntYbCardType entity)
        {
            return IybCardType.Delete(entity);
        }

        public EntYbCardType GetEntity(string cardTypeId)
        {
            return IybCardType.GetEntity(cardTypeId);
        }

        public List<EntYbCardType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybCardType.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL sets total through the out parameter, and it is passed back to the caller
        /// unchanged.
        /// </summary>
        public List<EntYbCardType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybCardType.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbCardType GetEntityByFilter(string strFilter)
        {
            return IybCardType.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybCardType.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybCardType.GetRecordCount(strFilter);
        }

        /// <summary>
        /// Returns whatever DictionaryEntry the DAL builds.
        /// </summary>
        public DictionaryEntry TAdd(EntYbCardType entity)
        {
            return IybCardType.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbCardType entity)
        {
            return IybCardType.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbCardType entity)
        {
            return IybCardType.TDelete(entity);
        }

    }
}

/*
 * Exposes card-record data operations to remote callers by forwarding each call unchanged to one
 * data-access object from DALFactory. Every public method passes its arguments straight to the
 * same-named IGarsaVanCardDAL member and returns its result. The only state is that shared
 * data-access reference, and no call order is required.
 */
using System;
using System.Collections.Generic;
using System.Data;

using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    public class GarsaVanCardObject : MarshalByRefObject//继承MarshalByRefObject类, 才符合定义远程对象的说明
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by all instances in the
        /// AppDomain; if the factory throws, every later use of the class fails with
        /// TypeInitializationException.
        /// </summary>
        private static readonly IGarsaVanCardDAL IybCzCard = DALFactory.CreateGarsaVanCardDAL();
        #region IGarsaVanCardDAL 成员
        public DataSet GetDataSet(string sql)
        {
            return IybCzCard.GetDataSet(sql);
        }
        public bool Exists(long id)
        {
            return IybCzCard.Exists(id);
        }

        public bool Add(EntGarsaVanCard entity)
        {
            return IybCzCard.Add(entity);
        }

        public bool Update(EntGarsaVanCard entity)
        {
            return IybCzCard.Update(entity);
        }

        public bool Delete(EntGarsaVanCard entity)
        {
            return IybCzCard.Delete(entity);
        }

        public EntGarsaVanCard GetEntity(long id)
        {
            return IybCzCard.GetEntity(id);
        }

        public List<EntGarsaVanCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybCzCard.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The data-access call assigns total, and this out parameter hands it back, so a caller
        /// gets the overall count along with the requested page.
        /// </summary>
        public List<EntGarsaVanCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybCzCard.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntGarsaVanCard GetEntityByFilter(string strFilter)
        {
            return IybCzCard.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybCzCard.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybCzCard.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The DictionaryEntry comes from the data-access layer and is returned as is; this class
        /// neither reads nor builds it.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntGarsaVanCard entity)
        {
            return IybCzCard.TAdd(entity);
        }

        public System.Collections.DictionaryEntry TUpdate(EntGarsaVanCard entity)
        {
            return IybCzCard.TUpdate(entity);
        }

        public System.Collections.DictionaryEntry TDelete(EntGarsaVanCard entity)
        {
            return IybCzCard.TDelete(entity);
        }
        #endregion
    }
}

/*
 * Forwards login-log record operations from remote callers to one data-access object supplied by
 * DALFactory. Each method calls the same-named IYbLoginLogDAL member with the same arguments and
 * returns its result untouched. The class adds no checks or state of its own beyond the shared
 * reference, so any call may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    public class YbLoginLogObject : MarshalByRefObject//继承MarshalByRefObject类, 才符合定义远程对象的说明
    {
        /// <summary>
        /// Initialised once per AppDomain when the class is first touched and reused by every
        /// instance; a factory failure here surfaces as TypeInitializationException on any later
        /// use of the class.
        /// </summary>
        private static readonly IYbLoginLogDAL IybLoginLog = DALFactory.CreateYbLoginLogDAL();
        #region IYbLoginLogDAL 成员
        public DataSet GetDataSet(string sql)
        {
            return IybLoginLog.GetDataSet(sql);
        }
        public bool Exists(long id)
        {
            return IybLoginLog.Exists(id);
        }

        public bool Add(EntYbLoginLog entity)
        {
            return IybLoginLog.Add(entity);
        }

        public bool Update(EntYbLoginLog entity)
        {
            return IybLoginLog.Update(entity);
        }

        public bool Delete(EntYbLoginLog entity)
        {
            return IybLoginLog.Delete(entity);
        }

        public EntYbLoginLog GetEntity(long id)
        {
            return IybLoginLog.GetEntity(id);
        }

        public List<EntYbLoginLog> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybLoginLog.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// Paging arguments go through unchanged, and the total written by the data-access call is
        /// copied into this method's out parameter before it returns.
        /// </summary>
        public List<EntYbLoginLog> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybLoginLog.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbLoginLog GetEntityByFilter(string strFilter)
        {
            return IybLoginLog.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybLoginLog.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybLoginLog.GetRecordCount(strFilter);
        }

        /// <summary>
        /// Like TUpdate and TDelete, this relays the data-access layer's DictionaryEntry without
        /// inspecting its key or value.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbLoginLog entity)
        {
            return IybLoginLog.TAdd(entity);
        }

        public System.Collections.DictionaryEntry TUpdate(EntYbLoginLog entity)
        {
            return IybLoginLog.TUpdate(entity);
        }

        public System.Collections.DictionaryEntry TDelete(EntYbLoginLog entity)
        {
            return IybLoginLog.TDelete(entity);
        }
        #endregion
    }
}

/*
 * Relays network-game record operations from remote callers to one IYbNetGameDAL. Each method
 * passes its arguments on unchanged and returns the DAL's result, adding no validation or caching.
 * Through MarshalByRefObject, a caller in another application domain holds a proxy, and the calls
 * run here.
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
    /// 网游类
    /// </summary>
    public class YbNetGameObject : System.MarshalByRefObject
    {
        /// <summary>
        /// DALFactory builds this on first use of the type, and all instances share it; if that
        /// call throws, later uses fail with a TypeInitializationException.
        /// </summary>
        private static readonly IYbNetGameDAL IybNetGame = DALFactory.CreateYbNetGameDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybNetGame.GetDataSet(sql);
        }

        /// <summary>
        /// Exists and GetEntity take the game id as a long.
        /// </summary>
        public bool Exists(long netGameId)
        {
            return IybNetGame.Exists(netGameId);
        }

        public bool Add(EntYbNetGame entity)
        {
            return IybNetGame.Add(entity);
        }

        public bool Update(EntYbNetGame entity)
        {
            return IybNetGame.Update(entity);
        }

        public bool Delete(EntYbNetGame entity)
        {
            return IybNetGame.Delete(entity);
        }

        public EntYbNetGame GetEntity(long netGameId)
        {
            return IybNetGame.GetEntity(netGameId);
        }

        public List<EntYbNetGame> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybNetGame.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The out total comes from the DAL and is returned to the caller unchanged.
        /// </summary>
        public List<EntYbNetGame> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybNetGame.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbNetGame GetEntityByFilter(string strFilter)
        {
            return IybNetGame.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybNetGame.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybNetGame.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The DictionaryEntry from the DAL is returned without being read.
        /// </summary>
        public DictionaryEntry TAdd(EntYbNetGame entity)
        {
            return IybNetGame.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbNetGame entity)
        {
            return IybNetGame.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbNetGame entity)
        {
            return IybNetGame.TDelete(entity);
        }

    }
}

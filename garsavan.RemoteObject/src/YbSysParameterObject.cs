/*
 * Offers remote access to YbSysParameter records, each identified by a string userName. Deriving
 * from MarshalByRefObject means a caller in another application domain reaches the instance
 * through a proxy, and the methods execute where it lives. Every public method passes its
 * arguments unchanged to one shared data-access object from DALFactory and returns that object's
 * result. Checks and database work all happen behind that interface.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;
using System.Data;

/*远程对象层*/
namespace garsavan.RemoteObject
{
    /// <summary>
    /// 数据访问类:YbSysParameter
    /// </summary>
    public class YbSysParameterObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly, so it is built once per application domain when the class is first used
		/// and shared by all instances and concurrent calls. A factory exception here leaves the
		/// class unusable in that domain.
		/// </summary>
		private static readonly IYbSysParameterDAL IybSysParameter =DALFactory.CreateYbSysParameterDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The query text is forwarded unchanged, and the DataSet is returned as the data layer
            // built it.
            return IybSysParameter.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // userName is the key that Exists and GetEntity both pass straight to the data layer.
            return IybSysParameter.Exists(userName);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbSysParameter entity)
        {
            // Each write method sends the full entity and returns the data layer's bool unchanged.
            return IybSysParameter.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbSysParameter entity)
        {
            return IybSysParameter.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbSysParameter entity)
        {
            return IybSysParameter.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbSysParameter GetEntity(string userName)
        {
            return IybSysParameter.GetEntity(userName);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbSysParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The row limit, filter and ordering strings go through untouched, so the data layer
            // sets their meaning.
            return IybSysParameter.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbSysParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The out value total comes only from the forwarded call.
            return IybSysParameter.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbSysParameter GetEntityByFilter(string strFilter)
        {
            return IybSysParameter.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybSysParameter.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybSysParameter.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbSysParameter entity)
        {
            // TAdd, TUpdate and TDelete return the DictionaryEntry created by the data layer,
            // unchanged.
            return IybSysParameter.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbSysParameter entity)
        {
            return IybSysParameter.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbSysParameter entity)
        {
            return IybSysParameter.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}

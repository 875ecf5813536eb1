/*
 * Gives remote callers access to YbUserType records, which are keyed by an int typeID. Deriving
 * from MarshalByRefObject lets a caller in another application domain use the instance through a
 * proxy while its methods run where it lives. Each public method hands its arguments unchanged to
 * one shared data-access object from DALFactory and returns that object's result. All querying and
 * transaction work happens behind that interface.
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
    /// 数据访问类:YbUserType
    /// </summary>
    public class YbUserTypeObject : MarshalByRefObject
    {
		/// <summary>
		/// Built once per application domain when the class is first used and shared by every
		/// instance and concurrent call. If the factory throws here, the class cannot be used in
		/// that domain.
		/// </summary>
		private static readonly IYbUserTypeDAL IybUserType =DALFactory.CreateYbUserTypeDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text goes through unchanged, and the DataSet is returned directly.
            return IybUserType.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int typeID)
        {
            // typeID is an int here, unlike the long or string keys of the other record types, and
            // is passed straight on.
            return IybUserType.Exists(typeID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbUserType entity)
        {
            // Add, Update and Delete pass the complete entity and return the data layer's bool.
            return IybUserType.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUserType entity)
        {
            return IybUserType.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbUserType entity)
        {
            return IybUserType.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbUserType GetEntity(int typeID)
        {
            return IybUserType.GetEntity(typeID);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbUserType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are forwarded as received, so the data layer sets
            // their limits.
            return IybUserType.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbUserType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The out value total is assigned only by the forwarded call.
            return IybUserType.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbUserType GetEntityByFilter(string strFilter)
        {
            return IybUserType.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybUserType.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybUserType.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbUserType entity)
        {
            // The transactional methods return the DictionaryEntry produced by the data layer,
            // unchanged.
            return IybUserType.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUserType entity)
        {
            return IybUserType.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbUserType entity)
        {
            return IybUserType.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}

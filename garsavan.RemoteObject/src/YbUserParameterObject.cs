/*
 * Exposes YbUserParameter records to remote callers, each keyed by a string userName. Because the
 * class derives from MarshalByRefObject, a caller in another application domain uses a proxy, and
 * the work runs where the instance lives. Every method passes its arguments unchanged to one
 * shared data-access object from DALFactory and returns that object's result. This layer keeps no
 * state of its own beyond that object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

/*远程对象层*/
namespace garsavan.RemoteObject
{
    /// <summary>
    /// 数据访问类:YbUserParameter
    /// </summary>
    public class YbUserParameterObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly: created once per application domain on the class's first use and shared
		/// by all instances and calls. A factory failure makes the class unusable in that domain.
		/// </summary>
		private static readonly IYbUserParameterDAL IybUserParameter =DALFactory.CreateYbUserParameterDAL();
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // The userName key is forwarded as given, and the data layer's bool is returned.
            return IybUserParameter.Exists(userName);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbUserParameter entity)
        {
            // Each write method hands over the whole entity and returns the success flag
            // unchanged.
            return IybUserParameter.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUserParameter entity)
        {
            return IybUserParameter.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbUserParameter entity)
        {
            return IybUserParameter.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbUserParameter GetEntity(string userName)
        {
            return IybUserParameter.GetEntity(userName);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbUserParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The limit, filter and ordering text pass through without change.
            return IybUserParameter.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbUserParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is set only inside the forwarded call, which also supplies the list.
            return IybUserParameter.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbUserParameter GetEntityByFilter(string strFilter)
        {
            return IybUserParameter.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybUserParameter.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybUserParameter.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbUserParameter entity)
        {
            // Each T-prefixed call returns the DictionaryEntry pair made by the data layer.
            return IybUserParameter.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUserParameter entity)
        {
            return IybUserParameter.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbUserParameter entity)
        {
            return IybUserParameter.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}

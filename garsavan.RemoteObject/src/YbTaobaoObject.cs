/*
 * Lets remote callers read and change YbTaobao records, keyed by a string userName. The class
 * derives from MarshalByRefObject, so callers in another application domain work through a proxy,
 * and the calls run where the instance lives. Each method forwards its arguments unchanged to a
 * single shared data-access object from DALFactory and returns that result. Any validation or
 * transaction logic lives behind that interface.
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
    /// 数据访问类:YbTaobao
    /// </summary>
    public class YbTaobaoObject : MarshalByRefObject
    {
		/// <summary>
		/// One shared instance per application domain, created when the class is first used. If the
		/// factory throws at that point, the type is unusable in that domain.
		/// </summary>
		private static readonly IYbTaobaoDAL IybTaobao =DALFactory.CreateYbTaobaoDAL();
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // userName is passed unchanged; Exists and GetEntity both look records up by it.
            return IybTaobao.Exists(userName);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbTaobao entity)
        {
            // Add, Update and Delete relay the whole entity and return the data layer's success
            // flag.
            return IybTaobao.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbTaobao entity)
        {
            return IybTaobao.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbTaobao entity)
        {
            return IybTaobao.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbTaobao GetEntity(string userName)
        {
            return IybTaobao.GetEntity(userName);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbTaobao> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are forwarded as received.
            return IybTaobao.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbTaobao> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Only the forwarded call assigns total.
            return IybTaobao.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbTaobao GetEntityByFilter(string strFilter)
        {
            return IybTaobao.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybTaobao.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybTaobao.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbTaobao entity)
        {
            // The transactional calls return the DictionaryEntry built by the data layer without
            // reading it.
            return IybTaobao.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbTaobao entity)
        {
            return IybTaobao.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbTaobao entity)
        {
            return IybTaobao.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}

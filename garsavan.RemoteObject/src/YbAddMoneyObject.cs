/*
 * Offers remote access to YbAddMoney records, which are keyed by a long id. As a
 * MarshalByRefObject, the instance is used through a proxy by callers in other application
 * domains, and its methods run where it was created. Every method forwards its arguments unchanged
 * to a single shared data-access object from DALFactory and returns that object's result. Any
 * rules about ids, filters or transactions are enforced behind that interface, not here.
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
    /// 数据访问类:YbAddMoney
    /// </summary>
    public class YbAddMoneyObject : MarshalByRefObject
    {
		/// <summary>
		/// Static and readonly: one instance per application domain, made when the class is first
		/// touched and shared by all callers. A factory exception at that point leaves the type
		/// unusable in that domain.
		/// </summary>
		private static readonly IYbAddMoneyDAL IybAddMoney =DALFactory.CreateYbAddMoneyDAL();
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // The long id is passed through, and the data layer's true or false is returned.
            return IybAddMoney.Exists(id);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbAddMoney entity)
        {
            // Add, Update and Delete each give the whole entity to the data layer and relay its
            // bool.
            return IybAddMoney.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbAddMoney entity)
        {
            return IybAddMoney.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbAddMoney entity)
        {
            return IybAddMoney.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAddMoney GetEntity(long id)
        {
            // The entity for this id is returned exactly as the data layer supplies it.
            return IybAddMoney.GetEntity(id);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbAddMoney> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy reach the data layer unchanged, so it decides how
            // they are interpreted.
            return IybAddMoney.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Only the forwarded call sets total; this method adds no paging logic of its own.
            return IybAddMoney.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAddMoney GetEntityByFilter(string strFilter)
        {
            return IybAddMoney.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybAddMoney.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybAddMoney.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbAddMoney entity)
        {
            // The DictionaryEntry from each transactional call is relayed to the caller without
            // being read here.
            return IybAddMoney.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbAddMoney entity)
        {
            return IybAddMoney.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbAddMoney entity)
        {
            return IybAddMoney.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}

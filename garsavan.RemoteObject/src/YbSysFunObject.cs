/*
 * Gives remote access to EntYbSysFun records, identified by a string sysId, through IYbSysFunDAL.
 * Each method makes one call on a static data-access object that DALFactory builds once per
 * AppDomain, passing the arguments and returning the result unchanged. There is no GetDataSet
 * member here.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.IDAL;
using garsavan.Factory;
using garsavan.Entity;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// A failure inside CreateYbSysFunDAL surfaces as TypeInitializationException on first use of
    /// this class. The same exception is raised on every use after that in the same AppDomain.
    /// </summary>
    public class YbSysFunObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbSysFunDAL IybSysFun = Factory.DALFactory.CreateYbSysFunDAL();

        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sysId)
        {
            // sysId is not validated here; empty or null values reach the DAL unchanged.
            return IybSysFun.Exists(sysId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbSysFun entity)
        {
            return IybSysFun.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbSysFun entity)
        {
            return IybSysFun.Update(entity);
        }

        public bool Delete(EntYbSysFun entity)
        {
            return IybSysFun.Delete(entity);
        }

        public EntYbSysFun GetEntity(string sysId)
        {
            return IybSysFun.GetEntity(sysId);
        }

        public List<EntYbSysFun> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybSysFun.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbSysFun> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The DAL fills total, which is returned to the caller unaltered.
            return IybSysFun.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbSysFun GetEntityByFilter(string strFilter)
        {
            return IybSysFun.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybSysFun.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybSysFun.GetRecordCount(strFilter);
        }

        public DictionaryEntry TAdd(EntYbSysFun entity)
        {
            // TAdd, TUpdate and TDelete each return the DictionaryEntry the DAL produces, without
            // inspecting it.
            return IybSysFun.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbSysFun entity)
        {
            return IybSysFun.TUpdate(entity);
        }

        public DictionaryEntry TDelete(EntYbSysFun entity)
        {
            return IybSysFun.TDelete(entity);
        }
        #endregion  成员方法
    }
}

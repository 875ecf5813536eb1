/*
 * Forwards shop-rate queries (raw SQL and paged reads) to a remote object created for each
 * instance from ConstsUtil.LoginUrl, and returns its DataSets unchanged.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class ShopRateManager
    {
        YbShopRateObject shopRateObject = (YbShopRateObject)Activator.GetObject(typeof(YbShopRateObject), ConstsUtil.LoginUrl + "ybShopRateMessage");

        public DataSet GetDataSet(string sql)
        {
            return shopRateObject.GetDataSet(sql);
        }

        /// <summary>
        /// The start index, page size, sort text and filter are passed through without any checks.
        /// </summary>
        public DataSet GetShopRatePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            return shopRateObject.GetShopRatePaged(startIndex, pageSize, sortExpress, strWhere);
        }
 
    }
}

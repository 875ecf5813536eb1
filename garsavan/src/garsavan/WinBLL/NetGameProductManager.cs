/*
 * Gives the Windows client access to net game product records through a .NET Remoting proxy of
 * YbNetGameProductObject, created at ConstsUtil.LoginUrl + "ybNetGameProductMessage" when the
 * manager is constructed. Every method forwards to that proxy and returns its result, so network
 * and database errors surface as exceptions from these calls.
 */
using System;
using System.Data;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
namespace garsavan.WinBLL
{
    /// <summary>
    /// 网游产品管理
    /// </summary>
    public class NetGameProductManager
    {
        /// <summary>
        /// 网游产品管理
        /// </summary>
        YbNetGameProductObject netgameproductObject = (YbNetGameProductObject)Activator.GetObject(typeof(YbNetGameProductObject), ConstsUtil.LoginUrl + "ybNetGameProductMessage");
        /// <summary>
        /// 根据自定义Sql得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL text is run on the remote side without any change or escaping.
            return netgameproductObject.GetDataSet(sql);
        }

        /// <summary>
        /// 得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet()
        {
            // Returns every row and column of ybNetGameProduct.
            string sql = "select * from ybNetGameProduct";
            return netgameproductObject.GetDataSet(sql);
        }

        /// <summary>
        /// 添加网游产品
        /// </summary>
        /// <param name="NetGameProduct"></param>
        /// <returns></returns>
        public bool Add(EntYbNetGameProduct NetGameProduct)
        {
            return netgameproductObject.Add(NetGameProduct);
        }

        /// <summary>
        /// 判断网游产品是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Exists(long id)
        {
            // The existence check is keyed by the numeric product id.
            return netgameproductObject.Exists(id);
        }

        /// <summary>
        /// 删除网游产品
        /// </summary>
        /// <param name="NetGameProduct"></param>
        /// <returns></returns>
        public bool Delete(EntYbNetGameProduct NetGameProduct)
        {
            // Returns the remote object's success flag for the delete.
            return netgameproductObject.Delete(NetGameProduct);
        }
        /// <summary>
        /// 更新网游产品信息
        /// </summary>
        /// <param name="NetGameProduct"></param>
        /// <returns></returns>
        public bool Update(EntYbNetGameProduct NetGameProduct)
        {
            // Returns the remote object's success flag for the update.
            return netgameproductObject.Update(NetGameProduct);
        }
    }
}

/*
 * Reads purchase records directly through a SQL Server data access class instead of a remote
 * object, either by raw query or by id.
 */
using System.Data;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.SqlServerDAL;

namespace garsavan.WinBLL.WebSite
{
    public class BuyProductManager
    {
        /// <summary>
        /// The field is typed as the interface but is bound here to the concrete class.
        /// </summary>
        IYbBuyProductDAL buyproductdal = new YbBuyProductDAL();
        public DataSet GetDataSet(string sql)
        {
            return buyproductdal.GetDataSet(sql);
        }
        public EntYbBuyProduct GetEntity(long id)
        {
            return buyproductdal.GetEntity(id);
        }
    }
}

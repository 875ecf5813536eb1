/*
 * Builds SQL over ybProduct for amount and channel lists and runs it through a remote product
 * object, and also forwards raw queries, filtered lookups and paged reads. Text values are quoted
 * through ToSqlText, and amounts are normalised through ToSqlNumber before they go into the query
 * strings.
 */
using System;
using System.Globalization;
using garsavan.Entity;
using garsavan.RemoteObject;
using garsavan.Utility;
using System.Data;
namespace garsavan.WinBLL
{
    public class ProductManager
    {
        /// <summary>
        /// 取运营商的金额分类
        /// </summary>
        /// <param name="operatorName">运营商名称</param>
        public DataSet GetProductMoney(string operatorName)
        {
            // Only products flagged online are listed, with one row per distinct Cost, highest
            // first.
            string sqlstr = "select distinct Cost from ybProduct where  OperatorName = '{0}' and online=1 order by Cost Desc ";
            sqlstr = string.Format(sqlstr, ToSqlText(operatorName));
            return productObject.GetDataSet(sqlstr);            
        }        
        
        /// <summary>
        /// 取渠道
        /// </summary>
        /// <param name="money">金额</param>
        /// <param name="Operator">运营商名称</param>
        public DataSet GetProductInterface(string money,string Operator)
        {
            string sqlstr = "";
            // A money value of "0" lists online channel names other than the excluded one, and the
            // OR clause also adds the default channel whatever its online flag, because AND binds
            // first. The operator is ignored in this case.
            if (money == "0")
            {
                sqlstr = "select distinct InterfaceName from ybProduct  where InterfaceName <> '腾讯' and  online=1 or InterfaceName='默认渠道'";
            }
            else
            {
                sqlstr = "select distinct InterfaceName from ybProduct  where  InterfaceName <> '腾讯' and online=1  and cost=" + ToSqlNumber(money);
                // An empty operator keeps the cost-only query; a non-empty one replaces it with a
                // query that is also limited to that operator.
                if (Operator != "")
                {
                    sqlstr ="select distinct InterfaceName from ybProduct  where  InterfaceName <> '腾讯'and OperatorName = '{0}' and online=1  and cost=" + ToSqlNumber(money);
                    sqlstr = string.Format(sqlstr, ToSqlText(Operator));
                }
            }

            return productObject.GetDataSet(sqlstr);
        }

        private static string ToSqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so "A'B"
            // becomes "A''B"; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string ToSqlNumber(string value)
        {
            decimal number;
            // The value is parsed with the invariant culture and number style, so "1,000" becomes
            // 1000 and "12.50" stays 12.50. A value that cannot be parsed, such as "abc", puts the
            // literal NULL into the query instead.
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        public EntYbProduct GetProductEnt(string filter)
        {
            return productObject.GetEntityByFilter(filter);
        }
        /// <summary>
        /// This field initialiser runs when the instance is created, before any method runs, so the
        /// methods above can use it despite its position.
        /// </summary>
        YbProductObject productObject = (YbProductObject)Activator.GetObject(typeof(YbProductObject), ConstsUtil.LoginUrl + "ybProductMessage");

        public DataSet GetDataSet(string sql)
        {
            return productObject.GetDataSet(sql);
        }
        
        /// <summary>
        ///基础表分页
        /// </summary>
        public DataSet GetProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The paging arguments and the raw filter go to the remote object unchanged.
            return productObject.GetProductPaged(startIndex, pageSize, sortExpress, strWhere);

        }
    }
}

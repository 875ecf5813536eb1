// Stand-in for the shop's web site (http://localhost:6666/): answers the acts the client layer
// posts (act=<act>&data=<url-encoded data>) whatever the page: the user settings acts keep each
// member's settings in memory, and "getalldata" reads the member's profile from the database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using garsavan.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace garsavan.Stubs
{
    public class WebSite
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");
        private readonly Dictionary<string, string> configs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string sessionUser = "";

        public void Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Host.Serve(listener, Answer);
        }

        private string Answer(HttpListenerRequest request)
        {
            string body = new StreamReader(request.InputStream, Encoding.ASCII).ReadToEnd();
            string act = "", data = "";
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                string value = Decode(pair.Substring(eq + 1));
                if (pair.StartsWith("act=")) act = value;
                if (pair.StartsWith("data=")) data = value;
            }
            lock (configs)
            {
                switch (act)
                {
                    case "add.userconfig":
                    case "update.userconfig":
                        sessionUser = (string)JObject.Parse(data)["UserName"] ?? "";
                        configs[sessionUser] = data;
                        return "success";
                    case "get.userconfig.username":
                        return configs.ContainsKey(sessionUser) ? configs[sessionUser] : "";
                    case "getalldata":
                        return AllData((string)JObject.Parse(data)["UserName"]);
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The member's row joined with its Taobao binding, user type, shop and system settings.
        /// </summary>
        private static string AllData(string userName)
        {
            List<SqlMetaData> p = new List<SqlMetaData> { new SqlMetaData("@userName", userName, DbType.AnsiString, false) };
            DataTable table = DbHelper.GetDataTable("select * from YbUser as A left join YbTaobao as B on A.UserName=B.UserName"
                + " left join YbUserType as E on A.UserTypeID=E.TypeID left join YbShopParameter as F on A.UserName=F.UserName"
                + " left join YbSysParameter as G on A.UserName=G.UserName where A.UserName=@userName", DbHelper.CreateParameter(p));
            if (table.Rows.Count == 0)
                return "";
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return JsonConvert.SerializeObject(ds);
        }

        /// <summary>
        /// The client posts UTF-8 (the older layer) or GB2312 (garsavan.WinBLL) escapes.
        /// </summary>
        private static string Decode(string value)
        {
            byte[] bytes = HttpUtility.UrlDecodeToBytes(value);
            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (ArgumentException)
            {
                return gb2312.GetString(bytes);
            }
        }
    }
}

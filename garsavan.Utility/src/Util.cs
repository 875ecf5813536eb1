using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace garsavan.Utility
{
    public class Util
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// The time now as 14 digits, yyyyMMddHHmmss (order ids start with it).
        /// </summary>
        public static string GetDateToString()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// A random text of the given length: kind 1 digits, 2 lower-case letters, any other kind
        /// both.
        /// </summary>
        public static string RandomInStrLower(int length, int kind)
        {
            string chars = kind == 1 ? "0123456789" : kind == 2 ? "abcdefghijklmnopqrstuvwxyz" : "0123456789abcdefghijklmnopqrstuvwxyz";
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length; i++)
                    sb.Append(chars[random.Next(chars.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The head of a fixed-line number that holds its area code (the first four digits).
        /// </summary>
        public static string SplitMobileNum(string num)
        {
            num = num.Replace("-", "").Trim();
            return num.Length > 4 ? num.Substring(0, 4) : num;
        }

        /// <summary>
        /// 0 移动, 1 电信, 2 联通.
        /// </summary>
        public static string OperatorIDToName(int id)
        {
            switch (id)
            {
                case 0: return "移动";
                case 1: return "电信";
                case 2: return "联通";
                default: return "";
            }
        }

        public static int OperatorNameToID(string name)
        {
            if (name.Contains("移动")) return 0;
            if (name.Contains("电信")) return 1;
            if (name.Contains("联通")) return 2;
            return -1;
        }

        /// <summary>
        /// Requests the address and returns the reply's text.
        /// </summary>
        public static string GetPost(string url)
        {
            return new PostHelper().FileGetContent(url);
        }

        /// <summary>
        /// Saves what the address serves as dir + fileName.
        /// </summary>
        public static void DownAutoUpdateFile(string url, string dir, string fileName)
        {
            Directory.CreateDirectory(dir);
            using (WebClient client = new WebClient())
                client.DownloadFile(url, Path.Combine(dir, fileName));
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// The hardware address of the first network card that is up, not the loopback.
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.OperationalStatus == OperationalStatus.Up)
                    return nic.GetPhysicalAddress().ToString();
            }
            return "";
        }

        /// <summary>
        /// The sheets of an Excel workbook (column Table_Name), read through the Jet provider.
        /// </summary>
        public static DataTable GetExcelTableName(string fileName)
        {
            OleDbConnectionStringBuilder o = new OleDbConnectionStringBuilder();
            o.DataSource = fileName;
            o.Provider = "Microsoft.Jet.OLEDB.4.0";
            o.Add("Extended Properties", "Excel 8.0");
            using (OleDbConnection conn = new OleDbConnection(o.ConnectionString))
            {
                conn.Open();
                return conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            }
        }
    }
}

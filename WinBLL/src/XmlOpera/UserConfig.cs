/*
 * Keeps a user's personal settings in a local XML file under the application's Config folder. The
 * file's /UserInfo/Infos element holds one EntUserconfig object as JSON text. Reads and both
 * writes share one static XmlDocument and lock on it, so only one of them uses it at a time. If
 * the file is missing, each method first writes a skeleton with an empty Infos element.
 */
using System.Xml;
using System.Windows.Forms;
using garsavan.Utility;
using garsavan.Entity;
using Newtonsoft.Json;


namespace WinBLL.XmlOpera
{
    /// <summary>
    /// 用户设置的操作类
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// One document reused by every call, which is why each method locks on it. A null
        /// XmlResolver keeps loading from resolving external resources.
        /// </summary>
        private static XmlDocument doc = new XmlDocument { XmlResolver = null };

        /// <summary>
        /// 获取本地  个性化设置
        /// </summary>
        public static EntUserconfig GetUserConfig()
        {
            string path = Application.StartupPath + "\\Config\\UserConfig.xml";
            lock (doc)
            {
                if (Util.FileExists(path))
                {
                    doc.Load(path);
                }
                else
                {

                    doc.LoadXml(@"<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(path);
                }
                // A newly created skeleton has an empty Infos element, so the result here is ""
                // and a default EntUserconfig is returned.
                string inne = doc.SelectSingleNode(@"/UserInfo/Infos").InnerText;
                if (inne != null && inne != "")
                {
                    // The as-cast yields null when the stored JSON is the literal null, and that
                    // case also falls back to a new default object.
                    EntUserconfig entuserconfig = JsonConvert.DeserializeObject(inne, typeof(EntUserconfig)) as EntUserconfig;
                    if (entuserconfig != null)
                    {
                        return entuserconfig;
                    }
                    else
                    {
                        return new EntUserconfig();
                    }
                }
                else
                {
                    return new EntUserconfig();
                }
            }
        }

        /// <summary>
        /// 保存用户个性化设置信息
        /// </summary>
        public static void InnerUserConfig(EntUserconfig entuserconfig)
        {
            string path = Application.StartupPath + "/Config/UserConfig.xml";
            lock (doc)
            {
                if (!Util.FileExists(path))
                {

                    doc.LoadXml(@"<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(path);
                }
                // Loading the file again keeps any other child nodes, so the save below replaces
                // only the Infos text.
                doc.Load(path);
                string json = JsonConvert.SerializeObject(entuserconfig);
                // Setting InnerText escapes characters such as < and &, so the JSON is stored as
                // plain text and read back unchanged by GetUserConfig.
                doc.SelectSingleNode(@"/UserInfo/Infos").InnerText = json.ToString();
                doc.Save(path);
            }
        }

        /// <summary>
        /// Stores the given string unparsed. GetUserConfig later deserialises it, so text that is
        /// not valid JSON makes that read throw.
        /// </summary>
        public static void InnerUserConfig(string json)
        {
            string path = Application.StartupPath + "/Config/UserConfig.xml";
            lock (doc)
            {
                if (!Util.FileExists(path))
                {

                    doc.LoadXml(@"<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(path);
                }
                doc.Load(path);
                doc.SelectSingleNode(@"/UserInfo/Infos").InnerText = json;
                doc.Save(path);
            }
        }
    }
}

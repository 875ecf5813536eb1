/*
 * Stores user settings as one JSON string inside the Infos element of Config\UserConfig.xml under
 * the application folder. GetUserConfig loads the file, first creating it with an empty Infos if
 * it is missing, and turns the text into an EntUserconfig. Both InnerUserConfig overloads write
 * JSON into that element and save. All three lock the one shared XmlDocument, so calls through
 * this class do not interleave on it, and the Config folder must already exist for any save to
 * succeed.
 */
using garsavan.Entity;
using garsavan.Utility;
using System.Xml;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace garsavan.WinBLL.XMLOperta
{
    public class UserConfig
    {
        /// <summary>
        /// This single document is shared by every call and also serves as the lock; each call
        /// reloads or replaces its contents, so nothing read earlier carries over between calls.
        /// </summary>
        private static XmlDocument doc = new XmlDocument();
        #region 获取系统参数
        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <returns></returns>
        public static EntUserconfig GetUserConfig()
        {
            // This path uses backslashes while the save methods use forward slashes; on Windows
            // both name the same file.
            string xmlFileName = Application.StartupPath + "\\Config\\UserConfig.xml";
            lock (doc)
            {
                if (Util.FileExists(xmlFileName))
                {
                    doc.Load(xmlFileName);
                }
                else
                {
                    // The seed document has an empty Infos element, so the read below gets an
                    // empty string and falls through to a default EntUserconfig.
                    doc.LoadXml("<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(xmlFileName);
                }
                // The file must contain /UserInfo/Infos; if it does not, SelectSingleNode returns
                // null and reading InnerText throws.
                string strXml = doc.SelectSingleNode("/UserInfo/Infos").InnerText;
                if (strXml != null && strXml != "")
                {
                    // JSON null deserializes to null, and the as-cast gives null for any result
                    // that is not an EntUserconfig; in both cases a default instance is returned.
                    EntUserconfig entuserconfig = JsonConvert.DeserializeObject(strXml, typeof(EntUserconfig)) as EntUserconfig;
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
        #endregion

        #region 保存系统参数
        /// <summary>
        /// 保存系统参数
        /// </summary>
        /// <param name="entuserconfig"></param>
        public static void InnerUserConfig(EntUserconfig entuserconfig)
        {
            string xmlFileName = Application.StartupPath + "/Config/UserConfig.xml";
            lock (doc)
            {
                if (!Util.FileExists(xmlFileName))
                {
                    doc.LoadXml("<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(xmlFileName);
                }
                // The file is loaded even right after it was created, so the element is always
                // taken from the stored file; the whole serialized text then replaces whatever
                // Infos held.
                doc.Load(xmlFileName);
                string strXml = JsonConvert.SerializeObject(entuserconfig);
                doc.SelectSingleNode("/UserInfo/Infos").InnerText = strXml;
                doc.Save(xmlFileName);
            }
        }
        /// <summary>
        /// 保存系统参数
        /// </summary>
        /// <param name="json"></param>
        public static void InnerUserConfig(string json)
        {
            string xmlFileName = Application.StartupPath + "/Config/UserConfig.xml";
            lock (doc)
            {
                if (!Util.FileExists(xmlFileName))
                {
                    doc.LoadXml("<?xml version='1.0' encoding='gb2312'?><UserInfo><Infos></Infos></UserInfo>");
                    doc.Save(xmlFileName);
                }
                doc.Load(xmlFileName);
                // The string is stored without checking it; if it is not valid JSON, a later
                // GetUserConfig throws while deserializing it.
                doc.SelectSingleNode("/UserInfo/Infos").InnerText = json;
                doc.Save(xmlFileName);
            }
        }
        #endregion
    }
}

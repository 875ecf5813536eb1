/*
 * Sends form-encoded POST requests to the server and returns the reply text, and wraps that for
 * reading and saving a user's settings. GetContent encodes an action name and a payload string as
 * act and data fields. It posts them with cookies from a static container that is shared by every
 * call and replaced on the "user.login" action. A reply of "0" is raised as a
 * SessionFailureException. UserConfigManager serialises EntUserconfig to JSON and treats only the
 * reply "success" as success.
 */
using System.Text;
using System.IO;
using System.Net;
using garsavan.Utility;
using System.Web;
using garsavan.Entity;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace WinBLL
{
    public class Placeholder
    {
    }

    /// <summary>
    /// 这是一个提供Ajax功能的类
    /// 通过GetContent方法获得返回的字符串
    /// 请求失败时返回空字符串；服务器返回"0"时抛出SessionFailureException,提示登录超时
    /// </summary>
    public class AjaxHelper
    {
        /// <summary>
        /// Returns the full reply body decoded as UTF-8, or "" if any step of the request fails.
        /// </summary>
        public static string GetContent(string act, string data, string url)
        {
            if (act == "user.login")
            {
                // A login starts a new cookie container and drops any earlier session cookies.
                // Until the first login, cookiecontainer stays null.
                cookiecontainer = new CookieContainer();
            }

            // An exception in the try block leaves ret as "", so callers get an empty string and
            // no exception.
            string ret = "";
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            Stream streamT = null;
            StreamReader streamReader = null;
            Stream stream = null;
            try
            {
                string contentformat = "act={0}&data={1}";
                Encoding encoding = Encoding.UTF8;
                // Only data is URL-encoded, and act is inserted as given. For example, act
                // "add.userconfig" with data {"a":1} gives
                // act=add.userconfig&data=%7b%22a%22%3a1%7d.
                byte[] byteData = encoding.GetBytes(string.Format(contentformat, act, HttpUtility.UrlEncode(data)));
                // This is a process-wide setting, so every later request sends its body without
                // waiting for a 100-Continue reply.
                ServicePointManager.Expect100Continue = false;
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.CookieContainer = cookiecontainer;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.KeepAlive = false;
                // The length is the count of encoded bytes, which differs from the character count
                // when the payload has non-ASCII text.
                httpWebRequest.ContentLength = byteData.Length;
                stream = httpWebRequest.GetRequestStream();
                stream.Write(byteData, 0, byteData.Length);
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                streamT = httpWebResponse.GetResponseStream();
                streamReader = new StreamReader(streamT, Encoding.UTF8);
                ret = streamReader.ReadToEnd();
            }
            catch
            {
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
                if (streamT != null)
                {
                    streamT.Dispose();
                }
                if (streamReader != null)
                {
                    streamReader.Dispose();
                }
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            // The check sits outside the try block, so this exception reaches the caller and is
            // not swallowed by the empty catch.
            if (ret == "0")
            {
                throw new SessionFailureException("登陆超时！请重新登录！");
            }
            return ret;
        }

        /// <summary>
        /// Static, so every caller and thread shares one session's cookies.
        /// </summary>
        public static CookieContainer cookiecontainer = null;
    }

    /// <summary>
    /// 用户个性化设置控制类
    /// </summary>
    public class UserConfigManager
    {
        public string GetUserConfigByUid()
        {
            // Sends no user identifier, so the server can tell who is asking only from the shared
            // cookies. Returns the raw reply, or "" on failure.
            string data = AjaxHelper.GetContent("get.userconfig.username", "", ConstHelper.UserConfigManagerUrl);
            return data;
        }

        public bool AddUserConfig(EntUserconfig userconfig)
        {
            // Clears the caller's own ChangeProperty collection before serialising, so it is sent
            // empty and the caller's object is modified too.
            userconfig.ChangeProperty.Clear();
            string data = AjaxHelper.GetContent("add.userconfig", JsonConvert.SerializeObject(userconfig), ConstHelper.UserConfigManagerUrl);

            // Returns true only for the exact reply "success". An empty reply from a failed
            // request, or any other text, gives false, and "0" throws instead.
            if (data == "success")
                return true;
            return false;
        }

        public bool UpdateUserConfig(EntUserconfig userconfig)
        {
            userconfig.ChangeProperty.Clear();
            string json = JsonConvert.SerializeObject(userconfig);
            string text = AjaxHelper.GetContent("update.userconfig", json, ConstHelper.UserConfigManagerUrl);
            if (text == "success")
                return true;
            return false;
        }
    }
}

/*
 * Posts an act/data pair as a GB2312-encoded form body to the given URL and returns the response
 * text, decoded with the same encoding. The shared static cookie container is attached to every
 * request, so cookies set by one call are sent by later calls once it has been assigned;
 * GetContent never creates it itself. Any exception during the exchange leaves the result as the
 * empty string.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;

namespace WinBLL.WebSite
{
    public class AjaxHelper
    {
        public static CookieContainer cookiecontainer;

        /// <summary>
        /// @Description 这个封口是专门与内容服务器的通讯用的接口
        /// </summary>
        /// <param name="act"></param>
        /// <param name="data"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetContent(string act, string data, string url)
        {
            string strBuff = "";
            HttpWebRequest webReq = null;
            HttpWebResponse webRes = null;
            Stream sm = null;
            StreamReader sr = null;
            Stream stWrite = null;
            try
            {
                string parameters = "act={0}&data={1}";
                Encoding requestEncoding = Encoding.GetEncoding("GB2312");
                // Only data is URL-encoded, using GB2312, so multi-byte characters become byte
                // escapes; act is inserted into the body as given.
                byte[] bytes = requestEncoding.GetBytes(string.Format(parameters, act, HttpUtility.UrlEncode(data, requestEncoding)));

                // Turns off the Expect: 100-continue handshake for the whole process, so the body
                // is sent straight after the headers instead of waiting for a server reply.
                ServicePointManager.Expect100Continue = false;
                webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.CookieContainer = cookiecontainer;
                webReq.Method = "POST";
                webReq.ContentType = "application/x-www-form-urlencoded";
                webReq.KeepAlive = false;
                webReq.ContentLength = bytes.Length;
              
               stWrite = webReq.GetRequestStream();
                stWrite.Write(bytes, 0, bytes.Length);
                webRes = (HttpWebResponse)webReq.GetResponse();
                sm = webRes.GetResponseStream();
                sr = new StreamReader(sm, requestEncoding);
                strBuff = sr.ReadToEnd();

            }
            catch (Exception)
            {
            }
            finally
            {

                // Each object is released only if it was created, so a failure at any step still
                // closes whatever was opened before it.
                if (webRes != null) { webRes.Close(); }
                if (sm != null) { sm.Dispose(); }
                if (sr != null) { sr.Dispose(); }
                if (stWrite != null) { stWrite.Dispose(); }

            }
            return strBuff;
        }
    }
}

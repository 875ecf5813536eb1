/*
 * Sends form-encoded POST requests that carry no body through HttpWebRequest, and returns either
 * the cookies the server sets or the response text. The instance methods let any exception
 * propagate to the caller. The static methods catch every exception and return an empty container
 * or an empty string instead. Every method sets the process-wide
 * ServicePointManager.Expect100Continue flag to false before creating its request, so the setting
 * also affects other requests in the process. Cookies move between calls only through the
 * CookieContainer objects that callers pass in and keep.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

namespace garsavan.Utility
{
    /// <summary>
    /// PostHelper
    /// 提交 URI 请求路径 
    /// 返回string content ，相当于file_get_content
    /// </summary>
    public class PostHelper
    {
        #region 获取网站的Cookies
        /// <summary>
        /// 获取网站的Cookies
        /// </summary>
        /// <returns></returns>
        public CookieContainer GetCookies(string url)
        {
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                CookieContainer cookies = new CookieContainer();
                HttpWebRequest request1 = (HttpWebRequest)HttpWebRequest.Create(url);

                request1.ContentType = "application/x-www-form-urlencoded";
                request1.Method = "POST";
                // Attaching the container before GetResponse lets the framework store any
                // Set-Cookie headers from this response in it, so the returned container holds
                // them.
                request1.CookieContainer = cookies;
                request1.KeepAlive = false;
                HttpWebResponse response1 = (HttpWebResponse)request1.GetResponse();
                response1.Cookies = cookies.GetCookies(request1.RequestUri);
                response1.Close();
                return cookies;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 模拟请求的方法
        /// <summary>
        /// POST提交数据，相当于PHP中的file_get_content($url)
        /// </summary>
        /// <param name="url">提交的url</param>
        /// <returns>字符串数据</returns>
        public string FileGetContent(string url)
        {
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                HttpWebRequest Request = (HttpWebRequest)HttpWebRequest.Create(url);
                // With redirects off, a 3xx reply is not followed, and the text read is whatever
                // the first response itself carries.
                Request.AllowAutoRedirect = false;
                Request.KeepAlive = false;

                Request.ContentType = "application/x-www-form-urlencoded";
                Request.Method = "POST";
                HttpWebResponse response = (HttpWebResponse)Request.GetResponse();
                // The body is decoded with Encoding.Default, not with any charset the server
                // declares in its headers.
                StreamReader SR = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string BACK = SR.ReadToEnd();
                Request.Abort();
                response.Close();
                SR.Dispose();
                return BACK;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 带cookie登录
        /// <summary>
        /// 带cookie的POST提交数据，相当于PHP中的file_get_content($url)
        /// </summary>
        /// <param name="url">提交的url</param>
        /// <returns>字符串数据</returns>
        public string FileGetContent(string url, ref CookieContainer cookie)
        {
            try
            {
                // A null container triggers an extra POST to the same url through GetCookies.
                // Because the parameter is ref, the new container is written back to the caller,
                // so later calls can reuse it without that extra request.
                if (cookie == null)
                {
                    cookie = GetCookies(url);
                }
                System.Net.ServicePointManager.Expect100Continue = false;
                HttpWebRequest Request = (HttpWebRequest)HttpWebRequest.Create(url);
                Request.AllowAutoRedirect = false;
                Request.KeepAlive = false;

                Request.ContentType = "application/x-www-form-urlencoded";
                Request.Method = "POST";
                // Sharing the caller's container sends its stored cookies and also adds any
                // cookies this response sets.
                Request.CookieContainer = cookie;

                HttpWebResponse response = (HttpWebResponse)Request.GetResponse();
                StreamReader SR = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string BACK = SR.ReadToEnd();
                Request.Abort();
                response.Close();
                SR.Dispose();
                return BACK;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
       


        #region 登录方法
        /// <summary>
        /// Posts once to url and returns the container that collected any cookies the response set.
        /// Any failure is swallowed, so the caller gets an empty container back when the request
        /// fails. For example, an unreachable host yields zero cookies and no exception.
        /// </summary>
        public static CookieContainer Login(string url)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;

            CookieContainer cookiecontainer = new CookieContainer();
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = cookiecontainer;
                // Two statements share this line: the method is set to POST and the body type to
                // form-encoded.
                request.Method = "POST"; request.ContentType = "application/x-www-form-urlencoded";
                request.KeepAlive = false;
                response= (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            { }
            finally
            {
                // The response is closed here whether or not the request succeeded; it stays null
                // when GetResponse threw.
                if (response != null) response.Close();
            }
            return cookiecontainer;
        }
        #endregion
        #region 带CookieContainer的请求
        /// <summary>
        /// 带CookieContainer的登录请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="cookiecontainer"></param>
        /// <returns></returns>
        public static string GetContent(string url, CookieContainer cookiecontainer)
        {
            // The empty default is what the caller receives when an exception is caught or the
            // status is not 200.
            string content = "";
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream stream = null;
            StreamReader streamReader = null;
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = cookiecontainer;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // Unlike the instance methods, this request keeps the connection alive so it can
                // be reused.
                request.KeepAlive = true;
                response = (HttpWebResponse)request.GetResponse();
                // Only a 200 reply is read. A 204 leaves content empty, and a 404 makes
                // GetResponse throw, which the catch turns into "".
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    stream = response.GetResponseStream();
                    streamReader = new StreamReader(stream, Encoding.Default);
                    content = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                if (response != null) response.Close();
                if (stream != null) stream.Dispose();
                if (streamReader != null) streamReader.Dispose();
            }
            return content;
        }
        #endregion

        #region 不带cookcontainer
        /// <summary>
        /// Works like the cookie overload but attaches no container, so cookies the server sets are
        /// neither sent back nor kept.
        /// </summary>
        public static string GetContent(string url)
        {
            string content = "";
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream stream = null;
            StreamReader streamReader = null;
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.KeepAlive = true;
                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    stream = response.GetResponseStream();
                    streamReader = new StreamReader(stream, Encoding.Default);
                    content = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                // Each resource is released only if it was created, because a failure can happen
                // before any of them are assigned.
                if (response != null) response.Close();
                if (stream != null) stream.Dispose();
                if (streamReader != null) streamReader.Dispose();
            }
            return content;
        }
        #endregion
    }
}

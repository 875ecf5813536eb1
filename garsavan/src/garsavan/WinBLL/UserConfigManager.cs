/*
 * Exchanges user configuration with a web endpoint rather than a remoting object. Entities are
 * serialised to JSON with Json.NET and sent through AjaxHelper under a method name, and the reply
 * text decides the boolean result. The read method returns the raw reply string without parsing
 * it.
 */
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;
using Newtonsoft.Json;
using WinBLL.WebSite;
using ConstHelper = WinBLL.ConstHelper;
using System.Runtime.Remoting.Messaging;


namespace garsavan.WinBLL
{
    public class UserConfigManager
    {
        /// <summary>
        /// 获取配置信息,值为空返回null
        /// 指定用户,则用户配置优先于系统配置。
        /// 如果用户不存在系统配置，则返回空。
        /// </summary>
        public string GetUserConfigByUid()
        {            
            // Sends an empty payload and returns the reply text as received, with no JSON parsing
            // here.
            string userconfig = AjaxHelper.GetContent("get.userconfig.username", "", ConstHelper.UserConfigManagerUrl);
            return userconfig;
        }

        /// <summary>
        /// 添加用户配置信息
        /// </summary>
        /// <param name="userconfig">用户配置实体</param>
        public bool AddUserConfig(EntUserconfig userconfig)
        {
            // ChangeProperty is cleared first so no tracked changes travel in the JSON; this also
            // changes the caller's entity.
            userconfig.ChangeProperty.Clear();
            string entjson = JsonConvert.SerializeObject(userconfig);
            string status = AjaxHelper.GetContent("add.userconfig", entjson, ConstHelper.UserConfigManagerUrl);

            // Only the exact reply "success" counts as success; any other text, including an empty
            // reply, gives false.
            if (status =="success")
                return true;
            else 
                return false;
        }

        /// <summary>
        /// 更新用户配置信息,并返回是否成功。
        /// </summary>
        /// <param name="userconfig">用户配置实体</param>
        public bool UpdateUserConfig(EntUserconfig userconfig)
        {
            // Follows the same steps as AddUserConfig and differs only in the method name sent to
            // the endpoint.
            userconfig.ChangeProperty.Clear();
            string entjson = JsonConvert.SerializeObject(userconfig);
            string status = AjaxHelper.GetContent("update.userconfig", entjson, ConstHelper.UserConfigManagerUrl);
            if (status=="success")
            {
                return true;
            }
            else
                return false;

        }
        

    }
}

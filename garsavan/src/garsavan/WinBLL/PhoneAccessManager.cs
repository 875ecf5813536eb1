/*
 * Looks up phone location entities through a remote proxy by building a filter string and passing
 * it to GetEntityByFilter. One method matches the first seven characters of a mobile number
 * exactly; the other finds a row whose code starts the given string.
 */
using System;
using garsavan.Entity;
using garsavan.RemoteObject;
using garsavan.Utility;

namespace garsavan.WinBLL
{
    public class PhoneAccessManager
    {
        private YbPhoneAccessObject phoneAccessObject = (YbPhoneAccessObject)Activator.GetObject(typeof(YbPhoneAccessObject), ConstsUtil.LoginUrl + "ybPhoneAccessMessage");
       

        #region 获取手机实体
        /// <summary>
        /// 获取手机实体
        /// </summary>
        /// <param name="mobilenum">手机号</param>
        /// <returns>实体</returns>
        public EntYbPhoneAccess GetPhoneAccessByNumber(string mobilenum)
        {
            string strFilter = "number='{0}'";
            // Needs at least seven characters: 13812345678 becomes 1381234. A shorter string
            // throws ArgumentOutOfRangeException, and a null string throws before the quote
            // escaping is reached.
            mobilenum = mobilenum.Substring(0, 7);
            return phoneAccessObject.GetEntityByFilter(string.Format(strFilter, mobilenum.Replace("'", "''")));
        }
        #endregion


        #region 获取手机实体
        /// <summary>
        /// 获取手机实体
        /// </summary>
        /// <param name="code">手机号码</param>
        /// <returns>手机实体</returns>
        public EntYbPhoneAccess GetPhoneAccessByCode(string code)
        {
            // charindex(code,'x')=1 holds when the row's code sits at the start of x, so code 0755
            // matches the input 07551234567.
            string strFilter = "charindex(code,'{0}')=1";
            return phoneAccessObject.GetEntityByFilter(string.Format(strFilter, (code ?? "").Replace("'", "''")));
        }
        #endregion
    }
}

/*
 * Imports phone number location data by handing an entity and a file name straight to AccessDAL's
 * PhoneAccessServer and returning its integer result.
 */
using garsavan.Utility;
using garsavan.Entity;
using garsavan.IDAL;

namespace garsavan.WinBLL.AccessBLL
{
    public class PhoneAccessManager
    {
        /// <summary>
        /// 导入号码归属地　
        /// </summary>
        /// <param name="register"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static int Input(EntYbPhoneAccess register, string fileName)
        {
            return global::AccessDAL.PhoneAccessServer.Input(register, fileName);
        }
    }
}

/*
 * Process-wide static slots for a user name, an ID, blacklist entries and a Lock counter starting
 * at zero.
 */
using System.Collections.Generic;
using garsavan.Entity;

namespace WinBLL.CacheStatic
{
    public class UserCache
    {
        public static string UserName;
        public static string ID;
        public static List<EntYbBlacklist> BlackList;
        public static int Lock = 0;

    }
}

using System.Collections;
using System.Web.Caching;

namespace garsavan.Utility
{
    /// <summary>
    /// The process-wide object cache. It is its own table rather than HttpRuntime.Cache, which
    /// under Mono switches a non-web process to web.config settings; a dependency is not watched
    /// (only the web-hosted factory variants, which need an HttpContext, pass one).
    /// </summary>
    public class CacheAccess
    {
        private static readonly Hashtable cache = Hashtable.Synchronized(new Hashtable());

        public static object GetFromCache(string key)
        {
            return cache[key];
        }

        public static void SaveToCache(string key, object value, CacheDependency dep)
        {
            cache[key] = value;
        }
    }
}

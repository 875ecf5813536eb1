/*
 * Creates data-access and business-logic objects by reflection, using assembly names held in the
 * DAL and BLL app settings, each of which also serves as the namespace of its classes. The NoCache
 * methods load the assembly and create a new instance on every call. The Cache methods store both
 * the assembly name and the created instance in CacheAccess, attaching a CacheDependency on
 * Web.Config. CreateDALObject, the method DALFactory calls, rereads the setting on every call and
 * caches instances without a dependency. All of these cached entries share one key space of bare
 * names.
 */
using System.Configuration;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using garsavan.Utility;

namespace garsavan.Factory
{
    public sealed class DependencyInjector
    {
        /// <summary>
        /// 数据层创建使用反射机制，不缓存方式
        /// </summary>
        /// <param name="className">类名称</param>
        /// <returns>object 类实例</returns>
        public static object CreateDALObjectNoCache(string className)
        {
            // If the setting is missing, the value is null and Assembly.Load(null) below throws
            // ArgumentNullException.
            var objAssembly = ConfigurationManager.AppSettings["DAL"];
            var strDllName = objAssembly as string;
            // 类的完整名称（包括命名空间）
            var strFullClassName = strDllName + "." + className;
            // 加载程序集
            var assembly = Assembly.Load(strDllName);
            // 获得指定类型
            var objType = assembly.CreateInstance(strFullClassName);
            // Every call yields a fresh instance, or null when the assembly holds no type of that
            // full name.
            return objType;
        }

        /// <summary>
        /// 数据层创建使用反射机制，缓存方式
        /// </summary>
        /// <param name="className">类名称</param>
        /// <returns>object 类实例</returns>
        public static object CreateDALObjectCache(string className)
        {
            // 尝试从缓存获取程序集
            var objAssembly = CacheAccess.GetFromCache("DAL");
            // Only on this first, uncached path is Server.MapPath reached. It needs
            // HttpContext.Current, so outside a request it fails with a NullReferenceException.
            if (objAssembly == null)
            {
                var cd = new CacheDependency(HttpContext.Current.Server.MapPath(@"Web.Config"));
                objAssembly = ConfigurationManager.AppSettings["DAL"];
                CacheAccess.SaveToCache("DAL", objAssembly, cd);
            }

            var strDllName = objAssembly as string;

            // 类的完整名称（包括命名空间）
            var strFullClassName = strDllName + "." + className;

            // 尝试从缓存获取类
            var objType = CacheAccess.GetFromCache(className);

            // On a miss the instance is created and stored under the bare class name. Later calls
            // from any request then receive this same object for as long as CacheAccess returns
            // it.
            if (objType == null)
            {
                // 依赖于Web.config，如果Web.config改变了，那Cache就无效了，下次访问时重新创建实例
                // Web.config相对路径不好引用，使用绝对路径
                var cd = new CacheDependency(HttpContext.Current.Server.MapPath(@"Web.Config"));

                // 加载程序集
                var assembly = Assembly.Load(strDllName);

                // 获得指定类型
                objType = assembly.CreateInstance(strFullClassName);

                // 加入到缓存
                CacheAccess.SaveToCache(className, objType, cd);
            }

            // 返回对象类
            return objType;
        }

        /// <summary>
        /// 业务逻辑层创建使用反射机制，不缓存方式
        /// </summary>
        /// <param name="className">类名称</param>
        /// <returns>object 类实例</returns>
        public static object CreateBLLObjectNoCache(string className)
        {
            var objAssembly = ConfigurationManager.AppSettings["BLL"];
            var strDllName = objAssembly as string; // 程序集名称

            var strFullClassName = strDllName + "." + className; // 类的完整名称（包括命名空间）

            var assembly = Assembly.Load(strDllName); // 加载程序集

            var objType = assembly.CreateInstance(strFullClassName); // 获得指定类型
            return objType;
        }

        /// <summary>
        /// 业务逻辑层创建使用反射机制，缓存方式
        /// </summary>
        /// <param name="className">类名称</param>
        /// <returns>object 类实例</returns>
        public static object CreateBLLObjectCache(string className)
        {

            // 尝试从缓存获取程序集
            var objAssembly = CacheAccess.GetFromCache("BLL");
            // Same flow as the DAL version, with the assembly name cached under the key "BLL".
            if (objAssembly == null)
            {
                // 依赖于Web.config
                // Web.config相对路径不好引用，使用绝对路径
                var cd = new CacheDependency(HttpContext.Current.Server.MapPath(@"Web.Config"));

                //从Web.config中读取程序集，然后加入到缓存，为当前的应用程序所用
                objAssembly = ConfigurationManager.AppSettings["BLL"];
                CacheAccess.SaveToCache("BLL", objAssembly, cd);
            }

            var strDllName = objAssembly as string; // 程序集名称

            var strFullClassName = strDllName + "." + className; // 类的完整名称（包括命名空间）

            var objType = CacheAccess.GetFromCache(className); // 尝试从缓存获取类
            // The key is the bare class name, which is the same key the DAL methods use, so a BLL
            // and a DAL class with the same simple name would find each other's cached entry.
            if (objType == null)
            {
                // 依赖于Web.config，如果Web.config改变了，那Cache就无效了，下次访问时重新创建实例
                // Web.config相对路径不好引用，使用绝对路径
                var cd = new CacheDependency(HttpContext.Current.Server.MapPath(@"Web.Config"));

                var assembly = Assembly.Load(strDllName); // 加载程序集

                objType = assembly.CreateInstance(strFullClassName); // 获得指定类型

                CacheAccess.SaveToCache(className, objType, cd);  // 加入到缓存
            }

            return objType; // 返回对象类
        }


        /// <summary>
        /// 数据层创建使用反射机制，缓存方式
        /// </summary>
        /// <param name="className">类名称</param>
        /// <returns>object 类实例</returns>
        public static object CreateDALObject(string className)
        {
            // ToString throws NullReferenceException when the DAL setting is absent. Because this
            // read comes before the cache lookup, even names that are already cached fail without
            // the setting.
            var strDllName = ConfigurationManager.AppSettings["DAL"].ToString(); // 程序集名称
            // Unlike CreateDALObjectCache, the assembly name itself is not cached here; only the
            // instance is looked up, under the bare class name.
            var objType = CacheAccess.GetFromCache(className);
            if (objType == null)
            {
                var strFullClassName = strDllName + "." + className; // 类的完整名称（包括命名空间）
                objType = Assembly.Load(strDllName).CreateInstance(strFullClassName); // 获得指定类型
                // No CacheDependency is built here, so nothing ties this entry to Web.Config.
                // Since the cache is checked before the setting is used, a changed DAL setting
                // affects only names not found in the cache.
                CacheAccess.SaveToCache(className, objType, null);  // 加入到缓存
            }
            return objType; // 返回对象类
        }
    }
}

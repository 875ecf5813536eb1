using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using garsavan.Utility;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Starts the server's registration in this process on a loopback port, over a fresh
    /// stand-in database, as the README's start command does in its own process, and the web-site
    /// mail and supplier stand-ins; makes the Config folder the client layer keeps its settings in.
    /// </summary>
    public class ServerFixture
    {
        public static readonly int Port = new Uri(ConstsUtil.LoginUrl).Port;
        public readonly string[] Uris;
        public static readonly garsavan.Stubs.MailServer Mail = new garsavan.Stubs.MailServer("mail-tests");
        /// <summary>
        /// What the supplier stand-in knows of the shop's keys; a test may change one.
        /// </summary>
        public static readonly NameValueCollection SupplierKeys = new NameValueCollection(ConfigurationManager.AppSettings) { { "JunWangFetchKey", "YOUR_FETCH_KEY" } };

        public ServerFixture()
        {
            KeepConfiguration();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            foreach (string f in Directory.GetFiles(".", "garsavan-tests.db*"))
                File.Delete(f);
            Uris = garsavan.Server.Program.Register(Port);
            new garsavan.Stubs.WebSite().Start(ConstsUtil.WebUrl);
            Mail.Start(int.Parse(ConfigurationManager.AppSettings["MailPort"]));
            new garsavan.Stubs.Suppliers(SupplierKeys).Start(new Uri(ConfigurationManager.AppSettings["JunWangURL"]).Port);
            global::WinBLL.ConstHelper.DomainUrl = ConstsUtil.WebUrl;
            Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "Config"));
        }

        /// <summary>
        /// Under Mono, System.Web's first use (HttpUtility, which the client layer and the
        /// suppliers' code call) puts a web configuration system in place; in the test's own
        /// AppDomain, which has no entry assembly, that one finds no settings. So it is made to
        /// happen now, and the AppDomain's configuration system is put back.
        /// </summary>
        private static void KeepConfiguration()
        {
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object system = field.GetValue(null);
            RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
            field.SetValue(null, system);
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}

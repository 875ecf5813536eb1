/*
 * Drives the remoting table services end to end against a running server: each test gets a proxy
 * for a server URI built from the login URL. It then adds rows, reads, counts, lists and pages
 * them, updates and deletes them, and checks the boolean or count each call returns. The first
 * test works through the user service by hand. The second finds each listed remote object type by
 * reflection, fills a fresh entity with sample values and runs the same cycle through invoked
 * methods, deleting each row it added before the next type starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using garsavan.Entity;
using garsavan.RemoteObject;
using garsavan.Utility;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection don't run in parallel with each other, so tests sharing
    /// the server's tables don't run at the same time.
    /// </summary>
    [Collection("server")]
    public class TableServiceTests
    {
        /// <summary>
        /// Activator.GetObject only builds a proxy for the well-known object at the login URL plus
        /// the given URI; the server is reached on the first call through it.
        /// </summary>
        private static T Remote<T>(string uri)
        {
            return (T)Activator.GetObject(typeof(T), ConstsUtil.LoginUrl + uri);
        }

        [Fact]
        public void UserTableServiceAddsReadsListsPagesUpdatesAndDeletes()
        {
            YbUserObject users = Remote<YbUserObject>("ybUserMessage");
            foreach (string name in new[] { "tsAnna", "tsBert" })
            {
                EntYbUser user = new EntYbUser { UserName = name, Password = "x", Money = 5, RegeditDate = DateTime.Now, NetWorkBind = true };
                Assert.True(users.Add(user));
            }
            // A second add under an existing user name must return false rather than throw.
            Assert.False(users.Add(new EntYbUser { UserName = "tsAnna" }));
            // The test expects the name lookup to ignore case, so the upper-cased name still
            // matches.
            Assert.True(users.Exists("TSANNA"));
            Assert.False(users.Exists("nobody"));
            Assert.Null(users.GetEntity("nobody"));
            Assert.Null(users.GetEntityByFilter("UserName='nobody'"));
            EntYbUser anna = users.GetEntity("tsAnna");
            Assert.Equal(5, anna.Money);
            Assert.True(anna.NetWorkBind);
            // The filter text may carry its own order by; descending order puts the later of the
            // two names first.
            Assert.Equal("tsBert", users.GetEntityByFilter("UserName like 'ts%' order by UserName desc").UserName);
            Assert.Equal("x", users.GetSingleValue("Password", "UserName='tsBert'"));
            Assert.Equal(2, users.GetRecordCount("UserName like 'ts%'"));
            // The first argument caps the rows returned: with two matches ordered descending, a
            // cap of 1 leaves only the later name.
            Assert.Equal(new[] { "tsBert" }, users.GetList(1, "UserName like 'ts%'", "UserName desc").Select(u => u.UserName));
            long total;
            // Arguments follow the same order as the reflective call below: order field, page size
            // 1, page 2. With two matches that page holds just the second name, while total still
            // counts both.
            List<EntYbUser> page = users.GetListBySP("UserName", 1, 2, out total, 0, "UserName like 'ts%'");
            Assert.Equal(2, total);
            Assert.Equal("tsBert", page.Single().UserName);
            // This filter is a whole where clause, including the keyword and the A alias of the
            // joined query, not a bare condition.
            Assert.Equal(2, users.GetUserPaged(0, 10, "", " where A.UserName like 'ts%'").Tables[0].Rows.Count);
            // Only the name and money are set; the read that follows checks that the money
            // changed.
            Assert.True(users.Update(new EntYbUser { UserName = "tsAnna", Money = 7 }));
            Assert.Equal(7, users.GetEntity("tsAnna").Money);
            Assert.True(users.Delete(new EntYbUser { UserName = "tsBert" }));
            // Deleting a row that is already gone returns false.
            Assert.False(users.Delete(new EntYbUser { UserName = "tsBert" }));
        }

        /// <summary>
        /// The remote objects no manager names: each adds a record, counts, lists and pages it,
        /// changes and deletes it; a missing row is neither changed nor deleted.
        /// </summary>
        [Fact]
        public void EveryUnnamedRemoteObjectKeepsItsTable()
        {
            string[] names = { "GarsaVan", "GarsaVanCard", "GameServer", "JGameRegion", "JGameServer", "JProduct", "OfBigCard",
                "OfDetileCardInfo", "Ofsmallcard", "YbAddMoney", "YbAdminParameter", "YbAutoAdd", "YbAutoAddMoney", "YbBalance",
                "YbBuyProduct", "YbCardType", "YbClickRemark", "YbDayRemark", "YbOrder", "YbProductDiscount", "YbProductType",
                "YbSysFun", "YbUserFinance", "YbUserParameter", "YbVictualer", "YbVipIntegral" };
            foreach (string name in names)
            {
                // Each remote type is found by convention: the name plus Object, in the remote
                // object namespace.
                Type type = typeof(YbUserObject).Assembly.GetType("garsavan.RemoteObject." + name + "Object");
                // The URI drops a leading Yb and then always starts with yb, so YbOrder becomes
                // ybOrderMessage and GarsaVan becomes ybGarsaVanMessage.
                string uri = "yb" + (name.StartsWith("Yb") ? name.Substring(2) : name) + "Message";
                object remote = Activator.GetObject(type, ConstsUtil.LoginUrl + uri);
                // The entity type is read from the single parameter of Add, so the list needs no
                // separate table of entity types.
                Type entityType = type.GetMethod("Add").GetParameters()[0].ParameterType;
                BaseEntity entity = (BaseEntity)Activator.CreateInstance(entityType);
                // Only properties declared on the entity type itself get samples; inherited ones
                // such as ChangeProperty are left alone.
                foreach (PropertyInfo p in entityType.GetProperties().Where(p => p.DeclaringType == entityType))
                    p.SetValue(entity, Sample(p.PropertyType, p.Name));
                // 1=1 matches every row, so counts, lists and reads only need at least one row
                // back.
                string where = "1=1";
                // Update is checked only when some changed property is not a key; an entity made
                // of keys alone has nothing to set.
                bool updatable = entity.ChangeProperty.Any(c => !c.IsKey);
                Assert.True((bool)type.GetMethod("Add").Invoke(remote, new object[] { entity }), name + " Add");
                Assert.True((int)type.GetMethod("GetRecordCount").Invoke(remote, new object[] { where }) >= 1, name + " count");
                Assert.True((int)type.GetMethod("GetRecordCount").Invoke(remote, new object[] { "" }) >= 1, name + " count all");
                IList list = (IList)type.GetMethod("GetList").Invoke(remote, new object[] { 5, where, "" });
                Assert.True(list.Count >= 1, name + " GetList");
                // Invoke writes the out total back into slot 3 of this array; it starts as a boxed
                // long (0L) to match the out long parameter.
                object[] sp = { "", 10, 1, 0L, 0, where };
                IList page = (IList)type.GetMethod("GetListBySP").Invoke(remote, sp);
                Assert.True(page.Count >= 1 && (long)sp[3] >= 1, name + " GetListBySP");
                BaseEntity read = (BaseEntity)type.GetMethod("GetEntityByFilter").Invoke(remote, new object[] { where });
                Assert.NotNull(read);
                if (updatable)
                    Assert.True((bool)type.GetMethod("Update").Invoke(remote, new object[] { entity }), name + " Update");
                Assert.True((bool)type.GetMethod("Delete").Invoke(remote, new object[] { entity }), name + " Delete");
                // A repeat delete, and below it an update of the deleted row, must both return
                // false.
                Assert.False((bool)type.GetMethod("Delete").Invoke(remote, new object[] { entity }), name + " Delete of a missing row");
                if (updatable)
                    Assert.False((bool)type.GetMethod("Update").Invoke(remote, new object[] { entity }), name + " Update of a missing row");
            }
        }

        private static object Sample(Type t, string name)
        {
            // Strings keep the first three letters of the property name plus 1, so Mobile gives
            // Mob1 and ID gives ID1.
            if (t == typeof(string)) return name.Substring(0, Math.Min(3, name.Length)) + "1";
            if (t == typeof(int)) return 1;
            if (t == typeof(long)) return 987654321L;
            if (t == typeof(double)) return 1.5;
            if (t == typeof(decimal)) return 2.5m;
            if (t == typeof(bool)) return true;
            if (t == typeof(DateTime)) return new DateTime(2026, 12, 1, 8, 0, 0);
            // Any other type, such as a nullable or byte property, is left null.
            return null;
        }
    }
}

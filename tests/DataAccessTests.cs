/*
 * Runs SqlBuilder's ADD, EDIT and DEL statements and DbHelper.ExecuteCommandMoney batches on
 * YbUser in the fixture's database, reading rows back through YbUserDAL to see what each one
 * changed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using garsavan.Entity;
using garsavan.SqlServerDAL;
using garsavan.Utility;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Classes of the "server" collection share one ServerFixture and never run in parallel, so
    /// they all see the database and hosts it starts.
    /// </summary>
    [Collection("server")]
    public class DataAccessTests
    {
        private static readonly YbUserDAL users = new YbUserDAL();

        [Fact]
        public void SqlBuilderWritesOnlyChangedColumnsAndKeysTheUpdateAndDelete()
        {
            DbParameter[] p;
            string add = SqlBuilder.BuilderSQL(new EntYbUser { UserName = "sbOne", Money = 3 }.ChangeProperty, "ADD", "YbUser", out p);
            Assert.Equal(1, DbHelper.ExecuteCommand(add, p));
            Assert.Equal(1, DbHelper.ExecuteCommand(SqlBuilder.BuilderSQL(new EntYbUser { UserName = "sbTwo", Money = 3 }.ChangeProperty, "ADD", "YbUser", out p), p));

            // An update ends in its key condition, so a caller's guard can follow it.
            string edit = SqlBuilder.BuilderSQL(new EntYbUser { UserName = "sbOne", Money = 9 }.ChangeProperty, "EDIT", "YbUser", out p);
            // Money is 3, so the appended "=4" guard matches no row and gives 0; the same update
            // guarded by "=3" then changes the one row to 9.
            Assert.Equal(0, DbHelper.ExecuteCommand(edit + " and (convert(int,Money)=4)", p));
            Assert.Equal(1, DbHelper.ExecuteCommand(SqlBuilder.BuilderSQL(new EntYbUser { UserName = "sbOne", Money = 9 }.ChangeProperty, "EDIT", "YbUser", out p) + " and (convert(int,Money)=3)", p));
            Assert.Equal(9, users.GetEntity("sbOne").Money);
            Assert.Equal(3, users.GetEntity("sbTwo").Money);

            // Only the key is set, so the delete removes sbOne and leaves sbTwo.
            Assert.Equal(1, DbHelper.ExecuteCommand(SqlBuilder.BuilderSQL(new EntYbUser { UserName = "sbOne" }.ChangeProperty, "DEL", "YbUser", out p), p));
            Assert.Null(users.GetEntity("sbOne"));
            Assert.NotNull(users.GetEntity("sbTwo"));
        }

        [Fact]
        public void ExecuteCommandMoneyRollsBackTheBatchWhenAStatementChangesNoRow()
        {
            users.Add(new EntYbUser { UserName = "ecmOne", Money = 10 });
            EntYbUser paid = new EntYbUser { UserName = "ecmOne", Money = 4 };
            List<DictionaryEntry> batch = new List<DictionaryEntry>
            {
                users.TAdd(new EntYbUser { UserName = "ecmTwo" }),
                users.TUpdate(paid, " and (convert(int,Money)=99)")
            };
            // ecmOne holds 10, so the guard wanting 99 changes no row; the batch then gives false,
            // and the insert of ecmTwo before it is undone too.
            Assert.False(DbHelper.ExecuteCommandMoney(batch));
            Assert.False(users.Exists("ecmTwo"));
            Assert.Equal(10, users.GetEntity("ecmOne").Money);

            // Guarded by the real balance of 10, both statements change a row and the batch
            // commits.
            batch = new List<DictionaryEntry> { users.TAdd(new EntYbUser { UserName = "ecmTwo" }), users.TUpdate(paid, " and (convert(int,Money)=10)") };
            Assert.True(DbHelper.ExecuteCommandMoney(batch));
            Assert.True(users.Exists("ecmTwo"));
            Assert.Equal(4, users.GetEntity("ecmOne").Money);
        }
    }
}

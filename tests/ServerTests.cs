/*
 * Checks that the fixture's server registration gave 55 remote-object URIs, three named ones among
 * them, and that each public static method of DALFactory returns a non-null object of its declared
 * return type.
 */
using System;
using System.Linq;
using System.Reflection;
using garsavan.Factory;
using Xunit;

namespace garsavan.Tests
{
    [Collection("server")]
    public class ServerTests
    {
        private readonly ServerFixture server;

        public ServerTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void StartRegistersEveryRemoteObjectAndTheFactoryHandsEachItsDal()
        {
            Assert.Equal(55, server.Uris.Length);
            Assert.Contains("ybUserMessage", server.Uris);
            Assert.Contains("ybLonginInfoMessage", server.Uris);
            Assert.Contains("ybGameServerMessage", server.Uris);
            foreach (MethodInfo create in typeof(DALFactory).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                // Invoked with no arguments, so every such method must take none.
                object dal = create.Invoke(null, null);
                Assert.True(dal != null, create.Name + " made no DAL");
                Assert.IsAssignableFrom(create.ReturnType, dal);
            }
        }
    }
}

using System;
using System.IO;
using garsavan.Utility;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Starts the server's registration in this process on a loopback port, over a fresh
    /// stand-in database, as the README's start command does in its own process.
    /// </summary>
    public class ServerFixture
    {
        public static readonly int Port = new Uri(ConstsUtil.LoginUrl).Port;
        public readonly string[] Uris;

        public ServerFixture()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            foreach (string f in Directory.GetFiles(".", "garsavan-tests.db*"))
                File.Delete(f);
            Uris = garsavan.Server.Program.Register(Port);
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}

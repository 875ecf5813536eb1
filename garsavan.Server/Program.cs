using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using garsavan.RemoteObject;

namespace garsavan.Server
{
    /// <summary>
    /// The back end: a .NET Remoting server that offers every class of garsavan.RemoteObject on a
    /// TCP channel, each under the URI "yb" + its name without "Yb" and "Object" + "Message".
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            foreach (string uri in Register(port))
                Console.WriteLine(uri);
            Console.WriteLine("garsavan server listening on port " + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens the channel and registers the remote objects; returns their URIs.
        /// </summary>
        public static string[] Register(int port)
        {
            IDictionary props = new Hashtable();
            props["port"] = port;
            props["name"] = "garsavan";
            BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(), server), false);

            ArrayList uris = new ArrayList();
            foreach (Type type in typeof(YbPublicObject).Assembly.GetTypes())
            {
                if (!type.IsPublic || !type.IsSubclassOf(typeof(MarshalByRefObject)))
                    continue;
                string name = type.Name;
                if (name.StartsWith("Yb"))
                    name = name.Substring(2);
                if (name.EndsWith("Object"))
                    name = name.Substring(0, name.Length - "Object".Length);
                string uri = "yb" + name + "Message";
                RemotingConfiguration.RegisterWellKnownServiceType(type, uri, WellKnownObjectMode.SingleCall);
                uris.Add(uri);
            }
            return (string[])uris.ToArray(typeof(string));
        }
    }
}

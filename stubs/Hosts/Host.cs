// The stand-in hosts' start: the shop's web site, the mail server and the card suppliers, each on
// the port of its setting in garsavan.Stubs.Hosts.exe.config, all on this machine.
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;

namespace garsavan.Stubs
{
    public static class Host
    {
        public static void Main(string[] args)
        {
            new WebSite().Start(ConfigurationManager.AppSettings["WebSitePrefix"]);
            new MailServer(ConfigurationManager.AppSettings["MailFolder"]).Start(int.Parse(ConfigurationManager.AppSettings["MailPort"]));
            new Suppliers(ConfigurationManager.AppSettings).Start(int.Parse(ConfigurationManager.AppSettings["SupplierPort"]));
            Console.WriteLine("stand-ins ready: suppliers on port " + ConfigurationManager.AppSettings["SupplierPort"] + ", web site " + ConfigurationManager.AppSettings["WebSitePrefix"]
                + ", mail on port " + ConfigurationManager.AppSettings["MailPort"] + " kept in " + ConfigurationManager.AppSettings["MailFolder"]);
            // The listener threads are background threads, so this endless sleep is what keeps the
            // process and every listener running.
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Takes the connections to a loopback port one after another, on a thread of their own.
        /// </summary>
        public static void Accept(int port, Action<NetworkStream> session)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    // One connection is served to its end before the next is accepted, so a client
                    // that stalls holds up every later client on that port.
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        try
                        {
                            session(client.GetStream());
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Answers the listener's requests on a thread of their own, in GB2312 text.
        /// </summary>
        public static void Serve(HttpListener listener, Func<HttpListenerRequest, string> answer)
        {
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    string reply;
                    try
                    {
                        reply = answer(context.Request);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        context.Response.StatusCode = 500;
                        reply = "";
                    }
                    byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(reply);
                    context.Response.ContentType = "text/plain; charset=gb2312";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}

using System.Net.Sockets;
using System.Text;

namespace garsavan.Utility
{
    /// <summary>
    /// Sends a notice to a member's client, which listens on the given port of its address.
    /// </summary>
    public class TCPServer
    {
        public static void Send(int port, string ip, string message)
        {
            try
            {
                using (TcpClient client = new TcpClient(ip, port))
                {
                    byte[] data = Encoding.UTF8.GetBytes(message);
                    client.GetStream().Write(data, 0, data.Length);
                }
            }
            catch (SocketException)
            {
                // The member's client is not running: the notice is dropped.
            }
        }
    }
}

// Stand-in for the mail server that DoMessage.SendMail reaches (MailHost, MailPort): a small SMTP
// server on this machine that accepts every message and keeps it, decoded, in Messages and as a
// text file in its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace garsavan.Stubs
{
    public class MailServer
    {
        public readonly List<string> Messages = new List<string>();
        private readonly string folder;

        public MailServer(string folder)
        {
            this.folder = folder;
        }

        public void Start(int port)
        {
            Host.Accept(port, Session);
        }

        private void Session(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost mail stand-in");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                if (verb == "QUIT")
                {
                    writer.WriteLine("221 bye");
                    return;
                }
                // Every command but DATA and QUIT is answered 250, in any order and with any
                // argument, so no sender or recipient is ever checked, whereas RFC 5321 has a
                // server refuse commands out of sequence with 503.
                if (verb != "DATA")
                {
                    writer.WriteLine("250 ok");
                    continue;
                }
                writer.WriteLine("354 end with <CRLF>.<CRLF>");
                StringBuilder data = new StringBuilder();
                while ((line = reader.ReadLine()) != null && line != ".")
                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                // The message is only kept here and never relayed, so nothing reaches the
                // addressee.
                Keep(Decode(data.ToString()));
                writer.WriteLine("250 kept");
            }
        }

        private void Keep(string message)
        {
            lock (Messages)
            {
                Messages.Add(message);
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Messages.Count + ".txt"), message);
            }
        }

        /// <summary>
        /// The message's To and Subject headers and its body, each decoded from its MIME encoding.
        /// </summary>
        private static string Decode(string raw)
        {
            int split = raw.IndexOf("\r\n\r\n");
            string head = split < 0 ? raw : raw.Substring(0, split), body = split < 0 ? "" : raw.Substring(split + 4);
            head = Regex.Replace(head, "\r\n[ \t]+", " ");
            Match charset = Regex.Match(head, "charset=\"?([\\w-]+)", RegexOptions.IgnoreCase);
            Encoding encoding = charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.ASCII;
            if (Regex.IsMatch(head, "Content-Transfer-Encoding:\\s*base64", RegexOptions.IgnoreCase))
                body = encoding.GetString(Convert.FromBase64String(body.Trim()));
            else if (Regex.IsMatch(head, "Content-Transfer-Encoding:\\s*quoted-printable", RegexOptions.IgnoreCase))
                body = encoding.GetString(QuotedPrintable(body));
            return "To: " + Header(head, "To") + "\r\nSubject: " + Header(head, "Subject") + "\r\n\r\n" + body;
        }

        private static string Header(string head, string name)
        {
            Match m = Regex.Match(head, "^" + name + ":\\s*(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return Regex.Replace(m.Groups[1].Value.Trim(), @"=\?([\w-]+)\?([BbQq])\?([^?]*)\?=", w =>
                Encoding.GetEncoding(w.Groups[1].Value).GetString(w.Groups[2].Value.ToUpperInvariant() == "B"
                    ? Convert.FromBase64String(w.Groups[3].Value) : QuotedPrintable(w.Groups[3].Value.Replace('_', ' '))));
        }

        private static byte[] QuotedPrintable(string text)
        {
            text = text.Replace("=\r\n", "");
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '=' && i + 2 < text.Length)
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                    bytes.Add((byte)text[i]);
            }
            return bytes.ToArray();
        }
    }
}

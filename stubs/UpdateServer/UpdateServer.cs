// Stand-in for the update server and its "Check Update.exe" : on 127.0.0.1, reached through http_proxy, it answers
// the program's HEAD and GET of .../_Update/ftp/Check Update.exe with this very file; started as the updater, it notes its request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UpdateServer
{
    public static class Program
    {
        public const string cPath = "/_Update/ftp/Check Update.exe";

        /// <summary>
        /// "UpdateServer.exe PORT" serves on 127.0.0.1:PORT until ended. Started otherwise (by the program's link, with
        /// "name=..&amp;exe=..&amp;target=.."), it appends its arguments to the .log beside itself.
        /// </summary>
        public static void Main(string[] this_Args)
        {
            string sSelf = typeof(Program).Assembly.Location;
            int iPort;
            if (this_Args.Length != 1 || !int.TryParse(this_Args[0], out iPort))
            {
                File.AppendAllText(Path.ChangeExtension(sSelf, ".log"), string.Join(" ", this_Args) + Environment.NewLine);
                return;
            }
            var listener = new TcpListener(IPAddress.Loopback, iPort);
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string[] sRequest = (reader.ReadLine() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    // Through a proxy the request line holds the whole address: its path is what counts.
                    bool bFound = sRequest.Length > 1 && Uri.UnescapeDataString(sRequest[1]).EndsWith(cPath);
                    byte[] body = bFound ? File.ReadAllBytes(sSelf) : new byte[0];
                    byte[] head = Encoding.ASCII.GetBytes((bFound ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/octet-stream"
                        + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    if (sRequest[0] != "HEAD")
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
            }
        }
    }
}

// Stand-in for the game's web server, on 127.0.0.1: index.php answers r=site/get-time with its
// clock in whole seconds since 1970, r=site/get-urge-count with the count of urges, and
// r=site/receive-urge by adding one to that count.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class WebServer
    {
        private readonly HttpListener listener = new HttpListener();
        private int urgeCount;

        public WebServer(int urgeCount)
        {
            this.urgeCount = urgeCount;
        }

        public int UrgeCount
        {
            get { return Volatile.Read(ref urgeCount); }
        }

        /// <summary>Serves on a free port; returns the address of index.php.</summary>
        public string Start()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port + "/index.php";
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString["r"]);
                    byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
                    context.Response.StatusCode = answer == null ? 404 : 200;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // The game, or the server's Stop, went away before the answer did.
                }
            }
        }

        private string Answer(string path, string route)
        {
            if (path != "/index.php")
            {
                return null;
            }
            switch (route)
            {
                case "site/get-time":
                    return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                case "site/get-urge-count":
                    return UrgeCount.ToString();
                case "site/receive-urge":
                    return Interlocked.Increment(ref urgeCount).ToString();
                default:
                    return null;
            }
        }

        public void Stop()
        {
            listener.Stop();
        }
    }
}

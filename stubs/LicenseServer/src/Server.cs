// Stand-in for the licence host (the address in Shell\host.ip) that LicenseCryptManager asks for
// a licence. There is no licence to lend here: every request is refused with 403 and a reason.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 that refuses every request.
    /// </summary>
    public class Server
    {
        #region Fields

        private HttpListener listener;
        private Thread thread;

        #endregion

        #region Constructor

        /// <summary>Port 0 takes a free port.</summary>
        public Server(int port)
        {
            this.Port = port;
        }

        #endregion

        public int Port { get; private set; }

        public void Start()
        {
            if (Port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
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
                byte[] body = Encoding.UTF8.GetBytes("No licence is available from this server (" + context.Request.Url.AbsolutePath + ").");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}

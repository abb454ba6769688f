using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using OpenAIServer;

namespace Id.Tests
{
    /// <summary>
    /// Starts the chat-completions stand-in on a free port of 127.0.0.1 and points the
    /// openAIUrl setting at it; use it through IClassFixture and call Point() in the test
    /// class constructor, since other classes point the setting at their own server.
    /// </summary>
    public class OpenAIServerFixture : IDisposable
    {
        private readonly ChatCompletionsServer server = new ChatCompletionsServer();

        public OpenAIServerFixture()
        {
            int port = FreePort();
            server.Start(port);
            Url = "http://127.0.0.1:" + port + "/v1/chat/completions";
            Point();
        }

        public string Url { get; private set; }

        public void Point()
        {
            SetOpenAIUrl(Url);
        }

        /// <summary>
        /// Mono reads appSettings once and keeps it (AppSettings is read-only, and neither saving
        /// the config file nor RefreshSection reloads it), so the URL is set in the section that
        /// Mono's config system holds.
        /// </summary>
        public static void SetOpenAIUrl(string url)
        {
            ConfigurationManager.GetSection("appSettings");
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            config.AppSettings.Settings.Remove("openAIUrl");
            config.AppSettings.Settings.Add("openAIUrl", url);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}

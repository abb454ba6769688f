// Stand-in for the chat-completions web API: starts ChatCompletionsServer on 127.0.0.1 at the port
// given as the first argument and serves until the process is ended.
using System;
using System.Threading;

namespace OpenAIServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            var server = new ChatCompletionsServer();
            server.Start(port);
            Console.WriteLine("http://127.0.0.1:" + port + "/v1/chat/completions");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

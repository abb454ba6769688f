// Stand-in for the chat-completions web API (POST https://api.openai.com/v1/chat/completions) that
// Id.Core.OpenAI.AIPrompt calls. It listens on 127.0.0.1 and answers in the shape AIPrompt reads,
// choices[0].message.content, computed from the request: the model named, then every message's
// role and full text. A body that does not parse or holds no messages gets HTTP 400.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace OpenAIServer
{
    public class ChatCompletionsServer
    {
        #region Fields

        private HttpListener listener;
        private Thread thread;

        #endregion

        #region Start and stop

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        #endregion

        #region Requests

        private void Listen()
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
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var serializer = new JavaScriptSerializer();
            int status = 200;
            string body;
            // No Authorization header is read here, unlike the real API, which answers 401 to a
            // request without a valid key.
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/v1/chat/completions")
            {
                status = 404;
                body = Error(serializer, "no such endpoint");
            }
            else
            {
                string text;
                using (var reader = new System.IO.StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                Dictionary<string, object> request = null;
                try
                {
                    request = serializer.Deserialize<Dictionary<string, object>>(text);
                }
                catch (Exception)
                {
                }
                var messages = request != null && request.ContainsKey("messages") ? request["messages"] as ArrayList : null;
                if (messages == null || messages.Count == 0)
                {
                    status = 400;
                    body = Error(serializer, "the request holds no messages");
                }
                else
                {
                    // The model is neither required nor checked here, so a missing one gives null;
                    // the real API rejects a request without a known model.
                    body = Completion(serializer, request["model"] as string, messages);
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Completion(JavaScriptSerializer serializer, string model, ArrayList messages)
        {
            var content = new StringBuilder();
            // The answer only echoes the model and every message. Nothing is generated, and
            // options such as temperature are ignored.
            content.AppendLine("Model " + model + " answers:");
            foreach (Dictionary<string, object> message in messages)
            {
                content.AppendLine(message["role"] + ": " + message["content"]);
            }
            var choice = new Dictionary<string, object>
            {
                { "index", 0 },
                { "message", new Dictionary<string, object> { { "role", "assistant" }, { "content", content.ToString() } } },
                { "finish_reason", "stop" }
            };
            // The reply leaves out the id, created and usage fields that the real API sends with
            // every completion.
            return serializer.Serialize(new Dictionary<string, object>
            {
                { "object", "chat.completion" },
                { "model", model },
                { "choices", new[] { choice } }
            });
        }

        private static string Error(JavaScriptSerializer serializer, string message)
        {
            return serializer.Serialize(new Dictionary<string, object>
            {
                { "error", new Dictionary<string, object> { { "message", message } } }
            });
        }

        #endregion
    }
}

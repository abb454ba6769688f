/*
 * Builds a three-message chat completion request (system, user, assistant) from the prompt's text
 * properties, posts it as hand-built JSON to a chat completions endpoint and returns the first
 * answer's text. Each send method escapes the message contents, calls SendHttpPostRequest and then
 * ExtractContent, and reports the outcome through RequestCompleted; on any failure it returns an
 * empty string instead of throwing. SendHttpPostRequest stores the live request in a field so that
 * CancelRequest can abort it. RequestStarted fires at the start of each send. Validate and
 * SetDocuments are separate helpers that callers may run before sending.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

#pragma warning disable

namespace Id.Core.OpenAI
{
    /// <summary>
    /// An instance keeps one request at a time in its request field, so a second send on the same
    /// object replaces the request that CancelRequest would abort.
    /// </summary>
    public class AIPrompt
    {
        /// <summary>
        /// Set by every send and read by CancelRequest; only the most recent request is kept.
        /// </summary>
        private System.Net.HttpWebRequest request;


        /// <summary>
        /// Every constructor leaves the title and role-instruction properties null, so
        /// GetSystemContent returns null until SystemRoleInstruction is set, and EscapeForJson then
        /// sends empty system content.
        /// </summary>
        public AIPrompt()
        {
            this.Instruction = string.Empty;
            this.QuestionBody = string.Empty;
            this.AdditionalInfo = string.Empty;
            this.Documents = string.Empty;
            this.RAG = false;
            this.ApiKey = string.Empty;
            this.Tag = null;            
        }

        public AIPrompt(string questionBody, bool rag, string apikey)
        {
            this.Instruction = string.Empty;
            this.QuestionBody = questionBody;
            this.AdditionalInfo = string.Empty;
            this.Documents = string.Empty;
            this.RAG = rag;
            this.ApiKey = apikey;
            this.Tag = null;            
        }

        public AIPrompt(string questionBody, string additionalInfo, bool rag, string apikey)
        {
            this.Instruction = string.Empty;
            this.QuestionBody = questionBody;
            this.AdditionalInfo = additionalInfo;
            this.Documents = string.Empty;
            this.RAG = rag;
            this.ApiKey = apikey;
            this.Tag = null;            
        }

        /// <summary>
        /// The only constructor that takes documents, and it forces RAG to true. The next overload
        /// has the same four leading strings but ends with a bool, so the argument types select
        /// between them.
        /// </summary>
        public AIPrompt(string instruction, string questionBody, string additionalInfo, string documents, string apiKey)
        {
            this.Instruction = instruction;
            this.QuestionBody = questionBody;
            this.AdditionalInfo = additionalInfo;
            this.Documents = documents;
            this.RAG = true;
            this.ApiKey = apiKey;
            this.Tag = null;            
        }

        public AIPrompt(string instruction, string questionBody, string additionalInfo, string apiKey, bool rag)
        {
            this.Instruction = instruction;
            this.QuestionBody = questionBody;
            this.AdditionalInfo = additionalInfo;
            this.Documents = string.Empty;
            this.RAG = rag;
            this.ApiKey = apiKey;
            this.Tag = null;            
        }

        /// <summary>
        /// Resets only the text fields and Tag. RAG, ApiKey, the titles and the role instructions
        /// survive, so the object can be reused for another question with the same key and
        /// settings.
        /// </summary>
        public void ClearPrompt()
        {
            this.Instruction = string.Empty;
            this.QuestionBody = string.Empty;
            this.AdditionalInfo = string.Empty;
            this.Documents = string.Empty;
            this.Tag = null;
        }

        
        public void SetDocuments(List<string> documentList)
        {
            // A null or empty list leaves Documents empty, which makes GetAssistantContent fall
            // back to AssistantRoleInstruction; ["a","b"] becomes "a", a newline, then "b".
            if (documentList == null || documentList.Count == 0)
            {
                this.Documents = string.Empty;
            }
            else
                this.Documents = string.Join(Environment.NewLine, documentList.ToArray());
        }        

        
        public bool Validate(out string errorMessage)
        {
            errorMessage = string.Empty;
            // All four fields are required, including Documents, so a prompt built without
            // documents or instruction fails here; errorMessage names the failing field.
            var fieldsToCheck = new Dictionary<string, string>
            {
                { "Instruction", this.Instruction },
                { "QuestionBody", this.QuestionBody },
                { "AdditionalInfo", this.AdditionalInfo },
                { "Documents", this.Documents }
            };

            foreach (var field in fieldsToCheck)
            {
                // Whitespace-only text counts as blank: "  " trims to length 0.
                if (string.IsNullOrEmpty(field.Value) || field.Value.Trim().Length == 0)
                {
                    errorMessage = "Поле '" + field.Key + "' не заполнено.";
                    return false;
                }

                // Quotes are accepted only when a backslash precedes each one: say \"hi\" passes,
                // say "hi" fails. The Russian messages reach the caller unchanged.
                if (this.HasUnescapedDoubleQuotes(field.Value))
                {
                    errorMessage = "Поле '" + field.Key + "' содержит незакрытую кавычку.";
                    return false;
                }
            }

            return true;
        }

        // Метод для проверки двойных кавычек без экранирования
        private bool HasUnescapedDoubleQuotes(string input)
        {
            // A quote at index 0 has no preceding character and counts as unescaped.
            for (int i = 0; i < input.Length; i++)
            {
                // Проверяем двойные кавычки без экранирования
                if (input[i] == '"' && (i == 0 || input[i - 1] != '\\'))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Escapes backslash, quote and the five named control characters; other control
        /// characters below 0x20 become \u escapes. A null input becomes an empty string.
        /// </summary>
        private string EscapeForJson(string input)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;

            var sb = new System.Text.StringBuilder(input.Length);
            foreach (char c in input)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    default:
                        // Characters from space upward, including non-ASCII letters such as
                        // Cyrillic, are copied as they are; JSON allows them raw, and StreamWriter
                        // writes them as UTF-8 by default.
                        if (c < ' ')
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// The user turn's content. Instruction, AdditionalInfo and the title properties other than
        /// question and answer are not used here.
        /// </summary>
        public override string ToString()
        {
            // ToJsonString escapes this same text so that it can sit between quotes inside JSON.
            return GetUserContent();
        }

        /// <summary>
        /// A title or question left null is skipped like an empty one.
        /// </summary>
        private string GetUserContent()
        {
            // AppendLine adds Environment.NewLine after each part, so with TitleQuestion "Q:",
            // QuestionBody "x" and no TitleAnswer the result is "Q:", newline, "x", newline.
            var sb = new System.Text.StringBuilder();            
            if (!string.IsNullOrEmpty(this.TitleQuestion))
            {
                sb.AppendLine(this.TitleQuestion);                
            }
            if (!string.IsNullOrEmpty(this.QuestionBody))
            {
                sb.AppendLine(this.QuestionBody);
            }           
            if (!string.IsNullOrEmpty(this.TitleAnswer))
            {
                sb.AppendLine(this.TitleAnswer);
            }            
            return sb.ToString();            
        }

         /// <summary>
         /// When Documents is empty, AssistantRoleInstruction is sent in the assistant turn
         /// instead. A null string counts as empty.
         /// </summary>
         private string GetAssistantContent()
        {
            // TitleDocuments is printed only together with documents. A null
            // AssistantRoleInstruction still appends a bare newline through AppendLine.
            var sb = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(this.Documents))
            {
                if (!string.IsNullOrEmpty(this.TitleDocuments))
                {
                    sb.AppendLine(this.TitleDocuments);
                }
                sb.AppendLine(this.Documents);
            }
            else
            {
                sb.AppendLine(this.AssistantRoleInstruction);
            }   
            return sb.ToString();            
        }

        private string GetSystemContent()
        {
            // Can be null; the escape step turns null into an empty string.
            return this.SystemRoleInstruction;                        
        }

        public string ToJsonString()
        {
            return EscapeForJson(ToString());            
        }        

        public string SendPromptToGpt4o(double temperature, double topP, int maxTokens, string model)
        {
            // Each part is escaped separately, because each is placed between literal quotes in
            // the template below. The assistant turn carries the documents or the assistant
            // instruction as earlier context before the model answers.
            string systemContent = EscapeForJson(GetSystemContent());
            string userContent = EscapeForJson(GetUserContent());
            string assistantContent = EscapeForJson(GetAssistantContent());            
            
            
            string json = "{";
            json += $" \"model\":\"{model}\",";
            // Doubled braces in the interpolated string produce literal JSON braces; the message
            // order is system, user, assistant.
            json += $" \"messages\": [{{\"role\": \"system\", \"content\": \"{systemContent}\"}},{{\"role\": \"user\", \"content\": \"{userContent}\"}},{{\"role\": \"assistant\", \"content\": \"{assistantContent}\"}}]";
            json += ",";
            // The invariant culture keeps a decimal point, so 0.7 stays "0.7" even under a culture
            // that writes "0,7", which would not be valid JSON.
            json += $" \"temperature\": {temperature.ToString(CultureInfo.InvariantCulture)}, ";
            json += $" \"top_p\": {topP.ToString(CultureInfo.InvariantCulture)}, ";
            json += $" \"max_tokens\": {maxTokens},";
            json += " \"frequency_penalty\": 0.0, ";
            json += " \"presence_penalty\": 0.0, ";
            // Generation stops when the model would emit "~"; both penalties are fixed at zero.
            json += " \"stop\": [\"~\"]";
            json += "}";       
            var url = "https://api.openai.com/v1/chat/completions";            
            // When present, an app setting "openAIUrl" replaces the default endpoint; a missing
            // key yields null and the default stays.
            url = System.Configuration.ConfigurationManager.AppSettings["openAIUrl"] ?? url;
            try
            {
                // Network errors, HTTP error statuses, a cancel and an unparsable body all land in
                // the catch below. A successful answer may also be empty, so only the event's
                // ErrorCode separates success from failure.
                var response = SendHttpPostRequest(url, json);
                var content = ExtractContent(response);
                // The event is raised on the calling thread before the method returns.
                OnRequestCompleted(new RequestCompletedEventArgs(0, "OK", content));
                return content;                
            }
            catch (Exception e)
            {
                OnRequestCompleted(new RequestCompletedEventArgs(-1, e.Message, string.Empty));
                return string.Empty;
            }                                    
        }

        /// <summary>
        /// Uses the same message layout as SendPromptToGpt4o, but sends reasoning_effort in place
        /// of the sampling parameters, penalties, stop sequence and token limit.
        /// </summary>
        public string SendPromptToO1(string model, string effort)
        {            
            string systemContent = EscapeForJson(GetSystemContent());
            string userContent = EscapeForJson(GetUserContent());
            string assistantContent = EscapeForJson(GetAssistantContent());                        
                        
            string json = "{";
            json += $" \"model\":\"{model}\",";
            json += $" \"messages\": [{{\"role\": \"system\", \"content\": \"{systemContent}\"}},{{\"role\": \"user\", \"content\": \"{userContent}\"}},{{\"role\": \"assistant\", \"content\": \"{assistantContent}\"}}]";
            json += ",";
            // effort goes in verbatim between quotes; for example "low" gives
            // "reasoning_effort":"low".
            json += "\"reasoning_effort\":\"" + effort + "\"";
            json += "}";       
            var url = "https://api.openai.com/v1/chat/completions";            
            url = System.Configuration.ConfigurationManager.AppSettings["openAIUrl"] ?? url;
            try
            {
                var response = SendHttpPostRequest(url, json);
                var content = ExtractContent(response);
                OnRequestCompleted(new RequestCompletedEventArgs(0, "OK", content));
                return content;                
            }
            catch (Exception e)
            {
                OnRequestCompleted(new RequestCompletedEventArgs(-1, e.Message, string.Empty));
                return string.Empty;
            }                                    
        }

        private string SendHttpPostRequest(string url, string jsonRequest)
        {                     
            // Raised before the request is even created, so listeners see it even when creation or
            // upload fails.
            OnRequestStarted(EventArgs.Empty);                                
            // This is a process-wide setting, so later connections made through
            // ServicePointManager anywhere in the process also use TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Stored in the field before any blocking call, so CancelRequest can abort during the
            // upload or while waiting for the response.
            request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            if (!string.IsNullOrEmpty(this.ApiKey)) // Используем ApiKey из свойства объекта
            {
                request.Headers.Add("Authorization", "Bearer " + this.ApiKey);
            }            
            // Disposing the writer closes the request stream, which has to happen before
            // GetResponse is called.
            using (var writer = new System.IO.StreamWriter(request.GetRequestStream()))
            {
                writer.Write(jsonRequest);
                writer.Flush();
            }
            string responseString = string.Empty;
            // A non-2xx status makes GetResponse throw a WebException. The error body is not read:
            // its response is closed, freeing the connection, and only the exception message
            // reaches the caller.
            try
            {
                using (var response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    using (var responseReader = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        responseString = responseReader.ReadToEnd();
                    }
                }
            }
            catch (System.Net.WebException e)
            {
                if (e.Response != null)
                {
                    e.Response.Close();
                }
                throw;
            }
            // The raw body is returned; ExtractContent does the parsing.
            return responseString;
        }


        /// <summary>
        /// Throws a FormatException when the response cannot be parsed, when choices is missing or
        /// empty, or when the first choice has no text, so the send method reports a failure. It
        /// uses only the first choice. It prefers message.content and falls back to the older text
        /// field.
        /// </summary>
        private string ExtractContent(string jsonResponse)
        {            
            try
            {
                // JavaScriptSerializer maps JSON objects to Dictionary<string, object> and arrays
                // to ArrayList, which is why the casts below use those types.
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var dict = serializer.Deserialize<Dictionary<string, object>>(jsonResponse);
                if( dict != null && dict.ContainsKey("choices") )
                {
                    var choices = dict["choices"] as System.Collections.ArrayList;
                    if (choices != null && choices.Count > 0)
                    {
                        var first = choices[0] as Dictionary<string, object>;
                        if( first != null )
                        {
                            if( first.ContainsKey("message") )
                            {
                                var message = first["message"] as Dictionary<string, object>;
                                if (message != null && message.ContainsKey("content"))
                                {
                                    // A null content value would throw here, and the empty catch
                                    // below leads to the FormatException after it.
                                    return message["content"].ToString();
                                }
                            }
                            // Also reached when message exists but is not an object or has no
                            // content key.
                            if( first.ContainsKey("text") )
                            {
                                return first["text"].ToString();
                            }
                        }
                    }
                }

            }
            catch {}
            throw new FormatException("The response holds no answer text.");
        }


        /// <summary>
        /// Abort makes a blocked GetRequestStream or GetResponse throw a WebException, which the
        /// send method reports as RequestCompleted with -1. Before the first send the field is null
        /// and nothing happens.
        /// </summary>
        public void CancelRequest()
        {
            if (request != null)
            {
                request.Abort();
            }
        }

        // Properties
        public string QuestionBody { get; set; }
        public string Documents { get; set; }
        public bool RAG { get; set; }
        /// <summary>
        /// Sent as a Bearer Authorization header, but only when it is non-empty.
        /// </summary>
        public string ApiKey { get; set; }
        /// <summary>
        /// A caller-owned value carried with the prompt; ClearPrompt resets it to null.
        /// </summary>
        public Object Tag { get; set; }

        public string TitleInstruction { get; set; }
        
        public string TitleQuestion { get; set; }  
        
        public string TitleAdditionalInfo { get; set; }
        
        /// <summary>
        /// Printed before the documents, and only when Documents is non-empty.
        /// </summary>
        public string TitleDocuments { get; set; }
        
        public string TitleAnswer { get; set; }
        
        public string Instruction { get; set; }
        
        public string AdditionalInfo { get; set; }

        public string RoleInstruction { get; set; }

        /// <summary>
        /// Becomes the entire system message.
        /// </summary>
        public string SystemRoleInstruction { get; set; }

        public string UserRoleInstruction { get; set; }

        /// <summary>
        /// Sent as the assistant turn only when Documents is empty.
        /// </summary>
        public string AssistantRoleInstruction { get; set; }

        // Events
        public event EventHandler RequestStarted;
        /// <summary>
        /// Subclasses can raise this through OnRequestProgress.
        /// </summary>
        public event EventHandler<RequestProgressEventArgs> RequestProgress;
        public event EventHandler<RequestCompletedEventArgs> RequestCompleted;

        /// <summary>
        /// Virtual so that subclasses can intercept it; the null-conditional call skips the
        /// invocation when there are no subscribers.
        /// </summary>
        protected virtual void OnRequestStarted(EventArgs e)
        {
            RequestStarted?.Invoke(this, e);
        }

        protected virtual void OnRequestProgress(RequestProgressEventArgs e)
        {
            RequestProgress?.Invoke(this, e);
        }

        protected virtual void OnRequestCompleted(RequestCompletedEventArgs e)
        {
            RequestCompleted?.Invoke(this, e);
        }
    }

    public class RequestProgressEventArgs : EventArgs
    {
        public int PercentageComplete { get; private set; }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public RequestProgressEventArgs(int percentageComplete)
        {
            PercentageComplete = percentageComplete;
        }
    }

    public class RequestCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// The send methods set 0 with "OK" and the answer on success, and -1 with the exception
        /// message and empty Content on failure.
        /// </summary>
        public int ErrorCode { get; private set; }
        public string ServerMessage { get; private set; }
        public string Content { get; private set; }

        public RequestCompletedEventArgs(int errorCode, string serverMessage, string content)
        {
            ErrorCode = errorCode;
            ServerMessage = serverMessage;
            Content = content;
        }
    }
}

/*
 * Carries the data for chat events: an API key, chat settings held as text (user id, random, top,
 * max tokens, model, effort), a document limit and an HTML browser history. Each overloaded
 * constructor sets a growing subset of these values, and anything it leaves out keeps its field
 * default. Every property reads and writes its backing field directly, so an event handler can
 * change any value after construction.
 */
using System;
// Provides arguments for handling OpenAI chat events.
// Provides data for events that are triggered to initialize or interact with OpenAIChat.
namespace Id.TRIZ.OpenAIChat
{
    public class OpenAIChatEventArgs : EventArgs
    {
        private string apikey;
        /// <summary>
        /// Stays 0 unless the nine-argument constructor or the AIRAGMaxDocuments setter assigns it.
        /// </summary>
        private int airagmaxdocuments;
        private string aiuserid = "";
        private string airandom = "";
        private string aitop = "";
        private string aimaxtokens = "";
        private string aimodel = "";
        private string aieffort = "";
        /// <summary>
        /// Default is a minimal empty HTML document, so a reader gets markup rather than an empty
        /// string unless a constructor or setter replaces it.
        /// </summary>
        private string browserhistory = "<html><body></body></html>";

        /// <summary>
        /// Only the key is set here; the other text settings stay empty strings and the history
        /// stays the empty HTML default.
        /// </summary>
        public OpenAIChatEventArgs(string apikey)
        {
            this.apikey = apikey;
        }
        public OpenAIChatEventArgs(string apikey, string browserhistory)
        {
            this.apikey = apikey;
            this.browserhistory = browserhistory;
        }
        /// <summary>
        /// aitop and aieffort are not parameters here, so they keep their empty-string defaults.
        /// </summary>
        public OpenAIChatEventArgs(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string browserhistory)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.browserhistory = browserhistory;
        }
        /// <summary>
        /// The parameters list aimaxtokens and aimodel before aitop, which is not the field order,
        /// so positional callers must follow this parameter list.
        /// </summary>
        public OpenAIChatEventArgs(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop, string browserhistory)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.browserhistory = browserhistory;
        }
        /// <summary>
        /// Adds aieffort, but airagmaxdocuments still stays 0.
        /// </summary>
        public OpenAIChatEventArgs(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop, string aieffort, string browserhistory)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.aieffort = aieffort;
            this.browserhistory = browserhistory;
        }

        /// <summary>
        /// This overload is the only one that sets every field.
        /// </summary>
        public OpenAIChatEventArgs(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop, string aieffort, int airagmaxdocuments, string browserhistory)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.aieffort = aieffort;
            this.airagmaxdocuments = airagmaxdocuments;
            this.browserhistory = browserhistory;
        }
        /// <summary>
        /// The setters do no checks, so a handler may overwrite any value, null included.
        /// </summary>
        public string APIKey
        {
            get { return apikey; }
            set { apikey = value; }
        }
        public string AIUserid
        {
            get { return aiuserid; }
            set { aiuserid = value; }
        }
        public string AIRandom
        {
            get { return airandom; }
            set { airandom = value; }
        }
        /// <summary>
        /// The value is kept as text and is not parsed into a number here.
        /// </summary>
        public string AIMaxtokens
        {
            get { return aimaxtokens; }
            set { aimaxtokens = value; }
        }
        public string AIModel
        {
            get { return aimodel; }
            set { aimodel = value; }
        }
        public string AITop
        {
            get { return aitop; }
            set { aitop = value; }
        }
        public string AIEffort
        {
            get { return aieffort; }
            set { aieffort = value; }
        }
        public int AIRAGMaxDocuments
        {
            get { return airagmaxdocuments; }
            set { airagmaxdocuments = value; }
        }
        public string BrowserHistory
        {
            get { return browserhistory; }
            set { browserhistory = value; }
        }
    }
}

using System;
using System.Collections.Generic;

namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// A finished search (the query, the documents found, best first, and the error text, empty
    /// when it went well), or one found document that was picked (its Url).
    /// </summary>
    public class SearchHandlerEventArgs : EventArgs
    {
        public SearchHandlerEventArgs(string url)
        {
            this.Url = url;
            this.Query = string.Empty;
            this.Results = new List<SearchResult>();
            this.Error = string.Empty;
        }

        public SearchHandlerEventArgs(string query, List<SearchResult> results, string error)
        {
            this.Url = results.Count > 0 ? results[0].Url : string.Empty;
            this.Query = query;
            this.Results = results;
            this.Error = error;
        }

        public string Url { get; private set; }

        public string Query { get; private set; }

        public List<SearchResult> Results { get; private set; }

        public string Error { get; private set; }
    }
}

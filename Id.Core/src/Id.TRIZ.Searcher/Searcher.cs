using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;

namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// Full-text search over the help library: the .htm, .html and .txt files under the root
    /// folders, less those in an excluded folder, are indexed in the index folder (a Lucene
    /// index of url, title and plain text), and a search gives the best documents for a text.
    /// </summary>
    public class Searcher
    {
        #region Fields

        private const LuceneVersion Version = LuceneVersion.LUCENE_48;

        private string[] rootDirs;
        private string indexPath;
        private string[] excludeDirs;

        #endregion

        #region Events

        public event SearchHandler SearchFinished;
        public event EventHandler BuildIndexStarted;
        public event BuildIndexHandler BuildIndexProcess;
        public event BuildIndexHandler BuildIndexFinished;

        #endregion

        /// <summary>
        /// A relative root folder is taken under the program's folder; excluded folders are
        /// matched as whole folder names or paths, with either kind of slash.
        /// </summary>
        public Searcher(string[] rootDirs, string indexPath, string[] excludeDirs)
        {
            this.rootDirs = rootDirs;
            this.indexPath = indexPath;
            this.excludeDirs = excludeDirs;
        }

        #region Index

        /// <summary>
        /// True when the index folder holds a built index.
        /// </summary>
        public bool CheckIndex()
        {
            if (!System.IO.Directory.Exists(indexPath))
            {
                return false;
            }
            using (FSDirectory dir = FSDirectory.Open(indexPath))
            {
                return DirectoryReader.IndexExists(dir);
            }
        }

        /// <summary>
        /// Builds the index anew, on the caller's thread: BuildIndexStarted, then
        /// BuildIndexProcess for each file, then BuildIndexFinished with the count or the error.
        /// </summary>
        public void RebuidSearchIndex()
        {
            OnBuildIndexStarted();
            string status;
            try
            {
                List<string> files = GetFiles();
                using (FSDirectory dir = FSDirectory.Open(indexPath))
                using (Analyzer analyzer = new StandardAnalyzer(Version))
                using (IndexWriter writer = new IndexWriter(dir, new IndexWriterConfig(Version, analyzer) { OpenMode = OpenMode.CREATE }))
                {
                    for (int i = 0; i < files.Count; i++)
                    {
                        OnBuildIndexProcess((i + 1) + "/" + files.Count + " " + Path.GetFileName(files[i]));
                        writer.AddDocument(ReadDocument(files[i]));
                    }
                    writer.Commit();
                }
                status = files.Count + " documents indexed.";
            }
            catch (Exception ex)
            {
                status = ex.Message;
            }
            OnBuildIndexFinished(status);
        }

        private List<string> GetFiles()
        {
            List<string> files = new List<string>();
            foreach (string root in rootDirs)
            {
                if (root.Trim().Length == 0)
                {
                    continue;
                }
                foreach (string file in System.IO.Directory.GetFiles(Path.Combine(Application.StartupPath, root), "*.*", SearchOption.AllDirectories))
                {
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    if ((ext == ".htm" || ext == ".html" || ext == ".txt") && !IsExcluded(file))
                    {
                        files.Add(file);
                    }
                }
            }
            return files;
        }

        private bool IsExcluded(string file)
        {
            string folder = "/" + Path.GetDirectoryName(Path.GetFullPath(file)).Replace('\\', '/').Trim('/') + "/";
            foreach (string exclude in excludeDirs)
            {
                string excludedPath = exclude.Replace('\\', '/').Trim('/');
                if (excludedPath.Length > 0 && folder.IndexOf("/" + excludedPath + "/", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An HTML page gives its title (or the file name) and its text without scripts, styles
        /// and tags; a text file gives its name and its text.
        /// </summary>
        private static Document ReadDocument(string file)
        {
            string text = File.ReadAllText(file);
            string title = Path.GetFileNameWithoutExtension(file);
            if (Path.GetExtension(file).ToLowerInvariant() != ".txt")
            {
                Match m = Regex.Match(text, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (m.Success && m.Groups[1].Value.Trim().Length > 0)
                {
                    title = WebUtility.HtmlDecode(m.Groups[1].Value.Trim());
                }
                text = Regex.Replace(text, "<(script|style|title)[^>]*>.*?</\\1>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
            }
            text = Regex.Replace(text, "\\s+", " ").Trim();

            Document doc = new Document();
            doc.Add(new StringField("url", new Uri(Path.GetFullPath(file)).AbsoluteUri, Field.Store.YES));
            doc.Add(new TextField("title", title, Field.Store.YES));
            doc.Add(new TextField("content", text, Field.Store.YES));
            return doc;
        }

        #endregion

        #region Search

        /// <summary>
        /// The best documents for the text, at most maxResults, best first; the words of the text
        /// are looked for in titles and contents, any of them may match. Raises SearchFinished
        /// with the same list, or with the error and no documents.
        /// </summary>
        public List<SearchResult> Search(string text, int maxResults)
        {
            List<SearchResult> results = new List<SearchResult>();
            string error = string.Empty;
            try
            {
                using (FSDirectory dir = FSDirectory.Open(indexPath))
                using (DirectoryReader reader = DirectoryReader.Open(dir))
                using (Analyzer analyzer = new StandardAnalyzer(Version))
                {
                    IndexSearcher searcher = new IndexSearcher(reader);
                    MultiFieldQueryParser parser = new MultiFieldQueryParser(Version, new string[] { "title", "content" }, analyzer);
                    Query query = parser.Parse(QueryParserBase.Escape(text));
                    foreach (ScoreDoc hit in searcher.Search(query, maxResults).ScoreDocs)
                    {
                        Document doc = searcher.Doc(hit.Doc);
                        results.Add(new SearchResult(doc.Get("url"), doc.Get("title"), doc.Get("content")));
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            OnSearchFinished(new SearchHandlerEventArgs(text, results, error));
            return results;
        }

        #endregion

        #region Event raisers

        private void OnSearchFinished(SearchHandlerEventArgs e)
        {
            if (SearchFinished != null)
            {
                SearchFinished(this, e);
            }
        }

        private void OnBuildIndexStarted()
        {
            if (BuildIndexStarted != null)
            {
                BuildIndexStarted(this, EventArgs.Empty);
            }
        }

        private void OnBuildIndexProcess(string status)
        {
            if (BuildIndexProcess != null)
            {
                BuildIndexProcess(this, new BuildIndexHandlerEventArgs(status));
            }
        }

        private void OnBuildIndexFinished(string status)
        {
            if (BuildIndexFinished != null)
            {
                BuildIndexFinished(this, new BuildIndexHandlerEventArgs(status));
            }
        }

        #endregion
    }
}

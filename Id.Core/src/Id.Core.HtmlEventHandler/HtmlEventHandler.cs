using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// Listens to the elements of a loaded page and tells the host what the user asks for:
    /// - the button named "SubmitChecked" submits the checked items. The page lists them as
    ///   checkboxes and, in an &lt;xml id='CheckedID'&gt; island, as DATA entries with the same
    ///   ids (attributes text, url, and optionally type, typeex, refid). Submitting raises
    ///   BeforeSubmited, Submited once per checked item, then AfterSubmited.
    /// - a link raises RedirectedHtmlPage; a link with target='_blank' is left to the host to open
    ///   in a window of its own.
    /// - an element with a "command" attribute raises Command with that attribute's value.
    /// </summary>
    public class HtmlEventHandler
    {
        #region Events

        public event EventHandler BeforeSubmited;
        public event SubmitedElementHandler Submited;
        public event EventHandler AfterSubmited;
        public event RedirectHtmlPageHandler RedirectedHtmlPage;
        public event CommandActionHandler Command;

        #endregion

        private HtmlDocument document;

        /// <summary>
        /// The page to listen to; setting it hooks the page's elements.
        /// </summary>
        public HtmlDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                HookDocument();
            }
        }

        #region Page elements

        private void HookDocument()
        {
            if (document == null)
                return;

            foreach (HtmlElement element in document.All)
            {
                // A page may complete more than once; unhooking first keeps one handler per element.
                if (element.GetAttribute("name") == "SubmitChecked")
                {
                    element.Click -= submit_Click;
                    element.Click += submit_Click;
                }
                else if (element.GetAttribute("command") != string.Empty)
                {
                    element.Click -= command_Click;
                    element.Click += command_Click;
                }
                else if (element.TagName == "A")
                {
                    element.Click -= link_Click;
                    element.Click += link_Click;
                }
            }
        }

        private void submit_Click(object sender, HtmlElementEventArgs e)
        {
            List<string> checkedIds = new List<string>();

            foreach (HtmlElement input in document.GetElementsByTagName("INPUT"))
            {
                if (input.GetAttribute("type").ToLower() == "checkbox" && input.GetAttribute("checked").ToLower() == "true")
                {
                    checkedIds.Add(input.Id);
                }
            }

            HtmlElement island = document.GetElementById("CheckedID");

            if (island != null)
            {
                SubmitChecked(island.InnerHtml, checkedIds);
            }
        }

        private void link_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement link = (HtmlElement)sender;
            RedirectHtmlArg args = new RedirectHtmlArg();
            Uri uri;

            args.NewWindow = link.GetAttribute("target").ToLower() == "_blank";
            args.ToUrl = link.GetAttribute("href");

            // A local page is handed over as a file path, which the host combines with its folders.
            if (Uri.TryCreate(args.ToUrl, UriKind.Absolute, out uri) && uri.IsFile)
            {
                args.ToUrl = uri.LocalPath;
            }

            // The host opens a new-window page itself, so this page stays where it is.
            if (args.NewWindow)
            {
                e.ReturnValue = false;
            }

            OnRedirectedHtmlPage(args);
        }

        private void command_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement element = (HtmlElement)sender;

            e.ReturnValue = false;
            OnCommand(new CommandElementArgs(element.GetAttribute("command")));
        }

        #endregion

        #region Submit

        /// <summary>
        /// Raises Before, then Submited for each DATA entry of the island whose id is checked
        /// (in the island's order), then After.
        /// </summary>
        private void SubmitChecked(string islandXml, List<string> checkedIds)
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<SubmitedElementArg> items = new List<SubmitedElementArg>();

            xmlDoc.LoadXml("<CheckedID>" + islandXml + "</CheckedID>");

            foreach (XmlElement data in xmlDoc.GetElementsByTagName("*"))
            {
                if (data.LocalName.ToUpper() == "DATA" && checkedIds.Contains(data.GetAttribute("id")))
                {
                    items.Add(new SubmitedElementArg(data.GetAttribute("text"), data.GetAttribute("url"),
                        data.GetAttribute("type"), data.GetAttribute("typeex"), data.GetAttribute("refid")));
                }
            }

            OnBeforeSubmited();

            foreach (SubmitedElementArg item in items)
            {
                OnSubmited(item);
            }

            OnAfterSubmited();
        }

        #endregion

        #region Raising

        private void OnBeforeSubmited()
        {
            if (BeforeSubmited != null)
            {
                BeforeSubmited(this, EventArgs.Empty);
            }
        }

        private void OnSubmited(SubmitedElementArg e)
        {
            if (Submited != null)
            {
                Submited(this, e);
            }
        }

        private void OnAfterSubmited()
        {
            if (AfterSubmited != null)
            {
                AfterSubmited(this, EventArgs.Empty);
            }
        }

        private void OnRedirectedHtmlPage(RedirectHtmlArg e)
        {
            if (RedirectedHtmlPage != null)
            {
                RedirectedHtmlPage(this, e);
            }
        }

        private void OnCommand(CommandElementArgs e)
        {
            if (Command != null)
            {
                Command(this, e);
            }
        }

        #endregion
    }
}

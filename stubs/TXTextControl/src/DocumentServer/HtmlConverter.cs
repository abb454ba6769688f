// Part of the stand-in for TX Text Control (own code): turns HTML into the RTF the control loads (links become
// HypertextLink fields with the style "A", headings the paragraph styles "Heading N"), and the control's text
// into HTML.
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl.DocumentServer
{
    internal static class HtmlConverter
    {
        private static readonly Regex Token = new Regex(@"<(/?)([a-zA-Z0-9]+)([^>]*)>|<!--.*?-->|([^<]+)", RegexOptions.Singleline);
        private static readonly Regex Href = new Regex(@"href\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

        public static string ToRtf(string html)
        {
            StringBuilder body = new StringBuilder();
            List<TextField> fields = new List<TextField>();
            List<StyleRun> runs = new List<StyleRun>();
            int pos = 0;
            bool pendingBreak = false;
            bool atLineStart = true;
            HypertextLink link = null;
            int paragraphStart = 0;
            string heading = null;

            Match m = Regex.Match(html, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (m.Success)
            {
                html = m.Groups[1].Value;
            }

            foreach (Match t in Token.Matches(html))
            {
                if (t.Groups[4].Success)
                {
                    string text = Regex.Replace(WebUtility.HtmlDecode(t.Groups[4].Value), @"\s+", " ");
                    if (atLineStart)
                    {
                        text = text.TrimStart();
                    }
                    if (text.Length == 0)
                    {
                        continue;
                    }
                    if (pendingBreak)
                    {
                        body.Append(@"\par ");
                        pos++;
                        pendingBreak = false;
                        paragraphStart = pos;
                    }
                    body.Append(Escape(text));
                    pos += text.Length;
                    atLineStart = false;
                    continue;
                }
                if (!t.Groups[2].Success)
                {
                    continue;
                }
                string tag = t.Groups[2].Value.ToLowerInvariant();
                bool closing = t.Groups[1].Value == "/";
                // Only the tags in this switch have any effect, and all others are dropped. So
                // images, spans and font or colour styling are lost, and a table row only ends a
                // paragraph without keeping its cells. TX Text Control's own HTML filter keeps
                // tables and images.
                switch (tag)
                {
                    case "b":
                    case "strong":
                        body.Append(closing ? @"\b0 " : @"\b ");
                        break;
                    case "i":
                    case "em":
                        body.Append(closing ? @"\i0 " : @"\i ");
                        break;
                    case "u":
                        body.Append(closing ? @"\ul0 " : @"\ul ");
                        break;
                    case "a":
                        if (!closing)
                        {
                            Match h = Href.Match(t.Groups[3].Value);
                            string target = h.Success ? WebUtility.HtmlDecode(h.Groups[2].Value + h.Groups[3].Value + h.Groups[4].Value) : string.Empty;
                            if (pendingBreak)
                            {
                                body.Append(@"\par ");
                                pos++;
                                pendingBreak = false;
                                paragraphStart = pos;
                            }
                            link = new HypertextLink(string.Empty, target);
                            link.start = pos;
                            body.Append(@"\cf1\ul ");
                        }
                        else if (link != null)
                        {
                            link.length = pos - link.start;
                            link.ID = fields.Count + 1;
                            fields.Add(link);
                            runs.Add(new StyleRun(link.start, link.length, "A", false));
                            link = null;
                            body.Append(@"\cf0\ulnone ");
                        }
                        break;
                    case "br":
                        body.Append(@"\line ");
                        pos++;
                        atLineStart = true;
                        break;
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "h5":
                    case "h6":
                        if (!closing)
                        {
                            heading = "Heading " + tag.Substring(1);
                            body.Append(@"\b ");
                        }
                        else
                        {
                            body.Append(@"\b0 ");
                        }
                        goto case "p";
                    case "p":
                    case "div":
                    case "li":
                    case "tr":
                        if (pos > 0)
                        {
                            pendingBreak = true;
                        }
                        if (closing && heading != null)
                        {
                            runs.Add(new StyleRun(paragraphStart, pos - paragraphStart + 1, heading, true));
                            heading = null;
                        }
                        atLineStart = true;
                        break;
                }
            }

            string rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\colortbl ;\red0\green0\blue255;}\pard\f0\fs20 " + body.ToString() + "}";
            return RtfExtras.Write(rtf, pos, fields, runs, new List<Image>(), new List<int[]>());
        }

        /// <summary>
        /// Only paragraphs, heading levels and hypertext links are written out. Bold, italic and
        /// underline in the control never reach the HTML, whereas TX Text Control's HTML export
        /// keeps character formatting.
        /// </summary>
        public static string FromControl(TextControl tx, int start, int length)
        {
            string text = tx.Text.Substring(start, length);
            StringBuilder sb = new StringBuilder("<html><body>");
            int paragraphStart = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    string tag = "p";
                    string style = tx.GetParagraphStyle(start + paragraphStart);
                    if (style.StartsWith("Heading ") && style.Length == 9)
                    {
                        tag = "h" + style.Substring(8);
                    }
                    sb.Append('<').Append(tag).Append('>');
                    sb.Append(Paragraph(tx, text, start, paragraphStart, i));
                    sb.Append("</").Append(tag).Append('>');
                    paragraphStart = i + 1;
                }
            }
            sb.Append("</body></html>");
            return sb.ToString();
        }

        private static string Paragraph(TextControl tx, string text, int offset, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            int i = from;
            while (i < to)
            {
                HypertextLink link = null;
                foreach (TextField f in tx.TextFields)
                {
                    if (f is HypertextLink && f.start == offset + i && f.length > 0 && f.start + f.length <= offset + to)
                    {
                        link = (HypertextLink)f;
                        break;
                    }
                }
                if (link != null)
                {
                    sb.Append("<a href=\"").Append(WebUtility.HtmlEncode(link.Target)).Append("\">");
                    sb.Append(WebUtility.HtmlEncode(text.Substring(i, link.length).TrimEnd('\r')));
                    sb.Append("</a>");
                    i += link.length;
                }
                else
                {
                    if (text[i] != '\r')
                    {
                        sb.Append(WebUtility.HtmlEncode(text[i].ToString()));
                    }
                    i++;
                }
            }
            return sb.ToString();
        }

        private static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c > 127)
                {
                    sb.Append(@"\u").Append(((int)c).ToString(CultureInfo.InvariantCulture)).Append('?');
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}

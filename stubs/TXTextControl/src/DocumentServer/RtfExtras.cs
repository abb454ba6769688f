// Part of the stand-in for TX Text Control (own code): writes the control's text fields and formatting styles
// images and tables into an ignorable RTF destination group {\*\txextras ...} and reads them back, so they survive Save and Load.
// RTF without that group (from other programs) loads as plain formatted text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TXTextControl.DocumentServer
{
    internal static class RtfExtras
    {
        private const string GroupStart = @"{\*\txextras";

        /// <summary>
        /// Inserts the group for the text length, the fields and runs (positions relative to the saved range) into
        /// rtf.
        /// </summary>
        public static string Write(string rtf, int textLength, List<TextField> fields, List<StyleRun> runs, List<Image> images, List<int[]> tables)
        {
            StringBuilder sb = new StringBuilder(GroupStart);
            sb.AppendFormat(@"\txtextlength{0}", textLength);
            foreach (TextField f in fields)
            {
                sb.AppendFormat(@"{{\txfield\txstart{0}\txlength{1}\txid{2}\txeditable{3}\txdeleteable{4}{{\txname {5}}}",
                    f.start, f.length, f.ID, f.Editable ? 1 : 0, f.Deleteable ? 1 : 0, Escape(f.Name));
                HypertextLink link = f as HypertextLink;
                if (link != null)
                {
                    sb.AppendFormat(@"{{\txlink HYPERLINK ""{0}""}}", Escape(link.Target));
                }
                sb.Append("}");
            }
            foreach (StyleRun r in runs)
            {
                sb.AppendFormat(@"{{\txstyle\txstart{0}\txlength{1}\txpar{2}{{\txname {3}}}}}", r.Start, r.Length, r.Paragraph ? 1 : 0, Escape(r.Name));
            }
            foreach (Image i in images)
            {
                sb.AppendFormat(@"{{\tximage\txstart{0}\txid{1}\txscale{2}\txvscale{3}{{\txname {4}}}{{\txdata {5}}}}}",
                    i.TextPosition - 1, i.ID, i.HorizontalScaling, i.VerticalScaling, Escape(i.FileName), i.Data);
            }
            foreach (int[] t in tables)
            {
                sb.AppendFormat(@"{{\txtable\txstart{0}\txlength{1}\txid{2}}}", t[0], t[1], t[2]);
            }
            sb.Append("}");
            // After the header's control words, before the first group (font table), so that the end of the
            // document stays as the RTF writer made it.
            int at = rtf.IndexOf('{', 1);
            if (at < 0)
            {
                at = rtf.LastIndexOf('}');
            }
            return rtf.Substring(0, at) + sb.ToString() + rtf.Substring(at);
        }

        /// <summary>
        /// Takes the group out of rtf and returns the text length (-1 without the group), fields and runs it
        /// describes.
        /// </summary>
        public static string Read(string rtf, List<TextField> fields, List<StyleRun> runs, List<Image> images, List<int[]> tables, out int textLength)
        {
            textLength = -1;
            int start = rtf.IndexOf(GroupStart);
            if (start < 0)
            {
                return rtf;
            }
            int end = MatchBrace(rtf, start);
            string group = rtf.Substring(start + GroupStart.Length, end - start - GroupStart.Length);
            textLength = Number(group, @"\txtextlength");
            int pos = 0;
            while ((pos = group.IndexOf('{', pos)) >= 0)
            {
                int close = MatchBrace(group, pos);
                string item = group.Substring(pos + 1, close - pos - 1);
                string name = Unescape(SubGroup(item, @"{\txname "));
                if (item.StartsWith(@"\txfield"))
                {
                    string target = SubGroup(item, @"{\txlink HYPERLINK """);
                    TextField f;
                    if (target != null)
                    {
                        f = new HypertextLink(string.Empty, Unescape(target.Substring(0, target.Length - 1)));
                    }
                    else
                    {
                        f = new TextField();
                    }
                    f.start = Number(item, @"\txstart");
                    f.length = Number(item, @"\txlength");
                    f.ID = Number(item, @"\txid");
                    f.Editable = Number(item, @"\txeditable") == 1;
                    f.Deleteable = Number(item, @"\txdeleteable") == 1;
                    f.Name = name;
                    fields.Add(f);
                }
                else if (item.StartsWith(@"\txtable"))
                {
                    tables.Add(new int[] { Number(item, @"\txstart"), Number(item, @"\txlength"), Number(item, @"\txid") });
                }
                else if (item.StartsWith(@"\tximage"))
                {
                    Image i = new Image();
                    i.TextPosition = Number(item, @"\txstart") + 1;
                    i.ID = Number(item, @"\txid");
                    i.HorizontalScaling = Number(item, @"\txscale");
                    i.VerticalScaling = Number(item, @"\txvscale");
                    i.FileName = name;
                    i.Data = SubGroup(item, @"{\txdata ");
                    images.Add(i);
                }
                else if (item.StartsWith(@"\txstyle"))
                {
                    runs.Add(new StyleRun(Number(item, @"\txstart"), Number(item, @"\txlength"), name, Number(item, @"\txpar") == 1));
                }
                pos = close + 1;
            }
            return rtf.Substring(0, start) + rtf.Substring(end + 1);
        }

        /// <summary>
        /// The paragraph style names of RTF from other programs, one per paragraph in order: the \sN in force at
        /// each \par (\pard sets 0), named by the RTF's stylesheet. Empty when the RTF has no stylesheet.
        /// </summary>
        public static List<string> ParagraphStyles(string rtf)
        {
            List<string> names = new List<string>();
            int sheet = rtf.IndexOf(@"{\stylesheet");
            if (sheet < 0)
            {
                return names;
            }
            int sheetEnd = MatchBrace(rtf, sheet);
            Dictionary<int, string> styles = new Dictionary<int, string>();
            int pos = sheet + 1;
            while ((pos = rtf.IndexOf('{', pos)) >= 0 && pos < sheetEnd)
            {
                int close = MatchBrace(rtf, pos);
                int number = 0;
                StringBuilder name = new StringBuilder();
                for (int i = pos + 1; i < close; i++)
                {
                    string word;
                    int value;
                    i = ControlWord(rtf, i, name, out word, out value);
                    if (word == "s")
                    {
                        number = value;
                    }
                }
                styles[number] = name.ToString().Trim().TrimEnd(';');
                pos = close + 1;
            }
            int current = 0;
            ControlWords(rtf, sheetEnd + 1, (word, value) =>
            {
                if (word == "pard" || word == "s")
                {
                    current = word == "s" ? value : 0;
                }
                else if (word == "par")
                {
                    names.Add(styles.ContainsKey(current) ? styles[current] : "Normal");
                }
            });
            names.Add(styles.ContainsKey(current) ? styles[current] : "Normal");
            return names;
        }

        /// <summary>
        /// Whether rtf holds one paragraph mark (\par, outside ignorable groups) more than its text has line breaks:
        /// the mark that ends a saved document.
        /// </summary>
        public static bool HoldsEndMark(string rtf, string text)
        {
            int count = 0;
            ControlWords(rtf, 0, (word, value) => count += word == "par" ? 1 : 0);
            return count > text.Split('\n').Length - 1;
        }

        /// <summary>
        /// Hands each control word of rtf from the index on (its name and number) to each, skipping ignorable groups.
        /// </summary>
        private static void ControlWords(string rtf, int from, Action<string, int> each)
        {
            for (int i = from; i < rtf.Length; i++)
            {
                if (rtf[i] == '{' && string.CompareOrdinal(rtf, i + 1, @"\*", 0, 2) == 0)
                {
                    i = MatchBrace(rtf, i);
                    continue;
                }
                string word;
                int value;
                i = ControlWord(rtf, i, null, out word, out value);
                each(word, value);
            }
        }

        /// <summary>
        /// rtf ending in the paragraph mark that ends a saved document (before its closing brace).
        /// </summary>
        public static string WithEndMark(string rtf)
        {
            return rtf.Substring(0, rtf.Length - 1) + @"\par }";
        }

        /// <summary>
        /// rtf of text without the paragraph mark the RichTextBox may write after the last of the text's newlines,
        /// ending in its closing brace.
        /// </summary>
        public static string WithoutEndMark(string rtf, string text)
        {
            string body = rtf.TrimEnd();
            body = body.Substring(0, body.Length - 1).TrimEnd('\r', '\n');
            if (body.EndsWith(@"\par") && HoldsEndMark(rtf, text))
            {
                body = body.Substring(0, body.Length - 4);
            }
            return body + "}";
        }

        /// <summary>
        /// Reads the control word at i (its name and number, -1 without one) and returns the index of its last
        /// character; any other character is added to text.
        /// </summary>
        private static int ControlWord(string rtf, int i, StringBuilder text, out string word, out int value)
        {
            word = null;
            value = -1;
            if (rtf[i] != '\\' || i + 1 >= rtf.Length || !char.IsLetter(rtf[i + 1]))
            {
                if (text != null && rtf[i] != '{' && rtf[i] != '}')
                {
                    text.Append(rtf[i]);
                }
                return rtf[i] == '\\' ? i + 1 : i;
            }
            int end = i + 1;
            while (end < rtf.Length && char.IsLetter(rtf[end]))
            {
                end++;
            }
            word = rtf.Substring(i + 1, end - i - 1);
            int digits = end;
            while (digits < rtf.Length && (char.IsDigit(rtf[digits]) || (digits == end && rtf[digits] == '-')))
            {
                digits++;
            }
            if (digits > end)
            {
                value = int.Parse(rtf.Substring(end, digits - end), CultureInfo.InvariantCulture);
            }
            return digits < rtf.Length && rtf[digits] == ' ' ? digits : digits - 1;
        }

        /// <summary>
        /// The RichTextBox writes a character above 127 as \' and its code in hex of any length, which no reader
        /// can split from the text after it. The n-th such escape is the n-th such character of text, so each is
        /// rewritten as \uN?.
        /// </summary>
        public static string FixUnicode(string rtf, string text)
        {
            StringBuilder sb = new StringBuilder(rtf.Length);
            int next = 0;
            int i = 0;
            while (i < rtf.Length)
            {
                if (rtf[i] == '\\' && i + 1 < rtf.Length && rtf[i + 1] == '\\')
                {
                    sb.Append(@"\\");
                    i += 2;
                    continue;
                }
                if (rtf[i] == '\\' && i + 1 < rtf.Length && rtf[i + 1] == '\'')
                {
                    while (next < text.Length && text[next] <= 127)
                    {
                        next++;
                    }
                    if (next < text.Length)
                    {
                        char c = text[next++];
                        string hex = ((int)c).ToString("X", CultureInfo.InvariantCulture);
                        if (string.Compare(rtf, i + 2, hex, 0, hex.Length, System.StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            sb.Append(@"\u").Append(((short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
                            i += 2 + hex.Length;
                            continue;
                        }
                    }
                }
                sb.Append(rtf[i]);
                i++;
            }
            return sb.ToString();
        }

        private static int MatchBrace(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '\\')
                {
                    i++;
                }
                else if (s[i] == '{')
                {
                    depth++;
                }
                else if (s[i] == '}')
                {
                    depth--;
                    if (depth == 0)
                    {
                        return i;
                    }
                }
            }
            return s.Length - 1;
        }

        private static string SubGroup(string item, string head)
        {
            int at = item.IndexOf(head);
            if (at < 0)
            {
                return null;
            }
            int close = MatchBrace(item, at);
            return item.Substring(at + head.Length, close - at - head.Length);
        }

        private static int Number(string item, string word)
        {
            int at = item.IndexOf(word) + word.Length;
            int end = at;
            while (end < item.Length && (char.IsDigit(item[end]) || item[end] == '-'))
            {
                end++;
            }
            return int.Parse(item.Substring(at, end - at), CultureInfo.InvariantCulture);
        }

        private static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c > 126 || c < 32)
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

        private static string Unescape(string s)
        {
            if (s == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length && s[i + 1] == 'u')
                {
                    int end = i + 2;
                    while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '-'))
                    {
                        end++;
                    }
                    sb.Append((char)int.Parse(s.Substring(i + 2, end - i - 2), CultureInfo.InvariantCulture));
                    i = end;
                }
                else if (s[i] == '\\' && i + 1 < s.Length)
                {
                    sb.Append(s[++i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}

/*
 * Builds formatted content inside a TXTextControl TextControl from RTF templates and raises
 * TextFieldFormatterCreated once an insertion succeeds. Callers set state through the properties
 * or one of the InsertFormattedText overloads, which store their arguments in fields and then call
 * InsertText; setting Text also starts InsertText with whatever type is already stored. InsertText
 * loads a template chosen by the type and fills its placeholders. It adds a TextField whose Name
 * is an isqfield XML element from GetName or GetNameRef, colors bracketed text through ChangeColor
 * and ends with one of the two OnTextFormatterCreated overloads. All steps work through the
 * control's single selection, so each one depends on where the previous Find or edit left it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TXTextControl;
using static Id.Core.IdObjects.IdObj;

namespace Id.Core.TextFieldFormaterHandler
{
    /// <summary>
    /// Signature of the TextFieldFormatterCreated event; receivers get the formatter as sender and
    /// a TextFieldFormatterEventArgs describing what was inserted.
    /// </summary>
    public delegate void TextFieldFormatterHandler(object sender, TextFieldFormatterEventArgs e);

    /// <summary>
    /// Each insertion reuses the same fields, so values set for one call (url, refid, nodelist,
    /// formulateType, dgrId, target) stay in effect for later calls unless an overload overwrites
    /// or clears them.
    /// </summary>
    public class TextFieldFormatter
    {
        /// <summary>
        /// Set only by the idea overload of InsertFormattedText and read by the idea branch of
        /// InsertText, by GetFormatId and by the idea event.
        /// </summary>
        private Idea idea;
        private TextControl txt;
        private bool showIdeaRate;
        private bool showIdeaCreated;
        /// <summary>
        /// When false, the template line holding [Title] is removed instead of filled; showIdeaRate
        /// and showIdeaCreated do the same for [Rate] and [Date].
        /// </summary>
        private bool ideaTitleInsert;
        public event TextFieldFormatterHandler TextFieldFormatterCreated;
        private string ideaHeader = string.Empty;
        /// <summary>
        /// Selects the InsertText branch and, for most branches, the template key; an unknown value
        /// inserts nothing and raises no event.
        /// </summary>
        private string type = string.Empty;
        /// <summary>
        /// Alternate template key used by the direction branch only; it is reset to empty after one
        /// use.
        /// </summary>
        private string typeEx = string.Empty;
        private string rtfTemplate = string.Empty;
        private string text = string.Empty;
        /// <summary>
        /// Written as the id attribute by GetNameRef and passed to the idea event; the other events
        /// carry url in that slot instead.
        /// </summary>
        private string target = string.Empty;
        private string url = string.Empty;
        private string formulateType = string.Empty;
        private string refid = string.Empty;
        private string nodelist = string.Empty;
        private string dgrId = string.Empty;
        private string aitext = string.Empty;
        /// <summary>
        /// Template RTF strings keyed by "idea", "isq", "diagram", "dirtitle", "direction" (or any
        /// typeEx value) and "empty"; a missing key throws KeyNotFoundException when that branch
        /// runs.
        /// </summary>
        Dictionary<string, string> templates = new Dictionary<string, string>();


        /// <summary>
        /// Keeps the passed dictionary itself, so changes the caller later makes to it are seen by
        /// the next insertion.
        /// </summary>
        public TextFieldFormatter(TextControl txt, Dictionary<string, string> templates)
        {
            this.txt = txt;
            this.templates = templates;
        }

        public string Target
        {
            get { return target; }
            set { target = value; }
        }

        public TextControl TextControl
        {
            get { return txt; }
            set { txt = value; }
        }

        public string RtfTemplate
        {
            get { return rtfTemplate; }
            set { rtfTemplate = value; }
        }

        /// <summary>
        /// Setting this starts an insertion immediately, using the stored type, url and other
        /// fields.
        /// </summary>
        public string Text
        {
            get { return text; }
            set 
            {
                text = value;
                InsertText();        
            }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string TypeEx
        {
            get { return typeEx; }
            set { typeEx = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        
        /// <summary>
        /// Clears nodelist and refid but keeps url, aitext, formulateType and dgrId from earlier
        /// calls.
        /// </summary>
        public void InsertFormattedText(string text, string type)
        {
            nodelist = string.Empty;
            refid = string.Empty;

            this.text = text;
            this.type = type;

           InsertText();
        }

        public void InsertFormattedText(string text, string url, string type)
        {
            aitext = "";
            nodelist = string.Empty;
            refid = string.Empty;
            this.text = text;
            this.url = url;
            this.type = type;
            
            InsertText();
        }

        /// <summary>
        /// Unlike the shorter overloads this one does not clear nodelist, so a nodelist from an
        /// earlier call stays in the field.
        /// </summary>
        public void InsertFormattedText(string text, string url, string type, string refid)
        {
            aitext = "";
           
            this.text = text;
            this.url = url;
            this.type = type;
            this.refid = refid;

            InsertText();
        }

        public void InsertFormattedText(string text, string url, string type, string refid, string nodelist)
        {
            aitext = "";
           
            this.text = text;
            this.url = url;
            this.type = type;
            this.refid = refid;
            this.nodelist = nodelist;

            InsertText();
        }

        /// <summary>
        /// The longer overloads add formulateType, dgrId and aitext, which only GetNameRef reads,
        /// that is, only direction fields carry them.
        /// </summary>
        public void InsertFormattedText(string text, string url, string type, string refid, string nodelist, string formulateType)
        {
            aitext = "";
           
            this.formulateType = formulateType;
            this.text = text;
            this.url = url;
            this.type = type;
            this.refid = refid;
            this.nodelist = nodelist;

            InsertText();
        }

        public void InsertFormattedText(string text, string url, string type, string refid, string nodelist, string formulateType, string dgrid)
        {
            aitext = "";
            
            this.formulateType = formulateType;
            this.text = text;
            this.url = url;
            this.type = type;
            this.refid = refid;
            this.nodelist = nodelist;
            this.dgrId = dgrid;

            InsertText();
        }

        public void InsertFormattedText(string text, string url, string type, string refid, string nodelist, string formulateType, string dgrid, string aitext)
        {
            this.aitext = "";
            this.formulateType = formulateType;
            this.text = text;
            this.url = url;
            this.type = type;
            this.refid = refid;
            this.nodelist = nodelist;
            this.dgrId = dgrid;
            this.aitext = aitext;

            InsertText();
        }

        /// <summary>
        /// Reads idea.Title at once, so a null idea throws NullReferenceException before anything
        /// is inserted. The header may contain [#], [Created] and [Title], which the idea branch of
        /// InsertText substitutes.
        /// </summary>
        public void InsertFormattedText(Idea idea, string url, string type, string header, bool showIdeaRate, bool ideaTitleInsert, bool showIdeaCreated)
        {
            aitext = "";
            refid = string.Empty;
            this.url = url;
            this.type = type;
            this.idea = idea;
            this.ideaHeader = header;
            text = idea.Title;
            this.showIdeaRate = showIdeaRate;
            this.ideaTitleInsert = ideaTitleInsert;
            this.showIdeaCreated = showIdeaCreated;

            InsertText();
        }

        /// <summary>
        /// Builds the id attribute for a field. For "diagram" the month-day-year and 12-hour time
        /// stamp has 16 characters, for example "DGR-0315241.." up to ten-thousandths of a second;
        /// "topic" has the same stamp on the 24-hour clock. "direction" gives an empty id.
        /// </summary>
        private string GetFormatId(string type)
        {
            string result = string.Empty;
            string prefix = string.Empty;

            switch (type)
            {
                case "diagram":
                    prefix = "DGR-";
                    result = prefix + DateTime.Now.ToString("MMddyyhhmmssffff");
                    break;

                case "direction":
                    prefix = "DIR-";
                    break;
                
                case "topic":
                    prefix = "ISQ-";
                    result = prefix + DateTime.Now.ToString("MMddyyHHmmssffff");
                    break;

                case "idea":
                    // The idea's own Id becomes the field id, so every header field built for one
                    // idea gets the same id.
                    result = idea.Id;
                    break;

                default:
                    prefix = "X-";
                    // Clearing type here also changes the type attribute that GetName and
                    // GetNameRef write, since they read the field after this call.
                    this.type = string.Empty;
                    break;
            }
            
            return result;
        }

        /// <summary>
        /// For "idea" the args carry the idea object and the field passed in (null from the idea
        /// branch of InsertText), and nothing is raised when idea is null. For other types the args
        /// carry a new TextField holding copies of Text, Name, Deleteable and Editable that is not
        /// added to the control, and url is passed in the target slot.
        /// </summary>
        private void OnTextFormatterCreated(TextField field)
        {
            TextField newField = new TextField();
            if (TextFieldFormatterCreated != null)
            {
                if (type == "idea")
                {
                    if (idea != null)
                    {
                        TextFieldFormatterCreated(this, new TextFieldFormatterEventArgs(idea, target, txt.TextFields, rtfTemplate, type, field));
                    }
                }
                else
                {
                    newField.Text = field.Text;
                    newField.Name = field.Name;
                    newField.Deleteable = field.Deleteable;
                    newField.Editable = field.Editable;

                    TextFieldFormatterCreated(this, new TextFieldFormatterEventArgs(text, url, txt.TextFields, rtfTemplate, type, newField));
                }
            }
        }

        /// <summary>
        /// Used by branches that add no TextField: hyperlink passes url as target, dirtitle and
        /// text pass an empty target, and each passes null for the field collection and the field.
        /// Diagram and idea raise nothing here, and any other type falls through silently.
        /// </summary>
        private void OnTextFormatterCreated()
        {
            switch (type)
            {
                case "hyperlink":
                    if (TextFieldFormatterCreated != null)
                    {
                        TextFieldFormatterCreated(this, new TextFieldFormatterEventArgs(text, url, null, rtfTemplate, type, null));
                    }
                    break;

                case "diagram":
                case "idea":

                    break;

                case "dirtitle":
                    if (TextFieldFormatterCreated != null)
                    {
                        TextFieldFormatterCreated(this, new TextFieldFormatterEventArgs(text, "", null, rtfTemplate, type, null));
                    }
                    break;

                case "text":
                    if (TextFieldFormatterCreated != null)
                    {
                        TextFieldFormatterCreated(this, new TextFieldFormatterEventArgs(text, "", null, rtfTemplate, type, null));
                    }
                    break;

            }
        }
        
        private string GetKeyWord(string text)
        {
            string result = string.Empty;
            bool inKeyWord = false;

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i].ToString() == "<") inKeyWord = true;
                else if (text[i].ToString() == ">")
                {
                    break;
                }
                else
                {
                    if (inKeyWord)
                    {
                        result += text[i].ToString();
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Given a text position from Find, selects the line GetItem returns for it, starting one
        /// character before Line.Start, and replaces it with nothing, so the placeholder goes
        /// together with the rest of its line.
        /// </summary>
        private void DeleteTemplateLine(int pos)
        {
            Line line = txt.Lines.GetItem(pos);
            txt.Selection.Start = line.Start - 1;
            txt.Selection.Length = line.Length;
            txt.Selection.Text = "";
        }

        /// <summary>
        /// Find both returns the match position (-1 when absent) and selects the match, which is
        /// why each successful Find is followed by an assignment to Selection.Text that replaces
        /// the found placeholder.
        /// </summary>
        private void InsertText()
        {
            TextField headerField = null;
            int leftIndent = 0;
            int lastpos = -1;
            string header = string.Empty;

            switch (type)
            {
                case "idea":
                    txt.Clear();
                    txt.Load(templates[type], StringStreamType.RichTextFormat);

                    // Nothing in the idea branch runs, and no event is raised, unless the template
                    // holds the <~> marker.
                    if (txt.Find("<~>", 0, FindOptions.NoMessageBox) > -1)
                    {
                        // The raw header is inserted at the marker, then found again and deleted,
                        // so the selection sits where the header field is added; the field holds
                        // the header after substitution, for example "[#] [Title]" with Num 7 and
                        // Title "Plan" becomes "#7 Plan".
                        txt.Selection.Text = ideaHeader;
                        header = ideaHeader;
                        if (header.Length > 0)
                        {
                            if (txt.Find(header, 0, FindOptions.NoMessageBox) > -1)
                            {
                                txt.Selection.Text = "";
                                headerField = new TextField();

                                header = header.Replace("[#]", "#" + idea.Num);
                                
                                header = header.Replace("[Created]", idea.Created.ToString());
                                header = header.Replace("[Title]", idea.Title);

                                headerField.Text = header;
                                headerField.Name = GetName();
                                txt.TextFields.Add(headerField);
                            }
                        }

                        // Each placeholder is handled once, at its first occurrence from position
                        // 0: it is either replaced through the selection left by Find or, when its
                        // flag is off, its whole line is removed.
                        if (txt.Find("[Date]", 0, FindOptions.NoMessageBox) > -1)
                        {
                            if (showIdeaCreated)
                            {
                                txt.Selection.Text = string.Format("{0:g}", idea.Created);
                            }
                            else
                            {
                                DeleteTemplateLine(txt.Find("[Date]", 0, FindOptions.NoMessageBox));
                            }
                        }

                        if (txt.Find("[Title]", 0, FindOptions.NoMessageBox) > -1)
                        {
                            if (ideaTitleInsert)
                            {
                                txt.Selection.Text = idea.Title;
                            }
                            else
                            {
                                DeleteTemplateLine(txt.Find("[Title]", 0, FindOptions.NoMessageBox));
                            }
                        }

                        if (txt.Find("[Rate]", 0, FindOptions.NoMessageBox) > -1)
                        {
                            if (showIdeaRate)
                            {
                                Rate r;
                                r = new Rate((Idea.IdeaRate)idea.Rate);
                                txt.Selection.Text = r.Title;
                            }
                            else
                            {
                                DeleteTemplateLine(txt.Find("[Rate]", 0, FindOptions.NoMessageBox));
                            }

                        }

                        if (txt.Find("[Text]", 0, FindOptions.NoMessageBox) > -1)
                        {
                            txt.Selection.Text = "";
                        }
                        
                        // The paragraph indent at the [Text] spot is saved before the idea's RTF
                        // is loaded; afterwards the range of idea.Content.Length characters
                        // starting at lastpos is reselected and given that indent, so the content
                        // takes the template's indentation.
                        leftIndent = txt.Selection.ParagraphFormat.LeftIndent;
                        lastpos = txt.InputPosition.TextPosition;
                        
                        txt.Selection.Load(idea.Rtf, StringStreamType.RichTextFormat);
                                 
                        txt.Selection.Start = lastpos;
                        txt.Selection.Length = idea.Content.Length;
                        txt.Selection.ParagraphFormat.LeftIndent = leftIndent;

                        // Passes no field, so subscribers of an idea event get the idea and the
                        // whole TextFields collection but a null Field.
                        OnTextFormatterCreated(null);
                    }
                    break;

                case "topic":
                    txt.Clear();
                    // Uses the "isq" template key rather than "topic".
                    txt.Load(templates["isq"], StringStreamType.RichTextFormat);
                    TextField topicField = new TextField();
                    topicField.Text = text;
                    topicField.Name = GetName();
                    txt.TextFields.Add(topicField);

                    OnTextFormatterCreated(topicField);
                    break;

                case "diagram":
                    txt.Clear();
                    txt.Load(templates[type], StringStreamType.RichTextFormat);
                    if (txt.Find("[Diagram]") > -1)
                    {
                        txt.Selection.Text = "";

                        TextField diagramField = new TextField();
                        diagramField.Text = text;
                        diagramField.Name = GetName();
                        // The diagram field is marked deletable but not editable, and both flags
                        // are copied into the event's field.
                        diagramField.Deleteable = true;
                        diagramField.Editable = false;
                        txt.TextFields.Add(diagramField);

                        OnTextFormatterCreated(diagramField);
                    }
                    break;

                // The text must be "title|time". With no '|', titleAndTime[1] throws
                // IndexOutOfRangeException if the template contains [Time].
                case "dirtitle":
                    string[] titleAndTime;
                    titleAndTime = text.Split('|');
                    txt.Clear();
                    txt.Load(templates[type], StringStreamType.RichTextFormat);

                    if (txt.Find("[Title]", 0, FindOptions.NoMessageBox) > -1)
                    {
                        txt.Selection.Text = titleAndTime[0];
                    }
                    if (txt.Find("[Time]", 0, FindOptions.NoMessageBox) > -1)
                    {
                        txt.Selection.Text = titleAndTime[1];
                    }

                    OnTextFormatterCreated();
                    break;

                case "direction":
                    // typeEx chooses an alternate template for this one insertion; clearing it
                    // means the next direction call falls back to the "direction" template unless
                    // typeEx is set again.
                    string templateName = typeEx != "" ? typeEx : type;
                    typeEx = "";
                    txt.Load(templates[templateName], StringStreamType.RichTextFormat);

                    TextField directionField = new TextField();
                    directionField.Text = text;
                    // GetNameRef is used here instead of GetName, so the field's id is Target and
                    // its name also carries refid, nodelist, formulateType, dgrId and aitext.
                    directionField.Name = GetNameRef();

                    txt.TextFields.Add(directionField);

                    // The delimiters produced by SetDirectionTypeToText are removed across the
                    // whole document and the text between them colored and italicized: {} green,
                    // [] red, () brown.
                    ChangeColor("{", "}", 0, Color.Green);
                    ChangeColor("[", "]", 0, Color.Red);
                    ChangeColor("(", ")", 0, Color.Brown);

                    OnTextFormatterCreated(directionField);

                    break;


                case "hyperlink":

                    try
                    {
                        string linkUrl;
                        txt.Clear();
                        linkUrl = url.Replace("//", "/");
                        linkUrl = url.Replace("\\\\", "/");
                        // Both the url and the text are HTML-encoded before the anchor is built,
                        // so quotes or angle brackets in them stay literal characters in the
                        // markup; loading it as HTML lets the control create the hyperlink.
                        string html = "<a href=\"" + System.Net.WebUtility.HtmlEncode(linkUrl) + "\">" + System.Net.WebUtility.HtmlEncode(text) + "</a>";
                        txt.Load(html, StringStreamType.HTMLFormat);
                        txt.SelectAll();
                        // Selecting all and rewriting the text without CRLF pairs leaves the link
                        // content on one line.
                        txt.Selection.Text = txt.Selection.Text.Replace("\r\n", "");
                        OnTextFormatterCreated();
                    }
                    catch (Exception ex)
                    {
                        // Any exception in this branch is shown in a message box owned by a
                        // temporary topmost form, so it appears above other windows, and the event
                        // is then not raised.
                        using (Form owner = new Form())
                        {
                            owner.TopMost = true;
                            MessageBox.Show(owner, ex.Message);
                        }
                    }

                    break;

                case "text":
                    txt.Clear();
                    // The "empty" template supplies the formatting and text is loaded as plain
                    // text at the selection, so RTF or HTML markup in it appears literally; line
                    // breaks are then stripped and the same delimiter coloring as direction
                    // applies, but no TextField is added.
                    txt.Load(templates["empty"], StringStreamType.RichTextFormat);
                    txt.Selection.Load(text, StringStreamType.PlainText);
                    txt.SelectAll();
                    txt.Selection.Text = txt.Selection.Text.Replace("\r\n", "");

                    ChangeColor("{", "}", 0, Color.Green);
                    ChangeColor("[", "]", 0, Color.Red);
                    ChangeColor("(", ")", 0, Color.Brown);

                    OnTextFormatterCreated();
                    break;
            }
        }

        /// <summary>
        /// Wraps text in the delimiters that ChangeColor later turns into color: 1 gives {text}, 2
        /// gives [text], 3 and 4 both give (text), and any other value returns text unchanged. For
        /// example ("north", 2) returns "[north]".
        /// </summary>
        public string SetDirectionTypeToText(string text, short type)
        {
            switch (type)
            {
                case 1:
                    text = "{" + text + "}";
                    break;

                case 2:
                    text = "[" + text + "]";
                    break;

                case 3:
                    text = "(" + text + ")";
                    break;

                case 4:
                    text = "(" + text + ")";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Same mapping with the type as a string, so "2" and 2 give the same result, while "02" or
        /// " 2" match no case and return text unchanged.
        /// </summary>
        public string SetDirectionTypeToText(string text, string type)
        {
            switch (type)
            {
                case "1":
                    text = "{" + text + "}";
                    break;

                case "2":
                    text = "[" + text + "]";
                    break;

                case "3":
                    text = "(" + text + ")";
                    break;

                case "4":
                    text = "(" + text + ")";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Runs recursively until no opening delimiter is found from startpos on, position 0
        /// included. Each match removes two characters, so p2, which is taken
        /// after the opening delimiter is deleted, lands on the closing delimiter.
        /// </summary>
        private void ChangeColor(string sep1, string sep2, int startpos, Color color)
        {
            int p1 = txt.Find(sep1, startpos, FindOptions.NoMessageBox);
            if (p1 > -1 && startpos<txt.Text.Length)
            {
                // Find selected the opening delimiter, so this removes it before the closing one
                // is searched; if no closing delimiter follows, the opening one stays removed and
                // recursion ends.
                txt.Selection.Text = "";
                int p2 = txt.Find(sep2, p1, FindOptions.NoMessageBox);
                if (p2 > 0)
                {
                    txt.Selection.Text = "";
                    txt.Selection.Start = p1;
                    // Worked case for "a{bc}d": p1 is 1, removing "{" gives "abc}d", p2 is 3,
                    // removing "}" gives "abcd", and the selection from 1 with length 2 covers
                    // "bc"; the next pass starts at 3.
                    txt.Selection.Length = p2 - txt.Selection.Start;
                    txt.Selection.ForeColor = color;
                    txt.Selection.Italic = true;
                    ChangeColor(sep1, sep2, p2, color);
                }
            }
        }

        /// <summary>
        /// Builds one isqfield element with name, id, url and type attributes and returns its XML
        /// text, for example &lt;isqfield name="Plan" id="ISQ-..." url="" type="topic" /&gt;;
        /// XmlElement escapes characters such as &amp; and double quotes in attribute values.
        /// GetFormatId runs first because it can change type.
        /// </summary>
        private string GetName()
        {
            string result = string.Empty;

            string id = GetFormatId(type);

            XmlDocument xdoc = new XmlDocument();
            XmlElement el = xdoc.CreateElement("isqfield");
            el.SetAttribute("name", text);
            el.SetAttribute("id", id);
            el.SetAttribute("url", url);
            el.SetAttribute("type", type);

            xdoc.AppendChild(el);

            result = xdoc.OuterXml;

            return result;
        }

        private string EscapeXml(string s)
        {
            string toxml = s; 
            if (!string.IsNullOrEmpty(toxml))
            {
                // replace literal values with entities
                toxml = toxml.Replace("&", "&amp;");
                toxml = toxml.Replace("'", "&apos;");
                toxml = toxml.Replace("\"", "&quot;");
                toxml = toxml.Replace(">", "&gt;");
                toxml = toxml.Replace("<", "&lt;");
            } 
             
            return toxml;
        }
        private string VerifyEscapeXml(string textin, string template) 
        {
            System.Text.RegularExpressions.Regex rex = null;
            string text = textin;
            List<string> matches = new List<string>();
            
            switch (template)
            {
                case "()":
                    rex = new System.Text.RegularExpressions.Regex(
                    @"\(([^()]+)\)*");
                    break;
                
                case "[]":
                    rex = new System.Text.RegularExpressions.Regex(
                    @"\[([^\[\]]+)\]*");
                    break;
                
                case "{}":
                    rex = new System.Text.RegularExpressions.Regex(
                    @"\{([^{}]+)\}*");
                    break;
                default:
                    rex = new System.Text.RegularExpressions.Regex(
                    @"\(([^()]+)\)*");
                    break;

            }
            
            try
            {
                foreach (System.Text.RegularExpressions.Match match in rex.Matches(text))
                {
                    if (match.Success)
                    {
                        matches.Add(match.Value);
                    }
                }

                for (int i = 0; i < matches.Count; i++)
                {
                    text = text.Replace(matches[i], EscapeXml(matches[i]));
                }
            }
            catch (Exception)
            {
                text = textin;
            }

            return text;
        }

        /// <summary>
        /// Works like GetName, but the id attribute is Target and five more attributes carry the
        /// cross-reference data stored by the InsertFormattedText overloads.
        /// </summary>
        private string GetNameRef()
        {
            string result = string.Empty;
            
            string id = GetFormatId(type);

            XmlDocument xdoc = new XmlDocument();
            XmlElement el = xdoc.CreateElement("isqfield");
            el.SetAttribute("name", text);
            el.SetAttribute("id", target);
            el.SetAttribute("url", url);
            el.SetAttribute("type", type);
            el.SetAttribute("refid", refid);
            el.SetAttribute("nodelist", nodelist);
            el.SetAttribute("formulatetype", formulateType);
            el.SetAttribute("dgrid", dgrId);
            el.SetAttribute("aitext", aitext);
            
            xdoc.AppendChild(el);

            result = xdoc.OuterXml;
            // XmlDocument quotes attributes with double quotes and leaves apostrophes in values as
            // they are; this turns each one into &apos; so the returned string holds none.
            result = result.Replace("'", "&apos;");

            return result;
        }

    }
}

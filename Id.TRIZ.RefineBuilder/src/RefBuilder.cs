namespace Id.TRIZ.RefineBuilder
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using System.Text.RegularExpressions;
    using Id.Core.HelpContext;
    using Id.Core.LiteBrowser;
    using Id.Core.HtmlEventHandler;
    using Id.TRIZ.RefineBuilder.Properties;
    using System.IO;

    public class RefBuilder
    {
        public struct Direction
        {
            public string Id;
            public string Text;
            public string Signature;
            public string RefDirType;
        }

        public struct Refine
        {
            public string Id;
            public string Text;
            public string Url;
            public string Type;
        }

        /// <summary>
        /// RefineDatabase is represented with two collection lists
        /// Directions - list of directions
        /// Refines - list of refines
        /// </summary>
        private class RefineDB
        {
            List<Direction> directions = null;
            List<Refine> refines = null;

            /// <summary>
            /// Initializes an instance of the Refine Database from file path
            /// formulateType - empty
            /// </summary>
            /// <param name="path">path to Refine Database</param>
            internal RefineDB(String path)
            {
                directions = new List<Direction>();
                refines = new List<Refine>();
                InitRefineDB(path);
            }

            /// <summary>
            /// Initializes an instance of the Refine Database from file path
            /// formulateType - database key
            /// </summary>
            /// <param name="path">path to Refine Database</param>
            internal RefineDB(String path, String formulateType)
            {
                directions = new List<Direction>();
                refines = new List<Refine>();
                InitRefineDB(path, formulateType);
            }

            /// <summary>
            /// Initializes an instance of the Refine Database from file path
            /// </summary>
            /// <param name="path"></param>
            private void InitRefineDB(string path)
            {
                XmlDocument xmlDoc = null;
                XmlNodeList xmlNL = null;
                Direction direction;
                Refine refine;


                // A missing file leaves both lists empty, so every later lookup finds nothing
                // rather than throwing.
                if (!File.Exists(path))
                    return;


                xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                xmlNL = xmlDoc.SelectNodes("//db//directions//direction");

                directions.Clear();

                foreach (XmlElement xmlE in xmlNL)
                {
                    direction.Id = xmlE.GetAttribute("id");
                    direction.Text = xmlE.GetAttribute("text");
                    direction.Signature = xmlE.GetAttribute("signature");
                    direction.RefDirType = xmlE.GetAttribute("dirtype");
                    directions.Add(direction);
                }

                refines.Clear();

                xmlNL = xmlDoc.SelectNodes("//db//refines//refine");

                foreach (XmlElement xmlE in xmlNL)
                {
                    refine.Text = xmlE.GetAttribute("text");
                    refine.Url = xmlE.GetAttribute("url");
                    refine.Type = xmlE.GetAttribute("type");
                    refine.Id = xmlE.GetAttribute("id");
                    refines.Add(refine);
                }
            }

            /// <summary>
            /// Initializes an instance of the Refine Database from file path
            /// </summary>
            /// <param name="path"></param>
            private void InitRefineDB(string path, string formulateType)
            {
                XmlDocument xmlDoc = null;
                string xmlPath = null;
                XmlNodeList xmlNL = null;
                Direction direction;
                Refine refine;

                if (!File.Exists(path))
                    return;

                xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // The key goes through ToXPathLiteral so any quote inside it cannot end the
                // literal and change the query.
                xmlPath = "[@id=" + ToXPathLiteral(formulateType) + "]";

                xmlNL = xmlDoc.SelectNodes("//db" + xmlPath + "//directions//direction");

                directions.Clear();

                foreach (XmlElement xmlE in xmlNL)
                {
                    direction.Id = xmlE.GetAttribute("id");
                    direction.Text = xmlE.GetAttribute("text");
                    direction.Signature = xmlE.GetAttribute("signature");
                    direction.RefDirType = xmlE.GetAttribute("dirtype");
                    directions.Add(direction);
                }

                refines.Clear();

                xmlNL = xmlDoc.SelectNodes("//db" + xmlPath + "//refines//refine");

                foreach (XmlElement xmlE in xmlNL)
                {
                    refine.Text = xmlE.GetAttribute("text");
                    refine.Url = xmlE.GetAttribute("url");
                    refine.Type = xmlE.GetAttribute("type");
                    refine.Id = xmlE.GetAttribute("id");
                    refines.Add(refine);
                }
            }

            /// <summary>
            /// Quotes a value as an XPath string literal
            /// </summary>
            private static string ToXPathLiteral(string value)
            {
                if (value == null) value = string.Empty;
                if (value.IndexOf('\'') < 0) return "'" + value + "'";
                if (value.IndexOf('"') < 0) return "\"" + value + "\"";
                // A value with both quote kinds is split at each single quote and rebuilt with
                // concat; e.g. a'b"c becomes concat('a',"'",'b"c').
                return "concat('" + value.Replace("'", "',\"'\",'") + "')";
            }

            internal List<Direction> Directions
            {
                get { return directions;}
            }

            internal List<Refine> Refines
            {
                get { return refines;}
            }
        };

        public event EventHandler BeforeSubmited;
        public event EventHandler AfterSubmited;
        public event SubmitedElementHandler Submited;
        public event HelpContextHandler HelpContextRequested;

        string dirXml = string.Empty;
        string dirTxt = string.Empty;
        string dirType = string.Empty;
        List<Refine> colRefines = new List<Refine>();
        string path = string.Empty;

        RefineDB refDB;

        /// <summary>
        /// Initialize Refine Database
        /// </summary>
        public RefBuilder() { }

        /// <summary>
        /// Initialize Refine Database
        /// </summary>
        public RefBuilder(string path)
        {
            // This constructor leaves refDB unset, so lookups find nothing until Path is set or a
            // Find overload with formulateType is called.
            this.path = path;
        }

        /// <summary>
        /// Initialize Refine Database
        /// </summary>
        public RefBuilder(string dirTxt, string dirXml, string path)
        {
            this.dirXml = dirXml;
            this.dirTxt = dirTxt;
            this.path = path;

            refDB = new RefineDB(path);
        }

        /// <summary>
        /// replace substring from string
        /// 
        /// </summary>
        /// <param name="open"></param>
        /// <param name="close"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private string Transform(string open, string close, string text)
        {
            return SetSubstringByString(open, close, text);
        }

        /// <summary>
        /// On the foundation of direction text get Signature. 
        /// If direction text has info from PF=, then  Signature could be only here
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        private String GetDirectionId(String direction)
        {
            string id = string.Empty;

            try
            {
                foreach (Direction dir in refDB.Directions)
                {
                    // A direction may list several signature keys separated by commas; any one of
                    // them present in the input selects it.
                    string[] signatures = dir.Signature.Split(',');

                    foreach (string signature in signatures) 
                    {
                        // Only directions whose dirtype equals the current dirType can match; the
                        // default dirType is empty, so only directions with an empty or missing
                        // dirtype match until it is set.
                        if (dir.RefDirType == dirType)
                        {
                            // GetPFTagValue returns an empty string both when the key is absent
                            // and when its value is empty, so an empty value counts as no match.
                            if (GetPFTagValue(direction, signature) == "")
                            {
                                id = string.Empty;
                            }
                            else
                            {
                                id = dir.Id;
                                // The first matching direction in file order wins; this break
                                // leaves the signature loop and the check below leaves the outer
                                // loop.
                                break;
                            }
                        }
                    }

                    if (id != string.Empty) break;
                }
            }
            catch (Exception)
            {
                id = string.Empty;
            }

            return id;
        }

        /// <summary>
        /// Returns substring from string
        /// </summary>
        /// <param name="open"></param>
        /// <param name="close"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GetSubstringByString(string open, string close, string text)
        {
            try
            {
                // If open or close is missing, or close comes before open, the length is negative or
                // the start is out of range and the catch returns the input unchanged. Example:
                // open="(", close=")", text="a(bc)d" gives start 2, length 4-1-1=2, result "bc".
                return text.Substring(text.IndexOf(open) + open.Length, text.IndexOf(close) - text.IndexOf(open) - open.Length);
            }
            catch (Exception)
            {
                // Callers get the whole string back on a failed cut, so a template can be filled
                // with the entire dirXml text.
                return text;
            }
        }

        /// <summary>
        /// Returns modified string with substituted portioon of text 
        /// </summary>
        /// <param name="open"></param>
        /// <param name="close"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private string SetSubstringByString(string open, string close, string text)
        {
            // The backslash escapes open and close for the regex, which suits single punctuation
            // delimiters such as "(" or "["; a letter or digit delimiter would become an escape
            // sequence with another meaning.
            string pattern = @"\" + open + @"(.+?)\" + close;
            MatchCollection mc = Regex.Matches(text, pattern);
            foreach (Match m in mc)
            {
                // Every text between the delimiters is replaced by "~X", the same placeholder the
                // refine templates use; e.g. "a(bc)d" becomes "a(~X)d".
                text = text.Replace(m.Value, open + "~X" + close);
            }

            return text;
        }

        /// <summary>
        /// return PF value from 'signature' by the key = funcKey,
        /// reduced to the text between the parentheses
        /// </summary>
        /// <param name="signature"></param>
        /// <param name="funcKey"></param>
        /// <returns></returns>
        private string GetFuncName(string signature, string funcKey)
        {
            string retVal = GetPFTagValue(signature, funcKey);

            if (retVal != "") retVal = GetSubstringByString("(", ")", retVal);

            return retVal;
        }

        /// <summary>
        /// return PF value (after '=') of the key from the tag
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetPFTagValue(string tag, string key)
        {
            int pos = -1;
            string retVal = string.Empty;
            int i = 0;

            string[] splitTag = tag.Split('|');

            // Index 0 and the last segment are never tested, so a key only matches when it sits
            // between two '|' separators; e.g. "|PF=a|" finds "PF=" but "PF=a" alone does not.
            for (i = 1; i < splitTag.Length - 1; i++)
            {
                // The match is by prefix, so a key "PF" also matches a segment "PFX=..."; the
                // first matching segment wins.
                if (Left(splitTag[i], key.Length) == key)
                {
                    pos = i;
                    break;
                }
            }

            if (pos > -1)
            {
                // If the matched segment has no '=', IndexOf gives -1 and Substring(0) returns the
                // whole segment, key included.
                i = splitTag[pos].IndexOf("=");

                retVal = splitTag[pos].Substring(i + 1);
            }

            return retVal;
        }

        private string Left(string s, int left)
        {
            if (s.Length < left) return s;
            return s.Substring(0, left);
        }

        private string GetPfKey(string tag, string key)
        {
            string retVal = string.Empty;
            int i = 0;

            string[] splitTag = tag.Split('|');

            for (i = 1; i < splitTag.Length - 1; i++)
            {
                if (Left(splitTag[i], key.Length) == key)
                {
                    retVal = key;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// An already open frmRefine is closed before a new one is shown.
        /// The new form loads the html with refine substitutions; its submit
        /// events are passed on by this class.
        /// </summary>
        private void ShowForm(string htmlContent)
        {
            // close an open frmRefine
            foreach (Form childForm in Application.OpenForms)
            {
                if (childForm.Name == "frmRefine")
                {
                    childForm.Close();
                    break;
                }
            }

            frmRefine f = new frmRefine();
            // Handlers are attached before the html is loaded so no submit or help event from the
            // new page is missed.
            f.HelpContextRequested += F_HelpContextRequested;

            f.docHandler.BeforeSubmited += docHandler_BeforeSubmited;
            f.docHandler.Submited += docHandler_Submited;
            f.docHandler.AfterSubmited += docHandler_AfterSubmited;

            f.LoadHtmlDocument(htmlContent);

            f.TopLevel = true;
            f.Show();
        }

        void F_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (  HelpContextRequested != null)
            {
                // The event is raised again with this builder as sender, so subscribers see the
                // builder and not the form.
                HelpContextRequested(this, new HelpContextEventArgs(e.Topic, e.Name)); 
            }
        }

        private void OnBeforeSubmit()
        {
            if (BeforeSubmited != null)
            {
                BeforeSubmited(this, new EventArgs());
            }
        }

        private void OnAfterSubmit()
        {
            if (AfterSubmited != null)
            {
                AfterSubmited(this, new EventArgs());
            }
        }

        private void OnSubmited(SubmitedElementArg e)
        {
            if (Submited != null)
            {
                // Only the text and url of the submitted element are forwarded; the two other
                // fields are always "direction" and "refine".
                Submited(this, new SubmitedElementArg(e.Text, e.Url, @"direction", "refine"));
            }
        }

        /// <summary>
        /// check input parameter(direction) please
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public Boolean Find(string direction)
        {
            string id = GetDirectionId(direction);

            return (id != string.Empty);
        }

        /// <summary>
        /// Should be used only in case where direction signature is PF
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="dirType"></param>
        /// <returns></returns>
        public Boolean Find(string direction, string dirType)
        {
            this.dirType = dirType;
            string id = GetDirectionId(direction);

            return (id != string.Empty);
        }

        /// <summary>
        /// Appropriate RefineRules will be chosen depending on user documents
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="dirType"></param>
        /// <param name="formulateType"></param>
        /// <returns></returns>
        public Boolean Find(string direction, string dirType, string formulateType)
        {
            // Each call reloads the database for this formulateType from path, replacing whatever
            // was loaded before.
            refDB = new RefineDB(path, formulateType);
            this.dirType = dirType;
            string id = GetDirectionId(direction);

            return (id != string.Empty);
        }

        /// <summary>
        /// Appropriate RefineRules will be chosen depending on user documents
        /// Additionally find RefineRules by id
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="dirType"></param>
        /// <param name="formulateType"></param>
        /// <returns></returns>
        public Boolean Find(string direction, string dirType, string formulateType, string id)
        {
            Boolean found = false;
            refDB = new RefineDB(path, formulateType);
            this.dirType = dirType;

            // Matching here is by direction id only; dirType is stored for later calls but not
            // used in this check.
            foreach (Direction dir in refDB.Directions)
            {
                if (dir.Id == id)
                {
                    found = true;
                    break;
                }
            }

            return found;
        }

        public void BuildRefineDirections()
        {
            // The signature lookup runs on the direction text; the overload taking dgrCode looks
            // it up in that code instead.
            string id = GetDirectionId(dirTxt);

            if (id == string.Empty)
            {
                return;
            }

            colRefines.Clear();
            foreach (Refine r in SelectRefines(id))
            {
                Refine newR = r;

                // All four template types take their value from dirXml: type 1 the text in braces,
                // type 2 the text in brackets, types 3 and 4 the text in parentheses. Other types
                // keep their text unchanged.
                switch (r.Type)
                {
                    case @"1":  // from XML
                        // Every "~X" in the template receives the same cut; a dirXml without the
                        // delimiters puts the whole dirXml in.
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("{", "}", dirXml));
                        break;
                    case @"2":  // from Direction
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("[", "]", dirXml));
                        break;
                    case @"3":  // from PF
                    case @"4":  // from PF + RECOGNITEXT
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("(", ")", dirXml));
                        break;
                    default:
                        break;
                }

                colRefines.Add(newR);
            }

            // No form is shown when no refine carries the matched id, so an open frmRefine stays
            // as it is.
            if (colRefines.Count > 0)
            {
                ShowForm(GetHtmlRefines());
            }
        }

        /// <summary>
        /// Method to build Refines base on direction and xml.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="xmlDirection"></param>
        public void BuildRefineDirections(string direction, string xmlDirection)
        {
            dirTxt = direction;
            dirXml = xmlDirection;

            string id = GetDirectionId(dirTxt);

            if (id == string.Empty)
            {
                return;
            }

            colRefines.Clear();
            foreach (Refine r in SelectRefines(id))
            {
                Refine newR = r;

                switch (r.Type)
                {
                    case @"1":  // from XML
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("{", "}", dirXml));
                        break;
                    case @"2":  // from Direction
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("[", "]", dirXml));
                        break;
                    case @"3":  // from PF
                    case @"4":  // from PF + RECOGNITEXT
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("(", ")", dirXml));
                        break;
                    default:
                        break;
                }

                colRefines.Add(newR);
            }

            if (colRefines.Count > 0)
            {
                ShowForm(GetHtmlRefines());
            }
        }

        /// <summary>
        /// Method to build Refines base on direction,xml and dgr code tag
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="xmlDirection"></param>
        public void BuildRefineDirections(string direction, string xmlDirection, string dgrCode)
        {
            dirTxt = direction;
            dirXml = xmlDirection;

            string id = GetDirectionId(dgrCode);

            if (id == string.Empty)
            {
                return;
            }

            colRefines.Clear();
            foreach (Refine r in SelectRefines(id))
            {
                Refine newR = r;

                switch (r.Type)
                {
                    case @"1":  // from XML
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("{", "}", dirXml));
                        break;
                    case @"2":  // from Direction
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("[", "]", dirXml));
                        break;
                    case @"3":  // from PF
                    case @"4":  // from PF + RECOGNITEXT
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("(", ")", dirXml));
                        break;
                    default:
                        break;
                }

                colRefines.Add(newR);
            }

            if (colRefines.Count > 0)
            {
                ShowForm(GetHtmlRefines());
            }
        }

        /// <summary>
        /// Method to build Refines base on direction,xml, dgr code tag and RefineRules id's
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="xmlDirection"></param>
        public void BuildRefineDirections(string direction, string xmlDirection, string dgrCode, string refid)
        {
            dirTxt = direction;
            dirXml = xmlDirection;

            // The refine id is taken as given, with no signature lookup; an empty id shows
            // nothing.
            string id = refid;

            if (id == string.Empty)
            {
                return;
            }

            colRefines.Clear();
            foreach (Refine r in SelectRefines(id))
            {
                Refine newR = r;

                switch (r.Type)
                {
                    case @"1":  // from XML
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("{", "}", dirXml));
                        break;
                    case @"2":  // from Direction
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("[", "]", dirXml));
                        break;
                    case @"3":  // from PF
                    case @"4":  // from PF + RECOGNITEXT
                        newR.Text = r.Text.Replace("~X", GetSubstringByString("(", ")", dirXml));
                        break;
                    default:
                        break;
                }

                colRefines.Add(newR);
            }

            if (colRefines.Count > 0)
            {
                ShowForm(GetHtmlRefines());
            }
        }

        /// <summary>
        /// Select substitution rules from DB catalog
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<Refine> SelectRefines(string id)
        {
            List<Refine> rRefines = new List<Refine>();

            // With no database loaded yet there is nothing to select.
            if (refDB == null)
            {
                return rRefines;
            }

            foreach (Refine r in refDB.Refines)
            {
                if (r.Id == id)
                {
                    rRefines.Add(r);
                }
            }

            return rRefines;
        }

        private string GetHtmlRefines()
        {
            string heading = "<p style='font-size:20px'>" + Resources.refSelectRefineHTML + "</p>";

            // The button value is not quoted, so the resource
            // text must contain no spaces or closing markup.
            string buttonSubmit = "<p><input title='Submit Checked' type='button' value=" + Resources.refSubmitBtnHTML + " name='SubmitChecked'></p>";

            int i = 1;
            string baseHtml = @"<html><body>";
            string baseHtmlEnd = @"</body></html>";

            string htmlRefines = string.Empty;

            string xmlBegin = @"<xml id='CheckedID' >";
            string xmlEnd = @"</xml>";

            string xmlDataBegin = @"<XMLDATA>";
            string xmlDataEnd = @"</XMLDATA>";
            string xmlRefines = string.Empty;

            // Checkbox ids and DATA ids are both numbered from 1 in list order, so the n-th
            // checkbox pairs with the n-th DATA entry.
            foreach (Refine r in colRefines)
            {
                htmlRefines += GetHtmlRefine(r, i.ToString());
                ++i;
            }

            // The counter restarts so the DATA entries get the same ids as the checkboxes built
            // above.
            i = 1;

            foreach (Refine r in colRefines)
            {
                xmlRefines += GetXmlRefine(r, i.ToString());
                ++i;
            }

            xmlRefines = xmlBegin + xmlDataBegin + xmlRefines + xmlDataEnd + xmlEnd;

            return baseHtml + heading + "<p></p>" + htmlRefines + xmlRefines + buttonSubmit + baseHtmlEnd;
        }

        private string GetHtmlRefine(Refine r, string id)
        {
            string ruleHtml = @"<input id='' type='checkbox' value='ON' name='C1'>~X</a>";

            // Text and url are inserted without escaping, so a quote or angle bracket in them
            // changes the markup.
            ruleHtml = ruleHtml.Replace(@"id=''", @"id='" + id + "'");
            ruleHtml = ruleHtml.Replace("~X", r.Text);
            // The checkbox template has no "~Y", so this replacement leaves the line unchanged.
            ruleHtml = ruleHtml.Replace("~Y", "'" + r.Url + "'");

            switch (r.Type)
            {
                case @"3":
                case @"4":
                    // For types 3 and 4 every parenthesis in the line is styled, not only the
                    // filled value; type 2 does this for brackets and type 1 for braces.
                    ruleHtml = ruleHtml.Replace(@"(", @"<span style='color: brown'><b><i>");
                    ruleHtml = ruleHtml.Replace(@")", @"</b></i></span>");
                    break;
                
                case @"2":
                    ruleHtml = ruleHtml.Replace(@"[", @"<span style='color: red'><b><i>");
                    ruleHtml = ruleHtml.Replace(@"]", @"</b></i></span>");
                    break;
                case @"1":
                    ruleHtml = ruleHtml.Replace(@"{", @"<span style='color: green' ><b><i>");
                    ruleHtml = ruleHtml.Replace(@"}", @"</b></i></span>");
                    break;
                default:
                    break;
            }

            return "<p style='font-size:17px'>" + ruleHtml + "</p>";
        }

        //  add xml for each refine
        //  <DATA id='1' text='...' url='...' />
        private string GetXmlRefine(Refine r, string id)
        {
            string refineRetVal = string.Empty;

            refineRetVal = "<DATA id='' text=~X url=~Y /> ";
            refineRetVal = refineRetVal.Replace(@"id=''", @"id='" + id + "'");
            // Text and url are wrapped in single quotes, so a single quote inside either is written
            // as &apos; to keep the attribute whole.
            refineRetVal = refineRetVal.Replace("~X", @"'" + r.Text.Replace("'", "&apos;") + "'");
            refineRetVal = refineRetVal.Replace("~Y", @"'" + r.Url.Replace("'", "&apos;") + "'");

            return refineRetVal;
        }

        void docHandler_AfterSubmited(object sender, EventArgs e)
        {
            OnAfterSubmit();
        }

        void docHandler_Submited(object sender, SubmitedElementArg e)
        {
            OnSubmited(e);
        }

        void docHandler_BeforeSubmited(object sender, EventArgs e)
        {
            OnBeforeSubmit();
        }

        public string DirText
        {
            get { return dirTxt; }
            set { dirTxt = value; }
        }

        public string DirXml
        {
            get { return dirXml; }
            set { dirXml = value; }
        }

        /// <summary>
        /// Setting Path reloads the database without a formulateType, reading all db elements.
        /// </summary>
        public string Path
        {
            get { return path;}
            set { 
                path=value;
                // A path to a missing file gives an empty database rather than an error.
                refDB = new RefineDB(path);
            }
        }

        public string DirType
        {
            get { return dirType; }
            set { dirType = value; }
        }
    }
}

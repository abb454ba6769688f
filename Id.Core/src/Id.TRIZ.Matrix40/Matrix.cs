using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Id.Core.HelpContext;

namespace Id.TRIZ.Matrix40
{
    /// <summary>
    /// The contradiction matrix: the parameters that may be improved or worsen, and for each
    /// pair the principles that resolve it, read from the matrix XML file. Its window lets the
    /// user pick a pair and a principle; the chosen principle's page goes to the host.
    /// </summary>
    public class Matrix
    {
        #region Types
        internal struct Parameter
        {
            public string Id;
            public string Name;

            public override string ToString()
            {
                return Id + ". " + Name;
            }
        }

        internal struct Principle
        {
            public string Id;
            public string Name;
            public string Url;

            public override string ToString()
            {
                return Id + ". " + Name;
            }
        }
        #endregion

        #region Fields
        public event SelectedOperatorHandler SelectedOperator;
        public event HelpContextHandler HelpContextRequested;

        private List<Parameter> parameters = new List<Parameter>();
        private Dictionary<string, Principle> principles = new Dictionary<string, Principle>();
        private Dictionary<string, string[]> cells = new Dictionary<string, string[]>();
        private MatrixForm form;
        private Point formLocation;
        #endregion

        #region Constructor
        /// <summary>
        /// Reads the matrix from the file; a missing file gives an empty matrix.
        /// </summary>
        public Matrix(string path, Point location)
        {
            this.formLocation = location;

            if (!File.Exists(path))
                return;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);

            foreach (XmlElement element in xmlDoc.SelectNodes("//matrix/parameters/parameter"))
            {
                Parameter p;
                p.Id = element.GetAttribute("id");
                p.Name = element.GetAttribute("name");
                parameters.Add(p);
            }

            foreach (XmlElement element in xmlDoc.SelectNodes("//matrix/principles/principle"))
            {
                Principle p;
                p.Id = element.GetAttribute("id");
                p.Name = element.GetAttribute("name");
                p.Url = element.GetAttribute("url");
                principles[p.Id] = p;
            }

            // A cell lists its principles by number, separated by commas, in the order of advice.
            foreach (XmlElement element in xmlDoc.SelectNodes("//matrix/cells/cell"))
            {
                cells[element.GetAttribute("improving") + "," + element.GetAttribute("worsening")] =
                    element.GetAttribute("principles").Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
        #endregion

        #region Properties
        public Point FormLocation
        {
            get
            {
                if (form != null && !form.IsDisposed)
                {
                    formLocation = form.Location;
                }
                return formLocation;
            }
            set
            {
                formLocation = value;
            }
        }

        internal List<Parameter> Parameters
        {
            get { return parameters; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the matrix window at the remembered location, or brings it forward when it is open.
        /// </summary>
        public void ShowForm(IWin32Window owner)
        {
            if (form != null && !form.IsDisposed)
            {
                form.Activate();
                return;
            }

            form = new MatrixForm(this);
            form.Location = formLocation;
            form.HelpContextRequested += new HelpContextHandler(form_HelpContextRequested);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.Show(owner);
        }

        /// <summary>
        /// The principles of the cell where the improving and the worsening parameter meet; an
        /// empty list when the cell is empty. Numbers with no principle behind them are skipped.
        /// </summary>
        internal List<Principle> GetPrinciples(string improving, string worsening)
        {
            List<Principle> result = new List<Principle>();
            string[] ids;

            if (cells.TryGetValue(improving + "," + worsening, out ids))
            {
                foreach (string id in ids)
                {
                    if (principles.ContainsKey(id))
                    {
                        result.Add(principles[id]);
                    }
                }
            }
            return result;
        }

        internal void OnSelectedOperator(Principle p)
        {
            if (SelectedOperator != null)
            {
                SelectedOperator(this, new OperatorEventArgs(p.Id, p.Name, p.Url));
            }
        }
        #endregion

        #region Handlers
        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, e);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            formLocation = form.Location;
        }
        #endregion
    }
}

/*
 * Tests the contradiction matrix window, which is read from an XML file of parameters, principles
 * and cells. Each cell maps an improving and a worsening parameter id to a comma-separated list of
 * principles. Choosing both parameters fills the principles list in the cell's own order, and
 * choosing an entry raises SelectedOperator with that principle's url. The first test uses a small
 * matrix written to a temp file; the second finds the shipped file by walking up from the test
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Id.TRIZ.Matrix40;
using Xunit;

namespace Id.Tests
{
    public class MatrixTests
    {
        /// <summary>
        /// Cell 1 to 9 lists "3,1", so Local quality comes before Segmentation. Cell 9 to 1 lists
        /// only principle 2, and the pairs 1 to 1 and 9 to 9 have no cell.
        /// </summary>
        private const string Xml =
            "<matrix><parameters><parameter id='1' name='Weight' /><parameter id='9' name='Speed' /></parameters>" +
            "<principles><principle id='1' name='Segmentation' url='help/principle01.htm' />" +
            "<principle id='2' name='Taking out' url='help/principle02.htm' />" +
            "<principle id='3' name='Local quality' url='help/principle03.htm' /></principles>" +
            "<cells><cell improving='1' worsening='9' principles='3,1' /><cell improving='9' worsening='1' principles='2' /></cells></matrix>";

        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void ChosenCell_ListsItsPrinciples_ChoosingOneRaisesSelectedOperatorWithItsUrl()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, Xml);
            Matrix matrix = new Matrix(path, new Point(20, 30));
            // The file is deleted before the window is shown, so everything used later must
            // already have been read by the constructor.
            File.Delete(path);
            List<string> urls = new List<string>();
            matrix.SelectedOperator += (s, e) => urls.Add(e.Url);
            matrix.ShowForm(null);
            Form form = Get<Form>(matrix, "form");
            ComboBox improving = Get<ComboBox>(form, "cboImproving");
            ComboBox worsening = Get<ComboBox>(form, "cboWorsening");
            ListBox principles = Get<ListBox>(form, "lstPrinciples");

            Assert.Equal("MatrixForm", form.Name);
            // Index 0 is Weight, id 1. With no worsening parameter chosen yet, the list stays
            // empty.
            improving.SelectedIndex = 0;
            Assert.Empty(principles.Items);
            // Index 1 is Speed, id 9, so the cell 1 to 9 is shown, with each entry written as "id.
            // name".
            worsening.SelectedIndex = 1;
            Assert.Equal(new[] { "3. Local quality", "1. Segmentation" }, principles.Items.Cast<object>().Select(o => o.ToString()));
            // The second entry is Segmentation, and its url is the only one raised.
            principles.SelectedIndex = 1;
            Assert.Equal(new[] { "help/principle01.htm" }, urls);

            // A pair with no cell lists nothing.
            worsening.SelectedIndex = 0;
            Assert.Empty(principles.Items);
            form.Close();
        }

        [Fact]
        public void ShippedMatrix_HasParametersAndCellsOfSeveralPrinciples()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs through parent folders until one holds Id.TRIZ.Shell. If none does, the loop
            // ends in an exception once it passes the root.
            while (!Directory.Exists(Path.Combine(dir, "Id.TRIZ.Shell")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            Matrix matrix = new Matrix(Path.Combine(dir, "Id.TRIZ.Shell", "Shell", "Contradiction Matrix.xml"), Point.Empty);
            List<string> urls = new List<string>();
            matrix.SelectedOperator += (s, e) => urls.Add(e.Url);
            matrix.ShowForm(null);
            Form form = Get<Form>(matrix, "form");
            ComboBox worsening = Get<ComboBox>(form, "cboWorsening");
            ListBox principles = Get<ListBox>(form, "lstPrinciples");

            Assert.True(worsening.Items.Count > 2);
            Get<ComboBox>(form, "cboImproving").SelectedIndex = 0;
            // Index 2 picks the third worsening parameter, and the test expects that pair to hold
            // more than one principle.
            worsening.SelectedIndex = 2;
            Assert.True(principles.Items.Count > 1);
            principles.SelectedIndex = 0;
            // Single also proves that exactly one SelectedOperator event was raised.
            Assert.Matches(@"^help/principle\d\d\.htm$", urls.Single());
            form.Close();
        }
    }
}

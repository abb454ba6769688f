using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.LicenseCrypt;
using Id.TRIZ.Shell;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The start of the program: behind the licence check the window builds its ribbon, editor, file handler and
    /// modules and a new project opens from the start screen; through the licence check it closes.
    /// </summary>
    public class ShellStartTests
    {
        private static object Field(frmMain form, string name)
        {
            return typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void BehindTheLicence_LoadBuildsTheWindowAndStartsANewProject()
        {
            frmMain form = new frmMain(new string[0]);
            // A manager that is already there makes InitLicense build nothing: the test begins behind the check.
            typeof(frmMain).GetField("lic1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new LicenseCryptManager("", ""));

            List<string> seen = DialogAnswer.Run(() => form.Show(), "Start", "Create");

            Assert.Equal(new[] { "Start" }, seen);
            Assert.False(form.IsDisposed);
            Assert.NotEmpty(((Ribbon)Field(form, "ribbon1")).Tabs);
            TXTextControl.TextControl editor = (TXTextControl.TextControl)Field(form, "textControl1");
            Assert.NotEqual("", editor.Text.Trim());
            Assert.Equal("", ((Id.Core.FileHandler.FileHandler)Field(form, "fileHandler1")).DocumentFileName);
            foreach (string module in new[] { "nav", "launcher", "ideas", "fieldFormatter", "rfBuilder" })
            {
                Assert.NotNull(Field(form, module));
            }
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ThroughTheLicence_TheStartEndsAndTheWindowCloses()
        {
            frmMain form = new frmMain(new string[0]);

            List<string> seen = DialogAnswer.Run(() => form.Show(), "Licence", "OK", "Start", "Exit");

            Assert.Equal(new[] { "top-most Licence" }, seen);
            Assert.True(form.IsDisposed);
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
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
        [Fact]
        public void BehindTheLicence_LoadBuildsTheWindowAndStartsANewProject()
        {
            frmMain form = ShellHost.Start();

            Assert.False(form.IsDisposed);
            Assert.NotEmpty(ShellHost.Field<Ribbon>(form, "ribbon1").Tabs);
            TXTextControl.TextControl editor = ShellHost.Field<TXTextControl.TextControl>(form, "textControl1");
            Assert.NotEqual("", editor.Text.Trim());
            Assert.Equal("", ShellHost.Field<Id.Core.FileHandler.FileHandler>(form, "fileHandler1").DocumentFileName);
            foreach (string module in new[] { "nav", "launcher", "ideas", "fieldFormatter", "rfBuilder" })
            {
                Assert.NotNull(ShellHost.Field<object>(form, module));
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

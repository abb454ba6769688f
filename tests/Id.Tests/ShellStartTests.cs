using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Id.TRIZ.Shell;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The start of the program: behind the licence check the window builds its ribbon, editor, file handler and
    /// modules and a new project opens from the start screen, whose Exit ends the start; through the licence check
    /// it closes.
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

        /// <summary>
        /// Exit on the start screen ends the start; the list size and the cleared list set there are saved, the AI key
        /// only encrypted, as in the registry.
        /// </summary>
        [Fact]
        public void BehindTheLicence_ExitOnTheStartScreenEndsTheStart_AndSavesItsSettings()
        {
            ApplicationSettingsBase settings = ShellWizardFixture.Settings;
            settings["MRUFiles"] = new StringCollection { "/tmp/old.isq" };
            settings.Save();
            frmMain form = ShellHost.BehindTheLicence();
            try
            {
                List<string> seen = DialogAnswer.Run(() => form.Show(), start =>
                {
                    // the key as read from the registry at the load
                    typeof(frmMain).GetField("apikey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "key");
                    ((NumericUpDown)start.GetType().GetField("numMaxFiles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(start)).Value = 5;
                    start.GetType().GetMethod("lnkClearRecent_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, new object[] { null, null });
                }, "Start", "Exit");
                settings.Reload();

                Assert.Equal(new[] { "Start" }, seen);
                Assert.True(form.IsDisposed);
                Assert.Equal(5, settings["MRUMaxFiles"]);
                Assert.Empty((StringCollection)settings["MRUFiles"]);
                Assert.NotEqual("key", settings["apikey"]);
                Assert.Equal("key", ShellHost.Call(form, "Decrypt", settings["apikey"]));
            }
            finally
            {
                settings.Reset();
            }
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

/*
 * Checks the silent update check against an update description written to a temporary file and
 * read back through its file URI. It covers a newer version, the same version and an unreadable
 * version text.
 */
using System;
using System.IO;
using Id.Core.UpdateManager;
using Xunit;

namespace Id.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Only a newer version raises UpdateRequared; the same version and a description that
        /// can't be read raise nothing.
        /// </summary>
        [Theory]
        [InlineData("2.1.0.0", true)]
        [InlineData("2.0.0.0", false)]
        [InlineData("broken", false)]
        public void SilentCheckRaisesUpdateRequaredForNewerVersion(string offered, bool raised)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<update><version>" + offered + "</version><file>http://127.0.0.1/setup.exe</file></update>");
            Updater updater = new Updater(path, new Version(2, 0, 0, 0), "", false);
            DownloadedVersionInfo info = null;
            updater.UpdateRequared += (s, e) => info = e;

            updater.SilentCheckForUpdate(new Uri(path).AbsoluteUri);

            Assert.Equal(raised, info != null);
            if (raised)
            {
                // This is reached only when raised, since new Version("broken") would throw.
                Assert.Equal(new Version(offered), info.Version);
                Assert.Equal("http://127.0.0.1/setup.exe", info.FileUrl);
            }
            File.Delete(path);
        }
    }
}

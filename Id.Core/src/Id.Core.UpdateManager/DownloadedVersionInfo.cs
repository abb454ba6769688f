using System;

namespace Id.Core.UpdateManager
{
    /// <summary>
    /// What an update description offers: the version and the url of the file to fetch.
    /// </summary>
    public class DownloadedVersionInfo : EventArgs
    {
        public DownloadedVersionInfo(Version version, string fileUrl)
        {
            this.Version = version;
            this.FileUrl = fileUrl;
        }

        public Version Version { get; private set; }

        public string FileUrl { get; private set; }
    }
}

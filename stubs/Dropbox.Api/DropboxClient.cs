// Stand-in for the Dropbox .NET SDK (Dropbox.Api.DropboxClient). No network is reached: the
// account's files are kept in a local folder, named by the environment variable
// DROPBOX_LOCAL_FOLDER (by default "Dropbox" under the user's local application data folder).
// A Dropbox path such as "/CyvivanFolder/db.zip" is that folder's "CyvivanFolder/db.zip".
using System;
using System.IO;
using Dropbox.Api.Files;

namespace Dropbox.Api
{
    public partial class DropboxClient
    {
        /// <summary>The environment variable that names the local folder.</summary>
        private const string LocalFolderVariable = "DROPBOX_LOCAL_FOLDER";

        public DropboxClient(string oauth2AccessToken, DropboxClientConfig config)
        {
            if (string.IsNullOrEmpty(oauth2AccessToken))
                throw new ArgumentNullException(nameof(oauth2AccessToken));
            string root = Environment.GetEnvironmentVariable(LocalFolderVariable);
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dropbox");
            Files = new FilesUserRoutes(root);
        }

        public FilesUserRoutes Files { get; }
    }
}

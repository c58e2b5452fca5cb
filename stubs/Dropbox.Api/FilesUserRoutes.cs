// Stand-in for the Dropbox .NET SDK (Dropbox.Api.Files.FilesUserRoutes): upload, list, delete
// and download, on the local folder that DropboxClient names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Dropbox.Api.Stone;

namespace Dropbox.Api.Files
{
    public partial class FilesUserRoutes
    {
        private readonly string root;

        internal FilesUserRoutes(string root)
        {
            this.root = root;
        }

        /// <summary>Maps a Dropbox path ("/a/b.zip") to the file under the local folder.</summary>
        private string LocalPath(string path)
        {
            if (path == null || (path != "" && !path.StartsWith("/")))
                throw new ArgumentException("path/malformed_path/: " + path);
            string relative = path.Trim('/').Replace('/', Path.DirectorySeparatorChar);
            return relative == "" ? root : Path.Combine(root, relative);
        }

        private static FileMetadata FileMetadataOf(string path, string localPath)
        {
            var info = new FileInfo(localPath);
            return new FileMetadata(info.Name, path, info.LastWriteTimeUtc);
        }

        public async Task<FileMetadata> UploadAsync(string path, WriteMode mode, bool autorename, DateTime? clientModified,
            bool mute, IEnumerable<object> propertyGroups, bool strictConflict, string contentHash, Stream body)
        {
            string localPath = LocalPath(path);
            // The autorename, mute, propertyGroups, strictConflict and contentHash arguments are
            // ignored, and a conflict always throws IOException. Dropbox instead renames the
            // upload when autorename is true and reports failures as ApiException.
            if (File.Exists(localPath) && !(mode is WriteMode.Overwrite))
                throw new IOException("path/conflict/file/: " + path);
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            using (var file = new FileStream(localPath, FileMode.Create, FileAccess.Write))
                await body.CopyToAsync(file).ConfigureAwait(false);
            if (clientModified.HasValue)
                File.SetLastWriteTimeUtc(localPath, clientModified.Value);
            return FileMetadataOf(path, localPath);
        }

        public Task<ListFolderResult> ListFolderAsync(string path, bool recursive, bool includeMediaInfo, bool includeDeleted,
            bool includeHasExplicitSharedMembers, bool includeMountedFolders)
        {
            string localPath = LocalPath(path);
            if (!Directory.Exists(localPath))
                throw new DirectoryNotFoundException("path/not_found/: " + path);
            var entries = new List<Metadata>();
            string prefix = path.TrimEnd('/');
            foreach (string directory in Directory.GetDirectories(localPath))
                entries.Add(new FolderMetadata(Path.GetFileName(directory), prefix + "/" + Path.GetFileName(directory)));
            foreach (string file in Directory.GetFiles(localPath))
                entries.Add(FileMetadataOf(prefix + "/" + Path.GetFileName(file), file));
            // All entries come back in one result, and the includeDeleted and media flags are
            // ignored. Dropbox pages large listings and needs ListFolderContinueAsync with the
            // cursor for the rest.
            if (recursive)
                foreach (string directory in Directory.GetDirectories(localPath))
                    entries.AddRange(ListFolderAsync(prefix + "/" + Path.GetFileName(directory), true, includeMediaInfo,
                        includeDeleted, includeHasExplicitSharedMembers, includeMountedFolders).Result.Entries);
            return Task.FromResult(new ListFolderResult(entries));
        }

        public Task<DeleteResult> DeleteAsync(string path)
        {
            string localPath = LocalPath(path);
            Metadata metadata;
            if (File.Exists(localPath))
            {
                metadata = FileMetadataOf(path, localPath);
                File.Delete(localPath);
            }
            else if (Directory.Exists(localPath))
            {
                metadata = new FolderMetadata(Path.GetFileName(localPath), path);
                Directory.Delete(localPath, true);
            }
            else
                throw new FileNotFoundException("path_lookup/not_found/: " + path);
            return Task.FromResult(new DeleteResult(metadata));
        }

        public Task<IDownloadResponse<FileMetadata>> DownloadAsync(string path, string rev)
        {
            string localPath = LocalPath(path);
            // The rev argument is ignored, so the current local content is returned even when an
            // older revision is asked for. A missing file throws FileNotFoundException here, where
            // the SDK throws ApiException<DownloadError>.
            if (!File.Exists(localPath))
                throw new FileNotFoundException("path/not_found/: " + path);
            IDownloadResponse<FileMetadata> response = new DownloadResponse(FileMetadataOf(path, localPath), localPath);
            return Task.FromResult(response);
        }

        /// <summary>A downloaded file: its metadata, and its content read from the local copy.</summary>
        private sealed class DownloadResponse : IDownloadResponse<FileMetadata>
        {
            private readonly string localPath;
            private Stream content;

            public DownloadResponse(FileMetadata response, string localPath)
            {
                Response = response;
                this.localPath = localPath;
            }

            public FileMetadata Response { get; }

            public Task<Stream> GetContentAsStreamAsync()
            {
                content = new FileStream(localPath, FileMode.Open, FileAccess.Read);
                return Task.FromResult(content);
            }

            public void Dispose()
            {
                content?.Dispose();
            }
        }
    }
}

// Stand-in for the Dropbox .NET SDK (Dropbox.Api.Files: Metadata, FileMetadata, FolderMetadata,
// ListFolderResult, DeleteResult, WriteMode), as the local folder fills them in.
using System;
using System.Collections.Generic;

namespace Dropbox.Api.Files
{
    public abstract partial class Metadata
    {
        protected Metadata(string name, string pathDisplay)
        {
            Name = name;
            PathDisplay = pathDisplay;
        }

        public string Name { get; }
        public string PathDisplay { get; }
        public bool IsFile => this is FileMetadata;
    }

    public partial class FileMetadata : Metadata
    {
        public FileMetadata(string name, string pathDisplay, DateTime serverModified)
            : base(name, pathDisplay)
        {
            // The local copy has no revision history: the revision is its write time.
            Rev = serverModified.Ticks.ToString("x");
            Id = "id:" + pathDisplay.ToLowerInvariant();
        }

        public string Id { get; }
        public string Rev { get; }
    }

    public partial class FolderMetadata : Metadata
    {
        public FolderMetadata(string name, string pathDisplay)
            : base(name, pathDisplay)
        {
        }
    }

    public partial class ListFolderResult
    {
        public ListFolderResult(IList<Metadata> entries)
        {
            Entries = entries;
        }

        public IList<Metadata> Entries { get; }
    }

    public partial class DeleteResult
    {
        public DeleteResult(Metadata metadata)
        {
            Metadata = metadata;
        }

        public Metadata Metadata { get; }
    }

    public partial class WriteMode
    {
        private WriteMode()
        {
        }

        /// <summary>Replaces a file already at the path.</summary>
        public sealed class Overwrite : WriteMode
        {
            public static readonly Overwrite Instance = new Overwrite();
        }
    }
}

// Stand-in for the Dropbox .NET SDK (Dropbox.Api.Stone.IDownloadResponse): a download's metadata
// and content.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dropbox.Api.Stone
{
    public partial interface IDownloadResponse<out TResponse> : IDisposable
    {
        TResponse Response { get; }

        Task<Stream> GetContentAsStreamAsync();
    }
}

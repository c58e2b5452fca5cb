// Stand-in for the Dropbox .NET SDK (Dropbox.Api.DropboxClientConfig). The stand-in sends no
// request, so the HttpClient is only kept.
using System.Net.Http;

namespace Dropbox.Api
{
    public partial class DropboxClientConfig
    {
        public HttpClient HttpClient { get; set; }
    }
}

// Stand-in for the Dropbox .NET SDK (Dropbox.Api.DropboxCertHelper). The stand-in opens no TLS
// connection, so there is no certificate to pin.
namespace Dropbox.Api
{
    public static partial class DropboxCertHelper
    {
        public static void InitializeCertPinning()
        {
        }
    }
}

// Stand-in for the Tiny hardware lock's COM interface (TINYLib.Tiny, from Interop.TINYLib).
// Only the members the project calls. No lock is attached to this machine: see TinyClass.
namespace TINYLib
{
    public partial interface Tiny
    {
        bool Initialize { get; set; }
        bool NetWorkINIT { get; set; }
        string ServerIP { get; set; }
        string UserPassWord { get; set; }
        bool ShowTinyInfo { get; set; }
        int TinyErrCode { get; }
        string SerialNumber { get; }
        string DataPartition { get; }
        void FirstTinyHID(string userPassWord);
        void SetDataPartitionHID(string data);
    }
}

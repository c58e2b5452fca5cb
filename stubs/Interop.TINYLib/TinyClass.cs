// Stand-in for the Tiny hardware lock's COM class (TINYLib.TinyClass, from Interop.TINYLib).
// This is a licence device and none can be attached here: every call answers error code 1,
// which the callers read as "hardware lock not found". It never reports a lock, a serial
// number or lock data, and it accepts no password.
namespace TINYLib
{
    public partial class TinyClass : Tiny
    {
        /// <summary>The code the callers read as "no hardware lock found".</summary>
        private const int LockNotFound = 1;

        private bool initialize;
        private bool netWorkInit;
        private string userPassWord = "";

        public TinyClass()
        {
            TinyErrCode = LockNotFound;
        }

        /// <summary>Setting it to true looks for a lock on this machine; none is found.</summary>
        public bool Initialize
        {
            get { return initialize; }
            set { initialize = value; TinyErrCode = LockNotFound; }
        }

        /// <summary>Setting it to true looks for a lock through ServerIP; none is found.</summary>
        public bool NetWorkINIT
        {
            get { return netWorkInit; }
            set { netWorkInit = value; TinyErrCode = LockNotFound; }
        }

        public string ServerIP { get; set; } = "";

        /// <summary>Opening a lock with a password needs a lock; none is found.</summary>
        public string UserPassWord
        {
            get { return userPassWord; }
            set { userPassWord = value; TinyErrCode = LockNotFound; }
        }

        public bool ShowTinyInfo { get; set; }

        public int TinyErrCode { get; private set; }

        /// <summary>Empty: there is no lock to read it from.</summary>
        public string SerialNumber => "";

        /// <summary>Empty: there is no lock to read it from.</summary>
        public string DataPartition => "";

        public void FirstTinyHID(string userPassWord)
        {
            TinyErrCode = LockNotFound;
        }

        /// <summary>Nothing is written: there is no lock.</summary>
        public void SetDataPartitionHID(string data)
        {
            TinyErrCode = LockNotFound;
        }
    }
}

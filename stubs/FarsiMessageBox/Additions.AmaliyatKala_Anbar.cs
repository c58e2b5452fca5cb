// Stand-in for FarsiMessageBox.QueueMessageButton: the default texts of the message box's three
// buttons, which callers pass back into MsgBox.ShowMessage (confirm, yes, cancel).
namespace FarsiMessageBox
{
    public static class QueueMessageButton
    {
        public static string Button1Text = "تایید";
        public static string Button2Text = "بله";
        public static string Button3Text = "انصراف";
    }
}

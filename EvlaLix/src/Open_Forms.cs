namespace EvlaLix
{
    /// <summary>
    /// The open main window and the open accounting voucher, shared with the forms that open from
    /// them: frmMain sets main_frm when it loads, frmSanad sets Sanad_frm before it opens a helper
    /// that writes back into its grid.
    /// </summary>
    public class Open_Forms
    {
        public static frmMain main_frm;
        public static Amaliyat_Maly.frmSanad Sanad_frm;
    }
}

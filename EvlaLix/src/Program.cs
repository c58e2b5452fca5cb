using System;
using System.Windows.Forms;

namespace EvlaLix
{
    static class Program
    {
        /// <summary>
        /// The program's start: the splash runs the steps that choose the company, check the lock and
        /// open the login or the main form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Run(new frmSplash());
        }

        /// <summary>
        /// Under Mono, OLE DB (Access) is not implemented: DataAccessLayer shows that as its message, and
        /// the NotImplementedException that a later Access call then throws from a timer's handler (the
        /// splash's steps) leaves the message loop, where .NET would have caught it; the program ends
        /// as it does on Windows after that message.
        /// </summary>
        internal static void Run(Form form)
        {
            try { Application.Run(form); }
            catch (NotImplementedException) { }
        }
    }
}

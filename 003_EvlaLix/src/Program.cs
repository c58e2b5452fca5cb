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
            Application.Run(new frmSplash());
        }
    }
}

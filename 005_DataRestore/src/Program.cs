using System;
using System.Windows.Forms;

namespace DataRestore
{
    static class Program
    {
        /// <summary>
        /// DRABEZO.exe starts this program and exits, so the database file is free to be replaced.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RestoreForm());
        }
    }
}

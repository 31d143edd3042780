/*
 * Entry point of the kiosk: enables visual styles, sets the default text rendering, then runs
 * Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace BraviTec
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

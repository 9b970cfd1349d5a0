/*
 * Starts the Windows Forms application by setting visual styles and text rendering, then showing
 * MainForm as the main window.
 */
using System;
using System.Windows.Forms;


namespace ZalleVo
{
    static class Program
    {
        /// 해당 애플리케이션의 주 진입점입니다.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it comes before Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until MainForm closes, then Main returns.
            Application.Run(new MainForm());
        }
    }
}

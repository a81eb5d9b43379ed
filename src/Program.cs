/*
 * Runs the Windows Forms message loop with MainMenuDialog as the main form.
 */
using System;
using System.Windows.Forms;

using ReportTool.Dialogs;

namespace ReportTool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window exists, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainMenuDialog());
        }
    }
}

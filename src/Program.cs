/*
 * Starts the application: sets the default lottery configuration before the main window is built,
 * keeps that window in a static field, and runs its message loop.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    static class Program
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public static FrmMain MainApp;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
            MainApp = new FrmMain();
            Application.Run(MainApp);
        }
    }
}

/*
 * Creates and shows the main form, fills the map list from the FTP listing before the message loop
 * starts, and then runs the loop without a main form, so it ends through Application.Exit or
 * Environment.Exit.
 */
using System;
using System.Windows.Forms;

namespace Belsanix.MapDownloader
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm.Instance = new MainForm();
            MainForm.Instance.Show();
            FtpManager.Instance.DownloadList();
            Application.Run();
        }
    }
}

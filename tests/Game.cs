using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belsanix.MapDownloader.Tests
{
    /// <summary>
    /// Records an installed game in a Mono registry of the tests' own before anything touches
    /// Config, whose static constructor otherwise opens a modal message box.
    /// </summary>
    public class Game
    {
        public static readonly string Root = NewFolder();

        public Game()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Record(@"SOFTWARE\Westwood\Renegade", Path.Combine(Root, "game.exe"));
        }

        public static void Record(string key, string installPath)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue("InstallPath", installPath);
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Shows a new main window as Main does, with MainForm.Instance set to it.
        /// </summary>
        public static MainForm ShowForm()
        {
            MainForm.Instance = new MainForm();
            MainForm.Instance.Show();
            return MainForm.Instance;
        }

        public static Control Find(string name)
        {
            return MainForm.Instance.Controls[name];
        }

        /// <summary>
        /// Serves a folder with pyftpdlib on a free port of 127.0.0.1 and points FtpManager.URL at it.
        /// </summary>
        public static Process Serve(string folder)
        {
            TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                String.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d \"{1}\"", port, folder)) { UseShellExecute = false });
            for (int tries = 0; ; tries++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { if (tries > 100) throw; Thread.Sleep(100); }
            }
            FtpManager.URL = String.Format("ftp://127.0.0.1:{0}/", port);
            return ftp;
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<Game> { }
}

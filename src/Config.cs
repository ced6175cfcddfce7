using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace Belsanix.MapDownloader
{
    /// <summary>
    /// Application configuration and settings.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// The <see cref="Config"/> instance.
        /// </summary>
        static public Config Instance;

        /// <summary>
        /// The Renegade install directory.
        /// </summary>
        private string _installDir;

        /// <summary>
        /// Initializes the configuration class.
        /// </summary>
        static Config()
        {
            // Instance must exist before Load runs, because Load writes through Instance; in the
            // other order the static constructor would throw.
            Instance = new Config();
            Load();
        }

        /// <summary>
        /// Gets or sets the install directory.
        /// </summary>
        static public string InstallDirectory
        {
            get { return Instance._installDir; }
            set { Instance._installDir = value; }
        }

        /// <summary>
        /// Loads the Renegade data directory from the registry.
        /// </summary>
        static public void Load()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Westwood\Renegade");

            if (key == null)
            {
                // Falls back to the Wow6432Node key, where a 32-bit install is recorded on 64-bit
                // Windows.
                RegistryKey key2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Westwood\Renegade");
                if (key2 == null)
                {
                    MessageBox.Show("Renegade installation not found, C:\\ will be used as the default install directory");
                    Instance._installDir = @"C:\";
                }
                else
                {
                    Instance._installDir = Path.Combine(Path.GetDirectoryName(key2.GetValue("InstallPath").ToString()), "data");
                    key2.Close();
                }
            }
            else
            {
                // GetDirectoryName drops the last part of InstallPath, so C:\Game\game.exe gives
                // C:\Game\data.
                Instance._installDir = Path.Combine(Path.GetDirectoryName(key.GetValue("InstallPath").ToString()), "data");
                key.Close();
            }
        }
    }

}

/*
 * Each test shows a main window through the shared Game fixture, finds its controls by name and
 * checks what they show after clicks or an FTP exchange. The FTP tests build a map folder with
 * MakeMaps, serve it with Game.Serve and load the list through FtpManager.Instance, killing the
 * server in finally whether or not the asserts pass. Belonging to the "Game" collection makes the
 * fixture record the game's install path in the registry before any test touches Config.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BitFlex.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

namespace Belsanix.MapDownloader.Tests
{
    [Collection("Game")]
    public class JobTests
    {
        [Fact]
        public void StartShowsTheRecordedDataFolder()
        {
            // The fixture records Root/game.exe, so the data folder is expected to be Root/data.
            using (Game.ShowForm())
                Assert.Equal(Path.Combine(Game.Root, "data"), Game.Find("uxGameDataDirectory").Text);

            // A 32-bit install on 64-bit Windows is recorded under Wow6432Node alone.
            string wow = Game.NewFolder();
            // Deleting the plain record leaves only the Wow6432Node one, and Config.Load is called
            // again so Config rereads the registry rather than keeping its earlier result.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Westwood");
            Game.Record(@"SOFTWARE\Wow6432Node\Westwood\Renegade", Path.Combine(wow, "game.exe"));
            Config.Load();
            Assert.Equal(Path.Combine(wow, "data"), Config.InstallDirectory);
        }

        [Fact]
        public void SelectAllTicksEveryMapAndDeselectAllClearsThem()
        {
            using (MainForm form = Game.ShowForm())
            {
                form.MapList.Items.Add(new Map("Field", "Field.mix", 1));
                form.MapList.Items.Add(new Map("Islands", "C&C_Islands.zip", 2));
                // One item is ticked beforehand, so Select all must tick just the other one, and
                // Deselect all must clear both.
                form.MapList.SetItemChecked(0, true);

                ((Button)Game.Find("uxSelectAll")).PerformClick();
                Assert.Equal(2, form.MapList.CheckedItems.Count);
                ((Button)Game.Find("uxDeselectAll")).PerformClick();
                Assert.Empty(form.MapList.CheckedItems);
            }
        }

        [Fact]
        public void ListShowsJustTheMapsOfTheServer()
        {
            Process ftp = Game.Serve(MakeMaps());
            try
            {
                using (MainForm form = Game.ShowForm())
                {
                    FtpManager.Instance.DownloadList();
                    // Field.mix is 1572864 bytes, that is 1.5 × 1048576, so it shows as 1.50 MB.
                    // The zip's entries are a few bytes, giving 0.00 MB. notes.txt is expected to
                    // be missing from the list, and "C&C_" is expected to be stripped from the
                    // zip's name.
                    Assert.Equal(new[] { "Field (1.50 MB)", "Islands (0.00 MB)" },
                        form.MapList.Items.Cast<Map>().Select(m => m.ToString()).OrderBy(s => s));
                }
            }
            finally { ftp.Kill(); }
        }

        [Fact]
        public void DownloadInstallsTheMixFilesIntoTheDataFolder()
        {
            string maps = MakeMaps();
            // The maps are installed into the folder that Config reports, so it must exist before
            // the download starts.
            string data = Config.InstallDirectory;
            Directory.CreateDirectory(data);
            Process ftp = Game.Serve(maps);
            try
            {
                using (MainForm form = Game.ShowForm())
                {
                    FtpManager.Instance.DownloadList();
                    ((Button)Game.Find("uxSelectAll")).PerformClick();
                    Button download = (Button)Game.Find("uxDownloadMaps");
                    download.PerformClick();
                    // DownloadAll enables the list again last, through the UI thread.
                    for (DateTime end = DateTime.Now.AddSeconds(60); !form.MapList.Enabled && DateTime.Now < end; Thread.Sleep(10))
                        Application.DoEvents();

                    // The loop above gives up after 60 seconds, and the asserts then check
                    // whatever has been installed by that point. Only the two .mix files are
                    // expected here: readme.txt is not installed, and ../evil.mix must not land in
                    // the data folder.
                    Assert.Equal(new[] { "Field.mix", "Islands.mix" }, Directory.GetFiles(data).Select(Path.GetFileName).OrderBy(s => s));
                    Assert.Equal(File.ReadAllBytes(Path.Combine(maps, "Field.mix")), File.ReadAllBytes(Path.Combine(data, "Field.mix")));
                    // MakeMaps writes each zip entry's own name as its content, so this text shows
                    // the file came out of the zip.
                    Assert.Equal("Islands.mix", File.ReadAllText(Path.Combine(data, "Islands.mix")));
                    Assert.False(File.Exists(Path.Combine(data, "..", "evil.mix")));
                    // Once finished, the download is expected to empty the list, report the count
                    // and 100%, and enable the button again.
                    Assert.Empty(form.MapList.Items);
                    Assert.Equal("Downloaded and installed 2 maps!", Game.Find("uxCurrentStatus").Text);
                    Assert.Equal("100%", ((FlexProgressBar)Game.Find("uxTotalProgress")).StatusText);
                    Assert.True(download.Enabled);
                }
            }
            finally { ftp.Kill(); }
        }

        /// <summary>
        /// A map folder: a .mix, a zip with the prefix that the list strips, and a file of another type.
        /// </summary>
        static string MakeMaps()
        {
            string maps = Game.NewFolder();
            // 1572864 bytes is 1.5 × 1048576, the size that the list shows as 1.50 MB. Seed 1
            // makes the contents the same on every run.
            byte[] field = new byte[1572864];
            new Random(1).NextBytes(field);
            File.WriteAllBytes(Path.Combine(maps, "Field.mix"), field);
            File.WriteAllText(Path.Combine(maps, "notes.txt"), "not a map");
            // The zip holds one map, one file of another type and one entry whose path climbs out
            // of the target folder.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(maps, "C&C_Islands.zip"))))
                foreach (string name in new[] { "Islands.mix", "readme.txt", "../evil.mix" })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] bytes = Encoding.ASCII.GetBytes(name);
                    zip.Write(bytes, 0, bytes.Length);
                }
            return maps;
        }
    }
}

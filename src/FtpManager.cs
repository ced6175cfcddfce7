/*
 * Lists the maps on an FTP server, shows them in the main form's checked list, and later downloads
 * the chosen ones and installs their .mix files into the configured install directory, either
 * directly or by extracting them from zip archives. DownloadList runs on the startup thread and
 * fills the list box directly, while DownloadAll runs on a pool thread and reports status,
 * progress and removals through the form's marshalling helpers and Invoke. Progress is shown as
 * two percentages, one for the current file and one for all bytes. GetTargetPath keeps every write
 * inside the install directory.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace Belsanix.MapDownloader
{
    public class FtpManager
    {
        /// <summary>
        /// Requests for single files append the file name straight onto this value, so it must end
        /// with a path separator for those URLs to resolve.
        /// </summary>
        public static string URL = System.Configuration.ConfigurationManager.AppSettings["URL"];
        public static FtpManager Instance = new FtpManager();
        /// <summary>
        /// Holds the maps parsed from the last listing and is also the lock that keeps two listings
        /// from interleaving their clearing and filling.
        /// </summary>
        List<Map> _maps = new List<Map>();

        /// <summary>
        /// Downloads the file list from the FTP server.
        /// </summary>
        public void DownloadList()
        {
            lock (_maps)
            {
                // Both the list box and _maps are cleared together so that they stay in step with
                // one listing.
                CheckedListBox box = MainForm.Instance.MapList;
                box.Items.Clear();
                _maps.Clear();

                // Matches an ls -l style line: group 1 is the size, group 2 a name ending in .zip
                // or .mix, after month, day and year or time. Lines that don't match, such as other
                // file types, are skipped.
                Regex rx = new Regex(@"\S+\s+\d+\s+\S+\s+\S+\s+(\d+)\s+\S+\s+\d+\s+\S+\s+(\S+(\.zip|\.mix))$");
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(URL);
                req.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                // Nothing here catches failures, so network or server errors leave this method as
                // exceptions.
                WebResponse res = req.GetResponse();
                StreamReader reader = new StreamReader(res.GetResponseStream());
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Add the map to the available list
                    if (rx.IsMatch(line))
                    {
                        Match m = rx.Match(line);
                        string fileName = m.Groups[2].Value;
                        // Group 1 holds digits only, so parsing fails only if the size exceeds the
                        // range of a long.
                        long fileSize = long.Parse(m.Groups[1].Value);
                        // Removes an optional leading "C&C_" and the extension for display, so
                        // "C&C_Field.mix" becomes "Field".
                        string displayName = Regex.Match(fileName, @"(?:C&C_)?(.*)(\.zip|\.mix)$").Groups[1].Value;

                        Map map = new Map(displayName, fileName, fileSize);
                        _maps.Add(map);
                        // The list box shows each map through Map.ToString.
                        box.Items.Add(map);
                    }
                }
                reader.Close();
                res.Close();
            } // lock
        }

        /// <summary>
        /// Downloads each map in the given order to a temporary file, then moves or extracts it,
        /// and finally re-enables the form or exits if the form is hidden.
        /// </summary>
        public void DownloadAll(List<Map> maps)
        {
            int count = 0;
            // Sums the sizes from the listing, not the bytes actually received, to scale the total
            // progress bar.
            long totalSize = 0;
            long totalDownloaded = 0;

            MainForm.Instance.SetTotalBar(0);
            MainForm.Instance.SetFileBar(0);
            // One 10 KB buffer is reused for every download and every extraction.
            byte[] buffer = new byte[10240];

            foreach (Map map in maps)
            {
                totalSize += map.FileSize;
            }

            foreach (Map map in maps)
            {
                MainForm.Instance.Status = String.Format("Downloading {0}...", map.FileName);

                // download the map
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(URL + map.FileName);
                req.Method = WebRequestMethods.Ftp.DownloadFile;
                Stream net = req.GetResponse().GetResponseStream();
                int length = 0;
                long totalCurrent = 0;

                // GetTempFileName creates a unique empty file, which FileMode.Create then
                // truncates and reuses.
                string tempFile = Path.GetTempFileName();
                FileStream writer = new FileStream(tempFile, FileMode.Create);

                // A Read that returns 0 marks the end of the stream.
                while (net.CanRead && (length = net.Read(buffer, 0, buffer.Length)) > 0)
                {
                    totalCurrent += length;
                    totalDownloaded += length;

                    writer.Write(buffer, 0, length);

                    // Update the progress
                    if (length > 0)
                    {
                        // For example, 5 MB received of a 20 MB file gives 25; the cast truncates,
                        // so 24.9 shows as 24.
                        MainForm.Instance.SetFileBar((int)(((double)totalCurrent / map.FileSize) * 100));
                        // Same calculation across the whole batch: 30 MB of 120 MB total gives 25.
                        MainForm.Instance.SetTotalBar((int)(((double)totalDownloaded / totalSize) * 100));
                    }
                }

                // The temp file must be closed before it is moved or reopened as a zip below.
                writer.Flush();
                writer.Close();
                net.Close();

                // if it's a MIX, don't unzip it, just move it
                if (map.FileName.EndsWith(".mix", true, null))
                {
                    // A null target means the name would leave the install directory, so the temp
                    // file is deleted and the map is skipped and stays in the list.
                    string target = GetTargetPath(Config.InstallDirectory, map.FileName);
                    if (target == null)
                    {
                        File.Delete(tempFile);
                        continue;
                    }
                    count++;
                    // File.Move fails if the target already exists, so an older copy is removed
                    // first.
                    if (File.Exists(target))
                        File.Delete(target);
                    File.Move(tempFile, target);
                    // Map is a struct, so Remove finds the item by comparing field values.
                    MainForm.Instance.MapList.Invoke(new Action(delegate { MainForm.Instance.MapList.Items.Remove(map); }));
                    continue;
                }

                // mix is contained in the zip file
                ZipFile zip = new ZipFile(new FileStream(tempFile, FileMode.Open));
                try
                {
                    // Extract all MIX files from the archive
                    foreach (object obj in zip)
                    {
                        if (obj.ToString().EndsWith(".mix", true, null))
                        {
                            ZipEntry entry = zip.GetEntry(obj.ToString());
                            // Entries such as "..\x.mix" resolve outside the install directory and
                            // are skipped.
                            string entryTarget = GetTargetPath(Config.InstallDirectory, obj.ToString());
                            if (entryTarget == null)
                                continue;

                            if (entry.IsDirectory)
                            {
                                Directory.CreateDirectory(entryTarget);
                            }
                            else
                            {
                                writer = new FileStream(entryTarget, FileMode.Create);

                                MainForm.Instance.Status = String.Format("Extracting {0}...", obj);
                                // GetInputStream gives the decompressed bytes of the entry.
                                Stream file = zip.GetInputStream(zip.GetEntry(obj.ToString()));

                                int size = 0;
                                while (file.CanRead && (size = file.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    writer.Write(buffer, 0, size);
                                }

                                Console.WriteLine("Loop Exited");

                                writer.Flush();
                                writer.Close();
                                file.Close();

                                // Counts each extracted .mix file, so a zip holding two of them
                                // adds 2.
                                count++;
                                MainForm.Instance.MapList.Invoke(new Action(delegate { MainForm.Instance.MapList.Items.Remove(map); }));
                            }
                        } // is it mix file?
                    } // foreach
                }
                catch (Exception ex) { writer.Close(); Console.WriteLine(ex); }
                zip.Close();
                // The downloaded zip is deleted once its entries are processed.
                File.Delete(tempFile);
            }

            MainForm.Instance.Status = String.Format("Downloaded and installed {0} maps!", count);
            MainForm.Instance.Downloadable(true);

            // When the form is hidden, the process exits as soon as the batch ends.
            if (!MainForm.Instance.Visible)
                System.Environment.Exit(0);
        }

        /// <summary>
        /// Resolves a file name below the base directory, or returns null if it would lie outside of it.
        /// </summary>
        private static string GetTargetPath(string baseDir, string name)
        {
            // An empty or null base directory resolves to the current directory.
            string root = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator stops a sibling such as "C:\data2" from passing the prefix
            // check for "C:\data".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            // GetFullPath collapses "..", so a base of "C:\G\data\" and the name "..\x.mix" give
            // "C:\G\x.mix", which fails the check below; a rooted name also fails it, because
            // Combine returns that name unchanged.
            string target = Path.GetFullPath(Path.Combine(root, name));
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                return null;
            return target;
        }
    }
}

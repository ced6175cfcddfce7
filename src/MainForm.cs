/*
 * Provides the main window and exposes its map list, status text, progress bars and enable state
 * to FtpManager, which calls them from a worker thread, so the setters marshal onto the UI thread.
 * The download button collects the checked maps, disables input and queues DownloadAll on the
 * thread pool; DownloadAll calls Downloadable to enable input again. The browse button updates
 * Config.InstallDirectory, which each later download reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using System.Diagnostics;
using Belsanix.MapDownloader.Properties;

namespace Belsanix.MapDownloader
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Program.Main assigns this before showing the form, and FtpManager reaches the form only
        /// through it.
        /// </summary>
        static public MainForm Instance;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the <see cref="CheckedListBox"/> containing the available maps.
        /// </summary>
        public CheckedListBox MapList
        {
            get
            {
                // Returns the control itself, so callers on other threads must marshal their
                // changes.
                return uxAvailableMaps;
            }
        }
        /// <summary>
        /// Sets the status text.
        /// </summary>
        public string Status
        {
            set
            {
                // Invoke blocks the calling thread until the UI thread has set the text.
                uxCurrentStatus.Invoke(new Action(() => uxCurrentStatus.Text = value));
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            uxGameDataDirectory.Text = Config.InstallDirectory;

            // The browse handler is attached here rather than in InitializeComponent.
            uxBrowseNewDirectory.Click += new EventHandler((s, evt) =>
            {
                uxInstallDirectoryBrowse.RootFolder = Environment.SpecialFolder.MyComputer;

                if (uxInstallDirectoryBrowse.ShowDialog() == DialogResult.OK)
                {
                    uxGameDataDirectory.Text = uxInstallDirectoryBrowse.SelectedPath;
                    // Downloads started afterwards install into the chosen folder.
                    Config.InstallDirectory = uxInstallDirectoryBrowse.SelectedPath;
                }
            });
        }

        public void SetFileBar(int value)
        {
            // Worker threads must marshal the change; the UI thread sets both values directly
            // below.
            if (uxCurrentProgress.InvokeRequired)
            {
                uxCurrentProgress.Invoke(new ThreadStart(() => uxCurrentProgress.Value = value));
                uxCurrentProgress.Invoke(new ThreadStart(() => uxCurrentProgress.StatusText = String.Format("{0}%", value)));
                return;
            }

            uxCurrentProgress.Value = value;
            uxCurrentProgress.StatusText = String.Format("{0}%", value);
        }

        public void SetTotalBar(int value)
        {
            if (uxTotalProgress.InvokeRequired)
            {
                uxTotalProgress.Invoke(new ThreadStart(() => uxTotalProgress.Value = value));
                uxTotalProgress.Invoke(new ThreadStart(() => uxTotalProgress.StatusText = String.Format("{0}%", value)));
                return;
            }

            uxTotalProgress.Value = value;
            uxTotalProgress.StatusText = String.Format("{0}%", value);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            List<Map> toDownload = new List<Map>();

            // Gathers the checked maps in list order; each Map is copied out by value.
            for (int i = 0; i < uxAvailableMaps.Items.Count; i++)
            {
                if (uxAvailableMaps.GetItemChecked(i))
                    toDownload.Add((Map)uxAvailableMaps.Items[i]);
            }

            // Disabling input before queuing the work keeps a second click from starting another
            // batch while one runs.
            Downloadable(false);
            ThreadPool.QueueUserWorkItem(delegate(object x) { FtpManager.Instance.DownloadAll(toDownload); });
        }

        #region Helper Methods

        public void Downloadable(bool enabled)
        {
            if (uxDownloadMaps.InvokeRequired)
            {
                uxDownloadMaps.Invoke(new ThreadStart(() => uxDownloadMaps.Enabled = true));
            }
            else
            {
                uxDownloadMaps.Enabled = enabled;
            }

            // Invoke also works from the UI thread, where it runs the delegate synchronously.
            uxBrowseNewDirectory.Invoke(new Action(() => uxBrowseNewDirectory.Enabled = enabled));
            uxAvailableMaps.Invoke(new Action(() => uxAvailableMaps.Enabled = enabled));
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Program runs the message loop without a main form, so closing the window does not
            // end it by itself.
            Application.Exit();
        }

        private void uxGameMapsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.game-maps.net");
        }

        private void uxSelectAll_Click(object sender, EventArgs e)
        {
            // Only items that differ from the target state are changed.
            for (int i = 0; i < uxAvailableMaps.Items.Count; i++)
            {
                if (!uxAvailableMaps.GetItemChecked(i))
                    uxAvailableMaps.SetItemChecked(i, true);
            }
        }

        private void uxDeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < uxAvailableMaps.Items.Count; i++)
            {
                if (uxAvailableMaps.GetItemChecked(i))
                    uxAvailableMaps.SetItemChecked(i, false);
            }
        }
    }
}

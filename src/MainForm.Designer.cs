namespace Belsanix.MapDownloader
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.uxAvailableMaps = new System.Windows.Forms.CheckedListBox();
            this.uxGameDataDirectory = new System.Windows.Forms.TextBox();
            this.uxDataDirectoryDesc = new System.Windows.Forms.Label();
            this.uxBrowseNewDirectory = new System.Windows.Forms.Button();
            this.uxDownloadMaps = new System.Windows.Forms.Button();
            this.uxCurrentStatus = new System.Windows.Forms.Label();
            this.uxTotalProgress = new BitFlex.Windows.Forms.FlexProgressBar();
            this.uxCurrentProgress = new BitFlex.Windows.Forms.FlexProgressBar();
            this.uxInstallDirectoryBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxGameMapsLink = new System.Windows.Forms.LinkLabel();
            this.uxSelectAll = new System.Windows.Forms.Button();
            this.uxDeselectAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxAvailableMaps
            // 
            this.uxAvailableMaps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.uxAvailableMaps.ForeColor = System.Drawing.Color.White;
            this.uxAvailableMaps.FormattingEnabled = true;
            this.uxAvailableMaps.Location = new System.Drawing.Point(12, 12);
            this.uxAvailableMaps.Name = "uxAvailableMaps";
            this.uxAvailableMaps.Size = new System.Drawing.Size(233, 499);
            this.uxAvailableMaps.TabIndex = 0;
            // 
            // uxGameDataDirectory
            // 
            this.uxGameDataDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.uxGameDataDirectory.ForeColor = System.Drawing.Color.White;
            this.uxGameDataDirectory.Location = new System.Drawing.Point(254, 25);
            this.uxGameDataDirectory.Name = "uxGameDataDirectory";
            this.uxGameDataDirectory.ReadOnly = true;
            this.uxGameDataDirectory.Size = new System.Drawing.Size(436, 20);
            this.uxGameDataDirectory.TabIndex = 1;
            // 
            // uxDataDirectoryDesc
            // 
            this.uxDataDirectoryDesc.AutoSize = true;
            this.uxDataDirectoryDesc.ForeColor = System.Drawing.Color.White;
            this.uxDataDirectoryDesc.Location = new System.Drawing.Point(251, 9);
            this.uxDataDirectoryDesc.Name = "uxDataDirectoryDesc";
            this.uxDataDirectoryDesc.Size = new System.Drawing.Size(127, 13);
            this.uxDataDirectoryDesc.TabIndex = 2;
            this.uxDataDirectoryDesc.Text = "Renegade data directory:";
            // 
            // uxBrowseNewDirectory
            // 
            this.uxBrowseNewDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBrowseNewDirectory.ForeColor = System.Drawing.Color.White;
            this.uxBrowseNewDirectory.Location = new System.Drawing.Point(696, 25);
            this.uxBrowseNewDirectory.Name = "uxBrowseNewDirectory";
            this.uxBrowseNewDirectory.Size = new System.Drawing.Size(59, 20);
            this.uxBrowseNewDirectory.TabIndex = 3;
            this.uxBrowseNewDirectory.Text = "...";
            this.uxBrowseNewDirectory.UseVisualStyleBackColor = true;
            // 
            // uxDownloadMaps
            // 
            this.uxDownloadMaps.ForeColor = System.Drawing.Color.White;
            this.uxDownloadMaps.Location = new System.Drawing.Point(265, 506);
            this.uxDownloadMaps.Name = "uxDownloadMaps";
            this.uxDownloadMaps.Size = new System.Drawing.Size(134, 34);
            this.uxDownloadMaps.TabIndex = 6;
            this.uxDownloadMaps.Text = "Download Selected";
            this.uxDownloadMaps.UseVisualStyleBackColor = true;
            this.uxDownloadMaps.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // uxCurrentStatus
            // 
            this.uxCurrentStatus.AutoSize = true;
            this.uxCurrentStatus.ForeColor = System.Drawing.Color.White;
            this.uxCurrentStatus.Location = new System.Drawing.Point(284, 146);
            this.uxCurrentStatus.Name = "uxCurrentStatus";
            this.uxCurrentStatus.Size = new System.Drawing.Size(0, 13);
            this.uxCurrentStatus.TabIndex = 7;
            // 
            // uxTotalProgress
            // 
            this.uxTotalProgress.BackColorOne = System.Drawing.Color.WhiteSmoke;
            this.uxTotalProgress.BackColorTwo = System.Drawing.Color.LightGray;
            this.uxTotalProgress.BarColorOne = System.Drawing.Color.DarkRed;
            this.uxTotalProgress.BarColorTwo = System.Drawing.Color.Firebrick;
            this.uxTotalProgress.BorderColor = System.Drawing.Color.Silver;
            this.uxTotalProgress.EnableStatusText = true;
            this.uxTotalProgress.Location = new System.Drawing.Point(254, 78);
            this.uxTotalProgress.Name = "uxTotalProgress";
            this.uxTotalProgress.Size = new System.Drawing.Size(436, 27);
            this.uxTotalProgress.StatusTextColor = System.Drawing.Color.Black;
            this.uxTotalProgress.TabIndex = 8;
            // 
            // uxCurrentProgress
            // 
            this.uxCurrentProgress.BackColorOne = System.Drawing.Color.WhiteSmoke;
            this.uxCurrentProgress.BackColorTwo = System.Drawing.Color.LightGray;
            this.uxCurrentProgress.BarColorOne = System.Drawing.Color.DarkRed;
            this.uxCurrentProgress.BarColorTwo = System.Drawing.Color.Firebrick;
            this.uxCurrentProgress.BorderColor = System.Drawing.Color.Silver;
            this.uxCurrentProgress.EnableStatusText = true;
            this.uxCurrentProgress.Location = new System.Drawing.Point(254, 111);
            this.uxCurrentProgress.Name = "uxCurrentProgress";
            this.uxCurrentProgress.Size = new System.Drawing.Size(436, 16);
            this.uxCurrentProgress.StatusTextColor = System.Drawing.Color.Black;
            this.uxCurrentProgress.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Belsanix.MapDownloader.Properties.Resources.renegade_2;
            this.pictureBox1.Location = new System.Drawing.Point(499, 284);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(256, 256);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 556);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Copyright © 2009 Example Studio - Images used with permission from ";
            // 
            // uxGameMapsLink
            // 
            this.uxGameMapsLink.AutoSize = true;
            this.uxGameMapsLink.LinkColor = System.Drawing.Color.Silver;
            this.uxGameMapsLink.Location = new System.Drawing.Point(335, 556);
            this.uxGameMapsLink.Name = "uxGameMapsLink";
            this.uxGameMapsLink.Size = new System.Drawing.Size(89, 13);
            this.uxGameMapsLink.TabIndex = 12;
            this.uxGameMapsLink.TabStop = true;
            this.uxGameMapsLink.Text = "Game-Maps.NET";
            this.uxGameMapsLink.VisitedLinkColor = System.Drawing.Color.Silver;
            this.uxGameMapsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxGameMapsLink_LinkClicked);
            // 
            // uxSelectAll
            // 
            this.uxSelectAll.ForeColor = System.Drawing.Color.White;
            this.uxSelectAll.Location = new System.Drawing.Point(73, 517);
            this.uxSelectAll.Name = "uxSelectAll";
            this.uxSelectAll.Size = new System.Drawing.Size(83, 23);
            this.uxSelectAll.TabIndex = 13;
            this.uxSelectAll.Text = "Select All";
            this.uxSelectAll.UseVisualStyleBackColor = true;
            this.uxSelectAll.Click += new System.EventHandler(this.uxSelectAll_Click);
            // 
            // uxDeselectAll
            // 
            this.uxDeselectAll.ForeColor = System.Drawing.Color.White;
            this.uxDeselectAll.Location = new System.Drawing.Point(162, 517);
            this.uxDeselectAll.Name = "uxDeselectAll";
            this.uxDeselectAll.Size = new System.Drawing.Size(83, 23);
            this.uxDeselectAll.TabIndex = 14;
            this.uxDeselectAll.Text = "Deselect All";
            this.uxDeselectAll.UseVisualStyleBackColor = true;
            this.uxDeselectAll.Click += new System.EventHandler(this.uxDeselectAll_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.ClientSize = new System.Drawing.Size(794, 578);
            this.Controls.Add(this.uxDeselectAll);
            this.Controls.Add(this.uxSelectAll);
            this.Controls.Add(this.uxGameMapsLink);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.uxCurrentProgress);
            this.Controls.Add(this.uxTotalProgress);
            this.Controls.Add(this.uxCurrentStatus);
            this.Controls.Add(this.uxDownloadMaps);
            this.Controls.Add(this.uxBrowseNewDirectory);
            this.Controls.Add(this.uxDataDirectoryDesc);
            this.Controls.Add(this.uxGameDataDirectory);
            this.Controls.Add(this.uxAvailableMaps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "C&C Renegade Map Downloader";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox uxAvailableMaps;
        private System.Windows.Forms.TextBox uxGameDataDirectory;
        private System.Windows.Forms.Label uxDataDirectoryDesc;
        private System.Windows.Forms.Button uxBrowseNewDirectory;
        private System.Windows.Forms.Button uxDownloadMaps;
        private System.Windows.Forms.Label uxCurrentStatus;
        private BitFlex.Windows.Forms.FlexProgressBar uxCurrentProgress;
        private System.Windows.Forms.FolderBrowserDialog uxInstallDirectoryBrowse;
        private BitFlex.Windows.Forms.FlexProgressBar uxTotalProgress;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel uxGameMapsLink;
        private System.Windows.Forms.Button uxSelectAll;
        private System.Windows.Forms.Button uxDeselectAll;
    }
}

using System;
using System.Windows.Forms;
using ixbetor.ObjectModel;

namespace ixbetor.UI
{
    /// <summary>
    /// The status window under the bar. Its handle is made at once, so every downloader
    /// notification reaches the rows on this form's thread, also while it is hidden or before it
    /// is first shown. Closing only hides it.
    /// </summary>
    public partial class VideoDownloadStatusForm : Form
    {
        public VideoDownloadStatusForm()
        {
            InitializeComponent();
            CreateHandle();
            VideoDownloader.VideoDownloadStarted += VideoDownloader_Notification;
            VideoDownloader.VideoDownloadProgress += VideoDownloader_Notification;
        }

        private void VideoDownloader_Notification(VideoItem vidItm)
        {
            BeginInvoke(new VideoItemEvent(videoDownloadStatusCtrl1.AddVidStatusBar), vidItm);
        }

        public void UpdateQueuedStatus(int queuedVideos)
        {
            lblQueued.Text = "Queued videos: " + queuedVideos;
        }

        private void btnClearCompleted_Click(object sender, EventArgs e)
        {
            videoDownloadStatusCtrl1.ClearCompletedDownloads();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            videoDownloadStatusCtrl1.SelectAllDownloads();
        }

        private void VideoDownloadStatusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

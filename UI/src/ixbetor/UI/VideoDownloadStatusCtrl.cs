/*
 * Shows one status bar per download item in a scrolling top-down panel, creating the bar the first
 * time AddVidStatusBar sees an item and refreshing its progress or error state on each later call.
 * Bars are kept in a dictionary keyed by item, which ClearCompletedDownloads and
 * SelectAllDownloads walk; taking a bar off the panel leaves its dictionary entry in place. Mouse
 * handlers on each bar share a flag, so a press followed by a move starts one file drag of every
 * selected bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ixbetor.ObjectModel;

namespace ixbetor.UI
{
    public partial class VideoDownloadStatusCtrl : UserControl
    {
        /// <summary>
        /// Each item maps to at most one bar, matched through VideoItem's own equality. Entries are
        /// never removed here, even when their bar leaves the panel.
        /// </summary>
        Dictionary<VideoItem, VidStatusBarCtrl> statusBars = new Dictionary<VideoItem, VidStatusBarCtrl>();
        private object _syncObj = new Object();
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp or after one MouseMove, so a single press starts
        /// at most one drag.
        /// </summary>
        private bool mouseDown = false;
        public VideoDownloadStatusCtrl()
        {
            InitializeComponent();
        }
        public void AddVidStatusBar(VideoItem vidItm)
        {
            //The VideoStatusBarCtrl uses the keys of the Objects to uniquely associate VideoItem
            //with a specific statusBar
            if (!statusBars.ContainsKey(vidItm))
            {
                VidStatusBarCtrl vidStatusbar = new VidStatusBarCtrl();
                vidStatusbar.VidStatusBarPanel.MouseUp += new MouseEventHandler(VidStatusBarPanel_MouseUp);
                vidStatusbar.VidStatusBarPanel.MouseDown += new MouseEventHandler(VidStatusBarPanel_MouseDown);
                vidStatusbar.VidStatusBarPanel.MouseMove += new MouseEventHandler(VidStatusBarPanel_MouseMove);
                vidStatusbar.VidItm = vidItm;
                vidStatusbar.VidLabel = System.IO.Path.GetFileName(vidItm.Title);
                vidStatusbar.ProgressValue = 0;
                vidStatusbar.DownloadStatusInMB = "0.00 MB of 0.00 MB";
                statusBars.Add(vidItm, vidStatusbar);
                flowLayoutPanel1.Controls.Add(statusBars[vidItm]);
            }
            //Update Download statistics
            if (!vidItm.ErrorDownloading)
            {
                // The percentage becomes an integer for the progress bar, and the size text is
                // rebuilt on every call.
                statusBars[vidItm].ProgressValue = Convert.ToInt32(vidItm.DownloadPercent);
                statusBars[vidItm].DownloadStatusInMB = vidItm.DownloadedVidSizeInMB + " MB of " + vidItm.TotalVidSizeInMB + " MB";
            }
            else
            {

                // A cancelled download comes in as an error, so its bar is taken off the panel
                // instead of showing the error marker.
                if (vidItm.VidCancelRequested)
                {
                    flowLayoutPanel1.Controls.Remove(statusBars[vidItm]);
                }
                else
                {
                    statusBars[vidItm].DownloadErrorVisible = true;
                    statusBars[vidItm].DownloadErrorTooltip = vidItm.DownloadError;
                }
            }
        }

        private void VidStatusBarPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDown)
                return;
            StringCollection files = new StringCollection();
            foreach (KeyValuePair<VideoItem, VidStatusBarCtrl> kvp in statusBars)
            {
                if (kvp.Value.Selected)
                {
                    // The drag offers the converted file name, not the downloaded one; for
                    // example, the title "clip.flv" with format "mp3" becomes "clip.mp3".
                    string filename = Path.ChangeExtension(kvp.Key.Title, Options.Instance.DefaultConversionFormatString);
                    files.Add(filename);
                }
            }

            DataObject dataObj = new DataObject();
            dataObj.SetFileDropList(files);
            // No drag starts when nothing is selected, but the flag is still cleared below.
            if (files.Count > 0)
            {
                DoDragDrop(dataObj, DragDropEffects.Copy);
            }
            mouseDown = false;
        }

        private void VidStatusBarPanel_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
        }

        private void VidStatusBarPanel_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        public void ClearCompletedDownloads()
        {
            // Only the panel is changed, not the dictionary, so enumerating the dictionary stays
            // valid inside the loop.
            foreach (KeyValuePair<VideoItem, VidStatusBarCtrl> kvp in statusBars)
            {
                if (kvp.Key.Downloaded)
                {
                    flowLayoutPanel1.Controls.Remove(statusBars[kvp.Key]);
                }
            }
        }

        public void SelectAllDownloads()
        {
            foreach (KeyValuePair<VideoItem, VidStatusBarCtrl> kvp in statusBars)
            {
                // Passes true to every tracked bar, including bars already taken off the panel.
                kvp.Value.ToggleSelectStatus(true);
            }
        }
    }
}

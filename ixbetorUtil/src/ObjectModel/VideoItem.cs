using System;
using System.IO;
using ixbetor.Util;

namespace ixbetor.ObjectModel
{
    /// <summary>
    /// One queued video and its download state. Title is the full path of its .flv in the save
    /// folder.
    /// </summary>
    public class VideoItem
    {
        public string Url;
        public string CompleteUrl;
        public string Title;
        public double DownloadPercent;
        public string DownloadedVidSizeInMB = "0.00";
        public string TotalVidSizeInMB = "0.00";
        public bool ErrorDownloading;
        public string DownloadError = string.Empty;
        public bool VidCancelRequested;
        public bool Downloaded;

        public VideoItem(string url, string description, DateTime dateAdded, string title, bool isVideo, string completeUrl, string baseUrl, string queryString, ItemType vidSite)
        {
            Url = url;
            CompleteUrl = completeUrl;
            Title = Path.Combine(Options.Instance.DefaultSaveFolder, title + ".flv");
        }
    }
}

using System.Collections.Generic;
using ixbetor.Util;

namespace ixbetor.ObjectModel
{
    /// <summary>
    /// The queue of every video added in this run; a Url is queued once.
    /// </summary>
    public static class _App
    {
        private static List<VideoItem> items = new List<VideoItem>();

        public static void Initialize()
        {
            lock (items)
            {
                items.Clear();
            }
        }

        public static bool AddItem(ItemType itemType, VideoItem vidItm)
        {
            lock (items)
            {
                if (items.Exists(i => i.Url == vidItm.Url))
                    return false;
                items.Add(vidItm);
            }
            VideoDownloader.Enqueue(vidItm);
            return true;
        }
    }
}

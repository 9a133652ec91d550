using ixbetor.Util;

namespace ixbetor.ObjectModel
{
    /// <summary>
    /// A dropped link on its way to the queue: the page or service answer it came from and the
    /// address of its video file.
    /// </summary>
    public class VideoUrl
    {
        public string Url;
        public ItemType VidSite;
        public string Page;
        public string Title;
        public string CountryId;
        public string BaseUrl;
        public string QueryString;
        public string CompleteUrl;
    }
}

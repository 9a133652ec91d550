/*
 * Runs a small borderless, always-on-top bar that takes video links by drag and drop or from the
 * clipboard, works out a direct video address for each on pool threads, and passes the result to
 * _App.AddItem. A link goes through ProcessVideoLinkDrop, which raises the shared queued-video
 * counter and then either builds the address itself or queues HandleItemDrop. HandleItemDrop
 * rewrites known page links into feed or API links, fetches them, and either parses the feed or
 * hands the page to QueueVideo for site-specific extraction. Each failure or duplicate path lowers
 * the counter again through UpdateQCount, and so does the download-started event. The tray icon's
 * menu covers show, hide, settings, converter, help and exit.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ixbetor.ObjectModel;
using ixbetor.Util;
using System.IO;
using System.Xml;
using System.Text;

namespace ixbetor.UI
{
    public partial class MainBar : Form
    {
        /// <summary>
        /// One converter form is kept for the bar's lifetime; converterToolStripMenuItem_Click
        /// resets it to defaults before each Show, so earlier choices do not carry over.
        /// </summary>
        VideoConverter2 vidConverter = new VideoConverter2();
        /// <summary>
        /// Static so that the static methods ProcessVideoLinkDrop and UpdateQCount, which run
        /// without an instance and partly on pool threads, can reach the one status form.
        /// </summary>
        static VideoDownloadStatusForm vidStatusForm = new VideoDownloadStatusForm();

        Settings1 MySettings = new Settings1();

        public MainBar()
        {
            InitializeComponent();

            // Puts the bar's left edge at the horizontal middle of the primary screen's working
            // area, flush with its top. On a 1920-pixel-wide working area it sits at x = 960, y =
            // 0.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2, 0);
            // This size replaces the ClientSize that InitializeComponent sets, so the constants
            // decide the final size.
            this.Size = new Size(IxbetorConstants.APPBAR_WIDTH, IxbetorConstants.APPBAR_HEIGHT);

            // These are static events, so their handlers can run on whatever thread raises them;
            // the completed handler therefore marshals through Invoke.
            VideoDownloader.VideoDownloadStarted += VideoDownloader_VideoDownloadStarted;
            VideoDownloader.VideoDownloadCompleted += VideoDownloader_VideoDownloadCompleted;
        }

        private void VideoDownloader_VideoDownloadCompleted(VideoItem vidItm)
        {
            // Invoke runs SetNotifyIconTooltip on the form's thread with a 30 ms timeout, the
            // title "Download Complete" and the video's title as the balloon text.
            // notifyIcon1_BalloonTipClicked later reads that same text.
            this.Invoke(new NotifyIconTooltip(SetNotifyIconTooltip), 30, "Download Complete", vidItm.Title);
        }

        private void SetNotifyIconTooltip(int time, string title, string text)
        {
            notifyIcon1.BalloonTipTitle = title;
            notifyIcon1.BalloonTipText = text;
            notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            // The time argument is the balloon timeout in milliseconds, as ShowBalloonTip takes
            // it.
            notifyIcon1.ShowBalloonTip(time);
        }

        private void VideoDownloader_VideoDownloadStarted(VideoItem vidItm)
        {
            try
            {
                // Lowers the queued counter by one once a download starts. A successful QueueVideo
                // relies on this, because it does not lower the count itself.
                UpdateQCount();
            }
            catch { }
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so that m.Result holds the hit-test result Windows
            // computed, and only that result is then adjusted.
            base.WndProc(ref m);

            const int WM_NCHITTEST = 0x84;
            const int HTCAPTION = 0x2;
            const int HTCLIENT = 0x1;

            if (m.Msg == WM_NCHITTEST)
            {
                // A press anywhere in the client area is reported as a caption hit. This lets the
                // borderless form be dragged by any point, while areas that are not client keep
                // their own result.
                if (m.Result.ToInt32() == HTCLIENT)
                {
                    m.Result = (IntPtr)HTCAPTION;
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update file's first line is split on commas into a flag, a site and a version;
            // every later line is joined into the dialog text with CRLF endings.
            bool gtUpdate = false;
            bool isFirstLine = true;
            string updateSite = string.Empty;
            string currVersion = string.Empty;
            string updateText = string.Empty;
            try
            {
                if (System.IO.File.Exists(IxbetorConstants.GrabTubeUpdateFile))
                {
                    string[] lines = System.IO.File.ReadAllLines(IxbetorConstants.GrabTubeUpdateFile);
                    foreach (string line in lines)
                    {
                        if (isFirstLine)
                        {
                            string[] values = line.Split(new char[] { ',' });
                            // Convert.ToBoolean accepts "True" or "False" in any case. Any other
                            // value, or fewer than three fields on the first line, throws; the
                            // empty catch then skips the dialog.
                            gtUpdate = Convert.ToBoolean(values[0]);
                            updateSite = values[1];
                            currVersion = values[2];
                            isFirstLine = false;
                        }
                        else
                        {
                            updateText += line;
                            updateText += "\r\n";
                        }
                    } //foreach
                } //if 

                // The dialog is modal, so the application exits only after the user closes it. A
                // missing file leaves gtUpdate false and the exit happens at once.
                if (gtUpdate)
                {
                    UpdatesDialog updDialog = new UpdatesDialog();
                    updDialog.ShowUpdates(updateSite, currVersion, updateText);
                    updDialog.ShowDialog();
                }
            }
            catch { }
            // Reached on every path, including after a swallowed exception, so the Exit menu item
            // always ends the application.
            Application.Exit();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void converterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vidConverter.SetToDefaultSettings();
            vidConverter.Show();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The relative file name is resolved against the process's current working directory,
            // not the executable's folder.
            System.Diagnostics.Process.Start("GrabTubeHelp.chm");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.download-site.example");
        }

        private void btnDrop_BtnClick(object sender, MouseEventArgs e)
        {
            // The button toggles the status form: a click while it is visible only hides it.
            if (vidStatusForm.Visible)
            {
                vidStatusForm.Hide();
                return;
            }

            vidStatusForm.StartPosition = FormStartPosition.Manual;
            // Places the status form 30 pixels below the button's top-left corner in screen
            // coordinates: 20 from PointToScreen plus 10 more.
            Point p = btnDrop.PointToScreen(new Point(0, 20));
            vidStatusForm.Location = new Point(p.X, p.Y + 10);
            // The queued count is refreshed before showing, so the form opens with the current
            // number rather than a stale one.
            vidStatusForm.UpdateQueuedStatus(IxbetorConstants._queuedVideos);
            vidStatusForm.Show();
        }

        /// <summary>
        /// Only string data is read. DragEnter admits only drags that carry a URL format; one
        /// without string data passes on an empty link, which is reported as not recognized.
        /// </summary>
        private void btnDrop_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            string lnkData = Convert.ToString(e.Data.GetData(typeof(string)));
            ProcessVideoLinkDrop(formats, lnkData);
        }

        /// <summary>
        /// Static so that the clipboard timer and the drop handler share it. Both call it on the UI
        /// thread, which is why the status form is updated here without Invoke.
        /// </summary>
        private static void ProcessVideoLinkDrop(string[] formats, string lnkData)
        {
            string validUrl = "";
            bool isValidHttp = false;
            string LinkUrl = lnkData;

            try
            {
                // The counter goes up before any checks, so every path that does not end in a
                // queued download must call UpdateQCount to undo it. The increment is interlocked
                // because pool threads lower the same field.
                System.Threading.Interlocked.Increment(ref IxbetorConstants._queuedVideos);
                vidStatusForm.UpdateQueuedStatus(IxbetorConstants._queuedVideos);

                foreach (string f in formats)
                {
                    // The format name is lowered before comparing, so any casing of the URL format
                    // matches. Only the first matching format is examined before the loop breaks.
                    if (f.ToLower() == "uniformresourcelocator")
                    {
                        // URL drag data can carry more than one line; only the first line is kept
                        // as the link.
                        if (LinkUrl.Contains("\n"))
                            LinkUrl = LinkUrl.Substring(0, LinkUrl.IndexOf('\n'));

                        if (Utility.IsCnnUrl(LinkUrl))
                            break; //cnn video urls are with http://i.cdn.turner.com

                        // IsHttpUrl reports through validUrl the address that is actually queued,
                        // so the link passed on may differ from LinkUrl.
                        isValidHttp = Utility.IsHttpUrl(LinkUrl, out validUrl);
                        break;
                    }
                }

                //Handle cnn video urls are with http://i.cdn.turner.com
                if (Utility.IsCnnUrl(LinkUrl))
                {
                    // The path between "/video" and ".json" becomes the file path; videoStart + 6
                    // skips the six characters of "/video". For example, ".../video/us/a/b.json"
                    // gives "/us/a/b" and the title "b". If either marker is missing, Substring
                    // throws and the catch below shows the error.
                    int videoStart = LinkUrl.IndexOf("/video");
                    int jsonStart = LinkUrl.IndexOf(".json");
                    string flvUrl = LinkUrl.Substring(videoStart + 6, jsonStart - videoStart - 6);
                    // The direct video address is the extracted path wrapped in a fixed prefix and
                    // a fixed suffix, so no page has to be fetched for this kind of link.
                    validUrl = "http://i.cdn.turner.com/cnn/big" + flvUrl + "_576x324_dl.flv";

                    // The title is the last path segment; in the example above, "/us/a/b" yields
                    // "b".
                    string vidTitle = flvUrl.Substring(flvUrl.LastIndexOf('/') + 1);
                    vidTitle = Utility.RemoveIllegalChars(vidTitle);

                    VideoUrl videoUrl = new VideoUrl();
                    videoUrl.Url = validUrl;
                    videoUrl.VidSite = ItemType.Cnn;
                    videoUrl.Page = string.Empty;
                    videoUrl.Title = vidTitle;
                    videoUrl.CountryId = string.Empty;

                    if (string.IsNullOrEmpty(videoUrl.Url))
                        throw new Exception("An error occurred while processing CNN FLV Url");

                    // This goes straight to QueueVideo. The site value has no case in QueueVideo's
                    // switch, so Url is used as the complete address there.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                }
                else if (isValidHttp) //Required as CNN url fails isValidHttp
                    ThreadPool.QueueUserWorkItem(new WaitCallback(HandleItemDrop), validUrl);
                else
                {
                    // The link is neither the special case nor a valid HTTP URL, so the counter
                    // raised above is lowered again.
                    MessageBox.Show("GrabTube doesn't recognize the dropped Http link. Video download cannot start.\r\n" + LinkUrl);
                    UpdateQCount();
                }
            }
            catch (Exception ex)
            {
                // validUrl may still be empty here if the exception came before IsHttpUrl or the
                // special-case address was set.
                string errMsg = ex.Message + validUrl;
                MessageBox.Show(errMsg);
                UpdateQCount();
            }
        }

        private void btnDrop_DragEnter(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            foreach (string fmt in formats)
            {
                if (fmt.ToLower() == "uniformresourcelocator")
                {
                    e.Effect = e.AllowedEffect;
                }
            }
        }

        private static void HandleItemDrop(object state)
        {
            string link = state as string;
            string countryId = string.Empty;
            string vidTitle = "";
            string itemId = string.Empty;
            NameTable nt = null;
            XmlNamespaceManager xnm = null;
            XmlParserContext xpc = null;
            MemoryStream stream = null;
            XmlTextReader reader = null;

            try
            {
                //handle additional site. convert url
                if (Utility.IsMyspaceUrl(link))
                {
                    // The item id is everything after the marker. For example, "...?VideoID=123"
                    // gives "123"; any later query parameters would stay attached because nothing
                    // splits them off.
                    itemId = link.Substring(link.IndexOf("VideoID=") + "VideoID=".Length);
                    link = "http://mediaservices.myspace.com/services/rss.ashx?type=video&mediaID=" + itemId;
                }

                if (Utility.IsLiveleakUrl(link))
                {
                    // Same pattern as above: the rest of the link after "view?i=" becomes the
                    // playlist token.
                    itemId = link.Substring(link.IndexOf("view?i=") + "view?i=".Length);
                    link = "http://www.liveleak.com/playlist.php?token=" + itemId + "&mode=&67";
                }

                if (Utility.IsVeohUrl(link))
                {
                    // Here the id stops at the first '?' or '&'. For example, ".../videos/abc?x=1"
                    // gives "abc", which is placed into the REST details path.
                    itemId = link.Substring(link.IndexOf("/videos/") + "/videos/".Length).Split(new char[] { '?', '&' })[0];
                    link = "http://www.veoh.com/rest/videos/" + itemId + "/details";
                }

                if (Utility.IsBlipUrl(link))
                {
                    // The id stops at the first '?' or '/', so ".../file/2120486/" gives "2120486"
                    // for the feed link.
                    itemId = link.Substring(link.IndexOf("/file/") + "/file/".Length).Split(new char[] { '?', '/' })[0];
                    link = "http://blip.tv/rss/flash/" + itemId + "?referrer=blip.tv&source=1";
                }                

                //Get web page
                string webpage = Utility.GetWebPage(link, out vidTitle);
                // An empty page means nothing can be parsed. The throw goes to the catch below,
                // which shows the message and lowers the counter.
                if (string.IsNullOrEmpty(webpage))
                    throw new IOException("Error at GetWebPage. Unable to read page from - " + link);

                VideoUrl videoUrl = new VideoUrl();

                // FindItemType returns flags. Clearing the Video bit leaves only the site value,
                // so a result that combines a site with Video still matches that site's case
                // below.
                ItemType vidSite = Utility.FindItemType(link, out countryId) & ~ItemType.Video;
                switch (vidSite)
                {
                    case ItemType.Break:
                    case ItemType.Dailymotion:
                    case ItemType.Youtube:
                    case ItemType.Metacafe:
                    case ItemType.lulu:
                        // These five sites are handled by QueueVideo, which extracts the video
                        // address from the fetched page. So the page goes into videoUrl.Page, and
                        // the return skips the feed branches and the fallback message.
                        vidTitle = Utility.RemoveIllegalChars(vidTitle);
                        videoUrl.Url = link;
                        videoUrl.VidSite = vidSite;
                        videoUrl.Page = webpage;
                        videoUrl.Title = vidTitle;
                        videoUrl.CountryId = countryId;
                        ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                        return;

                    default:
                        break;
                }

                // Each feed branch parses the fetched XML for a title and an address, fills
                // videoUrl, queues QueueVideo and returns. A missing address throws into the
                // catch.
                if (link.Contains("http://blip.tv/rss/flash/"))
                {
                    //http://blip.tv/rss/flash/2120486
                    //Save title and FLV url
                    nt = new NameTable();
                    xnm = new XmlNamespaceManager(nt);
                    // Binds the "media" prefix so the fragment reader can parse prefixed elements
                    // without the feed declaring it. Elements are matched by prefixed Name, so the
                    // URI itself is never compared.
                    xnm.AddNamespace("media", "urn:sample");
                    xpc = new XmlParserContext(null, xnm, null, XmlSpace.Preserve);
                    stream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(webpage));
                    // XmlNodeType.Element reads the text as an element fragment, using the parser
                    // context's namespace bindings and whitespace setting.
                    using (reader = new XmlTextReader(stream, XmlNodeType.Element, xpc))
                    {
                        // A null resolver stops the reader from fetching any external resources
                        // the XML refers to.
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                // ReadString takes the element's text content. If several matching
                                // elements occur, the last one read wins, and the same holds for
                                // the url attribute below.
                                if (reader.Name == "media:title")
                                    vidTitle = reader.ReadString();

                                if (reader.Name == "media:content")
                                    videoUrl.Url = reader["url"];
                            }
                        }
                    } //using

                    //Fix all illegal characters here for all the handled sites
                    vidTitle = Utility.RemoveIllegalChars(vidTitle);

                    //assign to return array
                    videoUrl.VidSite = ItemType.blip;
                    videoUrl.Page = string.Empty;
                    videoUrl.Title = vidTitle;
                    videoUrl.CountryId = string.Empty;
                    videoUrl.BaseUrl = string.Empty;
                    videoUrl.QueryString = string.Empty;

                    if (string.IsNullOrEmpty(videoUrl.Url))
                        throw new Exception("An error occurred while extracting Blip FLV Url");

                    ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                    return;
                }
                else if (link.Contains("http://www.veoh.com/rest/videos/"))
                {
                    //http://www.veoh.com/rest/videos/v310HPHq8kBhFP/details

                    //Save title and FLV url
                    xpc = new XmlParserContext(null, null, null, XmlSpace.Preserve);
                    stream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(webpage));
                    using (reader = new XmlTextReader(stream, XmlNodeType.Element, xpc))
                    {
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "video")
                                {
                                    // Both the address and the title come from attributes of the
                                    // "video" element. A missing attribute gives null, and a null
                                    // address is caught by the check below.
                                    videoUrl.Url = reader["fullPreviewHashPath"];
                                    vidTitle = reader["title"];
                                }
                            }
                        }
                    } //using

                    //Fix all illegal characters here for all the handled sites
                    vidTitle = Utility.RemoveIllegalChars(vidTitle);

                    //assign to return array
                    videoUrl.VidSite = ItemType.Veoh;
                    videoUrl.Page = string.Empty;
                    videoUrl.Title = vidTitle;
                    videoUrl.CountryId = string.Empty;
                    videoUrl.BaseUrl = string.Empty;
                    videoUrl.QueryString = string.Empty;

                    if (string.IsNullOrEmpty(videoUrl.Url))
                        throw new Exception("An error occurred while extracting Veoh FLV Url");

                    ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                    return;
                }
                // This is a separate if, not an else-if, but it is only reached when neither
                // branch above matched, since both of them return.
                if (link.Contains("http://mediaservices.myspace.com/"))
                {
                    //http://mediaservices.myspace.com/services/rss.ashx?type=video&mediaID=2434181372
                    //<media:content url="http://content.video.myspacecdn.com/videos/2b/db/2dce-a33b-49e3-bd05-8cd93e889266.flv" width="400" height="300" duration="148" type="video/x-flv" medium="video" /> 
                    nt = new NameTable();
                    xnm = new XmlNamespaceManager(nt);
                    xnm.AddNamespace("media", "urn:sample");
                    xpc = new XmlParserContext(null, xnm, null, XmlSpace.Preserve);
                    stream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(webpage));
                    using (reader = new XmlTextReader(stream, XmlNodeType.Element, xpc))
                    {
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                // This feed takes its title from the plain "title" element, not
                                // "media:title" as the feed branch above does.
                                if (reader.Name == "title")
                                    vidTitle = reader.ReadString();

                                if (reader.Name == "media:content")
                                    videoUrl.Url = reader["url"];
                            }
                        }
                    } //using

                    //Fix all illegal characters here for all the handled sites
                    vidTitle = Utility.RemoveIllegalChars(vidTitle);

                    //assign to return array
                    videoUrl.VidSite = ItemType.Myspace;
                    videoUrl.Page = string.Empty;
                    videoUrl.Title = vidTitle;
                    videoUrl.CountryId = string.Empty;
                    videoUrl.BaseUrl = string.Empty;
                    videoUrl.QueryString = string.Empty;

                    if (string.IsNullOrEmpty(videoUrl.Url))
                        throw new Exception("An error occurred while extracting MySpace FLV Url");

                    ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                    return;
                }
                else if (link.Contains("http://www.liveleak.com/playlist.php"))
                {
                    //http://www.liveleak.com/playlist.php?token=dee7_1217203346&mode=&67
                    //Save title and FLV url
                    xpc = new XmlParserContext(null, null, null, XmlSpace.Preserve);
                    stream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(webpage));
                    using (reader = new XmlTextReader(stream, XmlNodeType.Element, xpc))
                    {
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                // In this playlist format the title comes from "creator" and the
                                // video address from the text of "location".
                                if (reader.Name == "creator")
                                {
                                    vidTitle = reader.ReadString();
                                }

                                if (reader.Name == "location")
                                {
                                    videoUrl.Url = reader.ReadString();
                                }
                            }
                        }
                    } //using

                    //Fix all illegal characters here for all the handled sites
                    vidTitle = Utility.RemoveIllegalChars(vidTitle);

                    //assign to return array
                    videoUrl.VidSite = ItemType.Liveleak;
                    videoUrl.Page = string.Empty;
                    videoUrl.Title = vidTitle;
                    videoUrl.CountryId = string.Empty;
                    videoUrl.BaseUrl = string.Empty;
                    videoUrl.QueryString = string.Empty;

                    if (string.IsNullOrEmpty(videoUrl.Url))
                        throw new Exception("An error occurred while extracting Liveleak FLV Url");

                    ThreadPool.QueueUserWorkItem(new WaitCallback(QueueVideo), videoUrl);
                    return;
                }
            }
            catch (Exception e)
            {
                // link may already be the rewritten feed or API address rather than the one the
                // user dropped.
                string errMsg = e.Message + link;
                MessageBox.Show(errMsg);
                UpdateQCount();
                return;
            }

            // Reached only when the link matched none of the handled sites or feed prefixes. The
            // counter is lowered because nothing was queued.
            MessageBox.Show("GrabTube failed to determine if the dropped URL is a video URL", "Video download failed.");
            UpdateQCount();
        }

        /// <summary>
        /// The count is decremented only while positive, checked and taken in one exchange, so
        /// extra or concurrent calls never take it below zero. The UI update goes through Invoke
        /// because callers run on pool threads.
        /// </summary>
        public static void UpdateQCount()
        {
            try
            {
                // This retry loop only exchanges when the field still equals the value just read.
                // For example, with 2 it writes 1 only if no other thread changed it first;
                // otherwise it re-reads and tries again, and it stops at 0.
                int count = IxbetorConstants._queuedVideos;
                while (count > 0 && System.Threading.Interlocked.CompareExchange(ref IxbetorConstants._queuedVideos, count - 1, count) != count)
                    count = IxbetorConstants._queuedVideos;
                // count still holds the value read before the decrement, so it is positive exactly
                // when a decrement took place. Only then is the status form refreshed with the new
                // value.
                if (count > 0)
                {
                    vidStatusForm.Invoke(new QueueUpdate(vidStatusForm.UpdateQueuedStatus), IxbetorConstants._queuedVideos);
                }
            }
            catch { }
        }

        private static void QueueVideo(object state)
        {
            VideoUrl videoUrl = state as VideoUrl;
            string flvUrl = "";
            string flvHost = "";
            string flvQStr = "";
            string webpage = videoUrl.Page;
            string countryId = videoUrl.CountryId;

            try
            {
                // Only the five page-scraped sites have extractors here. For the other site values
                // flvUrl, flvHost and flvQStr stay empty strings.
                switch (videoUrl.VidSite)
                {
                    case ItemType.Youtube:
                        Utility.GetYoutubeFlvUrl(webpage, out flvUrl, out flvHost, out flvQStr, countryId);
                        break;
                    case ItemType.Break:
                        Utility.GetBreakFlvUrl(webpage, out flvUrl, out flvHost, out flvQStr);
                        break;
                    case ItemType.Dailymotion:
                        Utility.GetDailymotionFlvUrl(webpage, out flvUrl, out flvHost, out flvQStr);
                        break;
                    case ItemType.Metacafe:
                        Utility.GetMetacafeFlvUrl(webpage, out flvUrl, out flvHost, out flvQStr);
                        break;
                    case ItemType.lulu:
                        Utility.GetLuluFlvUrl(webpage, out flvUrl, out flvHost, out flvQStr);
                        break;
                }

                // These assignments also run for feed-based items, so their BaseUrl and
                // QueryString become empty strings here.
                videoUrl.CompleteUrl = flvUrl;
                videoUrl.BaseUrl = flvHost;
                videoUrl.QueryString = flvQStr;

                //flv url should be ready now. have all details with us
                if (videoUrl.VidSite == ItemType.Cnn)
                    videoUrl.CompleteUrl = videoUrl.Url;

                if (videoUrl.VidSite == ItemType.Myspace)
                    videoUrl.CompleteUrl = videoUrl.Url;

                if (videoUrl.VidSite == ItemType.Liveleak)
                    videoUrl.CompleteUrl = videoUrl.Url;

                if (videoUrl.VidSite == ItemType.Veoh)
                    videoUrl.CompleteUrl = videoUrl.Url;

                if (videoUrl.VidSite == ItemType.blip)
                    videoUrl.CompleteUrl = videoUrl.Url;

                // The item keeps Url, the page, feed or direct link, separately from CompleteUrl,
                // the address to download.
                VideoItem videoItem = new VideoItem(videoUrl.Url, "", DateTime.Now, videoUrl.Title, true, videoUrl.CompleteUrl, videoUrl.BaseUrl, videoUrl.QueryString, videoUrl.VidSite);

                // A false return is reported as a duplicate and undoes the queued count. On
                // success the count is left to VideoDownloader_VideoDownloadStarted, which lowers
                // it.
                if (!_App.AddItem(videoUrl.VidSite, videoItem))
                {
                    MessageBox.Show("Same video already exists in the queue.");
                    UpdateQCount();
                }
            }
            catch (Exception ex)
            {
                // Any extractor or AddItem failure ends here and also lowers the counter, so each
                // queued link is counted down once.
                MessageBox.Show(ex.Message + "\r\nFailed to download - " + videoUrl.Url, "Video download Failed !");
                UpdateQCount();
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MySettings.Show();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            string validUrl = string.Empty;
            string clipText = string.Empty;
            object dataObj = null;

            // With the timer's 500 ms interval, the clipboard is checked twice a second on the UI
            // thread.
            dataObj = Clipboard.GetData(DataFormats.Text);

            if (dataObj != null) clipText = dataObj.ToString();

            if (!string.IsNullOrEmpty(clipText))
            {
                // Only the first line of the copied text is considered, the same way a dropped
                // link is trimmed.
                if (clipText.Contains("\n"))
                    clipText = clipText.Substring(0, clipText.IndexOf('\n'));

                // An accepted link is handled exactly like a drop, using a format list that holds
                // just the URL format. validUrl is discarded here because ProcessVideoLinkDrop
                // works it out again.
                if (Utility.IsCnnUrl(clipText) || Utility.IsHttpUrl(clipText, out validUrl))
                    ProcessVideoLinkDrop(new string[1] { "uniformresourcelocator" }, clipText);

                // Any non-empty text is cleared, link or not, so the same text is not picked up
                // again on the next tick.
                Clipboard.Clear();
            }
        }

        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            // The balloon text is whatever SetNotifyIconTooltip last set, which for a finished
            // download is the video title. A browser opens only if that text is an absolute http
            // or https URI; otherwise the click does nothing.
            string strUrl = notifyIcon1.BalloonTipText;
            Uri uri;
            if (!string.IsNullOrEmpty(strUrl)
                && Uri.TryCreate(strUrl, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
        }
    }
}

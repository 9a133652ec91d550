/*
 * Classifies input strings as local files, web URLs or pages on a fixed set of video sites, and
 * scrapes downloaded page text for a direct video file URL, a file name, an RSS marker or a date.
 * FindItemType runs IsWebItem, then IsVideoSite, which tries each site's substring test in a fixed
 * order and returns a site identifier string that FindItemType maps to an ItemType flag pair. The
 * regional prefix found along the way is handed back for GetYoutubeFlvUrl to build its host. The
 * Get*FlvUrl methods take page text fetched by GetWebPage, return complete, base and query parts,
 * and throw InvalidDataException when their markers are absent.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Web;
using System.Globalization;
namespace ixbetor.Util
{
    /// <summary>
    /// Flag values combine a media kind with a site, so FindItemType returns pairs such as Video |
    /// Youtube = 0x2 | 0x4 = 0x6. None is 0 and tests as no flag set.
    /// </summary>
    [FlagsAttribute]
    public enum ItemType
    {
        Music = 0x00000001,
        Video = 0x00000002,
        Youtube = 0x00000004,
        Dailymotion = 0x00000008,
        Break =0x00000010,
        Metacafe  = 0x00000020,
        Cnn = 0x00000040,
        Myspace = 0x00000080,
        Liveleak = 0x00000100,
        Veoh = 0x00000200,
        blip = 0x00000400,
        lulu = 0x00000800,
        VideoPlayList = 0x00001000,
        None = 0x0000
    }

    public enum Resolutions
    {
        Res_DEFAULT,
        Res_128x96,
        Res_160x120,
        Res_176x144,
        Res_320x240,
        Res_640x480,
        Res_800x600
    }
    public enum ConvFormats
    {
        Fmt_mp4,
        Fmt_mov,
        Fmt_avi,
        Fmt_wmv,
        Fmt_mp3,
        Fmt_wma,
        Fmt_mpeg,
        Fmt_3gp,
        Fmt_None
    }
    public static class Utility
    {
        /// <summary>
        /// Returns None for anything that is not an http(s) URL or not a recognised site. IsWebItem
        /// matches a URL anywhere inside the text, so a string with extra words around a URL passes
        /// it and then makes the Uri constructor throw UriFormatException, which propagates.
        /// </summary>
        public static ItemType FindItemType(string item, out string countryId)
        {
            string siteId = string.Empty;
            countryId = string.Empty;
            if (IsWebItem(item))
            {
                if (IsVideoSite(new Uri(item), out siteId, out countryId))
                {
                    // These identifier strings must stay identical to those assigned in
                    // IsVideoSite. An identifier with no branch here falls through to None.
                    if (siteId == "youtube")
                        return ItemType.Video | ItemType.Youtube;
                    if (siteId == "dailymotion")
                        return ItemType.Video | ItemType.Dailymotion;
                    if (siteId == "break")
                        return ItemType.Video | ItemType.Break;
                    if (siteId == "metacafe")
                        return ItemType.Video | ItemType.Metacafe;
                    if (siteId == "myspace")
                        return ItemType.Video | ItemType.Myspace;
                    if (siteId == "liveleak")
                        return ItemType.Video | ItemType.Liveleak;
                    if (siteId == "veoh")
                        return ItemType.Video | ItemType.Veoh;
                    if (siteId == "blip")
                        return ItemType.Video | ItemType.blip;
                    if (siteId == "lulu")
                        return ItemType.Video | ItemType.lulu;
                }
            }
            return ItemType.None;
        }

        public static bool IsLocalItem(string item)
        {
            // File.Exists returns false rather than throwing for null, empty or inaccessible
            // paths.
            return File.Exists(item);
        }


        public static bool IsWebItem(string item)
        {
            return IsHttpUrl(item);
        }

        public static bool IsHttpUrl(string item)
        {
            // The pattern is unanchored and case-insensitive. It succeeds if any substring has
            // http or https, "://", a host with at least one dot and an optional path, so a host
            // with no dot fails.
            Regex re = new Regex(@"(http|https)://([\w-]+\.)+[\w-]+(/[\w-./?%&=@]*)?", RegexOptions.IgnoreCase);
            Match m = re.Match(item);
            return m.Success;
        }

        public static bool IsHttpUrl(string item,out string url)
        {
            try
            {
                // Only checks that the text parses as an absolute URI of any scheme, so a file or
                // ftp URI also returns true. On success, url is the input unchanged.
                Uri itemUri = new Uri(item, UriKind.Absolute);
            }
            catch
            {
                url = "";
                return false;
            }
            url = item;
            return true;
        }

        /// <summary>
        /// Tests run in a fixed order and the first match wins. Each test is a case-insensitive
        /// substring search of the URI's string form. countryId is filled only by the first test
        /// and stays empty for other sites, and siteIdentifier is "none" whenever false is
        /// returned.
        /// </summary>
        public static bool IsVideoSite(Uri url,out string siteIdentifier,out string countryId)
        {
            countryId = string.Empty;
            if (IsHttpUrl(url.ToString()))
            {
                if (IsYoutubeUrl(url.ToString(), out countryId))
                {
                    siteIdentifier = "youtube";
                    return true;
                }

                if (IsDailyMotionUrl(url.ToString()))
                {
                    siteIdentifier = "dailymotion";
                    return true;
                }

                if (IsBreakUrl(url.ToString()))
                {
                    siteIdentifier = "break";
                    return true;
                }

                if (IsMetacafeUrl(url.ToString()))
                {
                    siteIdentifier = "metacafe";
                    return true;
                }

                if (IsMyspaceUrl(url.ToString()))
                {
                    siteIdentifier = "myspace";
                    return true;
                }

                if (IsLiveleakUrl(url.ToString()))
                {
                    siteIdentifier = "liveleak";
                    return true;
                }
                if (IsVeohUrl(url.ToString()))
                {
                    siteIdentifier = "veoh";
                    return true;
                }
                if (IsBlipUrl(url.ToString()))
                {
                    siteIdentifier = "blip";
                    return true;
                }

                if (IsLuluUrl(url.ToString()))
                {
                    siteIdentifier = "lulu";
                    return true;
                }
            }

            siteIdentifier = "none";
            return false;
        }

        public static bool IsLuluUrl(string url)
        {
            return url.ToLower().Contains("http://www.lulu.tv/?p=");
        }

        public static bool IsBlipUrl(string url)
        {
            return url.ToLower().Contains("http://blip.tv/file/");
        }

        public static bool IsVeohUrl(string url)
        {
            return url.ToLower().Contains("http://www.veoh.com/videos");
        }
        public static bool IsLiveleakUrl(string url)
        {
            // View pages count, but the playlist endpoint, which GetWebPage treats as a service
            // response, is excluded even when it carries the same marker.
            if (url.ToLower().Contains("http://www.liveleak.com/view?i=") && !(url.ToLower().Contains("playlist.php")))
            {
                return true;
            }
            return false;
        }

        public static bool IsCnnUrl(string url)
        {
            return url.ToLower().Contains("bvpmvideoselected");
        }
        public static bool IsMetacafeUrl(string url)
        {
            return url.ToLower().Contains("http://www.metacafe.com");
        }

        public static bool IsBreakUrl(string url)
        {
            return url.ToLower().Contains("http://www.break.com") || url.ToLower().Contains("http://view.break.com");
        }

        public static bool IsDailyMotionUrl(string url)
        {
            return url.ToLower().Contains("http://www.dailymotion.com");
        }

        public static bool IsMyspaceUrl(string url)
        {
            // Needs both the video host and a videoid parameter, so other pages on that host are
            // not taken as videos.
            return url.ToLower().Contains("http://vids.myspace.com") && url.ToLower().Contains("videoid");
        }

        /// <summary>
        /// Returns the host prefix with its trailing dot, e.g. "de." for a URL on the de subdomain,
        /// so GetYoutubeFlvUrl can put it straight before the domain. The bare domain is checked
        /// last and yields an empty prefix, so the built host has no subdomain. On false, countryId
        /// is empty.
        /// </summary>
        public static bool IsYoutubeUrl(string url, out string countryId)
        {
            countryId = string.Empty;
            if (url.ToLower().Contains("http://www.youtube.com"))
            {
                countryId = "www.";
                return true;
            }
            if (url.ToLower().Contains("http://in.youtube.com"))
            {
                countryId = "in.";
                return true;
            }
            if (url.ToLower().Contains("http://ru.youtube.com"))
            {
                countryId = "ru.";
                return true;
            }

            if (url.ToLower().Contains("http://tw.youtube.com"))
            {
                countryId = "tw.";
                return true;
            }
            if (url.ToLower().Contains("http://hk.youtube.com"))
            {
                countryId = "hk.";
                return true;
            }
            if (url.ToLower().Contains("http://jp.youtube.com"))
            {
                countryId = "jp.";
                return true;
            }
            if (url.ToLower().Contains("http://kr.youtube.com"))
            {
                countryId = "kr.";
                return true;
            }
            if (url.ToLower().Contains("http://au.youtube.com"))
            {
                countryId = "au.";
                return true;
            }
            if (url.ToLower().Contains("http://br.youtube.com"))
            {
                countryId = "br.";
                return true;
            }
            if (url.ToLower().Contains("http://ca.youtube.com"))
            {
                countryId = "ca.";
                return true;
            }
            if (url.ToLower().Contains("http://de.youtube.com"))
            {
                countryId = "de.";
                return true;
            }
            if (url.ToLower().Contains("http://es.youtube.com"))
            {
                countryId = "es.";
                return true;
            }
            if (url.ToLower().Contains("http://fr.youtube.com"))
            {
                countryId = "fr.";
                return true;
            }
            if (url.ToLower().Contains("http://ie.youtube.com"))
            {
                countryId = "ie.";
                return true;
            }
            if (url.ToLower().Contains("http://it.youtube.com"))
            {
                countryId = "it.";
                return true;
            }
            if (url.ToLower().Contains("http://mx.youtube.com"))
            {
                countryId = "mx.";
                return true;
            }
            if (url.ToLower().Contains("http://nl.youtube.com"))
            {
                countryId = "nl.";
                return true;
            }
            if (url.ToLower().Contains("http://nz.youtube.com"))
            {
                countryId = "nz.";
                return true;
            }
            if (url.ToLower().Contains("http://pl.youtube.com"))
            {
                countryId = "pl.";
                return true;
            }
            if (url.ToLower().Contains("http://uk.youtube.com"))
            {
                countryId = "uk.";
                return true;
            }
            if (url.ToLower().Contains("http://youtube.com"))
            {
                countryId = "";
                return true;
            }

            return false;

        }

        /// <summary>
        /// Returns true if any one of the System, Hidden or ReparsePoint flags is set. Each
        /// mask-and-compare isolates one flag: Hidden | Archive gives Hidden after masking with
        /// Hidden, so the result is true.
        /// </summary>
        public static bool IsSystemAttr(FileAttributes attr)
        {

            FileAttributes retval;
            retval = attr & FileAttributes.System;
            if (retval == FileAttributes.System)
            {
                return true;
            }
            retval = attr & FileAttributes.Hidden;
            if (retval == FileAttributes.Hidden)
            {
                return true;
            }
            retval = attr & FileAttributes.ReparsePoint;
            if (retval == FileAttributes.ReparsePoint)
            {
                return true;
            }
            return false;

        }

        

        /// <summary>
        /// Pulls two quoted values from the page text and builds a get_video request from them.
        /// countryId goes directly before the domain, so it must be empty or end with a dot.
        /// </summary>
        public static void GetYoutubeFlvUrl(string vidPage,out string completeUrl, out string baseUrl, out string queryString, string countryId)
        {
            Regex re = null;
            Match m = null;
            string vidId = string.Empty;
            string _t = string.Empty;
            string retUrl = "http://"+countryId+"youtube.com/get_video";
            string video_id, t_str;
            try
            {

                // \s allows exactly one whitespace character after the colon, and the lazy .+?
                // stops at the first closing quote.
                re = new Regex("\"video_id\":\\s\".+?\"");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    video_id = m.Groups[0].Value;
                    // Drops the 13-character prefix "video_id": " (quote, name, quote, colon,
                    // space, quote), and the trim removes the closing quote, so "video_id":
                    // "abc123" becomes abc123.
                    video_id = video_id.Substring(13);
                    video_id = video_id.TrimEnd(new char[] { '\"' });
                    vidId = video_id;

                }
                re = new Regex("\"t\":\\s\".+?\"");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    t_str = m.Groups[0].Value;
                    // Same scheme as above, with the 6-character prefix "t": " removed.
                    t_str = t_str.Substring(6);
                    t_str = t_str.TrimEnd(new char[] { '\"' });
                    _t = t_str;

                }

            }
            catch
            {
                throw;
            }
            // Both values are required. A page missing either is reported as InvalidDataException
            // rather than producing a partial URL.
            if (string.IsNullOrEmpty(vidId) || string.IsNullOrEmpty(_t))
            {
                throw new InvalidDataException("Youtube page is not in the expected format");
            }

            baseUrl = retUrl;
            // With vidId abc123 and _t XYZ the query is video_id=abc123&t=XYZ&hl=en, and
            // completeUrl is baseUrl, "?" and that query.
            queryString = "video_id=" + vidId + "&t=" + _t + "&hl=en";
            completeUrl = retUrl + "?" + queryString;
        }

        public static void GetDailymotionFlvUrl(string vidPage,out string completeUrl,out string baseUrl,out string queryString)
        {
            Regex re = null;
            Match m = null;
            string vidUrl = string.Empty;
            string retUrl = "http://www.dailymotion.com";

            try
            {

                // The unescaped dot stands for any one character, here the opening parenthesis of
                // the addVariable call.
                re = new Regex("addVariable.\"video\",\\s\".+?\"");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    string video = m.Groups[0].Value;
                    // 22 is the length of addVariable("video", " up to and including the value's
                    // opening quote. The value is then cut at the first %40 (an escaped @). If
                    // there is none, IndexOf gives -1 and Substring throws
                    // ArgumentOutOfRangeException, which the catch rethrows.
                    video = video.Substring(22);
                    int atIndex = video.IndexOf("%40");
                    video = video.Substring(0, atIndex);
                    vidUrl = video;
                    vidUrl = HttpUtility.UrlDecode(vidUrl);
                }

            }
            catch
            {
                throw;
            }
            if (string.IsNullOrEmpty(vidUrl))
            {
                throw new InvalidDataException("Dailymotion page is not in the expected format");
            }

            completeUrl = new Uri(retUrl + vidUrl).ToString();
            // The decoded value is a path appended to the site root and must contain ?key=, or
            // IndexOf returns -1 and Substring throws. baseUrl is everything before ?key=, and
            // queryString starts at key= without the question mark.
            baseUrl = completeUrl.Substring(0, completeUrl.IndexOf("?key="));
            queryString = completeUrl.Substring(completeUrl.IndexOf("key="));
        }






        public static void GetMetacafeFlvUrl(string vidPage, out string completeUrl, out string baseUrl, out string queryString)
        {
            Regex re = null;
            Match m = null;
            string vidUrl = string.Empty;

            try
            {

                // Lazy match from mediaURL to the first flv on the same line, since . does not
                // match a newline.
                re = new Regex("mediaURL.+?flv");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    string video = m.Groups[0].Value;
                    // Skips mediaURL plus the three characters after it, then keeps everything
                    // from the first %5B (an escaped [) and puts the fixed host path in front.
                    // Without %5B, IndexOf gives -1 and Substring throws. Decoding happens only at
                    // the end, so %5B becomes [ in completeUrl.
                    video = video.Substring(11);
                    video = video.Substring(video.IndexOf("%5B"));
                    video = "http://akvideos.metacafe.com/ItemFiles/" + video;
                    vidUrl = video;
                }

            }
            catch
            {
                throw;
            }
            if (string.IsNullOrEmpty(vidUrl))
            {
                throw new InvalidDataException("Metacafe page is not in the expected format");
            }

            completeUrl = HttpUtility.UrlDecode(vidUrl);
            baseUrl = "";
            queryString="";
        }

        public static void GetLuluFlvUrl(string vidPage, out string completeUrl, out string baseUrl, out string queryString)
        {
            Regex re = null;
            Match m = null;
            string vidUrl = string.Empty;

            try
            {

                // Greedy .+ runs to the last flv on the line, so the Substring below cuts back to
                // the first .flv.
                re = new Regex(@"swf[?]file=.+flv");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    string video = m.Groups[0].Value;
                    // 9 is the length of swf?file=. For swf?file=a.flv, .flv is at index 10,
                    // giving length 10+4-9 = 5 and the result a.flv. A match without .flv gives a
                    // negative length that throws, and this method's catch turns any such failure
                    // into InvalidDataException instead of rethrowing it.
                    video = video.Substring(9,video.IndexOf(".flv")+4-9);
                    vidUrl = video;
                }

            }
            catch
            {
                throw new InvalidDataException("Lulu page is not in the expected format");
            }
            if (string.IsNullOrEmpty(vidUrl))
            {
                throw new InvalidDataException("Lulu page is not in the expected format");
            }

            completeUrl = vidUrl;
            baseUrl = "";
            queryString = "";
        }

        public static void GetBreakFlvUrl(string vidPage, out string completeUrl, out string baseUrl, out string queryString)
        {
            Regex re = null;
            Match m = null;
            string mediaRoot = "http://media1.break.com/dnet/media/";
            string mediaFile = string.Empty;
            string mediaPath = string.Empty;

            string tmpmediaPath, tmpMediaFile;

            try
            {
                // Each variable assignment is matched lazily up to its first semicolon. Substring
                // then drops the name, the equals sign and one more character (the opening quote),
                // and TrimEnd removes closing quotes and the semicolon.
                re = new Regex("sGlobalContentFilePath=.+?;");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    tmpmediaPath = m.Groups[0].Value;
                    // 24 is the 23 characters of sGlobalContentFilePath= plus the opening quote.
                    // Below, 17 is the 16 characters of sGlobalFileName= plus the quote.
                    tmpmediaPath = tmpmediaPath.Substring(24);
                    tmpmediaPath = tmpmediaPath.TrimEnd(new char[] { '\'' ,';'});
                    mediaPath = tmpmediaPath;

                }
                re = new Regex("sGlobalFileName=.+?;");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    tmpMediaFile = m.Groups[0].Value;
                    tmpMediaFile = tmpMediaFile.Substring(17);
                    tmpMediaFile = tmpMediaFile.TrimEnd(new char[] { '\'' ,';'});
                    mediaFile = tmpMediaFile;

                }

            }
            catch
            {
                throw;
            }
            // If either variable is missing, falls back to the first text in the page that starts
            // like the media root and ends in .flv, and returns it whole as completeUrl.
            if (string.IsNullOrEmpty(mediaPath) || string.IsNullOrEmpty(mediaFile))
            {
                re = new Regex(mediaRoot + ".+?[.]flv");
                m = re.Match(vidPage);
                if (m.Success)
                {
                    completeUrl = m.Groups[0].Value;
                    baseUrl = "";
                    queryString = "";
                    return;
                }
                else
                {
                    throw new InvalidDataException("Break page is not in the expected format");
                }
                
            }

            // A path a/b and a file clip give mediaRoot followed by a/b/clip.flv.
            completeUrl = mediaRoot + mediaPath + "/" + mediaFile + ".flv";
            baseUrl = "";
            queryString = "";

        }

        /// <summary>
        /// Downloads the raw bytes and decodes them as UTF-8, whatever charset the server declares.
        /// The using covers only the download statement. title stays empty for the listed service
        /// endpoints and when a download failure is rethrown; otherwise it is the file-name-safe
        /// text from GetWebPageTitle.
        /// </summary>
        public static string GetWebPage(string url, out string title)
        {
            string webPage = string.Empty;
            title = "";
            try
            {
                byte[] webData;
                using (WebClient wc=new WebClient())
                    webData =wc.DownloadData(new Uri(url));
                webPage=System.Text.Encoding.UTF8.GetString(webData);
                
                //web service responses are returned without looking for a title
                if((url.Contains("http://mediaservices.myspace.com/"))||(url.Contains("http://www.liveleak.com/playlist.php")) || (url.Contains("http://www.veoh.com/rest/videos/")) || (url.Contains("http://blip.tv/rss/flash/")))
                    return webPage;
                title = GetWebPageTitle(webPage);
            }
            catch
            {
                throw;
            }
            return webPage;

        }

        /// <summary>
        /// Replaces, rather than removes, each invalid file-name character with a space, so the
        /// length is unchanged.
        /// </summary>
        public static string RemoveIllegalChars(string str)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach(char c in invalidChars)
            {
                str = str.Replace(c,' ');
            }
            return str ;
        }
        /// <summary>
        /// The default is a random file name, so a page without a title still yields a name that
        /// can be used for a file.
        /// </summary>
        public static string GetWebPageTitle(string webPage)
        {
            Regex re = null;
            Match m = null;

            string retVal = Path.GetRandomFileName();

            char[] invalidChars = Path.GetInvalidFileNameChars();

            try
            {
                // Case-sensitive. (.|\n) lets a title span lines, and the lazy quantifier stops at
                // the first closing tag.
                re = new Regex(@"<title>(.|\n)+?</title>");
                m = re.Match(webPage);
                if (m.Success)
                {
                    string valLine = m.Groups[0].Value;
                    // Strips the 7-character <title> and the 8-character </title>.
                    // <title>Cats</title> has length 19, so len is 4 and Substring(7, 4) gives
                    // Cats.
                    int len = valLine.Length-15;
                    valLine = valLine.Substring(7, len);
                    // Titles over 100 characters are cut to their first 99. The replacements below
                    // only keep or shrink the length.
                    if (valLine.Length > 100)
                    {
                        valLine = valLine.Substring(0, 99);
                    }                    
                    // Entities are replaced before the bare &, which would otherwise leave
                    // fragments such as amp; behind.
                    valLine = valLine.Replace("&amp;", " ");
                    valLine = valLine.Replace("&nbsp;", " ");
                    valLine = valLine.Replace("&quot;", " ");
                    valLine = valLine.Replace("&", " ");
                    valLine = valLine.Replace(".", " ");
                    valLine = valLine.Replace(",", " ");
                    valLine = valLine.Replace(";", " ");

                    foreach (char invalidChar in invalidChars)
                    {
                        valLine = valLine.Replace(invalidChar, ' ');
                    }
                                        
                    retVal = valLine;

                }

            }
            catch
            {
                throw;
            }
            return retVal;

        }


        /// <summary>
        /// True if the page holds an &lt;rss or &lt;rdf opening with a matching closing tag, in any
        /// case. Any exception from matching is swallowed and reported as false.
        /// </summary>
        public static bool IsAnRssFeed(string webPage)
        {
            try
            {
                Regex re = new Regex("<rss(.|\\s|\\n)+?</rss", RegexOptions.IgnoreCase);
                Regex re1 = new Regex("<rdf(.|\\s|\\n)+?</rdf", RegexOptions.IgnoreCase);
                Match m = re.Match(webPage);
                if (m.Success)
                {
                    return true;
                }
                else
                {
                    Match m1 = re1.Match(webPage);
                    if (m1.Success)
                    {
                        return true;
                    }
                }
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Tries three parses in turn and, for non-null text, never throws. On total failure it
        /// returns DateTime.Now in local time, while successful parses are adjusted to UTC, so a
        /// caller cannot tell a failure from a current timestamp.
        /// </summary>
        public static DateTime FormatDate(string date)    
        {    
            string[] formatStrings = new string[3];
            formatStrings[0] = @"r";
            formatStrings[1] = @"S";
            formatStrings[2] = @"U";

            const string rfc_date = "ddd, dd MMM yyyy HH:mm:ss zzz";
            // A + after the first character is taken as a numeric offset. The offset, the + and
            // the one character before it (normally a space) are cut, so text ending in 12:00:00
            // +0100 ends at 12:00:00 and the offset is not applied.
            int shorthandLoc = date.LastIndexOf('+');
            if (shorthandLoc > 0)
                date = date.Substring(0, shorthandLoc-1);

            DateTime dtime;
            try
            {
                dtime = DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            }
            catch
            {
                try
                {
                    // Tries each listed pattern in order with the invariant culture.
                    dtime = DateTime.ParseExact(date, formatStrings, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal);
                }
                catch
                {
                    //see if its an RFC-style date
                    try
                    {
                        // Last attempt: the RFC-style pattern with a numeric zzz offset.
                        dtime = DateTime.ParseExact(date, rfc_date, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal);
                    }
                    catch
                    {
                        dtime = DateTime.Now;
                    }
                }
            }

            return dtime;
        }
    }
}

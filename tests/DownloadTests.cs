/*
 * Exercises the download path end to end: queuing through _App, the background downloader, ffmpeg
 * conversion, the settings file and page fetching. Each download test sets a fresh temporary save
 * folder and format in Options before queuing, because VideoItem reads the folder when constructed
 * and the worker reads the format when it converts. Handlers on the static downloader events are
 * attached for one test and detached in finally, since those events are shared by every test.
 * Conversion checks need ffmpeg and ffprobe on the path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using ixbetor.ObjectModel;
using ixbetor.Util;
using Xunit;

namespace ixbetor.Tests
{
    /// <summary>
    /// Runs through the site stand-in (tests/run starts it and points http_proxy at it).
    /// </summary>
    public class DownloadTests
    {
        /// <summary>
        /// A save folder of its own, the given format, and the downloader running.
        /// </summary>
        internal static string UseNewSaveFolder(ConvFormats format, bool deleteFlv)
        {
            // A random folder per call keeps each test's files apart, which the exact folder
            // listings below rely on.
            Options.Instance.DefaultSaveFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Options.Instance.DefaultConversionFormat = format;
            Options.Instance.DefaultResolution = Resolutions.Res_DEFAULT;
            Options.Instance.DeleteFlv = deleteFlv;
            // Clearing _App's list lets a test queue a Url that an earlier test already queued.
            _App.Initialize();
            // Initialize starts the worker only on the first call, so calling it from every test
            // has no further effect.
            VideoDownloader.Initialize();
            return Options.Instance.DefaultSaveFolder;
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds, a minute at most.
        /// </summary>
        internal static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // DoEvents lets posted messages such as BeginInvoke callbacks run while waiting; after
            // 60 seconds it returns without error and the caller's asserts report the failure.
            while (!condition() && watch.Elapsed.TotalSeconds < 60)
                System.Windows.Forms.Application.DoEvents();
        }

        static VideoItem Item(string url, string title)
        {
            // The url is also passed as CompleteUrl, so the downloader fetches it directly.
            return new VideoItem(url, "", DateTime.Now, title, true, url, "", "", ItemType.Video);
        }

        static string Probe(string file, string entries)
        {
            // -of csv=p=0 prints bare values, one stream per line and comma-separated within a
            // line, e.g. "video" then "audio", or "160,120".
            ProcessStartInfo psi = new ProcessStartInfo("ffprobe", "-v error -show_entries " + entries + " -of csv=p=0 \"" + file + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process ffprobe = Process.Start(psi))
            {
                string output = ffprobe.StandardOutput.ReadToEnd().Trim();
                ffprobe.WaitForExit();
                // null on an ffprobe failure makes the caller's equality assert fail.
                return ffprobe.ExitCode == 0 ? output : null;
            }
        }

        [Fact]
        public void AddItem_DownloadsAndConvertsEachVideoOnce()
        {
            string folder = UseNewSaveFolder(ConvFormats.Fmt_mp4, true);
            int started = 0, completed = 0;
            // Interlocked is used because the handlers run on the downloader's thread while this
            // thread reads the counts.
            VideoItemEvent onStarted = v => Interlocked.Increment(ref started);
            VideoItemEvent onCompleted = v => Interlocked.Increment(ref completed);
            VideoDownloader.VideoDownloadStarted += onStarted;
            VideoDownloader.VideoDownloadCompleted += onCompleted;
            try
            {
                VideoItem first = Item("http://www.lulu.tv/flv/1.flv", "first");
                VideoItem second = Item("http://content.veoh.com/flash/p/2.flv", "second");
                Assert.True(_App.AddItem(ItemType.lulu, first));
                Assert.True(_App.AddItem(ItemType.Veoh, second));
                // The same Url under another title is refused and never queued, so only two
                // downloads start.
                Assert.False(_App.AddItem(ItemType.lulu, Item("http://www.lulu.tv/flv/1.flv", "again")));
                WaitUntil(() => completed == 2);

                Assert.True(first.Downloaded && second.Downloaded, first.DownloadError + second.DownloadError);
                Assert.Equal(Path.Combine(folder, "first.flv"), first.Title);
                // Completion sets the percent to exactly 100.
                Assert.Equal(100, first.DownloadPercent);
                // After a full download the downloaded size has reached the total from
                // Content-Length.
                Assert.Equal(first.TotalVidSizeInMB, first.DownloadedVidSizeInMB);
                Assert.Equal(2, started);
                Assert.Equal(2, completed);
                string[] files = Directory.GetFiles(folder);
                Array.Sort(files);
                // Only the converted files remain, since DeleteFlv removed each .flv after its
                // conversion.
                Assert.Equal(new[] { Path.Combine(folder, "first.mp4"), Path.Combine(folder, "second.mp4") }, files);
            }
            finally
            {
                VideoDownloader.VideoDownloadStarted -= onStarted;
                VideoDownloader.VideoDownloadCompleted -= onCompleted;
            }
        }

        [Fact]
        public void AddItem_WithoutConversionKeepsTheFlv()
        {
            // With Fmt_None no conversion runs, so the .flv stays even though deleteFlv is true.
            string folder = UseNewSaveFolder(ConvFormats.Fmt_None, true);
            VideoItem item = Item("http://blip.tv/file/get/3.flv", "kept");
            _App.AddItem(ItemType.blip, item);
            WaitUntil(() => item.Downloaded);
            Assert.True(item.Downloaded);
            Assert.Equal(new[] { Path.Combine(folder, "kept.flv") }, Directory.GetFiles(folder));
        }

        [Fact]
        public void AddItem_FlagsAMissingVideoAndACancelledOne()
        {
            UseNewSaveFolder(ConvFormats.Fmt_mov, false);
            int completed = 0;
            VideoItemEvent onCompleted = v => Interlocked.Increment(ref completed);
            VideoDownloader.VideoDownloadCompleted += onCompleted;
            try
            {
                VideoItem missing = Item("http://www.lulu.tv/missing.mp4", "missing");
                VideoItem cancelled = Item("http://www.lulu.tv/flv/4.flv", "cancelled");
                // Set before queuing, so the download throws after its first block is read.
                cancelled.VidCancelRequested = true;
                _App.AddItem(ItemType.lulu, missing);
                _App.AddItem(ItemType.lulu, cancelled);
                WaitUntil(() => missing.ErrorDownloading && cancelled.ErrorDownloading);

                Assert.True(missing.ErrorDownloading);
                // WebClient's error message for a missing file includes the status code.
                Assert.Contains("404", missing.DownloadError);
                Assert.True(cancelled.ErrorDownloading);
                Assert.Equal("Download cancelled", cancelled.DownloadError);
                Assert.False(missing.Downloaded || cancelled.Downloaded);
                // Failed items raise only the progress event, never the completed one.
                Assert.Equal(0, completed);
            }
            finally
            {
                VideoDownloader.VideoDownloadCompleted -= onCompleted;
            }
        }

        [Fact]
        public void ConvertVideo_GivesAFileFfmpegReadsForEachFormat()
        {
            string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".flv");
            new WebClient().DownloadFile("http://www.lulu.tv/flv/5.flv", source);
            // Every format except Fmt_None is converted from the same downloaded source.
            foreach (ConvFormats format in Enum.GetValues(typeof(ConvFormats)))
            {
                if (format == ConvFormats.Fmt_None)
                    continue;
                string target = Path.ChangeExtension(source, Options.FormatExtension(format));
                VideoDownloader.ConvertVideo(source, target, format, Resolutions.Res_DEFAULT);
                bool soundOnly = format == ConvFormats.Fmt_mp3 || format == ConvFormats.Fmt_wma;
                // ffprobe lists one codec_type per stream; \r is removed so the check also holds
                // with Windows line endings.
                Assert.Equal(soundOnly ? "audio" : "video\naudio", Probe(target, "stream=codec_type").Replace("\r", ""));
            }
            string small = Path.ChangeExtension(source, "avi");
            VideoDownloader.ConvertVideo(source, small, ConvFormats.Fmt_avi, Resolutions.Res_160x120);
            // Only the first line, the video stream's size, is compared.
            Assert.Equal("160,120", Probe(small, "stream=width,height").Split('\n')[0]);
            // A missing source makes ffmpeg exit non-zero, which ConvertVideo turns into an
            // IOException.
            Assert.Throws<IOException>(() => VideoDownloader.ConvertVideo(source + ".none", small, ConvFormats.Fmt_avi, Resolutions.Res_DEFAULT));
        }

        [Fact]
        public void ReadOptions_ExpandsSystemDriveAndReadsASaveBack()
        {
            // One key,value line per setting, with a backslash path so the SystemDrive expansion
            // and separator change are both exercised.
            File.WriteAllLines(IxbetorConstants.SettingsFile, new[] { "savefolder,SystemDrive\\GrabTube", "convformat,Fmt_None", "deleteflv,true", "defres,Res_320x240" });
            Options options = Options.Instance;
            options.ReadOptions();
            Assert.Equal(Path.Combine(IxbetorConstants.SysDrv, "GrabTube"), options.DefaultSaveFolder);
            Assert.Equal(ConvFormats.Fmt_None, options.DefaultConversionFormat);
            Assert.Equal("flv", options.DefaultConversionFormatString);
            Assert.True(options.DeleteFlv);
            Assert.Equal(Resolutions.Res_320x240, options.DefaultResolution);

            // Changing the fields after saving and then reading again shows the values come from
            // the file, not from memory.
            options.DefaultConversionFormat = ConvFormats.Fmt_3gp;
            options.DeleteFlv = false;
            options.SaveOptions();
            options.DefaultConversionFormat = ConvFormats.Fmt_mp4;
            options.DeleteFlv = true;
            options.ReadOptions();
            Assert.Equal("3gp", options.DefaultConversionFormatString);
            Assert.False(options.DeleteFlv);
            // SaveOptions writes the already expanded folder, and reading it back gives the same
            // path.
            Assert.Equal(Path.Combine(IxbetorConstants.SysDrv, "GrabTube"), options.DefaultSaveFolder);
        }

        [Fact]
        public void GetWebPage_GivesAPageTitleButNoneForAServiceAnswer()
        {
            string title;
            // Checks that a page address yields its title and that the service address yields an
            // empty one.
            string page = Utility.GetWebPage("http://www.youtube.com/watch?v=abc", out title);
            Assert.Contains("\"video_id\": \"abc\"", page);
            Assert.Equal("YouTube - Video abc", title);
            page = Utility.GetWebPage("http://www.veoh.com/rest/videos/v1/details", out title);
            Assert.Contains("fullPreviewHashPath", page);
            Assert.Equal("", title);
        }
    }
}

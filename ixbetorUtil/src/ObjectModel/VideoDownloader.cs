/*
 * Runs a single background thread that takes VideoItems from a shared queue in arrival order,
 * streams each from its CompleteUrl into the file at its Title, and converts it with an external
 * ffmpeg process using the current Options unless the format is Fmt_None. Enqueue and the worker
 * share the queue under its lock, with Monitor.Pulse waking a waiting worker. Progress and failure
 * are reported by setting fields on the VideoItem and then raising the static events, so UI
 * subscribers must marshal to their own thread. Queued items are processed only after Initialize
 * has started the worker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using ixbetor.Util;

namespace ixbetor.ObjectModel
{
    public delegate void VideoItemEvent(VideoItem vidItm);

    /// <summary>
    /// Downloads the queued videos one at a time on a worker thread, then converts each to the
    /// default format with ffmpeg. The events are raised on that worker thread.
    /// </summary>
    public static class VideoDownloader
    {
        public static event VideoItemEvent VideoDownloadStarted;
        public static event VideoItemEvent VideoDownloadCompleted;
        /// <summary>
        /// Raised as the download goes on, when it ends and when it fails.
        /// </summary>
        public static event VideoItemEvent VideoDownloadProgress;

        private static Queue<VideoItem> queue = new Queue<VideoItem>();
        private static Thread worker;

        public static void Initialize()
        {
            // A second call returns early, so only one worker runs and downloads stay sequential.
            if (worker != null)
                return;
            worker = new Thread(DownloadQueuedVideos);
            // A background thread does not keep the process alive at exit, so the endless loop
            // needs no stop signal.
            worker.IsBackground = true;
            worker.Start();
        }

        internal static void Enqueue(VideoItem vidItm)
        {
            lock (queue)
            {
                queue.Enqueue(vidItm);
                // Pulsing while the lock is held wakes the worker if it is in Monitor.Wait; a busy
                // worker finds the item on its next loop.
                Monitor.Pulse(queue);
            }
        }

        private static void DownloadQueuedVideos()
        {
            while (true)
            {
                VideoItem vidItm;
                lock (queue)
                {
                    // The loop rechecks the count after waking, so a wake with nothing queued
                    // waits again.
                    while (queue.Count == 0)
                        Monitor.Wait(queue);
                    vidItm = queue.Dequeue();
                }
                // The download runs outside the lock so Enqueue is not blocked for its whole
                // length.
                DownloadVideo(vidItm);
            }
        }

        private static void Raise(VideoItemEvent handler, VideoItem vidItm)
        {
            if (handler != null)
                handler(vidItm);
        }

        private static string ToMB(long bytes)
        {
            // 1048576 is 1024 × 1024 bytes; e.g. 3145728 bytes gives "3.00".
            return (bytes / 1048576.0).ToString("0.00");
        }

        private static void DownloadVideo(VideoItem vidItm)
        {
            try
            {
                Raise(VideoDownloadStarted, vidItm);
                Options options = Options.Instance;
                // Title is the full file path, so its directory is the save folder, created here
                // if absent.
                Directory.CreateDirectory(Path.GetDirectoryName(vidItm.Title));
                using (WebClient wc = new WebClient())
                using (Stream input = wc.OpenRead(new Uri(vidItm.CompleteUrl)))
                using (FileStream output = new FileStream(vidItm.Title, FileMode.Create))
                {
                    // A missing Content-Length counts as 0, which keeps the total at "0.00" and
                    // the percent at 0 while downloading.
                    long total = Convert.ToInt64(wc.ResponseHeaders[HttpResponseHeader.ContentLength] ?? "0");
                    vidItm.TotalVidSizeInMB = ToMB(total);
                    byte[] buffer = new byte[65536];
                    long done = 0;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // The flag is checked once per block read, before writing it; the
                        // exception lands in the catch below and becomes the item's DownloadError.
                        if (vidItm.VidCancelRequested)
                            throw new OperationCanceledException("Download cancelled");
                        output.Write(buffer, 0, read);
                        done += read;
                        vidItm.DownloadedVidSizeInMB = ToMB(done);
                        // E.g. 32768 of 131072 bytes gives 25.0.
                        vidItm.DownloadPercent = total > 0 ? done * 100.0 / total : 0;
                        Raise(VideoDownloadProgress, vidItm);
                    }
                }

                if (options.DefaultConversionFormat != ConvFormats.Fmt_None)
                {
                    // A failed conversion throws before the delete, so the item is reported as an
                    // error and the downloaded file is kept.
                    ConvertVideo(vidItm.Title, Path.ChangeExtension(vidItm.Title, options.DefaultConversionFormatString), options.DefaultConversionFormat, options.DefaultResolution);
                    if (options.DeleteFlv)
                        File.Delete(vidItm.Title);
                }

                // Set to exactly 100 because the size-based percent stays 0 when the length is
                // unknown.
                vidItm.DownloadPercent = 100;
                vidItm.Downloaded = true;
                Raise(VideoDownloadProgress, vidItm);
                Raise(VideoDownloadCompleted, vidItm);
            }
            catch (Exception ex)
            {
                // Any exception, including a cancel or an ffmpeg failure, ends only this item; the
                // worker loop goes on to the next.
                vidItm.DownloadError = ex.Message;
                vidItm.ErrorDownloading = true;
                Raise(VideoDownloadProgress, vidItm);
            }
        }

        /// <summary>
        /// Converts a video file with ffmpeg; Res_DEFAULT keeps the size. mp3 and wma keep the
        /// sound only. Throws with ffmpeg's message when it fails.
        /// </summary>
        public static void ConvertVideo(string source, string target, ConvFormats format, Resolutions resolution)
        {
            string codecs;
            switch (format)
            {
                // -vn drops the video stream.
                case ConvFormats.Fmt_mp3: codecs = "-vn -c:a libmp3lame"; break;
                case ConvFormats.Fmt_wma: codecs = "-vn -c:a wmav2"; break;
                case ConvFormats.Fmt_wmv: codecs = "-c:v wmv2 -c:a wmav2"; break;
                case ConvFormats.Fmt_mpeg: codecs = "-c:v mpeg1video -r 25 -c:a mp2 -ar 44100"; break;
                case ConvFormats.Fmt_avi: codecs = "-c:v mpeg4 -c:a libmp3lame"; break;
                case ConvFormats.Fmt_3gp: codecs = "-c:v mpeg4 -c:a aac -ar 22050 -ac 1"; break;
                default: codecs = "-c:v mpeg4 -c:a aac"; break;
            }
            // Size is passed only for formats with video; the name after its four-character prefix
            // is used as the size, e.g. Res_160x120 gives -s 160x120.
            if (resolution != Resolutions.Res_DEFAULT && format != ConvFormats.Fmt_mp3 && format != ConvFormats.Fmt_wma)
                codecs += " -s " + resolution.ToString().Substring(4);

            // -y overwrites an existing target, and -loglevel error keeps stderr to the error
            // lines used in the exception message.
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-y -loglevel error -i \"" + source + "\" " + codecs + " \"" + target + "\"");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = true;
            using (Process ffmpeg = Process.Start(psi))
            {
                // Reading stderr to the end before WaitForExit keeps ffmpeg from blocking on a
                // full pipe.
                string errors = ffmpeg.StandardError.ReadToEnd();
                ffmpeg.WaitForExit();
                if (ffmpeg.ExitCode != 0)
                    throw new IOException("Conversion to " + format + " failed: " + errors);
            }
        }
    }
}

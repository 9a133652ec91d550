/*
 * Drives the forms and controls directly, without user input: the list sorter, the download status
 * rows, the settings and converter windows, the program run as a separate process, and the bar's
 * drop handling. Private handlers are reached by reflection and invoked with a null sender,
 * following the path a click or drop would take. Waits on background work use
 * DownloadTests.WaitUntil, which pumps messages so BeginInvoke callbacks run on this thread.
 * Several tests change Options.Instance and the static downloader events, state they share with
 * DownloadTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixbetor.ObjectModel;
using ixbetor.UI;
using ixbetor.Util;
using Xunit;

namespace ixbetor.Tests
{
    public class UITests
    {
        /// <summary>
        /// Builds a row with text in column 0 and a date in column 1, the two columns the sorter is
        /// pointed at.
        /// </summary>
        static ListViewItem Row(string text, string date)
        {
            return new ListViewItem(new[] { text, date });
        }

        [Fact]
        public void ListViewColumnSorter_SortsTextAndDateColumns()
        {
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            ListViewItem a = Row("apple", "2008-07-28"), b = Row("Banana", "2007-01-01"), c = Row("cherry", "no date");

            sorter.Order = SortOrder.Ascending;
            // "apple" before "Banana" shows the text compare is not ordinal, where the capital B
            // would come first.
            Assert.True(sorter.Compare(a, b) < 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.Order = SortOrder.None;
            // SortOrder.None makes every comparison equal.
            Assert.Equal(0, sorter.Compare(a, b));

            sorter.SortColumn = 1;
            sorter.ColType = typeof(DateTime);
            sorter.Order = SortOrder.Ascending;
            // As dates a is the later of the two, so it sorts after b ascending.
            Assert.True(sorter.Compare(a, b) > 0);
            // Text that is not a date sorts before a real date in ascending order.
            Assert.True(sorter.Compare(c, b) < 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) < 0);

            // Another column type compares the text, and an item equals itself.
            sorter.SortColumn = 0;
            sorter.ColType = typeof(int);
            sorter.Order = SortOrder.Ascending;
            Assert.Equal(0, sorter.Compare(a, a));
            Assert.True(sorter.Compare(b, a) > 0);
        }

        static VideoItem Item(string title)
        {
            // CompleteUrl stays empty because these items are only handed to the status control.
            return new VideoItem("http://www.lulu.tv/?p=" + title, "", DateTime.Now, title, true, "", "", "", ItemType.lulu);
        }

        [Fact]
        public void VideoDownloadStatusCtrl_ShowsARowPerVideo()
        {
            VideoDownloadStatusCtrl ctrl = new VideoDownloadStatusCtrl();
            using (Form host = new Form())
            {
                host.Controls.Add(ctrl);
                host.Show();
                VideoItem running = Item("running"), failed = Item("failed"), cancelled = Item("cancelled"), done = Item("done");
                // Expected as 43 in the bar below, so the percent is rounded, not truncated.
                running.DownloadPercent = 42.6;
                running.DownloadedVidSizeInMB = "1.25";
                running.TotalVidSizeInMB = "2.50";
                failed.ErrorDownloading = true;
                failed.DownloadError = "The remote server returned an error: (404) Not Found.";
                done.Downloaded = true;
                foreach (VideoItem item in new[] { running, failed, cancelled, done })
                    ctrl.AddVidStatusBar(item);
                // Re-adding an item once it is marked cancelled removes its row, leaving three
                // rows.
                cancelled.ErrorDownloading = cancelled.VidCancelRequested = true;
                ctrl.AddVidStatusBar(cancelled);

                Control panel = ctrl.Controls[0];
                VidStatusBarCtrl[] rows = panel.Controls.OfType<VidStatusBarCtrl>().ToArray();
                Assert.Equal(new[] { running, failed, done }, rows.Select(r => r.VidItm));
                // The label is the file name of Title without the folder.
                Assert.Equal("running.flv", rows[0].VidLabel);
                Assert.Equal(43, rows[0].ProgressValue);
                Assert.Equal("1.25 MB of 2.50 MB", rows[0].DownloadStatusInMB);
                Assert.False(rows[0].DownloadErrorVisible);
                Assert.True(rows[1].DownloadErrorVisible);
                Assert.Equal(failed.DownloadError, rows[1].DownloadErrorTooltip);

                // Only the Downloaded item's row goes; the running and failed rows stay.
                ctrl.ClearCompletedDownloads();
                Assert.Equal(new[] { running, failed }, panel.Controls.OfType<VidStatusBarCtrl>().Select(r => r.VidItm));
                ctrl.SelectAllDownloads();
                // rows was taken before clearing, so it also includes the removed row.
                Assert.True(rows.All(r => r.Selected));
            }
        }

        [Fact]
        public void Settings1_SaveIsReadBackByOptions()
        {
            // Seeing this value in the text box shows the form loads its fields from Options.
            Options.Instance.DefaultSaveFolder = "old";
            Settings1 settings = new Settings1();
            settings.Show();
            Assert.Equal("old", ((TextBox)settings.Controls["txtSaveFolder"]).Text);
            string folder = Path.Combine(Path.GetTempPath(), "saved");
            ((TextBox)settings.Controls["txtSaveFolder"]).Text = folder;
            ((ComboBox)settings.Controls["cmbFormat"]).SelectedItem = ConvFormats.Fmt_wmv;
            ((CheckBox)settings.Controls["chkDeleteFlv"]).Checked = true;
            ((ComboBox)settings.Controls["cmbResolution"]).SelectedItem = Resolutions.Res_640x480;
            // btnSave_Click is private, so reflection calls it as a click would.
            typeof(Settings1).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { null, EventArgs.Empty });
            Assert.False(settings.Visible);

            // Overwriting the fields before ReadOptions shows the asserted values come from the
            // file the form saved.
            Options.Instance.DefaultSaveFolder = "other";
            Options.Instance.DefaultConversionFormat = ConvFormats.Fmt_mp3;
            Options.Instance.DeleteFlv = false;
            Options.Instance.ReadOptions();
            Assert.Equal(folder, Options.Instance.DefaultSaveFolder);
            Assert.Equal("wmv", Options.Instance.DefaultConversionFormatString);
            Assert.True(Options.Instance.DeleteFlv);
            Assert.Equal(Resolutions.Res_640x480, Options.Instance.DefaultResolution);
            settings.Dispose();
        }

        [Fact]
        public void VideoConverter2_ConvertsTheChosenFileFromTheDefaults()
        {
            // wmv as the default makes SetToDefaultSettings select it, so the target gets a .wmv
            // extension.
            DownloadTests.UseNewSaveFolder(ConvFormats.Fmt_wmv, false);
            string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".flv");
            new System.Net.WebClient().DownloadFile("http://www.lulu.tv/flv/6.flv", source);
            VideoConverter2 converter = new VideoConverter2();
            converter.Show();
            converter.SetToDefaultSettings();
            converter.Controls["txtFile"].Text = source;
            typeof(VideoConverter2).GetMethod("btnConvert_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(converter, new object[] { null, EventArgs.Empty });
            // The button is re-enabled only in the BeginInvoke callback, which runs here because
            // WaitUntil pumps messages.
            DownloadTests.WaitUntil(() => converter.Controls["btnConvert"].Enabled);
            string target = Path.ChangeExtension(source, "wmv");
            Assert.Equal("Converted to " + target, converter.Controls["lblStatus"].Text);
            Assert.True(File.Exists(target));
            converter.Dispose();
        }

        [Fact]
        public void Program_StartWritesTheSettingsMakesTheSaveFolderAndFetchesTheUpdateList()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // The program runs as its own process with HOME and SystemDrive set to a fresh folder,
            // where the asserts below look for its files.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("mono", "ixbetor.exe");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["SystemDrive"] = home;
            using (System.Diagnostics.Process bar = System.Diagnostics.Process.Start(psi))
            {
                string updates = Path.Combine(home, "GrabTubeUpdateList.txt");
                // Stops waiting once the update list has content or the process has exited,
                // whichever comes first.
                DownloadTests.WaitUntil(() => bar.HasExited || (File.Exists(updates) && new FileInfo(updates).Length > 0));
                bool running = !bar.HasExited;
                if (running)
                    bar.Kill();
                // The process is killed before asserting so it cannot outlive the test; still
                // running when the list appeared means it did not exit early.
                Assert.True(running);
                Assert.StartsWith("true,", File.ReadAllText(updates));
                // The first-launch lines match the defaults Options starts with, keeping the
                // unexpanded SystemDrive word.
                Assert.Equal(new[] { "savefolder,SystemDrive\\GrabTube", "convformat,Fmt_mov", "deleteflv,false", "defres,Res_DEFAULT" },
                    File.ReadAllLines(Path.Combine(home, "GrabTubeSettings.txt")));
                Assert.True(Directory.Exists(Path.Combine(home, "GrabTube")));
            }
        }

        /// <summary>
        /// A link dropped on the bar, through MainBar's own drop handling to a finished download.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/watch?v=drop1", "YouTube - Video drop1")]
        [InlineData("http://www.veoh.com/videos/v2drop", "Veoh v2drop")]
        [InlineData("http://www.cnn.com/video/world/2008/07/28/drop3.json?bvpmvideoselected=1", "drop3")]
        public void ProcessVideoLinkDrop_QueuesAndDownloadsTheDroppedVideo(string link, string title)
        {
            // mp4 output is expected, so each dropped link must be resolved, queued, downloaded
            // and converted.
            string folder = DownloadTests.UseNewSaveFolder(ConvFormats.Fmt_mp4, true);
            VideoItem finished = null;
            VideoItemEvent onCompleted = v => finished = v;
            VideoDownloader.VideoDownloadCompleted += onCompleted;
            try
            {
                // The handler is private and static, so it is invoked with no target, given the
                // drop's format list and the link text.
                typeof(MainBar).GetMethod("ProcessVideoLinkDrop", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "UniformResourceLocator" }, link });
                DownloadTests.WaitUntil(() => finished != null);
                Assert.NotNull(finished);
                // The expected title depends on the link form, as given by each InlineData.
                Assert.Equal(Path.Combine(folder, title + ".flv"), finished.Title);
                Assert.True(File.Exists(Path.Combine(folder, title + ".mp4")));
            }
            finally
            {
                VideoDownloader.VideoDownloadCompleted -= onCompleted;
            }
        }

        /// <summary>
        /// A drop that offers the URL format but no text is reported in a message box, and the
        /// queue count it took is given back.
        /// </summary>
        [Fact]
        public void DragDrop_WithoutTextReportsTheLinkAsNotRecognized()
        {
            DataObject data = new DataObject();
            // The URL format is offered with data but no text form.
            data.SetData("UniformResourceLocator", new MemoryStream(new byte[] { 0 }));
            // Binds the instance handler to a null MainBar, which works only while the handler
            // touches no instance state.
            DragEventHandler drop = (DragEventHandler)Delegate.CreateDelegate(typeof(DragEventHandler), null,
                typeof(MainBar).GetMethod("btnDrop_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance));
            bool shown = false;
            // The message box blocks the drop call, so a second thread watches the open forms and
            // closes each box through Invoke on its owning thread.
            System.Threading.Thread closer = new System.Threading.Thread(() =>
            {
                DownloadTests.WaitUntil(() => (shown = Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox"))));
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                    box.Invoke(new MethodInvoker(box.Close));
            });
            // Read before the drop so the assert can check the count was given back.
            int queued = IxbetorConstants._queuedVideos;
            closer.Start();
            drop(null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
            // The closer ends once a box is found and closed, or after WaitUntil's minute.
            closer.Join();
            Assert.True(shown);
            Assert.Equal(queued, IxbetorConstants._queuedVideos);
        }
    }
}

/*
 * Lets the user pick a video file, a format and a resolution, then runs
 * VideoDownloader.ConvertVideo on a thread-pool thread so the window stays responsive. The combos
 * are filled in the constructor, and SetToDefaultSettings must set both selections before Convert
 * is clicked, because btnConvert_Click unboxes SelectedItem. The result comes back to the form's
 * thread through BeginInvoke.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ixbetor.ObjectModel;
using ixbetor.Util;

namespace ixbetor.UI
{
    /// <summary>
    /// The converter window: converts a chosen video file to a chosen format and resolution with
    /// the downloader's conversion, off the UI thread. Closing only hides it.
    /// </summary>
    public partial class VideoConverter2 : Form
    {
        public VideoConverter2()
        {
            InitializeComponent();
            // Every ConvFormats value except Fmt_None becomes an item, so the list holds only
            // formats with a target file; values are boxed to object for AddRange.
            cmbFormat.Items.AddRange(Enum.GetValues(typeof(ConvFormats)).Cast<object>().Where(f => (ConvFormats)f != ConvFormats.Fmt_None).ToArray());
            cmbResolution.Items.AddRange(Enum.GetValues(typeof(Resolutions)).Cast<object>().ToArray());
        }

        /// <summary>
        /// No conversion is not offered here, so that default selects the first format.
        /// </summary>
        public void SetToDefaultSettings()
        {
            // IndexOf gives -1 when the default is Fmt_None, which is not in the list, and
            // Math.Max turns that into 0.
            cmbFormat.SelectedIndex = Math.Max(0, cmbFormat.Items.IndexOf(Options.Instance.DefaultConversionFormat));
            cmbResolution.SelectedItem = Options.Instance.DefaultResolution;
            lblStatus.Text = string.Empty;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtFile.Text = openFileDialog1.FileName;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            string source = txtFile.Text;
            ConvFormats format = (ConvFormats)cmbFormat.SelectedItem;
            Resolutions resolution = (Resolutions)cmbResolution.SelectedItem;
            // The target sits beside the source with only the extension changed, e.g. clip.flv
            // with Fmt_avi gives clip.avi.
            string target = Path.ChangeExtension(source, Options.FormatExtension(format));
            // The button stays disabled until the callback below re-enables it, so only one
            // conversion runs from this window at a time.
            btnConvert.Enabled = false;
            lblStatus.Text = "Converting...";
            ThreadPool.QueueUserWorkItem(delegate
            {
                string outcome;
                try
                {
                    VideoDownloader.ConvertVideo(source, target, format, resolution);
                    outcome = "Converted to " + target;
                }
                catch (Exception ex)
                {
                    // Any failure, including ffmpeg's IOException, ends up as the status text
                    // instead of escaping the pool thread.
                    outcome = ex.Message;
                }
                // Controls may be touched only on the thread that owns them, so the outcome is
                // posted back to the form's thread.
                BeginInvoke((MethodInvoker)delegate
                {
                    lblStatus.Text = outcome;
                    btnConvert.Enabled = true;
                });
            });
        }

        private void VideoConverter2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling only the user's close keeps the window for reuse; other close reasons
                // still close it.
                e.Cancel = true;
                Hide();
            }
        }
    }
}

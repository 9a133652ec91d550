/*
 * Loads the current option values into the controls each time the window is shown, and on Save
 * copies them back into the shared options object and persists them before hiding.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ixbetor.ObjectModel;
using ixbetor.Util;

namespace ixbetor.UI
{
    /// <summary>
    /// The settings window. It shows Options.Instance each time it opens; Save writes the
    /// settings file, so later downloads use the new values. Closing only hides it.
    /// </summary>
    public partial class Settings1 : Form
    {
        public Settings1()
        {
            InitializeComponent();
            // Items are boxed enum values, so the SelectedItem assignments below match by value
            // and the casts in btnSave_Click unbox them.
            cmbFormat.Items.AddRange(Enum.GetValues(typeof(ConvFormats)).Cast<object>().ToArray());
            cmbResolution.Items.AddRange(Enum.GetValues(typeof(Resolutions)).Cast<object>().ToArray());
        }

        private void Settings1_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding also raises VisibleChanged; only a show reloads, which discards edits left
            // unsaved.
            if (!Visible)
                return;
            txtSaveFolder.Text = Options.Instance.DefaultSaveFolder;
            cmbFormat.SelectedItem = Options.Instance.DefaultConversionFormat;
            chkDeleteFlv.Checked = Options.Instance.DeleteFlv;
            cmbResolution.SelectedItem = Options.Instance.DefaultResolution;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Opens at the typed folder; Cancel keeps the text.
            folderBrowserDialog1.SelectedPath = txtSaveFolder.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                txtSaveFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Options.Instance.DefaultSaveFolder = txtSaveFolder.Text;
            Options.Instance.DefaultConversionFormat = (ConvFormats)cmbFormat.SelectedItem;
            Options.Instance.DeleteFlv = chkDeleteFlv.Checked;
            Options.Instance.DefaultResolution = (Resolutions)cmbResolution.SelectedItem;
            Options.Instance.SaveOptions();
            Hide();
        }

        private void Settings1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, still close the form; only a user
            // close becomes a hide, so the instance is reused.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

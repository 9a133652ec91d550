using System;
using System.Drawing;
using System.Windows.Forms;
using ixbetor.ObjectModel;

namespace ixbetor.UI
{
    /// <summary>
    /// One row of the status window: the video's name, its progress, "x MB of y MB", an error
    /// marker with the error as its tooltip, and a cancel button. A click on the row toggles its
    /// selection, shown by its colour.
    /// </summary>
    public partial class VidStatusBarCtrl : UserControl
    {
        private bool selected = false;

        public VidStatusBarCtrl()
        {
            InitializeComponent();
        }

        public VideoItem VidItm { get; set; }

        public Panel VidStatusBarPanel
        {
            get { return pnlStatusBar; }
        }

        public string VidLabel
        {
            get { return lblVidName.Text; }
            set { lblVidName.Text = value; }
        }

        public int ProgressValue
        {
            get { return progressBar1.Value; }
            set { progressBar1.Value = value; }
        }

        public string DownloadStatusInMB
        {
            get { return lblStatusInMB.Text; }
            set { lblStatusInMB.Text = value; }
        }

        public bool DownloadErrorVisible
        {
            get { return lblError.Visible; }
            set { lblError.Visible = value; }
        }

        public string DownloadErrorTooltip
        {
            get { return toolTip1.GetToolTip(lblError); }
            set { toolTip1.SetToolTip(lblError, value); }
        }

        public bool Selected
        {
            get { return selected; }
        }

        public void ToggleSelectStatus(bool select)
        {
            selected = select;
            pnlStatusBar.BackColor = select ? Color.LightSteelBlue : Color.White;
        }

        private void pnlStatusBar_MouseClick(object sender, MouseEventArgs e)
        {
            ToggleSelectStatus(!selected);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            VidItm.VidCancelRequested = true;
        }
    }
}

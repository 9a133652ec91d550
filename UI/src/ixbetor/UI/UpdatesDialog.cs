using System.Windows.Forms;

namespace ixbetor.UI
{
    /// <summary>
    /// Tells of a newer version on exit: its site, version and notice text. OK closes it.
    /// </summary>
    public partial class UpdatesDialog : Form
    {
        public UpdatesDialog()
        {
            InitializeComponent();
        }

        public void ShowUpdates(string updateSite, string currVersion, string updateText)
        {
            lblSite.Text = updateSite;
            lblVersion.Text = "Version " + currVersion;
            txtUpdates.Text = updateText;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixbetor.UI
{
    /// <summary>
    /// An image and a caption that act as one button. A click anywhere on it raises BtnClick, and
    /// a drag or drop on any part of it reaches the control's own DragEnter and DragDrop.
    /// </summary>
    public partial class CmdBtnCtrl : UserControl
    {
        public event MouseEventHandler BtnClick;

        public CmdBtnCtrl()
        {
            InitializeComponent();
        }

        public Image BtnImg
        {
            get { return picBtn.Image; }
            set { picBtn.Image = value; }
        }

        public string BtnText
        {
            get { return lblBtn.Text; }
            set { lblBtn.Text = value; }
        }

        private void Part_MouseClick(object sender, MouseEventArgs e)
        {
            if (BtnClick != null)
                BtnClick(this, e);
        }

        private void Part_DragEnter(object sender, DragEventArgs e)
        {
            OnDragEnter(e);
        }

        private void Part_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e);
        }
    }
}

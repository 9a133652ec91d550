namespace ixbetor.UI
{
    partial class CmdBtnCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBtn = new System.Windows.Forms.PictureBox();
            this.lblBtn = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // picBtn
            // 
            this.picBtn.AllowDrop = true;
            this.picBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBtn.Location = new System.Drawing.Point(0, 0);
            this.picBtn.Name = "picBtn";
            this.picBtn.Size = new System.Drawing.Size(16, 27);
            this.picBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBtn.TabIndex = 0;
            this.picBtn.TabStop = false;
            this.picBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Part_MouseClick);
            this.picBtn.DragEnter += new System.Windows.Forms.DragEventHandler(this.Part_DragEnter);
            this.picBtn.DragDrop += new System.Windows.Forms.DragEventHandler(this.Part_DragDrop);
            // 
            // lblBtn
            // 
            this.lblBtn.AllowDrop = true;
            this.lblBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBtn.Location = new System.Drawing.Point(16, 0);
            this.lblBtn.Name = "lblBtn";
            this.lblBtn.Size = new System.Drawing.Size(78, 27);
            this.lblBtn.TabIndex = 1;
            this.lblBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Part_MouseClick);
            this.lblBtn.DragEnter += new System.Windows.Forms.DragEventHandler(this.Part_DragEnter);
            this.lblBtn.DragDrop += new System.Windows.Forms.DragEventHandler(this.Part_DragDrop);
            // 
            // CmdBtnCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBtn);
            this.Controls.Add(this.picBtn);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CmdBtnCtrl";
            this.Size = new System.Drawing.Size(94, 27);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Part_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.picBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picBtn;
        private System.Windows.Forms.Label lblBtn;
    }
}

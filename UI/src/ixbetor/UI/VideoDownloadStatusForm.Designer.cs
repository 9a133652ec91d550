namespace ixbetor.UI
{
    partial class VideoDownloadStatusForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblQueued = new System.Windows.Forms.Label();
            this.videoDownloadStatusCtrl1 = new ixbetor.UI.VideoDownloadStatusCtrl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnClearCompleted = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQueued
            // 
            this.lblQueued.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQueued.Location = new System.Drawing.Point(0, 0);
            this.lblQueued.Name = "lblQueued";
            this.lblQueued.Size = new System.Drawing.Size(334, 20);
            this.lblQueued.TabIndex = 0;
            this.lblQueued.Text = "Queued videos: 0";
            this.lblQueued.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // videoDownloadStatusCtrl1
            // 
            this.videoDownloadStatusCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoDownloadStatusCtrl1.Location = new System.Drawing.Point(0, 20);
            this.videoDownloadStatusCtrl1.Name = "videoDownloadStatusCtrl1";
            this.videoDownloadStatusCtrl1.Size = new System.Drawing.Size(334, 265);
            this.videoDownloadStatusCtrl1.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClearCompleted);
            this.pnlButtons.Controls.Add(this.btnSelectAll);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 285);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(334, 30);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnClearCompleted
            // 
            this.btnClearCompleted.Location = new System.Drawing.Point(3, 3);
            this.btnClearCompleted.Name = "btnClearCompleted";
            this.btnClearCompleted.Size = new System.Drawing.Size(110, 23);
            this.btnClearCompleted.TabIndex = 0;
            this.btnClearCompleted.Text = "Clear completed";
            this.btnClearCompleted.UseVisualStyleBackColor = true;
            this.btnClearCompleted.Click += new System.EventHandler(this.btnClearCompleted_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(119, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(80, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // VideoDownloadStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 315);
            this.Controls.Add(this.videoDownloadStatusCtrl1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblQueued);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VideoDownloadStatusForm";
            this.ShowInTaskbar = false;
            this.Text = "GrabTube Downloads";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoDownloadStatusForm_FormClosing);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblQueued;
        private VideoDownloadStatusCtrl videoDownloadStatusCtrl1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClearCompleted;
        private System.Windows.Forms.Button btnSelectAll;
    }
}

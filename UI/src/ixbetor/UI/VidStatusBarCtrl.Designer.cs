namespace ixbetor.UI
{
    partial class VidStatusBarCtrl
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
            this.components = new System.ComponentModel.Container();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblVidName = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatusInMB = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.BackColor = System.Drawing.Color.White;
            this.pnlStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatusBar.Controls.Add(this.lblVidName);
            this.pnlStatusBar.Controls.Add(this.progressBar1);
            this.pnlStatusBar.Controls.Add(this.lblStatusInMB);
            this.pnlStatusBar.Controls.Add(this.lblError);
            this.pnlStatusBar.Controls.Add(this.btnCancel);
            this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatusBar.Location = new System.Drawing.Point(0, 0);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(300, 52);
            this.pnlStatusBar.TabIndex = 0;
            this.pnlStatusBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlStatusBar_MouseClick);
            // 
            // lblVidName
            // 
            this.lblVidName.AutoEllipsis = true;
            this.lblVidName.Location = new System.Drawing.Point(3, 3);
            this.lblVidName.Name = "lblVidName";
            this.lblVidName.Size = new System.Drawing.Size(262, 15);
            this.lblVidName.TabIndex = 0;
            this.lblVidName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlStatusBar_MouseClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(262, 12);
            this.progressBar1.TabIndex = 1;
            // 
            // lblStatusInMB
            // 
            this.lblStatusInMB.Location = new System.Drawing.Point(3, 34);
            this.lblStatusInMB.Name = "lblStatusInMB";
            this.lblStatusInMB.Size = new System.Drawing.Size(240, 15);
            this.lblStatusInMB.TabIndex = 2;
            this.lblStatusInMB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlStatusBar_MouseClick);
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(249, 34);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(16, 15);
            this.lblError.TabIndex = 3;
            this.lblError.Text = "!";
            this.lblError.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(271, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(24, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "X";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel download");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // VidStatusBarCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStatusBar);
            this.Name = "VidStatusBarCtrl";
            this.Size = new System.Drawing.Size(300, 52);
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblVidName;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatusInMB;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

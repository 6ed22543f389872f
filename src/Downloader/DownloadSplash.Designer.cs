namespace ZalsaLia.Downloader
{
    partial class DownloadSplash
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                client.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.t_status = new System.Windows.Forms.Label();
            this.p_progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // t_status
            // 
            this.t_status.AutoSize = true;
            this.t_status.Location = new System.Drawing.Point(12, 8);
            this.t_status.Name = "t_status";
            this.t_status.Size = new System.Drawing.Size(70, 13);
            this.t_status.TabIndex = 0;
            this.t_status.Text = "Downloading";
            // 
            // p_progress
            // 
            this.p_progress.Location = new System.Drawing.Point(12, 27);
            this.p_progress.Name = "p_progress";
            this.p_progress.Size = new System.Drawing.Size(390, 23);
            this.p_progress.TabIndex = 1;
            // 
            // DownloadSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 62);
            this.Controls.Add(this.p_progress);
            this.Controls.Add(this.t_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalsaVel - Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.splash_closing);
            this.Shown += new System.EventHandler(this.splash_shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label t_status;
        private System.Windows.Forms.ProgressBar p_progress;
    }
}

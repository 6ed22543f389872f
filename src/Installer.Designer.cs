namespace ZalsaLia
{
    partial class Installer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Installer));
            this.p_progress = new System.Windows.Forms.ProgressBar();
            this.t_status = new System.Windows.Forms.Label();
            this.b_close = new System.Windows.Forms.Button();
            this.picture_load = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picture_load)).BeginInit();
            this.SuspendLayout();
            // 
            // p_progress
            // 
            this.p_progress.Location = new System.Drawing.Point(12, 27);
            this.p_progress.Name = "p_progress";
            this.p_progress.Size = new System.Drawing.Size(390, 23);
            this.p_progress.TabIndex = 0;
            // 
            // t_status
            // 
            this.t_status.AutoSize = true;
            this.t_status.Location = new System.Drawing.Point(30, 8);
            this.t_status.Name = "t_status";
            this.t_status.Size = new System.Drawing.Size(105, 13);
            this.t_status.TabIndex = 1;
            this.t_status.Text = "Initializing Installation";
            // 
            // b_close
            // 
            this.b_close.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.b_close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_close.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.b_close.Location = new System.Drawing.Point(316, 57);
            this.b_close.Name = "b_close";
            this.b_close.Size = new System.Drawing.Size(85, 23);
            this.b_close.TabIndex = 2;
            this.b_close.Text = "Close";
            this.b_close.UseVisualStyleBackColor = false;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // picture_load
            // 
            this.picture_load.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picture_load.Image = ZalsaLia.Properties.Resources.loader;
            this.picture_load.InitialImage = ((System.Drawing.Image)(resources.GetObject("picture_load.InitialImage")));
            this.picture_load.Location = new System.Drawing.Point(12, 8);
            this.picture_load.Name = "picture_load";
            this.picture_load.Size = new System.Drawing.Size(18, 17);
            this.picture_load.TabIndex = 3;
            this.picture_load.TabStop = false;
            // 
            // Installer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 87);
            this.Controls.Add(this.picture_load);
            this.Controls.Add(this.b_close);
            this.Controls.Add(this.t_status);
            this.Controls.Add(this.p_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Installer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formClosed);
            this.Shown += new System.EventHandler(this.Installer_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picture_load)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar p_progress;
        private System.Windows.Forms.Label t_status;
        private System.Windows.Forms.Button b_close;
        private System.Windows.Forms.PictureBox picture_load;
    }
}

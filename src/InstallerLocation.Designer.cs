namespace ZalsaLia
{
    partial class InstallerLocation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerLocation));
            this.b_cancel = new System.Windows.Forms.Button();
            this.b_install = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.b_install_loc = new System.Windows.Forms.Button();
            this.t_install_folder = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancel
            // 
            this.b_cancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.b_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_cancel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancel.Location = new System.Drawing.Point(15, 373);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(109, 23);
            this.b_cancel.TabIndex = 9;
            this.b_cancel.Text = "Cancel";
            this.b_cancel.UseVisualStyleBackColor = false;
            this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
            // 
            // b_install
            // 
            this.b_install.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.b_install.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_install.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_install.Location = new System.Drawing.Point(388, 373);
            this.b_install.Name = "b_install";
            this.b_install.Size = new System.Drawing.Size(103, 23);
            this.b_install.TabIndex = 8;
            this.b_install.Text = "Install ->";
            this.b_install.UseVisualStyleBackColor = false;
            this.b_install.Click += new System.EventHandler(this.b_install_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Choose installation location";
            // 
            // b_install_loc
            // 
            this.b_install_loc.Enabled = false;
            this.b_install_loc.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_install_loc.Image = ((System.Drawing.Image)(resources.GetObject("b_install_loc.Image")));
            this.b_install_loc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_install_loc.Location = new System.Drawing.Point(14, 341);
            this.b_install_loc.Name = "b_install_loc";
            this.b_install_loc.Size = new System.Drawing.Size(110, 23);
            this.b_install_loc.TabIndex = 15;
            this.b_install_loc.Text = "Install Location";
            this.b_install_loc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_install_loc.UseVisualStyleBackColor = true;
            this.b_install_loc.Click += new System.EventHandler(this.b_install_loc_Click);
            // 
            // t_install_folder
            // 
            this.t_install_folder.Enabled = false;
            this.t_install_folder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_install_folder.Location = new System.Drawing.Point(131, 342);
            this.t_install_folder.Name = "t_install_folder";
            this.t_install_folder.Size = new System.Drawing.Size(360, 21);
            this.t_install_folder.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 66);
            this.panel1.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(285, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Choose the desired install location. Click Install to continue.";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.textBox1.Location = new System.Drawing.Point(15, 76);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(476, 259);
            this.textBox1.TabIndex = 20;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // InstallerLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 408);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.t_install_folder);
            this.Controls.Add(this.b_install_loc);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.b_install);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallerLocation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalsaVel - Setup";
            this.Load += new System.EventHandler(this.location_load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_install;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_install_loc;
        private System.Windows.Forms.TextBox t_install_folder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
    }
}

namespace ZalsaLia
{
    partial class InstallerOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerOptions));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_cancel = new System.Windows.Forms.Button();
            this.b_install = new System.Windows.Forms.Button();
            this.radio_standard = new System.Windows.Forms.RadioButton();
            this.radio_custom = new System.Windows.Forms.RadioButton();
            this.install_type_group = new System.Windows.Forms.Panel();
            this.tree_option = new System.Windows.Forms.TreeView();
            this.t_space_required = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.install_type_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Choose the desired installation type. Click Install to continue.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Choose installation type";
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
            this.panel1.TabIndex = 20;
            // 
            // b_cancel
            // 
            this.b_cancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.b_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_cancel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cancel.Location = new System.Drawing.Point(15, 373);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(109, 23);
            this.b_cancel.TabIndex = 22;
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
            this.b_install.TabIndex = 21;
            this.b_install.Text = "Install ->";
            this.b_install.UseVisualStyleBackColor = false;
            this.b_install.Click += new System.EventHandler(this.b_install_Click);
            // 
            // radio_standard
            // 
            this.radio_standard.AutoSize = true;
            this.radio_standard.Checked = true;
            this.radio_standard.Location = new System.Drawing.Point(3, 3);
            this.radio_standard.Name = "radio_standard";
            this.radio_standard.Size = new System.Drawing.Size(121, 17);
            this.radio_standard.TabIndex = 23;
            this.radio_standard.TabStop = true;
            this.radio_standard.Text = "Standard Installation";
            this.radio_standard.UseVisualStyleBackColor = true;
            this.radio_standard.CheckedChanged += new System.EventHandler(this.radio_standard_CheckedChanged);
            // 
            // radio_custom
            // 
            this.radio_custom.AutoSize = true;
            this.radio_custom.Location = new System.Drawing.Point(3, 27);
            this.radio_custom.Name = "radio_custom";
            this.radio_custom.Size = new System.Drawing.Size(113, 17);
            this.radio_custom.TabIndex = 24;
            this.radio_custom.Text = "Custom Installation";
            this.radio_custom.UseVisualStyleBackColor = true;
            this.radio_custom.CheckedChanged += new System.EventHandler(this.radio_custom_CheckedChanged);
            // 
            // install_type_group
            // 
            this.install_type_group.Controls.Add(this.radio_standard);
            this.install_type_group.Controls.Add(this.radio_custom);
            this.install_type_group.Location = new System.Drawing.Point(15, 72);
            this.install_type_group.Name = "install_type_group";
            this.install_type_group.Size = new System.Drawing.Size(125, 50);
            this.install_type_group.TabIndex = 25;
            // 
            // tree_option
            // 
            this.tree_option.CheckBoxes = true;
            this.tree_option.Location = new System.Drawing.Point(15, 128);
            this.tree_option.Name = "tree_option";
            this.tree_option.Size = new System.Drawing.Size(476, 212);
            this.tree_option.TabIndex = 26;
            this.tree_option.Visible = false;
            this.tree_option.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.node_AfterCheck);
            // 
            // t_space_required
            // 
            this.t_space_required.AutoSize = true;
            this.t_space_required.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.t_space_required.Location = new System.Drawing.Point(15, 350);
            this.t_space_required.Name = "t_space_required";
            this.t_space_required.Size = new System.Drawing.Size(149, 13);
            this.t_space_required.TabIndex = 27;
            this.t_space_required.Text = "Disk space required: 50,32Mb";
            this.t_space_required.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InstallerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 408);
            this.Controls.Add(this.t_space_required);
            this.Controls.Add(this.tree_option);
            this.Controls.Add(this.install_type_group);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.b_install);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallerOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalsaVel - Setup";
            this.Load += new System.EventHandler(this.option_load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.install_type_group.ResumeLayout(false);
            this.install_type_group.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_install;
        private System.Windows.Forms.RadioButton radio_standard;
        private System.Windows.Forms.RadioButton radio_custom;
        private System.Windows.Forms.Panel install_type_group;
        private System.Windows.Forms.TreeView tree_option;
        private System.Windows.Forms.Label t_space_required;
    }
}

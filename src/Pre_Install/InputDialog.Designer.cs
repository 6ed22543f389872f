namespace ZalsaLia.Pre_Install
{
    partial class InputDialog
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
            this.t_description = new System.Windows.Forms.Label();
            this.t_input = new System.Windows.Forms.TextBox();
            this.b_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // t_description
            // 
            this.t_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_description.Location = new System.Drawing.Point(12, 9);
            this.t_description.Name = "t_description";
            this.t_description.Size = new System.Drawing.Size(319, 49);
            this.t_description.TabIndex = 0;
            this.t_description.Text = "Please input the required information, also this is a placeholder";
            // 
            // t_input
            // 
            this.t_input.Location = new System.Drawing.Point(15, 50);
            this.t_input.Name = "t_input";
            this.t_input.Size = new System.Drawing.Size(316, 20);
            this.t_input.TabIndex = 1;
            // 
            // b_ok
            // 
            this.b_ok.Location = new System.Drawing.Point(106, 76);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(130, 27);
            this.b_ok.TabIndex = 2;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            this.b_ok.Click += new System.EventHandler(this.b_ok_Click);
            // 
            // InputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 112);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.t_input);
            this.Controls.Add(this.t_description);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InputDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label t_description;
        private System.Windows.Forms.TextBox t_input;
        private System.Windows.Forms.Button b_ok;

        /// <summary>
        /// Set return value here.
        /// </summary>
        public string inputReturn { get; set; }
    }
}

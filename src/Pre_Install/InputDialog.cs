/*
 * Modal one-line prompt whose title and description come from the caller; OK closes it with
 * DialogResult.OK only when text was entered, leaving that text in inputReturn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalsaLia.Pre_Install
{
    public partial class InputDialog : Form
    {
        public InputDialog(string title, string description)
        {
            InitializeComponent();

            this.Text = title;
            this.t_description.Text = description;
        }

        private void b_ok_Click(object sender, EventArgs e)
        {
            if (t_input.Text == "")
            {
                // Empty input tints the description and keeps the dialog open.
                t_description.BackColor = Color.PaleVioletRed;
                return;
            }
            this.inputReturn = t_input.Text;
            DialogResult = DialogResult.OK;
            this.Close();

        }
    }
}

/*
 * Lets the user choose which install options to run, then hands them to the Installer dialog. On
 * Load, the option objects are created and grouped into a two-level tree: one node per
 * OptionGroupEnum value that has options, with its options beneath. The standard selection is then
 * applied. Every check change recomputes the download size on a background thread. Install
 * collects the checked options, calls PreInstall on each, hides this form and shows Installer
 * modally.
 */
using ZalsaLia.Options;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ZalsaLia
{
    public partial class InstallerOptions : Form
    {

        /// <summary>
        /// Filled once by SetupKeys and read by SetupNodeTree, so the order of those two calls in
        /// option_load matters.
        /// </summary>
        private List<IOption> OptionList = new List<IOption>();
        /// <summary>
        /// Set while node_AfterCheck runs, because changing Checked in code raises AfterCheck again
        /// for every node it touches.
        /// </summary>
        private bool tree_node_locked;

        private string string_required_space = "Disk space required: ";

        /// <summary>
        /// Running total in bytes, written only inside the lock below.
        /// </summary>
        private double FileSizeOnDisk;
        private readonly object file_size_lock = new object();

        public InstallerOptions()
        {
            InitializeComponent();
        }

        private void radio_custom_CheckedChanged(object sender, EventArgs e)
        {
            tree_option.Show();
        }

        private void option_load(object sender, EventArgs e)
        {
            SetupKeys();
            SetupNodeTree();

            CheckStandardOptions();
        }

        private void update_file_size()
        {
            Thread task = new Thread(() => {
                Thread.CurrentThread.IsBackground = true;
                // One sum at a time: each run resets the shared total, and the last run reads
                // the tree after the last change.
                lock (file_size_lock)
                {
                    FileSizeOnDisk = 0;
                    // Only two levels are read, group and then option, which is the depth
                    // SetupNodeTree builds.
                    foreach(TreeNode node in tree_option.Nodes)
                    {
                        foreach(TreeNode optionnode in node.Nodes)
                        {
                            // Only AbstractGeneralOption tags count, so other IOption types add
                            // nothing to the total.
                            if (optionnode.Checked && optionnode.Tag is AbstractGeneralOption)
                            {
                                FileSizeOnDisk += (optionnode.Tag as IOption).GetDownloadSize();
                            }
                        }
                    }
                    // Converts bytes to megabytes rounded to two places: 52,428,800 bytes gives
                    // 50MB.
                    string required_space_pretty = string_required_space + Math.Round(FileSizeOnDisk / 1024 / 1024,2).ToString()+"MB";
                    // The sum runs on a worker thread, so the label is set through Invoke on the
                    // UI thread.
                    if (t_space_required.InvokeRequired)
                    {
                        t_space_required.Invoke((MethodInvoker)(() => t_space_required.Text = required_space_pretty));
                    }
                    else
                    {
                        t_space_required.Text = required_space_pretty;
                    }
                }
            });

            task.Start();
        }

        private void CheckStandardOptions()
        {
            foreach (TreeNode node in tree_option.Nodes)
            {
                // Group nodes carry their enum value as Tag, while option nodes carry the IOption.
                if (node.Tag != null && node.Tag is OptionGroupEnum)
                {
                    switch ((OptionGroupEnum)node.Tag)
                    {
                        // Prerequisites, GalsaVel, Applications and Integrations are checked, and
                        // any other group is cleared.
                        case OptionGroupEnum.Prerequisites:
                            CheckAllChildNodes(node, true);
                            break;
                        case OptionGroupEnum.GalsaVel:
                            CheckAllChildNodes(node, true);
                            break;
                        case OptionGroupEnum.Applications:
                            CheckAllChildNodes(node, true);
                            break;
                        case OptionGroupEnum.Integrations:
                            CheckAllChildNodes(node, true);
                            break;
                        default:
                            CheckAllChildNodes(node, false);
                            break;
                    }
                }
            }

            // Called once here, although each Checked change above also reaches node_AfterCheck
            // and starts its own run.
            update_file_size();
        }


        private void b_install_Click(object sender, EventArgs e)
        {
            List<IOption> selectedOptions = new List<IOption>();
            foreach (TreeNode node in tree_option.Nodes)
            {
                // The group's own Checked state is not consulted, so a checked option under an
                // unchecked group is still included.
                selectedOptions.AddRange(GetSelectedOptions(node));
            }

            //Prerun function for the options
            foreach (IOption opt in selectedOptions)
            {
                // PreInstall runs for every selected option before any Deploy starts.
                opt.PreInstall();
            }

            this.Hide();

            Installer installer = new Installer(selectedOptions);
            // ShowDialog blocks this handler for as long as Installer is open.
            installer.ShowDialog();
        }


        private List<IOption> GetSelectedOptions(TreeNode node)
        {
            List<IOption> optionsReturn = new List<IOption>();

                foreach (TreeNode childnode in node.Nodes)
                {
                    if (childnode.Checked == true)
                    {
                        if (childnode.Tag != null && childnode.Tag is IOption)
                        {
                            optionsReturn.Add(childnode.Tag as IOption);
                        }
                    }
                    // The recursion would reach deeper levels, though SetupNodeTree builds only
                    // two.
                    if (childnode.Nodes.Count > 0)
                        optionsReturn.AddRange(GetSelectedOptions(childnode));
                }
            return optionsReturn;
        }

        private void SetupKeys()
        {
            // This order sets the order of nodes within each group, and therefore the install
            // order.
            OptionList.Add(new OptionJava());
            OptionList.Add(new OptionNet());
            OptionList.Add(new OptionMariaDB());
            OptionList.Add(new OptionAuto());
            OptionList.Add(new OptionPos());
            OptionList.Add(new OptionCloud());
        }


        private void SetupNodeTree()
        {
            foreach (OptionGroupEnum group in Enum.GetValues(typeof(OptionGroupEnum)))
            {
                TreeNode node = new TreeNode(group.ToString());
                node.Tag = group;
                foreach (IOption opt in OptionList)
                {
                    if (opt.Group == group)
                    {
                        TreeNode tr = new TreeNode(opt.PrettyName);
                        tr.Tag = opt;
                        node.Nodes.Add(tr);
                    }
                }

                // A group with no options gets no node at all.
                if (node.Nodes.Count > 0)
                    tree_option.Nodes.Add(node);
            }

        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // The starting node is set too, not only its descendants.
            treeNode.Checked = nodeChecked;
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }


        private void node_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (tree_node_locked == true) // Prevent calling logic while executing the logic
                return;

            tree_node_locked = true;  // set the lock

            // Unknown marks a change made in code. Only clicks or key presses cascade to child
            // nodes, so checking a group checks all of its options.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    /* Calls the CheckAllChildNodes method, passing in the current 
                    Checked value of the TreeNode whose checked state changed. */
                    Console.WriteLine(e.Node.Checked);
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }

            // This also runs for changes made in code; the lock in update_file_size makes
            // concurrent runs finish one after another.
            update_file_size();

            tree_node_locked = false; // set the lock back to off
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radio_standard_CheckedChanged(object sender, EventArgs e)
        {
            tree_option.Hide();
            // Runs on every change of the standard radio, including when it is unchecked because
            // custom was picked. Switching to custom therefore also resets the tree to the
            // standard selection.
            CheckStandardOptions();
        }
    }
}

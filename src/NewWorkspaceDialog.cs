/*
 * Builds a fixed-size modal form that asks for a name, a folder and a device. The same form serves
 * to create a workspace or to add a project, as Setup.isCreateProject selects. The caller reads
 * the public fields once the dialog returns OK, and the OK handler refuses an empty name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaltaTor.MicomTool.Messaging;
using CaltaTor.MicomTool.RfpSetup;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Name, folder and device of a new workspace or project.
    /// </summary>
    public class NewWorkspaceDialog : Form
    {
        public TextBox textBoxName = new TextBox();
        public TextBox textBoxFolder = new TextBox();
        public ComboBox comboBoxDevice = new ComboBox();
        public Button buttonOk = new Button();

        public NewWorkspaceDialog()
        {
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(300, 110) };
            Text = Setup.isCreateProject ? "Add A Project" : "Create New Workspace";
            ClientSize = new Size(390, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            string[] labels = { "Name:", "Folder:", "Device:" };
            Control[] fields = { textBoxName, textBoxFolder, comboBoxDevice };
            // Rows sit 30 pixels apart. For Device, i is 2, so its label is at y 75 and its list
            // at y 72.
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + 30 * i), AutoSize = true });
                fields[i].SetBounds(80, 12 + 30 * i, 295, 22);
                Controls.Add(fields[i]);
            }
            textBoxFolder.Text = Path.GetDirectoryName(Setup.rwsPath);
            comboBoxDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            // The list joins the device names of every plug-in, in plug-in order. Setting
            // SelectedIndex to 0 needs at least one name, because setting it on an empty list
            // throws.
            foreach (IFlashPlugin plugin in Setup.plugins)
            {
                comboBoxDevice.Items.AddRange(plugin.DeviceNames);
            }
            comboBoxDevice.SelectedIndex = 0;
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(215, 110);
            // OK has no DialogResult of its own, so the click handler decides whether the form
            // closes. Cancel closes directly through its DialogResult.
            buttonOk.Click += buttonOk_Click;
            Controls.Add(buttonOk);
            Controls.Add(cancel);
            AcceptButton = buttonOk;
            CancelButton = cancel;
        }

        /// <summary>
        /// An empty name is refused and the dialog stays.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A name of spaces alone counts as empty, but a name that passes keeps its spaces,
            // since only the check trims. Setting DialogResult closes the modal form.
            if (textBoxName.Text.Trim().Length == 0)
            {
                SimpleFrame.Instance.MessageBoxShow("Enter a name.", FlashMessageResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

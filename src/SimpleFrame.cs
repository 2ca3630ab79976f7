/*
 * Carries out jobs from the main window's menus and shows every message box of the program through
 * one instance. MessageBoxShow turns messages into Output lines in script mode. The file and
 * workspace handlers change Setup's workspace, tree and configuration in place and keep them in
 * step with each other. Closing saves the workspace unless Setup.isNotsaveProject is set. The
 * unique-code settings edited here are later read by Setup.UpdateUcpHexaFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaltaTor.Licensing;
using CaltaTor.MicomTool.ComponentModel.Command;
using CaltaTor.MicomTool.Messaging;
using CaltaTor.MicomTool.Projects;
using CaltaTor.MicomTool.RfpSetup;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Menu jobs that the main window hands on, and the program's one message box.
    /// </summary>
    public class SimpleFrame
    {
        private static SimpleFrame _instance;

        /// <summary>
        /// The instance is created on first use and then reused.
        /// </summary>
        public static SimpleFrame Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SimpleFrame();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Shows a message box; in script mode writes the message to the output and the log instead.
        /// </summary>
        public DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // In script mode the answer is OK for every button set, so a YesNo question never gets
            // Yes.
            if (Setup.isScriptMode)
            {
                Setup.Output(caption + ": " + text);
                return DialogResult.OK;
            }
            Setup.focusChgFlg = true;
            try
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            finally
            {
                // The finally clears the flag even when MessageBox.Show throws.
                Setup.focusChgFlg = false;
            }
        }

        public void freewareCautionDisplay()
        {
            if (!LicenseCheck.IsLicenseInstalled())
            {
                MessageBoxShow("This is the free edition of Security: no licence is installed.",
                    FlashMessageResources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void SimpleFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Setup.isNotsaveProject)
            {
                // Saving disconnects from the device first; the save's result is not checked.
                Setup.SaveWorkspace(true);
            }
        }

        /// <summary>
        /// Asks for a program file and adds it to the active project.
        /// </summary>
        public bool FileOpenDialog(string initialDirectory)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Program files (*.hex;*.mot)|*.hex;*.mot|All files (*.*)|*.*";
                ofd.InitialDirectory = initialDirectory;
                // AddProgramFile runs only when the user picks a file.
                return ofd.ShowDialog() == DialogResult.OK && AddProgramFile(ofd.FileName);
            }
        }

        /// <summary>
        /// Adds a program file to the active project and its tree node; the first one becomes active.
        /// </summary>
        public bool AddProgramFile(string path)
        {
            Workspace wks = Setup.workspace;
            // The new file takes the next free index and the count goes up by one, so files keep
            // their add order.
            int id = wks.ProgramNum;
            wks.ProgramFiles[id] = path;
            wks.project[wks.activeProjectId].IsUserBoot[id] = false;
            wks.ProgramNum = id + 1;
            // The node is added under the active project's node; this assumes the tree's project
            // order matches the workspace's project order, as FillTree builds it.
            Setup.treeView.Nodes[0].Nodes[wks.activeProjectId].Nodes.Add(Setup.NewProgramNode(path, false, id == 0));
            // Only the first file added to a project becomes active, and it becomes the program
            // file of the RT or non-RT path.
            if (id == 0)
            {
                wks.ActiveProgramId = 0;
                if (Setup.isRtDevice)
                {
                    Setup.rtProgramFileUserData = path;
                }
                else
                {
                    Setup.fpConf.PropertyHolder.HexaFileName = path;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates a new workspace and opens it, or with Setup.isCreateProject, adds a new project to the
        /// open workspace.
        /// </summary>
        public void createNewWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (NewWorkspaceDialog dialog = new NewWorkspaceDialog())
            {
                if (dialog.ShowDialog(MainFrame.Instance) != DialogResult.OK)
                {
                    return;
                }
                string folder = dialog.textBoxFolder.Text.Trim();
                string name = dialog.textBoxName.Text.Trim();
                string device = (string)dialog.comboBoxDevice.SelectedItem;
                string projectPath = Path.Combine(folder, name + ".rpj");
                string wksPath = Path.Combine(folder, name + ".rws");
                try
                {
                    Directory.CreateDirectory(folder);
                    // In this branch the new project is added to the open workspace and shown in
                    // the tree but not made active, and no workspace is opened.
                    if (Setup.isCreateProject)
                    {
                        ProjectManage project = new ProjectManage { projectPath = projectPath, deviceName = device };
                        Project.WriteProject(project);
                        Setup.workspace.project[Setup.workspace.projectNum++] = project;
                        Setup.treeView.Nodes[0].Nodes.Add(Setup.NewProjectNode(project, false));
                        return;
                    }
                    // The current workspace is saved and disconnected before a new one is written
                    // and opened.
                    Setup.SaveWorkspace(true);
                    Setup.CreateWorkspace(wksPath, projectPath, device);
                }
                catch (Exception ex)
                {
                    // A folder or file that cannot be written leaves the current workspace open.
                    MessageBoxShow(ex.Message, FlashMessageResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!WelcomeDialog.Instance.StartWorkspace(wksPath))
                {
                    // If the new workspace cannot be started, the program exits without saving,
                    // because the previous workspace has already been saved.
                    Setup.isNotsaveProject = true;
                    Application.Exit();
                }
            }
        }

        public void versionInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VersionDialog.Instance.ShowDialog(MainFrame.Instance);
        }

        public void importLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Licence files (*.lic)|*.lic|All files (*.*)|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ImportLicenseFile(ofd.FileName);
                }
            }
        }

        /// <summary>
        /// Hands a licence file to the licence check and tells the user its answer.
        /// </summary>
        public bool ImportLicenseFile(string path)
        {
            bool isAccepted = LicenseCheck.ImportLicense(path);
            MessageBoxShow(isAccepted ? "The licence was imported." : "The licence file was refused: " + path,
                isAccepted ? FlashMessageResources.Succeed : FlashMessageResources.Error, MessageBoxButtons.OK,
                isAccepted ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            return isAccepted;
        }

        public void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setup.outputBox.Copy();
        }

        public void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setup.outputBox.Select(0, Setup.outputBox.TextLength);
        }

        public void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setup.outputBox.Clear();
        }

        public void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    SaveOutput(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the output panel's text to a file.
        /// </summary>
        public void SaveOutput(string path)
        {
            try
            {
                // Output writes \n; converting the line ends lets the file use the platform's own
                // line breaks.
                File.WriteAllText(path, Setup.outputBox.Text.Replace("\n", Environment.NewLine));
            }
            catch (Exception ex)
            {
                MessageBoxShow(ex.Message, FlashMessageResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the unique code settings: on/off, address and value.
        /// </summary>
        public void uniqueCodeProgrammingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertyHolder holder = Setup.fpConf.PropertyHolder;
            // Called before the dialog is filled from holder.Other.
            holder.GetBrowsePropertyOther();
            using (UniqueCodeDialog dialog = new UniqueCodeDialog())
            {
                dialog.checkBoxEnable.Checked = holder.Other.IsUniqueCode;
                dialog.textBoxAddress.Text = holder.Other.UniqueCodeAddress;
                dialog.textBoxValue.Text = holder.Other.UniqueCodeValue;
                if (dialog.ShowDialog(MainFrame.Instance) == DialogResult.OK)
                {
                    // Address and value are stored as trimmed text, without checks;
                    // UpdateUcpHexaFile parses them as hex later.
                    holder.Other.IsUniqueCode = dialog.checkBoxEnable.Checked;
                    holder.Other.UniqueCodeAddress = dialog.textBoxAddress.Text.Trim();
                    holder.Other.UniqueCodeValue = dialog.textBoxValue.Text.Trim();
                    CommandProcessor.UpdateSharedProperties();
                }
            }
            // For non-RT devices the holder is written back to the grid even when the dialog was
            // cancelled.
            if (!Setup.isRtDevice)
            {
                holder.SetBrowsePropertyOther();
            }
        }
    }
}

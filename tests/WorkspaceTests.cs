/*
 * Exercises the workspace tree of the main window. It covers creating and opening workspaces;
 * adding, removing and activating projects; adding, selecting and deleting program files; marking
 * user boot and data files; and switching to basic mode. Open writes three one-byte program files
 * and a workspace into a fresh folder and starts it. P builds paths in that folder, and Labels
 * reads node texts, where (*) marks what is active and (B) a user boot file. Context menu actions
 * go through Ui.Handler after Ui.Select picks the tree node, as a right click does.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using CaltaTor.MicomTool.RfpSetup;
using Xunit;

namespace Tests
{
    public class WorkspaceTests
    {
        /// <summary>
        /// This is the folder of the workspace under test, set by Open or directly by a test; P
        /// builds its paths.
        /// </summary>
        private static string dir;

        private static void Open(params string[] projects)
        {
            dir = Ui.NewFolder();
            foreach (string name in new[] { "a.hex", "b.hex", "c.hex" })
            {
                // Each file holds one byte at 0x100, so every program named in a project exists on
                // disk.
                Ui.Hex(Path.Combine(dir, name), 0x100, 1);
            }
            Assert.True(Ui.Start(Ui.Workspace(dir, projects)));
        }

        private static string[] Labels(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static TreeNode Root
        {
            // The workspace is the top node; projects are its children, and programs are theirs.
            get { return MainFrame.Instance.treeViewProject.Nodes[0]; }
        }

        private static string P(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void CreateNewWorkspaceRefusesAnEmptyNameThenOpensTheNewOne()
        {
            Ui.Run(() =>
            {
                Open("SIM-A");
                // The first OK is clicked with an empty name. The refusal leaves the dialog open,
                // so the timer calls OnDialog again and the second call fills in a name and a
                // device.
                bool clicked = false;
                Ui.OnDialog = form =>
                {
                    NewWorkspaceDialog dialog = (NewWorkspaceDialog)form;
                    if (clicked)
                    {
                        dialog.textBoxName.Text = "second";
                        dialog.comboBoxDevice.SelectedItem = "SIM-RT";
                    }
                    clicked = true;
                    dialog.buttonOk.PerformClick();
                };
                Ui.Click("createNewWorkspaceToolStripMenuItem");
                // Skip(1) passes over the start message.
                Assert.Equal(new[] { "Enter a name." }, Ui.Messages.Skip(1));
                // The new workspace is created in the current folder, named after the dialog text,
                // and becomes the open one.
                Assert.Equal(P("second.rws"), Root.ToolTipText);
                Assert.Equal(new[] { "second(*)" }, Labels(Root));
                Assert.Equal("SIM-RT", Setup.deviceName);
                Assert.Contains("device=SIM-RT", File.ReadAllText(P("second.rpj")));
            });
        }

        [Fact]
        public void AddAProjectAddsAnInactiveProjectThatIsSaved()
        {
            Ui.Run(() =>
            {
                Open("SIM-A");
                Ui.OnDialog = form =>
                {
                    ((NewWorkspaceDialog)form).textBoxName.Text = "added";
                    ((NewWorkspaceDialog)form).buttonOk.PerformClick();
                };
                // The project dialog is a NewWorkspaceDialog too; only the name is set.
                Ui.Handler("addAProjectToolStripMenuItem_Click");
                Assert.False(Setup.isCreateProject);
                // The new project has no (*), so p0 stays active, and the project count rises from
                // 1 to 2.
                Assert.Equal(new[] { "p0(*)", "added" }, Labels(Root));
                Assert.Equal(2, Setup.workspace.projectNum);
                // Closing writes the workspace file, which then lists added.rpj.
                MainFrame.Instance.Close();
                Assert.Contains("project=" + P("added.rpj"), File.ReadAllText(P("w.rws")));
            });
        }

        [Fact]
        public void OpenWorkspaceCancelKeepsTheCurrentOne()
        {
            Ui.Run(() =>
            {
                Open("SIM-A");
                string other = Ui.Workspace(Ui.NewFolder(), "SIM-RT");
                string answer = null;
                // answer is read when each dialog opens: null cancels the first one, and the path
                // of other is chosen in the second.
                Ui.OnDialog = form => Ui.ChooseFile(form, answer);
                Ui.Click("openWorkspaceToolStripMenuItem");
                Assert.Equal(P("w.rws"), Root.ToolTipText);
                answer = other;
                Ui.Click("openWorkspaceToolStripMenuItem");
                Assert.Equal(other, Root.ToolTipText);
                Assert.Equal("SIM-RT", Setup.deviceName);
            });
        }

        [Fact]
        public void ChangeActiveProjectLoadsItsDeviceOnlyWhileDisconnected()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex", "SIM-RT|b.hex(B)|c.hex");
                // The device is connected first; while connected, changing the active project
                // leaves the loaded device as it was.
                Ui.Click("connectToolStripMenuItem");
                TreeNode node = Ui.Select(P("p1.rpj"));
                Ui.Handler("changeAActiveProjectToolStripMenuItem_Click");
                Assert.Equal("SIM-A", Setup.deviceName);
                Ui.Click("disconnectToDeviceToolStripMenuItem");
                // The project node is double-clicked after disconnecting, which activates p1 and
                // loads its SIM-RT device.
                Ui.Handler("treeViewProject_NodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("SIM-RT", Setup.deviceName);
                Assert.True(Setup.isRtDevice);
                // b.hex carries the boot mark in p1, so it becomes the user boot file.
                Assert.Equal(P("b.hex"), Setup.rtProgramFileUserBoot);
                Assert.Equal(new[] { "p0", "p1(*)" }, Labels(Root));
                Assert.Equal(new[] { "a.hex" }, Labels(Root.Nodes[0]));
                Assert.Equal(new[] { "b.hex(B)(*)", "c.hex" }, Labels(Root.Nodes[1]));
                // The workspace file on disk still reads active=0 after the change.
                Assert.Contains("active=0", File.ReadAllText(P("w.rws")));
            });
        }

        [Fact]
        public void RemoveThisProjectKeepsTheActiveProjectByPath()
        {
            Ui.Run(() =>
            {
                dir = Ui.NewFolder();
                string wks = Ui.Workspace(dir, "SIM-A", "SIM-A", "SIM-RT");
                // The third project, p2, is made active before the start.
                File.WriteAllText(wks, File.ReadAllText(wks).Replace("active=0", "active=2"));
                Assert.True(Ui.Start(wks));
                Ui.Select(P("p0.rpj"));
                // Removing p0 shifts the indexes down: active id 2 becomes 1, while the active
                // path stays p2.rpj.
                Ui.Handler("removeThisProjectToolStripMenuItem_Click");
                Assert.Equal(2, Setup.workspace.projectNum);
                Assert.Equal(1, Setup.workspace.activeProjectId);
                Assert.Equal(P("p2.rpj"), Setup.workspace.ActiveProjectPath);
                Assert.Equal(new[] { "p1", "p2(*)" }, Labels(Root));
            });
        }

        [Fact]
        public void AddSelectAndDeleteProgramFiles()
        {
            Ui.Run(() =>
            {
                Open("SIM-A");
                Ui.OnDialog = form => Ui.ChooseFile(form, P("a.hex"));
                Ui.Select(P("p0.rpj"));
                Ui.Handler("addAProgramFileToolStripMenuItem_Click");
                Ui.OnDialog = form => Ui.ChooseFile(form, P("b.hex"));
                Ui.Handler("addAProgramFileToolStripMenuItem_Click");
                // The first program added to a project becomes its active program; the second is
                // added unmarked.
                Assert.Equal(new[] { "a.hex(*)", "b.hex" }, Labels(Root.Nodes[0]));
                Assert.Equal(P("a.hex"), Setup.fpConf.PropertyHolder.HexaFileName);

                Ui.Select(P("b.hex"));
                Ui.Handler("selectAProgramFileToolStripMenuItem_Click");
                Assert.Equal(new[] { "a.hex", "b.hex(*)" }, Labels(Root.Nodes[0]));
                Assert.Equal(P("b.hex"), Setup.fpConf.PropertyHolder.HexaFileName);

                // A program whose file was deleted is not selected: the active program and the
                // setup's program file stay b.hex.
                File.Delete(P("a.hex"));
                Ui.Select(P("a.hex"));
                Ui.Handler("selectAProgramFileToolStripMenuItem_Click");
                Assert.Equal(new[] { "a.hex", "b.hex(*)" }, Labels(Root.Nodes[0]));
                Assert.Equal(P("b.hex"), Setup.fpConf.PropertyHolder.HexaFileName);

                // The selected node is still a.hex, so it is the one deleted; b.hex moves to index
                // 0 and stays active.
                Ui.Handler("deleteAProgramFileToolStripMenuItem_Click");
                Assert.Equal(new[] { "b.hex(*)" }, Labels(Root.Nodes[0]));
                Assert.Equal(0, Setup.workspace.ActiveProgramId);
                Assert.Equal(P("b.hex"), Setup.workspace.ActiveProgramPath);
            });
        }

        [Fact]
        public void UserBootAreaMarksTheFileAndSurvivesARestart()
        {
            Ui.Run(() =>
            {
                Open("SIM-RT|a.hex|b.hex|c.hex");
                // Both b.hex and a.hex get the user boot mark; the last one marked is the setup's
                // user boot file.
                Ui.Select(P("b.hex"));
                Ui.Handler("userBootAreaToolStripMenuItem_Click");
                Ui.Select(P("a.hex"));
                Ui.Handler("userBootAreaToolStripMenuItem_Click");
                Assert.Equal(P("a.hex"), Setup.rtProgramFileUserBoot);
                // a.hex is still selected, so it also becomes the user data file.
                Ui.Handler("userDataAreaToolStripMenuItem_Click");
                Assert.Equal(P("a.hex"), Setup.rtProgramFileUserData);
                Ui.Select(P("c.hex"));
                Ui.Handler("selectAProgramFileToolStripMenuItem_Click");
                Ui.Select(P("a.hex"));
                // Deleting a.hex, the file with both marks, leaves b.hex marked (B) and c.hex
                // active.
                Ui.Handler("deleteAProgramFileToolStripMenuItem_Click");
                Assert.Equal(new[] { "b.hex(B)", "c.hex(*)" }, Labels(Root.Nodes[0]));
                Assert.True(Setup.workspace.GetIsUserBoot(P("b.hex")));
                MainFrame.Instance.Close();

                // Starting again from the saved workspace keeps the labels; the user data file is
                // then c.hex, the active program.
                Assert.True(Ui.Start(P("w.rws")));
                Assert.Equal(new[] { "b.hex(B)", "c.hex(*)" }, Labels(Root.Nodes[0]));
                Assert.Equal(P("c.hex"), Setup.rtProgramFileUserData);
            });
        }

        [Fact]
        public void ChangeToBasicModeRewritesAndReopensTheWorkspace()
        {
            Ui.Run(() =>
            {
                Open("SIM-RT");
                // While connected, the mode change is refused with a message and full mode stays.
                Ui.Click("connectToolStripMenuItem");
                Ui.Handler("changeBasicModeToolStripMenuItem_Click");
                Assert.Contains(CaltaTor.MicomTool.Messaging.FlashMessageResources.CannotOperationAtConnecting, Ui.Messages);
                Assert.False(Setup.IsBasicMode);
                Ui.Click("disconnectToDeviceToolStripMenuItem");
                // This time the change goes through the menu item after disconnecting.
                Ui.Click("changeBasicModeToolStripMenuItem");
                Assert.True(Setup.IsBasicMode);
                // The workspace file is rewritten with mode=basic.
                Assert.Contains("mode=basic", File.ReadAllText(P("w.rws")));
                Ui.Click("connectToolStripMenuItem");
                // In basic mode, once connected, the program menu item is enabled.
                Assert.True(Ui.Field<ToolStripItem>("programToolStripMenuItem").Enabled);
            });
        }
    }
}

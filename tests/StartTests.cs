/*
 * Checks how the program starts through Ui.Start, which calls Setup.LoadSetup as the program's
 * entry does. It covers a start with no workspace, a start with a workspace of several projects,
 * starts with broken input, and how closing writes the settings back. Each test inspects the main
 * window's project tree, property grids, tool strip, output panel and menu flags, or the files on
 * disk.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using CaltaTor.MicomTool.RfpSetup;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void NoArgumentCreatesAndOpensTheDefaultWorkspace()
        {
            Ui.Run(() =>
            {
                // Ui points XDG_CONFIG_HOME at Root/config, so the default workspace lives here;
                // deleting it makes the start create it anew.
                string config = Path.Combine(Ui.Root, "config", "CaltaTor", "MicomTool");
                if (Directory.Exists(config))
                {
                    Directory.Delete(config, true);
                }
                // An empty workspace argument selects the default workspace.
                Assert.True(Ui.Start(""));
                MainFrame m = MainFrame.Instance;
                Assert.True(m.Visible);
                Assert.Equal(Path.Combine(config, "Default.rws"), m.treeViewProject.Nodes[0].ToolTipText);
                // (*) marks the active project, here the default one on SIM-A.
                Assert.Equal("Default(*)", m.treeViewProject.Nodes[0].Nodes[0].Text);
                Assert.Contains("device=SIM-A", File.ReadAllText(Path.Combine(config, "Default.rpj")));
                Assert.Contains("Flash plug-in loaded: FlashSim.dll", Ui.Output);
                Assert.Contains(m.RFPtoolStrip.Items.Cast<ToolStripItem>(), i => i.Text == "Device: SIM-A");
                Assert.IsType<BasicProperty>(m.propertyGridFullStandard.SelectedObject);
                Assert.IsType<OtherProperty>(m.propertyGridFullCustom.SelectedObject);
                // At start, connecting is allowed while programming is not.
                Assert.True(MenuControl.IsMenuToolButtonValid[(int)MenuControl.MenuId.MENU_CONNECT]);
                Assert.False(MenuControl.IsMenuToolButtonValid[(int)MenuControl.MenuId.MENU_PROGRAM]);
                // Exactly one message box about the free edition appears at start.
                Assert.Single(Ui.Messages, t => t.Contains("free edition"));
            });
        }

        [Fact]
        public void WorkspaceArgumentShowsActiveAndUserBootMarks()
        {
            Ui.Run(() =>
            {
                string dir = Ui.NewFolder();
                // Only a.hex is written; b.hex and boot.hex do not exist on disk, yet the tree
                // still lists them.
                string wks = Ui.Workspace(dir, "SIM-A|a.hex|b.hex", "SIM-RT|boot.hex(B)");
                Ui.Hex(Path.Combine(dir, "a.hex"), 0, 1, 2);
                Assert.True(Ui.Start(wks));
                TreeNode root = MainFrame.Instance.treeViewProject.Nodes[0];
                Assert.Equal(new[] { "p0(*)", "p1" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "a.hex(*)", "b.hex" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // (B) marks a user boot file, which Ui.Workspace writes as program=...|boot.
                Assert.Equal("boot.hex(B)", root.Nodes[1].Nodes[0].Text);
                // The active project and its active program are bold; the other program is not.
                Assert.True(root.Nodes[0].NodeFont.Bold && root.Nodes[0].Nodes[0].NodeFont.Bold);
                Assert.False(root.Nodes[0].Nodes[1].NodeFont.Bold);
                // The active program of the active project becomes the setup's program file.
                Assert.Equal(Path.Combine(dir, "a.hex"), Setup.fpConf.PropertyHolder.HexaFileName);
            });
        }

        [Fact]
        public void UnreadableWorkspaceOrUnknownDeviceFailsTheStart()
        {
            Ui.Run(() =>
            {
                string dir = Ui.NewFolder();
                // The workspace names a project file that does not exist.
                File.WriteAllText(Path.Combine(dir, "bad.rws"), "mode=full\nactive=0\nproject=" + Path.Combine(dir, "missing.rpj") + "\n");
                Assert.False(Ui.Start(Path.Combine(dir, "bad.rws")));
                Assert.False(Ui.Start(Ui.Workspace(dir, "NO-SUCH-DEVICE")));
                // Each failed start leaves its own message box: one says the file cannot be read,
                // the other names the device.
                Assert.Contains(Ui.Messages, t => t.Contains("cannot be read"));
                Assert.Contains(Ui.Messages, t => t.Contains("NO-SUCH-DEVICE"));
            });
        }

        [Fact]
        public void ClosingSavesTheWorkspaceWithTheSettingsTabsEdits()
        {
            Ui.Run(() =>
            {
                string dir = Ui.NewFolder();
                string wks = Ui.Workspace(dir, "SIM-A");
                Assert.True(Ui.Start(wks));
                MainFrame m = MainFrame.Instance;
                // The tab of the grid being edited is selected first: the custom grid is edited,
                // then the standard one.
                m.tabControlProperty.SelectedIndex = 1;
                Ui.Edit(m.propertyGridFullCustom, "Read File", "read.mot");
                m.tabControlProperty.SelectedIndex = 0;
                // The value is entered as text, as the grid takes it, and is saved as -10.
                Ui.Edit(m.propertyGridFullStandard, "Offset (hex)", "-10");
                Assert.Equal("read.mot", Setup.fpConf.PropertyHolder.Other.ReadFile);
                // Closing writes the active project file and the workspace file.
                m.Close();
                string rpj = File.ReadAllText(Path.Combine(dir, "p0.rpj"));
                Assert.Contains("ReadFile=read.mot", rpj);
                Assert.Contains("OffsetValue=-10", rpj);
                Assert.Contains("project=" + Path.Combine(dir, "p0.rpj"), File.ReadAllText(wks));
            });
        }
    }
}

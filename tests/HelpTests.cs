/*
 * Drives the Help menu and the output panel's context menu of the main window through Ui. Each
 * test starts a one-project SIM-A workspace and, where a dialog opens, sets Ui.OnDialog to answer
 * it. It then clicks a menu item and checks the captured message boxes, the dialog's text or the
 * written file.
 */
using System.IO;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using Xunit;

namespace Tests
{
    public class HelpTests
    {
        [Fact]
        public void VersionDialogShowsTheProductAndItsVersion()
        {
            Ui.Run(() =>
            {
                Assert.True(Ui.Start(Ui.Workspace(Ui.NewFolder(), "SIM-A")));
                string text = null;
                Ui.OnDialog = form =>
                {
                    // The label is read before the click on OK, which closes the dialog.
                    text = ((VersionDialog)form).labelVersion.Text;
                    form.AcceptButton.PerformClick();
                };
                Ui.Click("versionToolStripMenuItem");
                Assert.Equal("Security Version " + typeof(MainFrame).Assembly.GetName().Version, text);
            });
        }

        [Fact]
        public void ImportLicenceRefusesTheFileAndCancelDoesNothing()
        {
            Ui.Run(() =>
            {
                string dir = Ui.NewFolder();
                Assert.True(Ui.Start(Ui.Workspace(dir, "SIM-A")));
                File.WriteAllText(Path.Combine(dir, "key.lic"), "LICENCE");
                string answer = null;
                Ui.OnDialog = form => Ui.ChooseFile(form, answer);
                Ui.Click("importLicenseToolStripMenuItem");
                // Answer is still null here, so the file dialog is cancelled and only the message
                // box shown at start is recorded.
                Assert.Single(Ui.Messages);
                answer = Path.Combine(dir, "key.lic");
                Ui.Click("importLicenseToolStripMenuItem");
                // Index 1 follows the start message: the file holding LICENCE is refused, and the
                // message names its full path.
                Assert.Equal("The licence file was refused: " + answer, Ui.Messages[1]);
            });
        }

        [Fact]
        public void OutputPanelCopySelectAllClearAndSave()
        {
            Ui.Run(() =>
            {
                string dir = Ui.NewFolder();
                Assert.True(Ui.Start(Ui.Workspace(dir, "SIM-A")));
                RichTextBox output = MainFrame.Instance.richTextBoxOutput;
                Ui.Click("selectAllToolStripMenuItem");
                // Carriage returns are stripped so that the selection's line ends compare equal
                // with Text.
                Assert.Equal(output.Text, output.SelectedText.Replace("\r", ""));
                Ui.Click("copyToolStripMenuItem");
                Assert.Equal(output.Text, Clipboard.GetText().Replace("\r", ""));
                Ui.OnDialog = form => Ui.ChooseFile(form, Path.Combine(dir, "output.txt"));
                Ui.Click("saveToolStripMenuItem");
                // The saved file holds what the start printed, including the plug-in load line.
                Assert.Contains("Flash plug-in loaded: FlashSim.dll", File.ReadAllText(Path.Combine(dir, "output.txt")));
                Ui.Click("clearToolStripMenuItem");
                Assert.Equal("", output.Text);
            });
        }
    }
}

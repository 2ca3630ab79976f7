/*
 * Checks the merge of a SIM-RT project's program files into one S-record file. Merge writes Intel
 * HEX inputs into a fresh folder, starts a workspace that lists them, selects the project node and
 * calls the merge handler with the save dialog answered. The tests then read the message boxes,
 * where index 0 is the start message, and the merged file. The last test points native standard
 * output at a file to catch what the debug menu items make the add-in print.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using CaltaTor.MicomTool.Messaging;
using Xunit;

namespace Tests
{
    public class MergeTests
    {
        /// <summary>
        /// This is the folder of the last Merge call, kept so that a test can build paths such as
        /// f1.hex after the call returns.
        /// </summary>
        private static string dir;

        /// <summary>
        /// Merges the program files of a SIM-RT project into merged.mot, the save dialog answered as a user would.
        /// </summary>
        private static string Merge(params string[] files)
        {
            dir = Ui.NewFolder();
            string[] project = new string[files.Length + 1];
            project[0] = "SIM-RT";
            for (int i = 0; i < files.Length; i++)
            {
                // Programs are named f0.hex, f1.hex and so on in argument order, so an error about
                // the second argument names f1.hex.
                project[i + 1] = "f" + i + ".hex";
                File.WriteAllText(Path.Combine(dir, project[i + 1]), files[i]);
            }
            Assert.True(Ui.Start(Ui.Workspace(dir, string.Join("|", project))));
            // The project p0.rpj written by Ui.Workspace is selected first, as a right click does
            // before its context menu item.
            Ui.Select(Path.Combine(dir, "p0.rpj"));
            Ui.OnDialog = form => Ui.ChooseFile(form, Path.Combine(dir, "merged.mot"));
            Ui.Handler("mergeProgramFileToolStripMenuItem_Click");
            return Path.Combine(dir, "merged.mot");
        }

        private static string Hex(uint address, params byte[] data)
        {
            // The text is built through the scratch file part.hex in Ui.Root, which every call
            // overwrites; only the returned text is used.
            return File.ReadAllText(Ui.Hex(Path.Combine(Ui.Root, "part.hex"), address, data));
        }

        [Fact]
        public void MergeWritesOneSRecordFileWithBothFilesAndTheHeader()
        {
            Ui.Run(() =>
            {
                string merged = Merge(Hex(0x100, 1, 2), Hex(0xFF0000, 3));
                Assert.Equal(FlashMessageResources.MergeSucceed, Ui.Messages[1]);
                // S3 records carry a 4-byte address. In S307000001000102F4, the count 07, address
                // 00000100 and data 01 02 sum to 0x0B, whose ones' complement gives the checksum
                // F4. In S30600FF000003F7, the bytes sum to 0x108; the low byte 08 complements to
                // F7.
                Assert.Equal(new[] { "S01200005246505F4D65726765645F46696C6573", "S307000001000102F4", "S30600FF000003F7", "S70500000000FA" },
                    File.ReadAllLines(merged));
            });
        }

        [Fact]
        public void CollisionBadFileAndNoDataAreReported()
        {
            Ui.Run(() =>
            {
                // Both inputs put a byte at 0x100, so they collide.
                Merge(Hex(0x100, 1), Hex(0x100, 2));
                Assert.Equal(FlashMessageResources.MergeFailedCollision, Ui.Messages[1]);
            });
            Ui.Run(() =>
            {
                Merge(Hex(0x100, 1), "this is no program file\n");
                Assert.Equal(string.Format(FlashMessageResources.MergeFailedBadFile, Path.Combine(dir, "f1.hex")), Ui.Messages[1]);
            });
            Ui.Run(() =>
            {
                // This input has only the end-of-file record, so the merge has no data.
                Merge(":00000001FF\n");
                Assert.Equal(FlashMessageResources.MergeFailedNoData, Ui.Messages[1]);
            });
        }

        [Fact]
        public void DataOutsideTheAreasIsSavedOnlyWhenTheUserAgrees()
        {
            Ui.Run(() =>
            {
                // No is the answer to the confirmation about data outside the areas.
                Ui.Answer = DialogResult.No;
                string merged = Merge(Hex(0x00800000, 1));
                // After the start message, the confirmation is the only message, and declining it
                // leaves no merged file.
                Assert.Equal(new[] { FlashMessageResources.MergeConfirmAreaOver }, Ui.Messages.GetRange(1, Ui.Messages.Count - 1));
                Assert.False(File.Exists(merged));
            });
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        [Fact]
        public void DebugMenuAndRtControlCallsReachTheNativeAddIn()
        {
            string log = Path.Combine(Ui.NewFolder(), "stdout.txt");
            Ui.Run(() =>
            {
                Assert.True(Ui.Start(Ui.Workspace(Path.GetDirectoryName(log), "SIM-RT")));
                MainFrame m = MainFrame.Instance;
                m.Size = new System.Drawing.Size(700, 500);
                // The process's stdout (descriptor 1) is kept and the log is opened; 420 is octal
                // 644, read-write for the owner and read-only for others.
                int saved = dup(1), file = open(log, 0x41 /* O_WRONLY|O_CREAT */, 420);
                // From here on, whatever the add-in prints to stdout goes into the log instead of
                // the console.
                dup2(file, 1);
                foreach (string item in new[] { "addMenu", "addMenu", "disableMenu", "enablseMenu", "removeDeviceMenu", "displayToOutputPanel", "removeAllDeviceMenu" })
                {
                    Ui.Click(item + "ToolStripMenuItem");
                }
                // Stdout is restored and the log is closed before it is read, so that its writes
                // are complete.
                dup2(saved, 1);
                close(file);
                // The add-in reports the property tab control's size less the height of its tab
                // strip.
                string expected = string.Format("RT control {0}x{1}", m.tabControlProperty.Width, m.tabControlProperty.Height - m.tabControlProperty.ItemSize.Height);
                string text = File.ReadAllText(log);
                Assert.Contains("added Test Menu 2", text);
                Assert.Contains("disabled Test Menu 2", text);
                Assert.Contains("removed Test Menu 2", text);
                // Two adds and one remove leave one test menu.
                Assert.Contains("1 test menus, program file changed", text);
                Assert.Contains(expected, text);
                Assert.Contains("removed all 1 test menus", text);
            });
        }
    }
}

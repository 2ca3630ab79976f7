/*
 * Drives the main window's menus, tool buttons, handlers and command dispatcher on SIM-A and
 * SIM-RT projects of the simulated flash plug-in. It then checks output text, written files, menu
 * states and stored settings. Each test first calls Open, which sets the shared dir used by its
 * later paths.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using CaltaTor.MicomTool.RfpSetup;
using Xunit;
using MenuId = CaltaTor.MicomTool.RfpSetup.MenuControl.MenuId;

namespace Tests
{
    public class DeviceCommandTests
    {
        /// <summary>
        /// Holds the current test's folder. Each Open sets it anew.
        /// </summary>
        private static string dir;

        /// <summary>
        /// Opens a one-project workspace for the device with program files, and connects when asked.
        /// </summary>
        private static void Open(string project, bool connect)
        {
            dir = Ui.NewFolder();
            Ui.Hex(Path.Combine(dir, "a.hex"), 0x1000, 0x11, 0x22, 0x33);
            // 0xFF0000 lies in SIM-RT's User Boot Area (0x00FF0000 to 0x00FF1FFF), and 0x00800000
            // lies in no SIM-A area; later tests rely on both.
            Ui.Hex(Path.Combine(dir, "boot.hex"), 0xFF0000, 0x44);
            Ui.Hex(Path.Combine(dir, "out.hex"), 0x00800000, 0x55);
            Assert.True(Ui.Start(Ui.Workspace(dir, project)));
            if (connect)
            {
                Ui.Click("connectToolStripMenuItem");
            }
        }

        private static OtherProperty OtherTab
        {
            get
            {
                // Selecting tab 1 first makes the custom grid show the Other settings, and the
                // cast assumes the grid then holds an OtherProperty.
                MainFrame.Instance.tabControlProperty.SelectedIndex = 1;
                return (OtherProperty)MainFrame.Instance.propertyGridFullCustom.SelectedObject;
            }
        }

        private static bool Run(MenuId id)
        {
            // Calls the command dispatcher directly with the command's number and returns its
            // success, without going through a menu item.
            return MenuControl.OnCommandMenu((uint)id);
        }

        [Fact]
        public void SimADeviceCommandsRunOnTheStandInProgrammer()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex", true);
                OtherTab.ReadFile = Path.Combine(dir, "read.mot");
                foreach (string item in new[] { "blankCheckToolStripMenuItem", "programToolStripMenuItem", "verifyToolStripMenuItem",
                    "deviceChecksumToolStripMenuItem", "readToolStripMenuItem", "signatureToolStripMenuItem", "getFlashOptionsToolStripMenuItem" })
                {
                    Ui.Click(item);
                }
                Assert.Contains("All areas are blank.", Ui.Output);
                Assert.Contains("3 bytes programmed.", Ui.Output);
                Assert.Contains("3 bytes verified.", Ui.Output);
                // Code Flash spans 0x00000000 to 0x0003FFFF, which is 0x40000 bytes. Of these,
                // 0x3FFFD stay at 0xFF and three hold 0x11, 0x22 and 0x33, so the sum is 0x3FFFD *
                // 0xFF + 0x66.
                Assert.Contains("Code Flash: checksum 0x" + (0x3FFFD * 0xFF + 0x11 + 0x22 + 0x33).ToString("X8"), Ui.Output);
                // The S3 record reads: count 08 (3 data bytes + 5), address 00001000, data 112233,
                // then checksum 81. The checksum is the low byte of the complement of 0x7E, the
                // sum of the bytes before it.
                Assert.Contains("S3080000100011223381", File.ReadAllText(Path.Combine(dir, "read.mot")));
                Assert.Contains("Firmware version", Ui.Output);
                Assert.DoesNotContain("failed", Ui.Output);
                Assert.Equal(100, MainFrame.Instance.toolStripProgressBarFull.Value);

                // The flag reaches the device only through the Security command, which is why Read
                // is refused only after it.
                OtherTab.ProhibitRead = true;
                Ui.Click("securityToolStripMenuItem");
                Ui.Click("ReadToolStripButton");
                Assert.Contains("Read is prohibited", Ui.Output);
                Ui.Click("allErasetoolStripMenuItem");
                Ui.Click("blankCheckToolStripButton");
                // Disconnect runs from the button's MouseDown handler, and once disconnected the
                // Read command is expected to be disabled.
                Ui.Handler("disconnectToolStripButton_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Contains("Disconnected from SIM-A", Ui.Output);
                Assert.False(MenuControl.IsMenuToolButtonValid[(int)MenuId.MENU_READ]);
            });
        }

        [Fact]
        public void SimRtProgramsTheChosenUserDataAndUserBootFiles()
        {
            Ui.Run(() =>
            {
                Open("SIM-RT|a.hex|boot.hex(B)", true);
                // The user-data file starts as a.hex. Choosing boot.hex through the select handler
                // puts it in user boot and clears user data, so only its single byte is programmed
                // and verified.
                Assert.Equal(Path.Combine(dir, "a.hex"), Setup.rtProgramFileUserData);
                Ui.Click("programToolStripButton");
                Ui.Select(Path.Combine(dir, "boot.hex"));
                Ui.Handler("selectAProgramFileToolStripMenuItem_Click");
                Assert.Equal(Path.Combine(dir, "boot.hex"), Setup.rtProgramFileUserBoot);
                Assert.Equal("", Setup.rtProgramFileUserData);
                Ui.Click("programToolStripMenuItem");
                Ui.Click("verifyToolStripMenuItem");
                Assert.Contains("1 bytes verified.", Ui.Output);
                Assert.DoesNotContain("failed", Ui.Output);

                Setup.rtProgramFileUserBoot = "";
                // Raising Idle lets the menu state be recomputed, and with neither RT file set,
                // Program is expected to be disabled.
                Application.RaiseIdle(System.EventArgs.Empty);
                Assert.False(Ui.Field<ToolStripItem>("programToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void MenusFollowTheConnectionAndTheDevice()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex", false);
                bool[] valid = MenuControl.IsMenuToolButtonValid;
                // The test reads valid again after Connect without fetching it anew, so it expects
                // MenuControl to update this same array.
                Assert.True(valid[(int)MenuId.MENU_CONNECT] && valid[(int)MenuId.MENU_OUTPUTOFSFILE] && valid[(int)MenuId.MENU_ADVANCEDSETTING]);
                Assert.False(valid[(int)MenuId.MENU_ERASE] || valid[(int)MenuId.MENU_DISCONNECT]);
                Assert.False(Run(MenuId.MENU_ERASE));
                Ui.Click("connectToolStripButton");
                // SIM-A's plug-in does not list MENU_RUNPROGRAM as supported, so it stays off and
                // a direct Run reports that it is unavailable.
                Assert.False(valid[(int)MenuId.MENU_CONNECT] || valid[(int)MenuId.MENU_RUNPROGRAM]);
                Assert.True(valid[(int)MenuId.MENU_AUTOPROC] && valid[(int)MenuId.MENU_DISCONNECT]);
                Assert.True(Ui.Field<ToolStripItem>("autoprocedureToolStripButton").Enabled);
                Assert.False(Ui.Field<ToolStripItem>("addAProjectToolStripMenuItem").Enabled);
                Assert.False(Run(MenuId.MENU_RUNPROGRAM));
                Assert.Contains("RUNPROGRAM is not available for SIM-A.", Ui.Output);
            });
        }

        [Fact]
        public void ProgramNeedsErasedMemoryInsideTheAreas()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex|out.hex", true);
                Ui.Click("programToolStripMenuItem");
                // The second Program finds 0x11 already at 0x1000, but programming needs every
                // target byte at 0xFF. The autoprocedure is then expected to succeed on the same
                // device.
                Ui.Click("programToolStripMenuItem");
                Assert.Contains("Address 0x00001000 is not erased.", Ui.Output);
                Ui.Click("autoprocedureToolStripMenuItem");
                Assert.Contains("Autoprocedure (E.P.V) succeeded.", Ui.Output);
                // Pointing the hex file at out.hex and rebuilding it sends 0x00800000 to verify.
                // That address lies in neither Code Flash (up to 0x0003FFFF) nor Data Flash
                // (0x02000000 to 0x02007FFF).
                Setup.fpConf.PropertyHolder.HexaFileName = Path.Combine(dir, "out.hex");
                Assert.True(Setup.UpdateUcpHexaFile());
                Assert.False(Run(MenuId.MENU_VERIFY));
                Assert.Contains("Address 0x00800000 is outside the device's areas.", Ui.Output);
            });
        }

        [Fact]
        public void SecurityFlagsAreObeyedUntilAllErase()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex", true);
                OtherTab.ProhibitProgram = true;
                Assert.True(Run(MenuId.MENU_SECURITY));
                Assert.True(Setup.UpdateUcpHexaFile());
                Assert.False(Run(MenuId.MENU_PROGRAM));
                Assert.Contains("Program is prohibited", Ui.Output);
                // Full erase clears the program and read prohibitions but not ProhibitErase, which
                // then blocks both erase commands.
                Assert.True(Run(MenuId.MENU_FULLERASE));
                Assert.True(Run(MenuId.MENU_PROGRAM));
                OtherTab.ProhibitErase = true;
                Assert.True(Run(MenuId.MENU_SECURITY));
                Assert.False(Run(MenuId.MENU_ERASE));
                Assert.False(Run(MenuId.MENU_FULLERASE));
                Assert.Contains("Erase is prohibited", Ui.Output);
            });
        }

        [Fact]
        public void UniqueCodeIsWrittenVerifiedAndCountedUp()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|a.hex", true);
                Ui.OnDialog = form =>
                {
                    UniqueCodeDialog dialog = (UniqueCodeDialog)form;
                    // The handler enables a unique code of 0000000A at hexadecimal address 2000
                    // and confirms with OK.
                    dialog.checkBoxEnable.Checked = true;
                    dialog.textBoxAddress.Text = "2000";
                    dialog.textBoxValue.Text = "0000000A";
                    dialog.buttonOk.PerformClick();
                };
                Ui.Click("writeSerialNumberToolStripMenuItem");
                Ui.Click("autoprocedureToolStripMenuItem");
                // The seven bytes are the three of a.hex plus the four bytes of the unique code.
                Assert.Contains("7 bytes verified.", Ui.Output);
                // The data record has length 04, address 2000, type 00 and data 0000000A. Its
                // checksum D2 makes all its bytes sum to 0 modulo 256, since 0x2E + 0xD2 = 0x100.
                // The lines around it set a zero upper address and end the file.
                Assert.Contains(":020000040000FA\n:042000000000000AD2\n:00000001FF", File.ReadAllText(Setup.ucpHexaFile).Replace("\r", ""));
                // Each successful program counts the code up by one: 0A becomes 0B after the
                // autoprocedure and 0C after erase and program. The stored project setting follows
                // the count.
                Assert.Equal("0000000B", Setup.fpConf.PropertyHolder.Other.UniqueCodeValue);
                Assert.Equal("0000000B", OtherTab.UniqueCodeValue);
                Ui.Click("eraseToolStripMenuItem");
                Ui.Click("programToolStripMenuItem");
                Assert.Equal("0000000C", Setup.workspace.project[0].settings["UniqueCodeValue"]);

                OtherTab.UniqueCodeValue = "not hex";
                // A value that is not hexadecimal makes building the file fail with a message
                // rather than an exception.
                Assert.False(Setup.UpdateUcpHexaFile());
                Assert.Contains("must be hexadecimal", Ui.Output);
            });
        }

        [Fact]
        public void BadSettingsAndMissingFilesAreReportedNotThrown()
        {
            Ui.Run(() =>
            {
                Open("SIM-A|missing.hex", true);
                Ui.Click("programToolStripMenuItem");
                Assert.Contains("No program file is selected", Ui.Output);
                OtherTab.OptionBytes = "XYZ";
                OtherTab.OcdSecurityId = "1234";
                // XYZ fails hexadecimal parsing. 1234 fails the 32-digit length check before any
                // parsing, so only the 32-digit message is given for it.
                Assert.False(Run(MenuId.MENU_OPTION));
                Assert.False(Run(MenuId.MENU_OCDSECURITYID));
                Assert.Contains("Option bytes 'XYZ' is not a hexadecimal value", Ui.Output);
                Assert.Contains("must be 32 hexadecimal digits", Ui.Output);
                Assert.False(Run(MenuId.MENU_READ));
                Assert.Contains("No read file is set.", Ui.Output);
            });
        }

        [Fact]
        public void SetOfsWritesTheOfsFileWithoutAConnection()
        {
            Ui.Run(() =>
            {
                // Set OFS is allowed without a connection; the simulated device checks the
                // connection for every other command except Connect.
                Open("SIM-A", false);
                OtherTab.OfsValue = "12345678";
                OtherTab.OfsFile = Path.Combine(dir, "ofs.mot");
                Ui.Click("setOFSToolStripButton");
                // The record reads: count 09 (4 data bytes + 5), address 00120040, then 12345678
                // written low byte first as 78563412. Its checksum 90 is the complement of 0x6F,
                // the low byte of the sum 0x16F.
                Assert.Equal("S309001200407856341290", File.ReadAllText(Path.Combine(dir, "ofs.mot")).Trim());
            });
        }

        [Fact]
        public void AdvancedSettingsEditEveryStoredSetting()
        {
            Ui.Run(() =>
            {
                Open("SIM-RT", false);
                Ui.OnDialog = form =>
                {
                    // OK first: the dialog closes when the checks below fail too.
                    form.AcceptButton.PerformClick();
                    PropertyGrid grid = form.Controls.OfType<PropertyGrid>().Single();
                    Assert.NotNull(Ui.Row(grid, "Program File"));
                    // The Option Bytes row is set on the object behind the Other row. The value is
                    // then expected in the project's stored settings under OptionBytes.
                    Ui.Row(grid, "Option Bytes (hex)").PropertyDescriptor.SetValue(Ui.Row(grid, "Other").Value, "00001111");
                };
                Ui.Click("advancedSettingsToolStripButton");
                Assert.Equal("00001111", Setup.workspace.project[0].settings["OptionBytes"]);
            });
        }
    }
}

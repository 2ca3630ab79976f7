/*
 * Runs device commands picked from menus and tool buttons through the current plug-in, and keeps
 * those controls enabled to match the connection and what the device supports. OnCommandMenu
 * checks the busy flag and the enabled table, then runs the command through Execute. On a
 * successful Connect or Disconnect it flips isConnected and calls UpdateMenu, which refills
 * IsMenuToolButtonValid and the control states. The table holds only what the last UpdateMenu
 * computed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaltaTor.MicomTool.ComponentModel.Command;

namespace CaltaTor.MicomTool.RfpSetup
{
    /// <summary>
    /// Runs the device commands, one at a time, through the active project's flash plug-in, and keeps
    /// the Device menu and tool buttons in step with the connection.
    /// </summary>
    public static class MenuControl
    {
        /// <summary>
        /// The values index both IsMenuToolButtonValid and itemNames, so the order here and in
        /// itemNames has to match. MENU_MAX follows the last command at 20 and sizes the table.
        /// </summary>
        public enum MenuId
        {
            MENU_BLANKCHK = 0,
            MENU_ERASE = 1,
            MENU_PROGRAM = 2,
            MENU_VERIFY = 3,
            MENU_CONNECT,
            MENU_DISCONNECT,
            MENU_FULLERASE,
            MENU_READ,
            MENU_SECURITY,
            MENU_CHECKSUM,
            MENU_AUTOPROC,
            MENU_OPTION,
            MENU_OCDSECURITYID,
            MENU_SIGNATURE,
            MENU_GETFLOPT,
            MENU_UNIQUECODEPROGRAMMING,
            MENU_RUNPROGRAM,
            MENU_CANCELLOPERATION,
            MENU_ADVANCEDSETTING,
            MENU_OUTPUTOFSFILE,
            MENU_MAX
        }

        /// <summary>
        /// The enabled state of each command's menu item and tool button, indexed by MenuId.
        /// </summary>
        public static bool[] IsMenuToolButtonValid = new bool[(int)MenuId.MENU_MAX];

        /// <summary>
        /// Set after a successful Connect or Disconnect and cleared by Disconnect. UpdateMenu and
        /// the not-available message read it.
        /// </summary>
        public static bool isConnected = false;

        /// <summary>
        /// The menu item and the tool button of each MenuId, by Name.
        /// </summary>
        private static readonly string[] itemNames =
        {
            "blankCheckToolStripMenuItem blankCheckToolStripButton",
            "eraseToolStripMenuItem eraseToolStripButton",
            "programToolStripMenuItem programToolStripButton",
            "verifyToolStripMenuItem verifyToolStripButton",
            "connectToolStripMenuItem connectToolStripButton",
            "disconnectToDeviceToolStripMenuItem disconnectToolStripButton",
            "allErasetoolStripMenuItem allEraseToolStripButton",
            "readToolStripMenuItem ReadToolStripButton",
            "securityToolStripMenuItem securityToolStripButton",
            "deviceChecksumToolStripMenuItem deviceChecksumToolStripButton",
            "autoprocedureToolStripMenuItem autoprocedureToolStripButton",
            "optionByteSettingToolStripMenuItem optionByteSettingToolStripButton",
            "ocdSecurityIDSToolStripMenuItem ocdSecurityIDSToolStripButton",
            "signatureToolStripMenuItem signatureToolStripButton",
            "getFlashOptionsToolStripMenuItem getFlashOptionsToolStripButton",
            "",
            "",
            "",
            "advancedSettingsToolStripMenuItem advancedSettingsToolStripButton",
            "setOFSToolStripMenuItem setOFSToolStripButton",
        };

        /// <summary>
        /// Executes one device command and reports its start and result. Returns whether it succeeded.
        /// </summary>
        public static bool OnCommandMenu(uint menuId)
        {
            MenuId id = (MenuId)menuId;
            // Setup.bWorkThread marks a command in progress. A second request while it is set
            // returns false, with no message.
            if (Setup.bWorkThread)
            {
                return false;
            }
            if (id == MenuId.MENU_ADVANCEDSETTING)
            {
                ShowAdvancedSetting();
                return true;
            }
            string name = CommandName(id);
            // A command whose table entry is false is reported and refused. The message ends with
            // "while disconnected." when the tool is not connected.
            if (!IsMenuToolButtonValid[(int)id])
            {
                Setup.Output(name + " is not available for " + Setup.deviceName + (isConnected ? "." : " while disconnected."));
                return false;
            }

            Setup.bWorkThread = true;
            // Edits on the Other tab are taken back into the holder before the plug-in reads the
            // settings.
            Setup.fpConf.PropertyHolder.GetBrowsePropertyOther();
            Setup.Output(name + " started.");
            Progress(0, name);
            bool result;
            if (id == MenuId.MENU_AUTOPROC)
            {
                // Auto procedure runs erase, program and verify in turn. && stops at the first
                // failure, so a failed erase skips both programming and verifying.
                result = Execute(MenuId.MENU_ERASE) && Execute(MenuId.MENU_PROGRAM) && Execute(MenuId.MENU_VERIFY);
            }
            else
            {
                result = Execute(id);
            }
            if (result && (id == MenuId.MENU_CONNECT || id == MenuId.MENU_DISCONNECT))
            {
                isConnected = (id == MenuId.MENU_CONNECT);
                UpdateMenu();
            }
            // On a non-RT device, a successful program or auto procedure advances the unique code,
            // when that option is on.
            if (result && (id == MenuId.MENU_PROGRAM || id == MenuId.MENU_AUTOPROC) && !Setup.isRtDevice)
            {
                NextUniqueCode();
            }
            Setup.Output(name + (result ? " succeeded." : " failed."));
            Progress(100, name + (result ? " succeeded" : " failed"));
            Setup.bWorkThread = false;
            return result;
        }

        /// <summary>
        /// Sets every command's menu item and tool button: disconnected, only Connect, Set OFS and
        /// Advanced Settings; connected, every command the device supports, but Connect.
        /// </summary>
        public static void UpdateMenu()
        {
            for (int i = 0; i < (int)MenuId.MENU_MAX; i++)
            {
                MenuId id = (MenuId)i;
                bool valid;
                // AUTOPROC is valid only when connected and all three of its steps are supported.
                // OUTPUTOFSFILE needs support but no connection, and ADVANCEDSETTING is always
                // valid.
                switch (id)
                {
                    case MenuId.MENU_CONNECT:
                        valid = !isConnected;
                        break;
                    case MenuId.MENU_DISCONNECT:
                        valid = isConnected;
                        break;
                    case MenuId.MENU_ADVANCEDSETTING:
                        valid = true;
                        break;
                    case MenuId.MENU_OUTPUTOFSFILE:
                        valid = IsSupported(id);
                        break;
                    case MenuId.MENU_AUTOPROC:
                        valid = isConnected && IsSupported(MenuId.MENU_ERASE) && IsSupported(MenuId.MENU_PROGRAM) && IsSupported(MenuId.MENU_VERIFY);
                        break;
                    default:
                        valid = isConnected && IsSupported(id);
                        break;
                }
                IsMenuToolButtonValid[i] = valid;
                foreach (string itemName in itemNames[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each entry names a menu item, then a tool button. The device menu is
                    // searched first and the tool strip second, and a name found in neither is
                    // passed over.
                    ToolStripItem item = Setup.deviceMenu.DropDownItems[itemName] ?? Setup.toolStrip.Items[itemName];
                    if (item != null)
                    {
                        item.Enabled = valid;
                    }
                }
            }
        }

        /// <summary>
        /// Disconnects from the device, if connected, before another project or workspace is opened.
        /// </summary>
        public static void Disconnect()
        {
            if (isConnected)
            {
                OnCommandMenu((uint)MenuId.MENU_DISCONNECT);
            }
            // Cleared even when the disconnect command fails or is turned away, so the next
            // project starts as disconnected.
            isConnected = false;
        }

        private static bool IsSupported(MenuId id)
        {
            return Setup.plugin != null && Setup.plugin.IsSupported(Setup.deviceName, id);
        }

        private static bool Execute(MenuId id)
        {
            // RT devices send the user data and user boot files. Other devices send
            // Setup.ucpHexaFile with an empty user boot name.
            string programFile = Setup.isRtDevice ? Setup.rtProgramFileUserData : Setup.ucpHexaFile;
            string userBootFile = Setup.isRtDevice ? Setup.rtProgramFileUserBoot : string.Empty;
            try
            {
                // Progress from the plug-in is labelled with this step's name, so during auto
                // procedure the status shows each step in turn. An exception from the plug-in is
                // written to the output and counts as failure.
                return Setup.plugin.Execute(Setup.deviceName, id, Setup.fpConf.PropertyHolder, programFile, userBootFile,
                    Setup.Output, percent => Progress(percent, CommandName(id)));
            }
            catch (Exception ex)
            {
                Setup.Output(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// After a successful program the unique code value goes up by one.
        /// </summary>
        private static void NextUniqueCode()
        {
            PropertyHolder holder = Setup.fpConf.PropertyHolder;
            if (!holder.Other.IsUniqueCode)
            {
                return;
            }
            // The value is read as hex, raised by one and written back as eight hex digits, so
            // "0000000F" becomes "00000010". In the default unchecked context, "FFFFFFFF" wraps to
            // "00000000". The value is then stored in the project, and the Other tab gets a fresh
            // copy.
            holder.Other.UniqueCodeValue = (Convert.ToUInt32(holder.Other.UniqueCodeValue, 16) + 1).ToString("X8");
            CommandProcessor.UpdateSharedProperties();
            holder.SetBrowsePropertyOther();
            Setup.Output("Next unique code: " + holder.Other.UniqueCodeValue);
        }

        private static void ShowAdvancedSetting()
        {
            PropertyHolder holder = Setup.fpConf.PropertyHolder;
            // Pending Other tab edits are taken in first, so the grid shows them. The grid then
            // edits the holder directly, so its changes stay however the dialog is closed.
            holder.GetBrowsePropertyOther();
            using (Form dialog = new Form())
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Text = "Advanced Settings - " + Setup.deviceName;
                dialog.ClientSize = new Size(480, 480);
                dialog.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = holder });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(Setup.mainFrame);
            }
            CommandProcessor.UpdateSharedProperties();
            if (!Setup.isRtDevice)
            {
                holder.SetBrowsePropertyOther();
                Setup.propertyGridBasic.Refresh();
            }
        }

        private static string CommandName(MenuId id)
        {
            // The name comes from the menu item's text with '&' marks and "..." removed, so
            // "&Erase..." gives "Erase". Commands without a menu item use the enum name minus its
            // "MENU_" prefix.
            ToolStripItem item = (itemNames[(int)id].Length > 0) ? Setup.deviceMenu.DropDownItems[itemNames[(int)id].Split(' ')[0]] : null;
            return (item != null) ? item.Text.Replace("&", "").Replace("...", "") : id.ToString().Substring(5);
        }

        private static void Progress(int percent, string text)
        {
            // The percent is clamped to 0..100, so 130 shows as 100 and -5 as 0. Owner.Update
            // repaints the status strip at once.
            Setup.progressBar.Value = Math.Max(0, Math.Min(100, percent));
            Setup.statusLabel.Text = text;
            Setup.statusLabel.Owner.Update();
        }
    }
}

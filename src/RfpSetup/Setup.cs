/*
 * Holds the program's shared state in static fields and runs startup. LoadSetup stores the main
 * window's controls, reads a script if one is given, loads flash plug-ins, opens a workspace,
 * shows the window and then queues the script to run. SetActiveProject later binds a project to
 * the first plug-in that lists its device and sets up the property grids. UpdateUcpHexaFile turns
 * the chosen program file into the file that non-RT commands use. The tree builders read the
 * stored controls, so LoadSetup must have run before them, and MenuControl, SimpleFrame and the
 * dialogs read and write these fields directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CaltaTor.MicomTool.Messaging;
using CaltaTor.MicomTool.Projects;

namespace CaltaTor.MicomTool.RfpSetup
{
    /// <summary>
    /// The program's state: the controls of the main window, the flash plug-ins, the open workspace
    /// and the active project's device and settings.
    /// </summary>
    public static class Setup
    {
        // Controls of the main window
        public static MainFrame mainFrame;
        public static ToolStripMenuItem deviceMenu;
        public static ToolStrip toolStrip;
        public static RichTextBox outputBox;
        public static TreeView treeView;
        public static PropertyGrid propertyGridBasic;
        public static CustomPropertyGrid propertyGridOther;
        public static ToolStripProgressBar progressBar;
        public static ToolStripStatusLabel statusLabel;
        public static ContextMenuStrip contextMenuWorkspace;
        public static ContextMenuStrip contextMenuProject;
        public static ContextMenuStrip contextMenuProgramFile;
        public static TabControl tabControlProperty;
        private static ToolStripLabel deviceLabel;

        // Script mode
        public static bool isScriptMode = false;
        /// <summary>
        /// 0 while the script succeeds; RunScript sets 1 at the first unknown or failed command.
        /// </summary>
        public static int scriptResult = 0;
        /// <summary>
        /// Output appends to this file only in script mode, and only when the name is not empty.
        /// </summary>
        private static string logFile = string.Empty;
        /// <summary>
        /// Filled by ReadScript with trimmed, lower-cased lines; RunScript compares them to
        /// scriptCommandNames.
        /// </summary>
        private static List<string> scriptCommands = new List<string>();

        // Flash plug-ins and the active device
        public static List<IFlashPlugin> plugins = new List<IFlashPlugin>();
        /// <summary>
        /// The plug-in chosen by SetActiveProject for the active device; LoadPlugins sets it to
        /// null until a project is made active.
        /// </summary>
        public static IFlashPlugin plugin;
        public static string deviceName = string.Empty;
        public static bool bWorkThread = false;
        public static bool isRtDevice = false;
        public static bool isUserBootEnable = false;

        // Workspace and active project
        public static Workspace workspace;
        /// <summary>
        /// Shown by FillTree as the root node's text, without extension, and as its tooltip.
        /// </summary>
        public static string rwsPath = string.Empty;
        public static bool isBasicMode = false;
        public static FlashProgrammerConf fpConf;
        /// <summary>
        /// For RT devices the active program file goes into this field or into
        /// rtProgramFileUserBoot, depending on its user-boot flag; SetActiveProject clears both
        /// first.
        /// </summary>
        public static string rtProgramFileUserData = string.Empty;
        public static string rtProgramFileUserBoot = string.Empty;
        /// <summary>
        /// The file that UpdateUcpHexaFile produces for non-RT commands: either the holder's file
        /// itself or a temporary copy that carries the unique code.
        /// </summary>
        public static string ucpHexaFile = string.Empty;
        /// <summary>
        /// When true, the new-workspace menu item adds a project to the open workspace instead of
        /// creating a workspace.
        /// </summary>
        public static bool isCreateProject = false;
        /// <summary>
        /// When true, SimpleFrame_FormClosing skips saving the workspace.
        /// </summary>
        public static bool isNotsaveProject = false;
        /// <summary>
        /// SimpleFrame.MessageBoxShow keeps this true while a real message box is open.
        /// </summary>
        public static bool focusChgFlg = false;

        public static bool IsRtDevice
        {
            get { return isRtDevice; }
            set { isRtDevice = value; }
        }

        public static bool IsBasicMode
        {
            get { return isBasicMode; }
            set { isBasicMode = value; }
        }

        /// <summary>
        /// Loads the flash plug-ins, opens the workspace and shows the main window. Returns false when
        /// the program cannot start.
        /// </summary>
        public static bool LoadSetup(MainFrame frame, ToolStripMenuItem menu, ToolStrip strip, RichTextBox output,
            TreeView tree, PropertyGrid gridBasic, CustomPropertyGrid gridOther, ToolStripProgressBar bar,
            ToolStripStatusLabel label, ContextMenuStrip menuWorkspace, ContextMenuStrip menuProject,
            ContextMenuStrip menuProgramFile, TabControl tab, TabPage pageBasic, TabPage pageOther,
            string scptFile, string logFileName, string wksFile, bool isCreateDefaultWks,
            string flashPluginPath, bool isForce, string filter)
        {
            // The controls are stored first because Output, the tree builders and the menu code
            // read these fields from here on.
            mainFrame = frame;
            deviceMenu = menu;
            toolStrip = strip;
            outputBox = output;
            treeView = tree;
            propertyGridBasic = gridBasic;
            propertyGridOther = gridOther;
            progressBar = bar;
            statusLabel = label;
            contextMenuWorkspace = menuWorkspace;
            contextMenuProject = menuProject;
            contextMenuProgramFile = menuProgramFile;
            tabControlProperty = tab;
            // The device label is added to the end of the tool strip; SetActiveProject writes the
            // device name into it.
            deviceLabel = new ToolStripLabel();
            toolStrip.Items.Add(deviceLabel);
            // Script mode is set before plug-ins load, so plug-in messages and errors reach the
            // log, and SimpleFrame shows no message boxes.
            isScriptMode = !string.IsNullOrEmpty(scptFile);
            scriptResult = 0;
            logFile = logFileName;
            isNotsaveProject = false;
            bWorkThread = false;
            MenuControl.isConnected = false;
            if (isScriptMode)
            {
                // The script is read now, but it runs only after the window is shown.
                ReadScript(scptFile);
            }

            // By default, plug-ins are searched as *.dll files in a Plugin folder next to this
            // assembly.
            string pluginFolder = Path.Combine(Path.GetDirectoryName(typeof(Setup).Assembly.Location), "Plugin");
            string pattern = "*.dll";
            if (!string.IsNullOrEmpty(flashPluginPath))
            {
                // In script mode MessageBoxShow answers OK rather than Yes, so without isForce an
                // experiment-mode start stops here.
                if (!isForce && SimpleFrame.Instance.MessageBoxShow(
                        "Start in experiment mode with the flash plug-ins of " + flashPluginPath + "?",
                        FlashMessageResources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
                pluginFolder = flashPluginPath;
                // A caller's filter replaces *.dll only in experiment mode.
                pattern = string.IsNullOrEmpty(filter) ? pattern : filter;
                Output("Experiment mode: flash plug-ins from " + flashPluginPath + " (" + pattern + ")");
            }
            // LoadPlugins is false when the folder is missing or when no type implementing
            // IFlashPlugin could be created.
            if (!LoadPlugins(pluginFolder, pattern))
            {
                ShowError("No flash plug-in was found in " + pluginFolder + ".");
                return false;
            }

            if (string.IsNullOrEmpty(wksFile) && isCreateDefaultWks)
            {
                // DefaultWorkspace may use plugins[0], which exists because LoadPlugins has just
                // succeeded.
                wksFile = DefaultWorkspace();
            }
            if (!WelcomeDialog.Instance.StartWorkspace(wksFile))
            {
                return false;
            }
            mainFrame.Show();
            if (isScriptMode)
            {
                // BeginInvoke posts RunScript to the window's message loop, so the commands start
                // once the shown window is processing messages.
                mainFrame.BeginInvoke(new MethodInvoker(RunScript));
            }
            return true;
        }

        /// <summary>
        /// Makes the project with this path the active one: its device, program files and settings.
        /// </summary>
        public static bool SetActiveProject(string projectPath)
        {
            // Finds the first project whose path matches exactly; the loop stops as soon as id is
            // no longer negative, so duplicates resolve to the lowest index.
            int id = -1;
            for (int i = 0; i < workspace.projectNum && id < 0; i++)
            {
                id = (workspace.project[i].projectPath == projectPath) ? i : -1;
            }
            if (id < 0)
            {
                return false;
            }
            // Any connection to the previous device is closed before the active plug-in and device
            // change.
            MenuControl.Disconnect();
            ProjectManage project = workspace.project[id];
            // The first loaded plug-in that lists the project's device name is used; if none lists
            // it, the active project stays unchanged.
            IFlashPlugin devicePlugin = plugins.Find(p => Array.IndexOf(p.DeviceNames, project.deviceName) >= 0);
            if (devicePlugin == null)
            {
                ShowError("No flash plug-in has the device '" + project.deviceName + "' of " + projectPath + ".");
                return false;
            }
            workspace.activeProjectId = id;
            plugin = devicePlugin;
            deviceName = project.deviceName;
            isRtDevice = plugin.IsRtDevice(deviceName);
            isUserBootEnable = plugin.HasUserBoot(deviceName);
            // A fresh configuration gets the project's stored settings, so no values carry over
            // from the previously active project.
            fpConf = new FlashProgrammerConf();
            fpConf.PropertyHolder.SetSettings(project.settings);
            rtProgramFileUserData = string.Empty;
            rtProgramFileUserBoot = string.Empty;
            ucpHexaFile = string.Empty;
            tabControlProperty.SelectedIndex = 0;
            // RT devices do not use the property grids: the active program file is routed by its
            // user-boot flag, and the grids are emptied.
            if (isRtDevice)
            {
                if (workspace.GetIsUserBoot(workspace.ActiveProgramPath))
                {
                    rtProgramFileUserBoot = workspace.ActiveProgramPath;
                }
                else
                {
                    rtProgramFileUserData = workspace.ActiveProgramPath;
                }
                propertyGridBasic.SelectedObject = null;
                propertyGridOther.SelectedObject = null;
            }
            else
            {
                // Non-RT devices keep the program file in the holder, which then fills the basic
                // and other grids.
                fpConf.PropertyHolder.HexaFileName = workspace.ActiveProgramPath;
                fpConf.PropertyHolder.SetBrowsePropertyBasic();
                fpConf.PropertyHolder.SetBrowsePropertyOther();
            }
            deviceLabel.Text = "Device: " + deviceName;
            MenuControl.UpdateMenu();
            return true;
        }

        /// <summary>
        /// Saves the workspace and its projects, after disconnecting from the device if asked to.
        /// </summary>
        public static bool SaveWorkspace(bool isDisconnect)
        {
            // Disconnecting is done before saving when the caller asks for it; the result is
            // Project.SaveWorkspace's answer.
            if (isDisconnect)
            {
                MenuControl.Disconnect();
            }
            return Project.SaveWorkspace();
        }

        /// <summary>
        /// Chooses the program file that non-RT commands use: the holder's program file, or with unique
        /// code on, a copy of it with the unique code value added as one more record before the end record.
        /// </summary>
        public static bool UpdateUcpHexaFile()
        {
            PropertyHolder holder = fpConf.PropertyHolder;
            // Called before holder.HexaFileName and holder.Other are read.
            holder.GetBrowsePropertyOther();
            if (string.IsNullOrEmpty(holder.HexaFileName) || !File.Exists(holder.HexaFileName))
            {
                Output("No program file is selected, or the program file does not exist.");
                return false;
            }
            if (!holder.Other.IsUniqueCode)
            {
                // With unique code off, commands use the program file unchanged.
                ucpHexaFile = holder.HexaFileName;
                return true;
            }
            uint address, value;
            try
            {
                // Both texts are parsed as base-16 numbers; text that is not hex or does not fit
                // in 32 bits ends the method with false and no file written.
                address = Convert.ToUInt32(holder.Other.UniqueCodeAddress, 16);
                value = Convert.ToUInt32(holder.Other.UniqueCodeValue, 16);
            }
            catch (Exception)
            {
                Output("The unique code address and value must be hexadecimal.");
                return false;
            }
            // The value is split big-endian, so 0x12345678 becomes the bytes 12 34 56 78.
            byte[] data = { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
            List<string> lines = new List<string>(File.ReadAllLines(holder.HexaFileName));
            // A file counts as Intel HEX when its first non-blank character is ':'; any other file
            // is treated as S-records.
            bool isIntelHex = string.Concat(lines).TrimStart().StartsWith(":");
            // Intel HEX needs two lines: a type-04 record carrying the upper 16 address bits, then
            // a 4-byte data record at the lower 16 bits. For address 0x0001F000 and value
            // 0x12345678 this gives :020000040001F9 and :04F0000012345678F8. An S-record needs one
            // S3 line whose count 9 covers 4 address bytes, 4 data bytes and the checksum.
            string record = isIntelHex
                ? Record(":", new byte[] { 2, 0, 0, 4, (byte)(address >> 24), (byte)(address >> 16) }, true) + Environment.NewLine
                  + Record(":", new byte[] { 4, (byte)(address >> 8), (byte)address, 0, data[0], data[1], data[2], data[3] }, true)
                : Record("S3", new byte[] { 9, (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address, data[0], data[1], data[2], data[3] }, false);
            // The end record is an Intel line whose type field, characters 7-8, is 01, or an S7,
            // S8 or S9 line. The new lines go before the first end record, or are appended when
            // none is found.
            int end = lines.FindIndex(l => isIntelHex ? (l.Trim().Length >= 9 && l.Trim().Substring(7, 2) == "01") : (l.StartsWith("S7") || l.StartsWith("S8") || l.StartsWith("S9")));
            lines.Insert((end < 0) ? lines.Count : end, record);
            // The copy goes to the temp folder as ucp_ plus the original name, so each call
            // overwrites the previous copy of the same file.
            ucpHexaFile = Path.Combine(Path.GetTempPath(), "ucp_" + Path.GetFileName(holder.HexaFileName));
            File.WriteAllLines(ucpHexaFile, lines);
            Output("Unique code " + holder.Other.UniqueCodeValue + " at " + address.ToString("X8") + " is added to " + ucpHexaFile);
            return true;
        }

        /// <summary>
        /// An Intel HEX or S-record line: the prefix, the bytes and their checksum.
        /// </summary>
        private static string Record(string prefix, byte[] bytes, bool isIntelHex)
        {
            // Every byte after the prefix, including the count, is summed and written as two hex
            // digits.
            int sum = 0;
            StringBuilder sb = new StringBuilder(prefix);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
                sum += b;
            }
            // Intel HEX stores the two's complement of the low byte of the sum, and S-records
            // store the one's complement. For a sum of 7 this gives F9 for Intel and F8 for
            // S-records.
            return sb.Append(((isIntelHex ? -sum : ~sum) & 0xFF).ToString("X2")).ToString();
        }

        /// <summary>
        /// Writes a line to the output panel, and in script mode to the log file.
        /// </summary>
        public static void Output(string line)
        {
            if (outputBox != null)
            {
                // A line is always started on a fresh line, even if text was appended elsewhere
                // without a trailing newline.
                if (outputBox.TextLength > 0 && !outputBox.Text.EndsWith("\n"))
                {
                    outputBox.AppendText("\n");
                }
                outputBox.AppendText(line + "\n");
            }
            if (isScriptMode && !string.IsNullOrEmpty(logFile))
            {
                // The log uses Environment.NewLine, while the panel uses \n; SaveOutput converts
                // the panel's text when saving it.
                File.AppendAllText(logFile, line + Environment.NewLine);
            }
        }

        /// <summary>
        /// Writes a new workspace file with one new project for the device.
        /// </summary>
        public static void CreateWorkspace(string wksPath, string projectPath, string device)
        {
            // The project file is written before the workspace file that refers to it.
            Project.WriteProject(new ProjectManage { projectPath = projectPath, deviceName = device });
            // The workspace file is written as UTF-8 without a BOM, with \n line ends, and lists
            // the single project as active project 0.
            File.WriteAllText(wksPath, "mode=full\nactive=0\nproject=" + projectPath + "\n", new UTF8Encoding(false));
        }

        /// <summary>
        /// Fills the tree: workspace, projects, program files.
        /// </summary>
        public static void FillTree()
        {
            treeView.Nodes.Clear();
            // Root image 0, project images 1 and program images 4; active nodes get (*) and a bold
            // font.
            TreeNode root = NewNode(Path.GetFileNameWithoutExtension(rwsPath), rwsPath, 0, contextMenuWorkspace, false);
            for (int i = 0; i < workspace.projectNum; i++)
            {
                // Projects are added in index order, so a project's node index under the root
                // equals its workspace index; AddProgramFile relies on this.
                root.Nodes.Add(NewProjectNode(workspace.project[i], i == workspace.activeProjectId));
            }
            treeView.Nodes.Add(root);
            root.ExpandAll();
        }

        public static TreeNode NewProjectNode(ProjectManage project, bool isActive)
        {
            TreeNode node = NewNode(Path.GetFileNameWithoutExtension(project.projectPath), project.projectPath, 1, contextMenuProject, isActive);
            for (int i = 0; i < project.programNum; i++)
            {
                // A program file is marked active only when its project is the active one and its
                // index is the project's active program.
                node.Nodes.Add(NewProgramNode(project.programPath[i], project.IsUserBoot[i], isActive && i == project.activeProgramId));
            }
            return node;
        }

        public static TreeNode NewProgramNode(string path, bool isUserBoot, bool isActive)
        {
            // The (B) suffix marks user-boot program files.
            return NewNode(Path.GetFileName(path) + (isUserBoot ? "(B)" : string.Empty), path, 4, contextMenuProgramFile, isActive);
        }

        private static TreeNode NewNode(string text, string path, int image, ContextMenuStrip menu, bool isActive)
        {
            TreeNode node = new TreeNode(text + (isActive ? "(*)" : string.Empty), image, image);
            node.ToolTipText = path;
            node.ContextMenuStrip = menu;
            // A new Font is built from the tree's own family and size, so only the style differs
            // between active and other nodes.
            node.NodeFont = new Font(treeView.Font.FontFamily, treeView.Font.Size, isActive ? FontStyle.Bold : FontStyle.Regular);
            return node;
        }

        private static void ShowError(string text)
        {
            SimpleFrame.Instance.MessageBoxShow(text, FlashMessageResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static bool LoadPlugins(string folder, string pattern)
        {
            // The plug-in list and the active plug-in are reset before loading, so a failed load
            // leaves no plug-ins.
            plugins.Clear();
            plugin = null;
            if (!Directory.Exists(folder))
            {
                return false;
            }
            foreach (string file in Directory.GetFiles(folder, pattern))
            {
                try
                {
                    // Every exported, concrete type implementing IFlashPlugin is created with its
                    // parameterless constructor, so one file can add several plug-ins.
                    foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                    {
                        if (typeof(IFlashPlugin).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                        {
                            IFlashPlugin loaded = (IFlashPlugin)Activator.CreateInstance(type);
                            plugins.Add(loaded);
                            Output("Flash plug-in loaded: " + Path.GetFileName(file) + " (" + string.Join(", ", loaded.DeviceNames) + ")");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception skips the rest of that file only; plug-ins created from it
                    // before the exception stay in the list, and loading goes on with the next
                    // file.
                    Output("Flash plug-in not loaded: " + Path.GetFileName(file) + ": " + ex.Message);
                }
            }
            return plugins.Count > 0;
        }

        /// <summary>
        /// The default workspace, created with one project for the first device when it is missing.
        /// </summary>
        private static string DefaultWorkspace()
        {
            // The default workspace and project live in the user's roaming application data
            // folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CaltaTor", "MicomTool");
            string path = Path.Combine(folder, "Default.rws");
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(folder);
                // Only a missing workspace file is created, for the first device of the first
                // loaded plug-in; an existing one is reused as it is.
                CreateWorkspace(path, Path.Combine(folder, "Default.rpj"), plugins[0].DeviceNames[0]);
            }
            return path;
        }

        /// <summary>
        /// Every line of the script but comments and the workspace and log lines is a device command.
        /// </summary>
        private static void ReadScript(string scptFile)
        {
            scriptCommands.Clear();
            // Lines are read with the system's default encoding.
            foreach (string text in File.ReadAllLines(scptFile, Encoding.Default))
            {
                string line = text.Trim().ToLowerInvariant();
                // Lines are lower-cased before these checks, so workspace and log lines are
                // skipped in any letter case, and blank lines are skipped too.
                if (line.Length > 0 && !line.StartsWith("//") && !line.StartsWith("workspace") && !line.StartsWith("log"))
                {
                    scriptCommands.Add(line);
                }
            }
        }

        /// <summary>
        /// The only commands a script may use; each one maps to a MenuControl.MenuId named MENU_
        /// plus the command in upper case.
        /// </summary>
        private static readonly string[] scriptCommandNames =
        {
            "connect", "disconnect", "blankchk", "erase", "fullerase", "program", "verify", "read", "security",
            "checksum", "autoproc", "option", "ocdsecurityid", "signature", "getflopt", "outputofsfile"
        };

        /// <summary>
        /// Runs the script's commands in order, stops at the first unknown or failed one, then ends the program.
        /// </summary>
        private static void RunScript()
        {
            foreach (string command in scriptCommands)
            {
                Output("> " + command);
                // A command must match a name exactly, because Enum.Parse below would throw for a
                // name with no MENU_ member.
                if (Array.IndexOf(scriptCommandNames, command) < 0)
                {
                    Output("Unknown command: " + command);
                    scriptResult = 1;
                    break;
                }
                MenuControl.MenuId id = (MenuControl.MenuId)Enum.Parse(typeof(MenuControl.MenuId), "MENU_" + command.ToUpperInvariant());
                // For a non-RT device these four commands first need UpdateUcpHexaFile; because of
                // the || short-circuit, a failure there skips the menu command and fails the
                // script.
                bool needsFile = id == MenuControl.MenuId.MENU_PROGRAM || id == MenuControl.MenuId.MENU_VERIFY
                    || id == MenuControl.MenuId.MENU_CHECKSUM || id == MenuControl.MenuId.MENU_AUTOPROC;
                if ((needsFile && !isRtDevice && !UpdateUcpHexaFile()) || !MenuControl.OnCommandMenu((uint)id))
                {
                    scriptResult = 1;
                    break;
                }
            }
            Output("Script " + (scriptResult == 0 ? "succeeded." : "failed."));
            // The program exits when the script ends, whether it succeeded or failed; scriptResult
            // keeps the outcome.
            Application.Exit();
        }
    }
}

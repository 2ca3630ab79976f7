/*
 * Hosts the main window: a menu bar and toolbar whose device commands are passed as
 * MenuControl.MenuId values to MenuControl.OnCommandMenu, a project tree whose nodes carry file
 * paths in ToolTipText, two property grids on tabs, and an output text box. Most command handlers
 * first call Is_ToolButtonClicked, which lets at most one command through per idle cycle and none
 * while Setup.bWorkThread is set. Application_Idle reopens that gate and, for RT devices, keeps
 * Program and Verify enabled only while a program file is chosen. Tree context menus edit the
 * shared Setup.workspace arrays (projects, program files, user-boot flags, active ids) and then
 * adjust node fonts and the "(*)" and "(B)" suffixes to match. Many actions branch on
 * Setup.IsRtDevice: that path notifies the native MainFrameAddin library, the other refreshes the
 * grids backed by Setup.fpConf.PropertyHolder, and the merge command loads every file of a project
 * through the add-in and saves one combined file.
 */
using CaltaTor.MicomTool.ComponentModel.Command;
using CaltaTor.MicomTool.Messaging;
using CaltaTor.MicomTool.Projects;
using CaltaTor.MicomTool.RfpSetup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaltaTor.MicomTool.Properties;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.IO;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Main Form.
    /// </summary>
    public class MainFrame : Form
    {
        /// <summary>
        /// Outcome of the merge command. mergeProgramFileToolStripMenuItem_Click keeps one value,
        /// runs each later step only while it is still Ok, and picks its closing message from it.
        /// Cancel and Nofile have no case in that final switch, so they end the command without a
        /// message.
        /// </summary>
        private enum ErrorMerge
        {
            Ok,
            Collision,
            Badfile,
            Failed,
            Nodata,
            Cancel,
            Savefile,
            Nofile
        };

        /// <summary>
        /// Window message id compared in WndProc; a matching message is dropped before the base
        /// Form handler sees it.
        /// </summary>
        private const int WM_RBUTTONDOWN = 0x0204;

        /// <summary>
        /// Command gate: set by Is_ToolButtonClicked when it lets a command through and cleared by
        /// Application_Idle, so clicks handled before the message queue next empties are ignored.
        /// </summary>
        private bool toolbuttonClicked = false;

        #region -- Dll Import of (MainFrameAddin) --
        /// <summary>
        /// Native entry points of the add-in library. With DllImport defaults, String arguments are
        /// marshaled as ANSI strings and bool as a four-byte Win32 BOOL. dllProgramFileChanged is
        /// called after an RT program file is added or selected.
        /// </summary>
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllProgramFileChanged")]
        internal static extern bool dllProgramFileChanged();
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllReSizeRtPropertyControl")]
        internal static extern int dllReSizeRtPropertyControl(int nHeight, int nWidth);
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllSetMenuTest")]
        static extern void dllSetMenuTest(uint func);
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllClearReadData")]
        internal static extern bool dllClearReadData();
        /// <summary>
        /// Both load functions take a mode code, a signed offset and a merge flag; the merge
        /// command clears read data once and then passes true for every file it loads.
        /// </summary>
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllLoadFile")]
        internal static extern bool dllLoadFile(String _lpstrFileName, int _nLoadMode, Int64 _i64Offset, bool _bMergeLoad);
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllLoadFileV850")]
        internal static extern bool dllLoadFileV850(UInt32 _dwAreaCount, String _lpstrAreaList, String _lpstrFileName, int _nLoadMode, Int64 _i64Offset, bool _bMergeLoad);
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllGetOffsetValue")]
        internal static extern bool dllGetOffsetValue(ref Int64 i64Offset);
        /// <summary>
        /// Reports a flag for a numeric query type over a named area through its ref argument,
        /// whose BOOL marshaling is stated explicitly; the merge command reads types 1 to 4 for the
        /// area name "All Area".
        /// </summary>
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllGetFileState")]
        internal static extern int dllGetFileState(int _nInfoType, String _lpstrArea, [MarshalAs(UnmanagedType.Bool)] ref bool bReulst);
        [DllImport("MainFrameAddin.dll", EntryPoint = "dllSaveFile")]
        internal static extern Boolean dllSaveFile(String _lpstrFileName, String _lpstrHeader);
        #endregion

        #region -- Constructor --
        /// <summary>
        /// Constructor.
        /// </summary>
        public MainFrame()
        {
            // Builds the designer layout first so imageListTreeView exists, then appends the five
            // tree icons after any images the designer resources already loaded.
            InitializeComponent();
            imageListTreeView.Images.Add(Resources.IconWorkspace.ToString(), Resources.IconWorkspace);
            imageListTreeView.Images.Add(Resources.IconProject.ToString(), Resources.IconProject);
            imageListTreeView.Images.Add(Resources.IconFolderClose.ToString(), Resources.IconFolderClose);
            imageListTreeView.Images.Add(Resources.IconFolderOpen.ToString(), Resources.IconFolderOpen);
            imageListTreeView.Images.Add(Resources.IconFile.ToString(), Resources.IconFile);
            // Hooks the static Application.Idle event; each new instance created through Instance
            // adds its own handler.
            Application.Idle += new EventHandler(Application_Idle);
        }
        #endregion

        #region -- About BusyWindow --
        /// <summary>
        /// Returns true when a command click must be ignored: while Setup.bWorkThread is set, or
        /// when a click was already accepted since the last idle pass. Otherwise it claims the gate
        /// and returns false so the caller goes ahead. Example: if a second erase click is queued
        /// while the first MENU_ERASE is still running, it is processed before the queue empties,
        /// finds the flag set and is dropped.
        /// </summary>
        private bool Is_ToolButtonClicked()
        {
            if (Setup.bWorkThread == true)
            {
                return true;
            }
            else if (toolbuttonClicked == true)
            {
                return true;
            }
            toolbuttonClicked = true;

            return false;
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Program and verify need a chosen RT program file, so both the menu item and the
            // toolbar button are enabled exactly when rtProgramFileUserData or
            // rtProgramFileUserBoot is non-empty. The selection and area handlers in this class
            // set at most one of those two.
            if (Setup.IsRtDevice && !Setup.isBasicMode)
            {
                // Enabling is only adjusted where MenuControl marks the item valid.
                if (MenuControl.IsMenuToolButtonValid[(int)MenuControl.MenuId.MENU_PROGRAM])
                {
                    if (string.IsNullOrEmpty(Setup.rtProgramFileUserData) && string.IsNullOrEmpty(Setup.rtProgramFileUserBoot))
                    {
                        programToolStripMenuItem.Enabled = false;
                        programToolStripButton.Enabled = false;
                    }
                    else
                    {
                        programToolStripMenuItem.Enabled = true;
                        programToolStripButton.Enabled = true;
                    }
                }
                if (MenuControl.IsMenuToolButtonValid[(int)MenuControl.MenuId.MENU_VERIFY])
                {
                    if (string.IsNullOrEmpty(Setup.rtProgramFileUserData) && string.IsNullOrEmpty(Setup.rtProgramFileUserBoot))
                    {
                        verifyToolStripMenuItem.Enabled = false;
                        verifyToolStripButton.Enabled = false;
                    }
                    else
                    {
                        verifyToolStripMenuItem.Enabled = true;
                        verifyToolStripButton.Enabled = true;
                    }
                }
            }
            // Runs on every idle pass whatever the device type, so the gate reopens once all
            // queued messages have been handled.
            if (toolbuttonClicked == true)
            {
                toolbuttonClicked = false;
            }
        }
        #endregion
        /// <summary>
        /// Inserts at index 0, so each added item goes above the previously added ones and above
        /// Connect at the top of the Device menu.
        /// </summary>
        void AddDeviceMenuItem(ToolStripMenuItem item)
        {
            deviceToolStripMenuItem.DropDownItems.Insert(0, item);
        }




        /// <summary>
        /// Backing field for Instance; replaced once the previous window has been disposed.
        /// </summary>
        private static MainFrame _instance;

        /// <summary>
        /// Creates the main window on first use and again after the old one is disposed, so callers
        /// get a live form; the constructor, including the Idle hook, runs again for each new
        /// instance.
        /// </summary>
        public static MainFrame Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new MainFrame();
                }
                return _instance;
            }
        }

        #region ==== Form Event ====
        /// <summary>
        /// Called when the form loads.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event data.</param>
        private void MainFrame_Load(object sender, EventArgs e)
        {
            SimpleFrame.Instance.freewareCautionDisplay();
        }

        /// <summary>
        /// Called before the form closes.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event data.</param>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the same FormClosingEventArgs object, so a Cancel set by SimpleFrame's
            // handler also keeps this window open.
            SimpleFrame.Instance.SimpleFrame_FormClosing(sender, e);
        }

        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window ends the whole application, including any other open forms.
            Application.Exit();
        }

        #region ==== ToolStrip ====
        /// <summary>
        /// The Connect toolbar button and Device menu item share this handler; like the other
        /// command handlers it checks the gate first and leaves the device work to
        /// MenuControl.OnCommandMenu.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_CONNECT);
        }

        private void disconnectToDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_DISCONNECT);
        }

        /// <summary>
        /// Wired to MouseDown instead of Click. The gate is claimed before the Enabled test, so
        /// pressing a disabled button still blocks other commands until the next idle pass.
        /// </summary>
        private void disconnectToolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            if (disconnectToolStripButton.Enabled)
            {
                MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_DISCONNECT);
            }
        }

        private void blankCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_BLANKCHK);
        }

        private void eraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_ERASE);
        }

        private void allErasetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_FULLERASE);
        }

        /// <summary>
        /// For non-RT devices the hex program file is refreshed through Setup.UpdateUcpHexaFile
        /// before the command; a false result cancels it while the gate stays claimed until the
        /// next idle pass. Verify, checksum and auto-procedure use the same check.
        /// </summary>
        private void programToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            if (Setup.isRtDevice == false &&
                Setup.UpdateUcpHexaFile() == false)
            {
                return;
            }
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_PROGRAM);
        }

        private void verifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            if (Setup.isRtDevice == false &&
                Setup.UpdateUcpHexaFile() == false)
            {
                return;
            }
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_VERIFY);
        }

        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_READ);
        }

        private void securitySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_SECURITY);
        }

        private void checksumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            if (Setup.isRtDevice == false &&
                Setup.UpdateUcpHexaFile() == false)
            {
                return;
            }
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_CHECKSUM);
        }

        private void autoprocedureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            if (Setup.isRtDevice == false &&
                Setup.UpdateUcpHexaFile() == false)
            {
                return;
            }
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_AUTOPROC);
        }

        private void optionByteSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_OPTION);
        }

        private void ocdSecurityIDSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_OCDSECURITYID);
        }

        private void signatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_SIGNATURE);
        }

        private void getFlashOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_GETFLOPT);
        }
        private void writeIDNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_UNIQUECODEPROGRAMMING);
        }

        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_RUNPROGRAM);
        }

        /// <summary>
        /// Does not go through Is_ToolButtonClicked, so it can be sent while Setup.bWorkThread is
        /// set or right after another command.
        /// </summary>
        private void cancelOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_CANCELLOPERATION);
        }
        #endregion

        /// <summary>
        /// Shared by the Advanced Settings menu item and toolbar button.
        /// </summary>
        private void setProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Is_ToolButtonClicked())
                return;
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_ADVANCEDSETTING);
        }
        #region ==== Device Environment Setting ====

        /// <summary>
        /// A right click releases mouse capture from the form; the custom grid's MouseClick handler
        /// does the same.
        /// </summary>
        private void fullmodePropertyGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.Capture = false;
            }
        }

        private void fullmodePropertyGrid_MouseCaptureChanged(object sender, EventArgs e)
        {
        }

        private void customPropertyGridFullmode_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.Capture = false;
            }
        } 
        #endregion
        // to disable right click on application
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // Only messages sent to the form's own window reach this override; child controls such
            // as the tree and the grids receive their own mouse messages.
            if (m.Msg == WM_RBUTTONDOWN)
                return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Adds a program file to the active project through SimpleFrame's open dialog, up to 64
        /// files, the size of the arrays deleteAProgramFileToolStripMenuItem_Click rebuilds. On
        /// success non-RT devices refresh both property grids while RT devices notify the add-in.
        /// At 64 files the click does nothing.
        /// </summary>
        private void addAProgramFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open dialog (open program file)
            if (Setup.workspace.ProgramNum < 64)
            {
                if (SimpleFrame.Instance.FileOpenDialog(null) == true)
                {
                    if (Setup.IsRtDevice == false)
                    {
                        propertyGridFullCustom.Refresh();
                        propertyGridFullStandard.Refresh();
                    }
                    else
                    {
                        MainFrame.dllProgramFileChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Configures the project node's context menu before it shows. The node is taken from the
        /// current cursor position, not the earlier selection, and becomes the selected node so the
        /// item handlers act on it; opening over empty space cancels the menu.
        /// </summary>
        private void contextMenuStripTreeViewProject_Opening(object sender, CancelEventArgs e)
        {
            TreeNode node = this.treeViewProject.GetNodeAt(this.treeViewProject.PointToClient(Cursor.Position));
            if (node == null)
            {
                e.Cancel = true;
                return;
            }
            string activeProjectPath = string.Empty;
            // Any failure reading the active project path, such as activeProjectId outside the
            // array, is swallowed and leaves the path empty, so the node is treated as an inactive
            // project.
            try
            {
                activeProjectPath = Setup.workspace.project[Setup.workspace.activeProjectId].projectPath;
            }
            catch { }
            this.treeViewProject.SelectedNode = node;
            // Projects are matched by ToolTipText, which holds the project path. The active
            // project cannot be removed but can take new files; merge is offered only on RT
            // devices and only when the project node has at least one child file.
            if (this.treeViewProject.SelectedNode.ToolTipText == activeProjectPath)
            {
                this.removeThisProjectToolStripMenuItem.Enabled = false;
                this.addAProgramFileToolStripMenuItem.Enabled = true;
                if (treeViewProject.SelectedNode.GetNodeCount(false) >= 1)
                {
                    if (Setup.IsRtDevice)
                    {
                        this.mergeProgramFileToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.mergeProgramFileToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    this.mergeProgramFileToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                // Other projects can be removed but take no files and no merge until they are made
                // active.
                this.removeThisProjectToolStripMenuItem.Enabled = true;
                this.addAProgramFileToolStripMenuItem.Enabled = false;
                this.mergeProgramFileToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the active project's program list without the selected file. Entries are copied
        /// in order into fresh 64-slot arrays, each user-boot flag moves with its file and the
        /// active index is found again by path. Example: files [A, B, C] with C active; deleting B
        /// gives [A, C] and ActiveProgramId 1. Every entry equal to the node's path is dropped, so
        /// duplicates go together. If the active file itself were deleted the index would stay 0;
        /// the context menu disables delete for it.
        /// </summary>
        private void deleteAProgramFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode delNode = this.treeViewProject.SelectedNode;
            string[] sProgramFiles = new string[64];
            bool[] isUserBoot = new bool[64];
            int nProgramNum = 0;
            int nActiveProgramId = 0;
            for (int i = 0; i < Setup.workspace.ProgramNum; i++)
            {
                string path = Setup.workspace.ProgramFiles[i];
                if (path != delNode.ToolTipText)
                {
                    sProgramFiles[nProgramNum] = path;
                    isUserBoot[nProgramNum] = Setup.workspace.project[Setup.workspace.activeProjectId].IsUserBoot[i];
                    // IsUserBoot is read at the same index i, so each flag stays paired with its
                    // file.
                    if (path == Setup.workspace.ActiveProgramPath)
                    {
                        nActiveProgramId = nProgramNum;
                    }
                    nProgramNum++;
                }
            }
            // The workspace fields are replaced before the node is removed, so tree and
            // Setup.workspace agree once the handler returns.
            Setup.workspace.ProgramFiles = sProgramFiles;
            Setup.workspace.ProgramNum = nProgramNum;
            Setup.workspace.ActiveProgramId = nActiveProgramId;
            Setup.workspace.project[Setup.workspace.activeProjectId].IsUserBoot = isUserBoot;
            delNode.Remove();
        }
        
        /// <summary>
        /// Makes the selected file the candidate program. For RT devices exactly one of
        /// rtProgramFileUserBoot and rtProgramFileUserData gets the path, chosen by the file's
        /// user-boot flag, and the other is cleared before the add-in is notified. Other devices
        /// set the property holder's HexaFileName instead and rebuild the properties of the shown
        /// tab.
        /// </summary>
        private void selectAProgramFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewProject.SelectedNode;
            bool programSelectChanged = false;
            if (Setup.IsRtDevice)
            {
                if (Setup.workspace.GetIsUserBoot(selectedNode.ToolTipText))
                {
                    Setup.rtProgramFileUserBoot = selectedNode.ToolTipText;
                    Setup.rtProgramFileUserData = string.Empty;
                }
                else
                {
                    Setup.rtProgramFileUserBoot = string.Empty;
                    Setup.rtProgramFileUserData = selectedNode.ToolTipText;
                }
                MainFrame.dllProgramFileChanged();
            }
            else
            {
                string hexaFileName = Setup.fpConf.PropertyHolder.HexaFileName;
                Setup.fpConf.PropertyHolder.HexaFileName = selectedNode.ToolTipText;
                // If HexaFileName reads back empty after the assignment, the active program path
                // is put back when a name was set before, and the handler returns without
                // relabeling the tree or changing ActiveProgramId.
                if (Setup.fpConf.PropertyHolder.HexaFileName == string.Empty)
                {
                    if (string.IsNullOrEmpty(hexaFileName) == false)
                    {
                        Setup.fpConf.PropertyHolder.HexaFileName = Setup.workspace.ActiveProgramPath;
                    }
                    programSelectChanged = true;
                }
                // Shared properties are updated and GetBrowsePropertyOther runs before the current
                // tab's set is rebuilt; tab 0 is the basic tab, as in
                // tabControlProperty_SelectedIndexChanged.
                CommandProcessor.UpdateSharedProperties();
                Setup.fpConf.PropertyHolder.GetBrowsePropertyOther();
                if (Setup.tabControlProperty.SelectedIndex == 0)
                {
                    Setup.fpConf.PropertyHolder.SetBrowsePropertyBasic();
                }
                else
                {
                    Setup.fpConf.PropertyHolder.SetBrowsePropertyOther();
                }
                this.propertyGridFullCustom.Refresh();
                this.propertyGridFullStandard.Refresh();
            }

            if (programSelectChanged == true)
            {
                return;
            }
            // Relabels every program node of the same project: file name, then "(B)" for user-boot
            // files, then "(*)" and bold for the selected one. ActiveProgramId becomes the
            // selected node's position among the level-2 nodes found, which assumes tree order
            // matches Setup.workspace.ProgramFiles. Example: selecting the second of a.hex and
            // b.hex gives ActiveProgramId 1 and the label "b.hex(*)", or "b.hex(B)(*)" for a
            // user-boot file.
            Font normal = new Font(treeViewProject.Font.FontFamily, treeViewProject.Font.Size, FontStyle.Regular);
            Font bold = new Font(treeViewProject.Font.FontFamily, treeViewProject.Font.Size, FontStyle.Bold);
            TreeNode parent = selectedNode.Parent;
            int nProgramID = 0;
            // Find with an empty key collects, in tree order, descendant nodes whose Name matches
            // that key; the Level filter keeps only program file rows.
            foreach (TreeNode foundNode in parent.Nodes.Find("", true))
            {
                if (foundNode.Level == 2)
                {
                    foundNode.Text = Path.GetFileName(foundNode.ToolTipText);
                    if (Setup.workspace.GetIsUserBoot(foundNode.ToolTipText))
                    {
                        foundNode.Text += "(B)";
                    }
                    if (foundNode == selectedNode)
                    {
                        //update candidate program
                        Setup.workspace.ActiveProgramId = nProgramID;
                        selectedNode.NodeFont = bold;
                        selectedNode.Text += "(*)";
                    }
                    else
                    {
                        foundNode.NodeFont = normal;
                    }
                    nProgramID++;
                }
            }
        }

        /// <summary>
        /// Configures the program file context menu for the node under the cursor, selecting it
        /// first. Actions apply only to files of the active project, and the area submenu only on
        /// RT devices. The user-boot item follows Setup.isUserBootEnable whatever project the file
        /// belongs to.
        /// </summary>
        private void contextMenuStripTreeViewProgramFile_Opening(object sender, CancelEventArgs e)
        {
            TreeNode node = this.treeViewProject.GetNodeAt(this.treeViewProject.PointToClient(Cursor.Position));
            if (node == null)
            {
                e.Cancel = true;
                return;
            }
            this.treeViewProject.SelectedNode = node;
            TreeNode parent = node.Parent;
            string activeProjectPath = string.Empty;
            try
            {
                activeProjectPath = Setup.workspace.project[Setup.workspace.activeProjectId].projectPath;
            }
            catch { }
            userBootAreaToolStripMenuItem.Enabled = Setup.isUserBootEnable;
            if (parent.ToolTipText == activeProjectPath)
            {
                this.selectAProgramFileToolStripMenuItem.Enabled = true;
                // The active program of the active project cannot be deleted. Its Program shortcut
                // copies the main Program item's state, which Application_Idle keeps for RT
                // devices; its auto-procedure shortcut is off on RT devices and otherwise copies
                // the main item. Other files can be deleted but get no device shortcuts.
                int activeProgramId = Setup.workspace.project[Setup.workspace.activeProjectId].activeProgramId;
                string activeProgramPath = Setup.workspace.project[Setup.workspace.activeProjectId].programPath[activeProgramId];
                if (node.ToolTipText == activeProgramPath)
                {
                    this.deleteAProgramFileToolStripMenuItem.Enabled = false;
                    programCtxToolStripMenuItem.Enabled = programToolStripMenuItem.Enabled;
                    autoprocedureCtxToolStripMenuItem.Enabled = Setup.isRtDevice ? false : autoprocedureToolStripMenuItem.Enabled;
                }
                else
                {
                    deleteAProgramFileToolStripMenuItem.Enabled = true;
                    programCtxToolStripMenuItem.Enabled = false;
                    autoprocedureCtxToolStripMenuItem.Enabled = false;
                }
                this.areaToolStripMenuItem.Enabled = Setup.isRtDevice;
            }
            else
            {
                // Files of projects that are not active get no actions.
                selectAProgramFileToolStripMenuItem.Enabled = false;
                deleteAProgramFileToolStripMenuItem.Enabled = false;
                areaToolStripMenuItem.Enabled = false;
                programCtxToolStripMenuItem.Enabled = false;
                autoprocedureCtxToolStripMenuItem.Enabled = false;
            }
        }
        
        /// <summary>
        /// Adds a project, up to 64, by running SimpleFrame's create-workspace handler with
        /// Setup.isCreateProject set to true only while that handler runs.
        /// </summary>
        private void addAProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setup.workspace.projectNum < 64)
            {
                Setup.isCreateProject = true;
                SimpleFrame.Instance.createNewWorkspaceToolStripMenuItem_Click(null, null);
                Setup.isCreateProject = false;
            }
        }

        /// <summary>
        /// Switches the active project to the selected node, but only while the Disconnect item is
        /// disabled, meaning no connection is open. The workspace is saved and the basic tab shown
        /// first; then three passes move fonts and "(*)" markers: the first uses the old active
        /// paths, Setup.SetActiveProject switches, and the last uses the new ones.
        /// </summary>
        private void changeAActiveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!disconnectToDeviceToolStripMenuItem.Enabled)
            {
                Project.SaveWorkspace();

                // Change active project.
                TreeNode selectedNode = this.treeViewProject.SelectedNode;
                tabControlProperty.SelectedIndex = 0;

                // set the normal font to a previously active project and program name
                Font normal = new Font(treeViewProject.Font.FontFamily, treeViewProject.Font.Size, FontStyle.Regular);
                Font bold = new Font(treeViewProject.Font.FontFamily, treeViewProject.Font.Size, FontStyle.Bold);
                // First pass, still on the old active paths: unbolds the old active program and
                // strips its "(*)".
                foreach (TreeNode foundNode in treeViewProject.Nodes.Find("", true))
                {
                    if (foundNode.Level == 2 
                        && foundNode.Parent.ToolTipText == Setup.workspace.ActiveProjectPath
                        && foundNode.ToolTipText == Setup.workspace.ActiveProgramPath)
                    {
                        foundNode.NodeFont = normal;
                        foundNode.Text = foundNode.Text.Replace("(*)", "");
                    }
                }
                //set the normal font to the old project and bold to the new project
                int nProjectID = 0;
                // Second pass: clears bold and "(*)" on every project node and every program node,
                // and sets activeProjectId to the selected node's position among project nodes.
                // Example: selecting the third project node gives activeProjectId 2, which assumes
                // project nodes appear in the order of Setup.workspace.project.
                foreach (TreeNode foundNode in treeViewProject.Nodes.Find("", true))
                {
                    if (foundNode.Level == 1)
                    {
                        foundNode.NodeFont = normal;
                        foundNode.Text = foundNode.Text.Replace("(*)", "");
                        if (foundNode == selectedNode)
                        {
                            Setup.workspace.activeProjectId = nProjectID;
                        }
                        nProjectID++;
                    }
                    else if (foundNode.Level == 2)
                    { 
                        foundNode.NodeFont = normal;
                    }
                }
                // A false result marks the workspace as not to be saved and asks the application
                // to exit.
                if (!Setup.SetActiveProject(selectedNode.ToolTipText))
                {
                    Setup.isNotsaveProject = true;
                    // Quit Application
                    Application.Exit();
                }
                //set the normal font to the new project and bold to the new program name
                foreach(TreeNode node in treeViewProject.Nodes.Find("", true))
                {
                    // Third pass, after the switch: bolds the new project's active program and
                    // gives it exactly one "(*)" by stripping before appending.
                    if(node.Level == 2
                        && node.Parent.ToolTipText == Setup.workspace.ActiveProjectPath
                        && node.ToolTipText == Setup.workspace.ActiveProgramPath)
                    {
                        node.NodeFont = bold;
                        node.Text = node.Text.Replace("(*)", "");
                        node.Text += "(*)";
                    }
                }
                // The project node is marked last; its "(*)" was stripped in the second pass, so
                // the marker is not doubled.
                selectedNode.NodeFont = bold;
                selectedNode.Text += "(*)";
                selectedNode.ExpandAll();
            }
        }
        #endregion

        /// <summary>
        /// Unless Setup.focusChgFlg is set, activating the main window hands activation to the
        /// first visible owned window other than VersionDialog, so an open child window stays in
        /// front of the main frame.
        /// </summary>
        private void MainFrame_Activated(object sender, EventArgs e)
        {
            if (Setup.focusChgFlg == false)
            {
                foreach (Form openForm in this.OwnedForms)
                {
                    if (openForm.Visible && openForm != VersionDialog.Instance)
                    {
                        openForm.Activate();
                        break;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// RT devices size their property control through the add-in, with a height that leaves out
        /// the tab header row. Example: a tab control 400 pixels high with 22-pixel tabs passes 378
        /// and the full width.
        /// </summary>
        private void tabControlProperty_Resize(object sender, EventArgs e)
        {
            if (Setup.isRtDevice)
            {
                MainFrame.dllReSizeRtPropertyControl(tabControlProperty.Size.Height - tabControlProperty.ItemSize.Height, tabControlProperty.Size.Width);
            }
        }

        private void propertyGridFullStandard_Click(object sender, EventArgs e)
        {
            if (Setup.isRtDevice == false)
            {
                propertyGridFullCustom.Refresh();
            }
        }

        private void propertyGridFullCustom_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            if (Setup.isRtDevice == false)
            {
                propertyGridFullCustom.Refresh();
                propertyGridFullStandard.Refresh();
            }
        }

        private void propertyGridFullStandard_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            if (Setup.isRtDevice == false)
            {
                propertyGridFullCustom.Refresh();
                propertyGridFullStandard.Refresh();
            }
        }

        /// <summary>
        /// The Help, output panel and workspace items forward to the matching SimpleFrame handlers,
        /// so both windows run one implementation.
        /// </summary>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.versionInformationToolStripMenuItem_Click(null, null);
        }

        private void importLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.importLicenseToolStripMenuItem_Click(null, null);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.copyToolStripMenuItem_Click(sender, e);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.selectAllToolStripMenuItem_Click(sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.clearToolStripMenuItem_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.saveToolStripMenuItem_Click(sender, e);
        }

        private void createNewWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.createNewWorkspaceToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// If the open-workspace dialog reports failure, the application exits with the current
        /// project marked as not to be saved.
        /// </summary>
        private void openWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WelcomeDialog.Instance.FileOpenDialogRws() == false)
            {
                Setup.isNotsaveProject = true;
                // Quit Application
                Application.Exit();
            }
        }

        /// <summary>
        /// Switches to basic mode. It is refused with a warning while connected; otherwise the
        /// workspace is saved, Setup.IsBasicMode is set, the workspace file is updated and
        /// WelcomeDialog starts again from Setup.rwsPath. Each failing step asks the application to
        /// exit, and the last two also mark the project as not to be saved.
        /// </summary>
        private void changeBasicModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (disconnectToDeviceToolStripMenuItem.Enabled)
            {
                SimpleFrame.Instance.MessageBoxShow(
                    FlashMessageResources.CannotOperationAtConnecting,
                    FlashMessageResources.Warning + "("
                    + FlashMessageNumberResources.CannotOperationAtConnecting + ")",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                 return;
            }
            //Save workspace file
            if (Setup.SaveWorkspace(false) == false)
            {
                Application.Exit();
            }

            Setup.IsBasicMode = true;
            if (Project.updateWorkspaceFile() == false)
            {
                // Not save workspace
                Setup.isNotsaveProject = true;
                // Quit Application
                Application.Exit();
            }
            if (WelcomeDialog.Instance.StartWorkspace(Setup.rwsPath) == false)
            {
                // Quit Application
                Setup.isNotsaveProject = true;
                Application.Exit();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Delegates to SimpleFrame's unique code programming handler, then redraws both grids for
        /// non-RT devices.
        /// </summary>
        private void writeSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleFrame.Instance.uniqueCodeProgrammingToolStripMenuItem_Click(null, null);
            if (Setup.isRtDevice == false)
            {
                propertyGridFullCustom.Refresh();
                propertyGridFullStandard.Refresh();
            }
        }

        /// <summary>
        /// Acts on the selected node: a project node (level 1) becomes the active project, a
        /// program file node (level 2) of the active project becomes the candidate program, and
        /// files of other projects are ignored. Any exception, such as no selected node, is
        /// swallowed.
        /// </summary>
        private void treeViewProject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = treeViewProject.SelectedNode;
            try
            {
                if (node.Level == 1)
                {
                    //workspace
                    changeAActiveProjectToolStripMenuItem_Click(sender, e);
                }
                else if (node.Level == 2
                    && node.Parent.ToolTipText == Setup.workspace.ActiveProjectPath)
                {
                    //program file
                    selectAProgramFileToolStripMenuItem_Click(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// The context menu shortcuts call the main handlers, so the gate and the non-RT hex file
        /// update apply to them as well.
        /// </summary>
        private void programCtxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            programToolStripMenuItem_Click(null, null);
        }

        private void autoprocedureCtxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autoprocedureToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Removes the selected project by copying the others, in order, into a fresh 64-slot array
        /// and finding the active one again by path. Example: projects [P, Q, R] with R active;
        /// removing Q gives [P, R] and activeProjectId 1. The context menu offers this only for
        /// projects that are not active.
        /// </summary>
        private void removeThisProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode delNode = this.treeViewProject.SelectedNode;
            ProjectManage[] projects = new ProjectManage[64];
            int nProjectNum = 0;
            int nActiveProjectId = 0;
            for (int i = 0; i < Setup.workspace.projectNum; i++)
            {
                string path = Setup.workspace.project[i].projectPath;
                if (path != delNode.ToolTipText)
                {
                    projects[nProjectNum] = Setup.workspace.project[i];
                    if (path == Setup.workspace.project[Setup.workspace.activeProjectId].projectPath)
                    {
                        nActiveProjectId = nProjectNum;
                    }
                    nProjectNum++;
                }
            }
            Setup.workspace.project = projects;
            Setup.workspace.projectNum = nProjectNum;
            Setup.workspace.activeProjectId = nActiveProjectId;
            delNode.Remove();
        }

        /// <summary>
        /// RT devices only: marks the selected file as user data and relabels it without "(B)". For
        /// the active program the "(*)" is restored and the RT path pair switches to
        /// rtProgramFileUserData.
        /// </summary>
        private void userDataAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setup.IsRtDevice == false)
            {
                return;
            }
            TreeNode selectedNode = this.treeViewProject.SelectedNode;
            // GetProgramID maps the node's path to its index in the active project, which
            // IsUserBoot and ProgramFiles are both indexed by.
            int nProgramID = Setup.workspace.GetProgramID(selectedNode.ToolTipText);
            Setup.workspace.project[Setup.workspace.activeProjectId].IsUserBoot[nProgramID] = false;
            selectedNode.Text = Path.GetFileName(Setup.workspace.ProgramFiles[nProgramID]);
            if (Setup.workspace.ActiveProgramId == nProgramID)
            {
                selectedNode.Text += "(*)";
                Setup.rtProgramFileUserBoot = string.Empty;
                Setup.rtProgramFileUserData = selectedNode.ToolTipText;
            }
        }

        /// <summary>
        /// Counterpart of the user-data handler: sets the user-boot flag and appends "(B)", plus
        /// "(*)" for the active program, whose path also moves into rtProgramFileUserBoot. Example:
        /// an inactive fw.hex becomes "fw.hex(B)".
        /// </summary>
        private void userBootAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setup.IsRtDevice == false)
            {
                return;
            }
            TreeNode selectedNode = this.treeViewProject.SelectedNode;
            int nProgramID = Setup.workspace.GetProgramID(selectedNode.ToolTipText);
            Setup.workspace.project[Setup.workspace.activeProjectId].IsUserBoot[nProgramID] = true;
            selectedNode.Text = Path.GetFileName(Setup.workspace.ProgramFiles[nProgramID]);
            if (Setup.workspace.ActiveProgramId == nProgramID)
            {
                selectedNode.Text += "(B)(*)";
                Setup.rtProgramFileUserBoot = selectedNode.ToolTipText;
                Setup.rtProgramFileUserData = string.Empty;
            }
            else
            {
                selectedNode.Text += "(B)";
            }
        }

        /// <summary>
        /// Non-RT only: choosing the basic tab (index 0) calls GetBrowsePropertyOther before
        /// SetBrowsePropertyBasic; any other tab calls SetBrowsePropertyOther. Both grids are
        /// redrawn afterwards.
        /// </summary>
        private void tabControlProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Setup.IsRtDevice)
            {
                return;
            }

                if (tabControlProperty.SelectedIndex == 0)
                {
                    Setup.fpConf.PropertyHolder.GetBrowsePropertyOther();
                    Setup.fpConf.PropertyHolder.SetBrowsePropertyBasic();
                    //basic
                }
                else
                {
                    Setup.fpConf.PropertyHolder.SetBrowsePropertyOther();
                    //other
                }
                propertyGridFullCustom.Refresh();
                propertyGridFullStandard.Refresh();
        }

        /// <summary>
        /// The Disconnect item's enabled state stands for an open connection: while it is enabled,
        /// adding a project, switching to basic mode and changing the active project are disabled,
        /// and they return when it is disabled.
        /// </summary>
        private void disconnectToDeviceToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            if (disconnectToDeviceToolStripMenuItem.Enabled)//true -> disable: disconnect
            {
                addAProjectToolStripMenuItem.Enabled = false;
                changeBasicModeToolStripMenuItem.Enabled = false;
                changeAActiveProjectToolStripMenuItem.Enabled = false;
            }
            else//false -> enable: connect
            {
                addAProjectToolStripMenuItem.Enabled = true;
                changeBasicModeToolStripMenuItem.Enabled = true;
                changeAActiveProjectToolStripMenuItem.Enabled = true;
            }
        }
        /// <summary>
        /// The debug menu items each pass their own fixed code to dllSetMenuTest, in the order the
        /// items appear.
        /// </summary>
        private void addMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(0);
        }

        private void disableMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(1);
        }

        private void enablseMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(2);
        }

        private void removeDeviceMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(3);
        }

        private void removeAllDeviceMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(4);
        }

        private void displayToOutputPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dllSetMenuTest(5);
        }

        /// <summary>
        /// Merges every program file of the selected project into one file. After the output name
        /// is chosen it works out the load offset, clears the add-in's read data, loads each file
        /// in merge mode, checks the add-in's flags and saves the result under a fixed header
        /// string. res holds the first failure, and each later step runs only while it is still Ok.
        /// </summary>
        private void mergeProgramFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorMerge res = ErrorMerge.Ok;

            Int64 nOffset = 0;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "";
            sfd.Filter = FlashMessageResources.OpenDialogMergedFileFilter;
            // Cancelling the save dialog ends the command with no message and no changes.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string badFileName = "";

                if (Setup.IsRtDevice == false)
                {
                    propertyGridFullCustom.Refresh();
                    propertyGridFullStandard.Refresh();

                    nOffset = 0;
                    // The non-RT offset is hexadecimal text from the property holder with an
                    // optional leading minus. Examples: "1A" gives 26 and "-1A" gives -26. Text
                    // that does not parse, and empty text, which fails at OffsetValue[0], make the
                    // merge fail; with the offset disabled it stays 0.
                    if (Setup.fpConf.PropertyHolder.IsEnableOffset == true)
                    {
                        try
                        {
                            if (Setup.fpConf.PropertyHolder.OffsetValue[0] == '-')
                            {
                                nOffset = Convert.ToInt64((Setup.fpConf.
                                            PropertyHolder.OffsetValue.
                                            Substring(1)), 16);
                                nOffset = -nOffset;
                            }
                            else
                            {
                                nOffset = Convert.ToInt64((Setup.fpConf.
                                            PropertyHolder.OffsetValue), 16);
                            }
                        }
                        catch
                        {
                            res = ErrorMerge.Failed;
                        }
                    }
                }
                else if (MainFrame.dllGetOffsetValue(ref nOffset) == false)
                {
                    res = ErrorMerge.Failed;
                }

                // bAreaOver and bAreaZero are ORed over all loaded files, so one file setting a
                // flag is enough.
                Boolean bAreaOver = false;
                Boolean bAreaZero = false;
                Boolean bCollisionFile = false;
                Boolean bBadFile = false;

                // The files are the child nodes of the project node the context menu selected;
                // each ToolTipText holds a file path.
                TreeNodeCollection nodes = treeViewProject.SelectedNode.Nodes;

                if (nodes.Count == 0)
                {
                    res = ErrorMerge.Nofile;
                }
                if (res == ErrorMerge.Ok)
                {
                    // Read data is cleared once, before the first file, and each file is then
                    // loaded with the merge flag set.
                    MainFrame.dllClearReadData();
                    ProgressDialog.Instance.BeginProgressDialog();
                    ProgressDialog.Instance.SetProgressDialog(0, "");
                    foreach (TreeNode node in nodes)
                    { 
                        // Stops at the first file that failed or collided; later files are not
                        // loaded.
                        if (res != ErrorMerge.Ok)
                            break;

                        bool loadResult;
                        if(Setup.IsRtDevice)
                        {
                            // RT devices load with mode 0; other devices pass the area count and
                            // list from the property holder and mode 1, marked IntelHex in the
                            // call.
                            loadResult = MainFrame.dllLoadFile(node.ToolTipText, 0, nOffset, true);
                        }
                        else
                        {
                            uint areaCnt = 0;
                            string areaList = string.Empty;
                            Setup.fpConf.PropertyHolder.GetAreaInfo(ref areaCnt, ref areaList);
                            loadResult = MainFrame.dllLoadFileV850(areaCnt, areaList, node.ToolTipText, 1/*IntelHex*/, nOffset, true);
                        }
                        if (loadResult == true)
                        {
                            //オーバーラップ
                            Boolean bOverlap = false;
                            if (Setup.IsRtDevice)
                            {
                                // Only RT devices make this query; for other devices bOverlap
                                // stays false and a collision is never reported.
                                MainFrame.dllGetFileState(3, "All Area", ref bOverlap);
                            }
                            if (bOverlap)
                            {
                                res = ErrorMerge.Collision;
                            }
                            else
                            {
                                // bResult starts false for each file. The type 2 query, RT only,
                                // feeds bAreaOver; the type 1 query, made for all devices, then
                                // overwrites it and feeds bAreaZero.
                                Boolean bResult = false;
                                if (Setup.IsRtDevice)
                                {
                                    MainFrame.dllGetFileState(2, "All Area", ref bResult);
                                }
                                bAreaOver |= bResult;

                                MainFrame.dllGetFileState(1, "All Area", ref bResult);
                                bAreaZero |= bResult;
                                // Progress is the share of files handled so far, in integer
                                // percent. Example: with 3 files it reports 33, 66 and 100.
                                ProgressDialog.Instance.SetProgressDialog(
                                    (node.Index + 1) * 100 / nodes.Count,
                                       FlashMessageResources.Merging);
                            }
                        }
                        else
                        {
                            //ファイルエラー
                            MainFrame.dllGetFileState(4, "All Area", ref bBadFile);

                            // A failed load is reported as a bad file, naming that file, when the
                            // type 4 query sets its flag, and otherwise as a general failure.
                            if (bBadFile)
                            {
                                res = ErrorMerge.Badfile;
                                badFileName = node.ToolTipText;
                            }
                            else
                            {
                                res = ErrorMerge.Failed;
                            }
                        }
                    }
                    if (res == ErrorMerge.Ok)
                    {
                        // After all files load, at least one must have set the type 1 flag, or the
                        // merge reports no data. If any set the type 2 flag the user must confirm,
                        // and answering No cancels without saving.
                        if (bAreaZero == false)
                        {
                            res = ErrorMerge.Nodata;
                        }
                        else if (bAreaOver == true)
                        {
                            if (SimpleFrame.Instance.MessageBoxShow(
                                FlashMessageResources.MergeConfirmAreaOver,
                                FlashMessageResources.Confirmation + "(" + FlashMessageNumberResources.MergeConfirmAreaOver + ")",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                res = ErrorMerge.Cancel;
                            }
                        }
                    }
                    if (res == ErrorMerge.Ok)
                    {
                        // Saving comes last; a false return reports the chosen output path in the
                        // message.
                        if (MainFrame.dllSaveFile(sfd.FileName, "RFP_Merged_File") == false)
                        {
                            res = ErrorMerge.Savefile;
                        }
                    }
                    // Once the loop and checks are done the progress dialog is closed, and for
                    // non-RT devices HexaFileName is set back to the active program path.
                    ProgressDialog.Instance.DisposeProgressDialog();
                    if (Setup.IsRtDevice == false)
                    {
                        Setup.fpConf.PropertyHolder.HexaFileName = Setup.workspace.ActiveProgramPath;
                    }
                }

                switch (res)
                {
                    case ErrorMerge.Ok:
                        SimpleFrame.Instance.MessageBoxShow(
                            FlashMessageResources.MergeSucceed,
                            FlashMessageResources.Succeed,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        break;
                    case ErrorMerge.Collision:
                        SimpleFrame.Instance.MessageBoxShow(
                            FlashMessageResources.MergeFailedCollision,
                            FlashMessageResources.Error + "(" + FlashMessageNumberResources.MergeFailedCollision + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            break;
                    case ErrorMerge.Badfile:
                        SimpleFrame.Instance.MessageBoxShow(
                            string.Format(FlashMessageResources.MergeFailedBadFile, badFileName),
                            FlashMessageResources.Error + "(" + FlashMessageNumberResources.MergeFailedBadFile + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    case ErrorMerge.Failed:
                        SimpleFrame.Instance.MessageBoxShow(
                            FlashMessageResources.MergeFailed,
                            FlashMessageResources.Error + "(" + FlashMessageNumberResources.MergeFailed + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    case ErrorMerge.Nodata:
                        SimpleFrame.Instance.MessageBoxShow(
                            FlashMessageResources.MergeFailedNoData,
                            FlashMessageResources.Error + "(" + FlashMessageNumberResources.MergeFailedNoData + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    case ErrorMerge.Savefile:
                        SimpleFrame.Instance.MessageBoxShow(
                            string.Format(FlashMessageResources.MergeFailedWriteFile, sfd.FileName),
                            FlashMessageResources.Error + "(" + FlashMessageNumberResources.MergeFailedWriteFile + ")",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                }
                // Runs even when the loop was skipped, for example after an offset parse failure,
                // so HexaFileName is reset whenever the project has files.
                if (Setup.IsRtDevice == false)
                {
                    if (nodes.Count > 0)
                    {
                        Setup.fpConf.PropertyHolder.HexaFileName = Setup.workspace.ActiveProgramPath;
                    }
                }
            }
        }

        private void setOFSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuControl.OnCommandMenu((uint)MenuControl.MenuId.MENU_OUTPUTOFSFILE);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the image list and context
            // menus, only when called from Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout: a tool strip container holds the command toolbar and the
        /// splitters, one pairing the project tree with the property tabs and the other adding the
        /// read-only output box. Menus, the status strip and the context menus are created and
        /// their events wired to the handlers above; most toolbar buttons share a Click handler
        /// with their Device menu item, while the Disconnect button uses MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeViewProject = new System.Windows.Forms.TreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControlProperty = new System.Windows.Forms.TabControl();
            this.tabPageBasicSetting = new System.Windows.Forms.TabPage();
            this.propertyGridFullStandard = new RowKeepingPropertyGrid();
            this.contextMenuStripProperty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabPageOtherSetting = new System.Windows.Forms.TabPage();
            this.propertyGridFullCustom = new CustomPropertyGrid();
            this.richTextBoxOutput = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripOutputPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RFPtoolStrip = new System.Windows.Forms.ToolStrip();
            this.connectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.disconnectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.blankCheckToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.eraseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.allEraseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.programToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.verifyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.securityToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deviceChecksumToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.autoprocedureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.optionByteSettingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ocdSecurityIDSToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.signatureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.getFlashOptionsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.setOFSToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeActiveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addProjectMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.createIntegrateProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.checksumProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.blankCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allErasetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceChecksumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoprocedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionByteSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ocdSecurityIDSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOFSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getFlashOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeBasicModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.importLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enablseMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeDeviceMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllDeviceMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToOutputPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFull = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarFull = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuStripTreeViewProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeAActiveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeThisProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.addAProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeViewProgramFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAProgramFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.areaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDataAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userBootAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.programCtxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoprocedureCtxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTreeViewWorkspace = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addAProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControlProperty.SuspendLayout();
            this.tabPageBasicSetting.SuspendLayout();
            this.tabPageOtherSetting.SuspendLayout();
            this.contextMenuStripOutputPanel.SuspendLayout();
            this.RFPtoolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripTreeViewProject.SuspendLayout();
            this.contextMenuStripTreeViewProgramFile.SuspendLayout();
            this.contextMenuStripTreeViewWorkspace.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.RFPtoolStrip);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTextBoxOutput);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeViewProject);
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControlProperty);
            // 
            // treeViewProject
            // 
            resources.ApplyResources(this.treeViewProject, "treeViewProject");
            this.treeViewProject.ImageList = this.imageListTreeView;
            this.treeViewProject.Name = "treeViewProject";
            this.treeViewProject.ShowNodeToolTips = true;
            this.treeViewProject.StateImageList = this.imageListTreeView;
            this.treeViewProject.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewProject_NodeMouseDoubleClick);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListTreeView, "imageListTreeView");
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            // 
            // tabControlProperty
            // 
            this.tabControlProperty.Controls.Add(this.tabPageBasicSetting);
            this.tabControlProperty.Controls.Add(this.tabPageOtherSetting);
            resources.ApplyResources(this.tabControlProperty, "tabControlProperty");
            this.tabControlProperty.Name = "tabControlProperty";
            this.tabControlProperty.SelectedIndex = 0;
            this.tabControlProperty.SelectedIndexChanged += new System.EventHandler(this.tabControlProperty_SelectedIndexChanged);
            this.tabControlProperty.Resize += new System.EventHandler(this.tabControlProperty_Resize);
            // 
            // tabPageBasicSetting
            // 
            this.tabPageBasicSetting.Controls.Add(this.propertyGridFullStandard);
            resources.ApplyResources(this.tabPageBasicSetting, "tabPageBasicSetting");
            this.tabPageBasicSetting.Name = "tabPageBasicSetting";
            this.tabPageBasicSetting.UseVisualStyleBackColor = true;
            // 
            // propertyGridFullStandard
            // 
            this.propertyGridFullStandard.ContextMenuStrip = this.contextMenuStripProperty;
            resources.ApplyResources(this.propertyGridFullStandard, "propertyGridFullStandard");
            this.propertyGridFullStandard.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGridFullStandard.Name = "propertyGridFullStandard";
            this.propertyGridFullStandard.ToolbarVisible = false;
            this.propertyGridFullStandard.UseCompatibleTextRendering = true;
            this.propertyGridFullStandard.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridFullStandard_SelectedGridItemChanged);
            this.propertyGridFullStandard.Click += new System.EventHandler(this.propertyGridFullStandard_Click);
            this.propertyGridFullStandard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fullmodePropertyGrid_MouseClick);
            this.propertyGridFullStandard.MouseCaptureChanged += new System.EventHandler(this.fullmodePropertyGrid_MouseCaptureChanged);
            // 
            // contextMenuStripProperty
            // 
            this.contextMenuStripProperty.Name = "contextMenuStripProperty";
            resources.ApplyResources(this.contextMenuStripProperty, "contextMenuStripProperty");
            // 
            // tabPageOtherSetting
            // 
            this.tabPageOtherSetting.Controls.Add(this.propertyGridFullCustom);
            resources.ApplyResources(this.tabPageOtherSetting, "tabPageOtherSetting");
            this.tabPageOtherSetting.Name = "tabPageOtherSetting";
            this.tabPageOtherSetting.UseVisualStyleBackColor = true;
            // 
            // propertyGridFullCustom
            // 
            resources.ApplyResources(this.propertyGridFullCustom, "propertyGridFullCustom");
            this.propertyGridFullCustom.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGridFullCustom.Name = "propertyGridFullCustom";
            this.propertyGridFullCustom.ToolbarVisible = false;
            this.propertyGridFullCustom.UseCompatibleTextRendering = true;
            this.propertyGridFullCustom.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridFullCustom_SelectedGridItemChanged);
            this.propertyGridFullCustom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.customPropertyGridFullmode_MouseClick);
            // 
            // richTextBoxOutput
            // 
            this.richTextBoxOutput.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxOutput.ContextMenuStrip = this.contextMenuStripOutputPanel;
            resources.ApplyResources(this.richTextBoxOutput, "richTextBoxOutput");
            this.richTextBoxOutput.HideSelection = false;
            this.richTextBoxOutput.Name = "richTextBoxOutput";
            this.richTextBoxOutput.ReadOnly = true;
            this.richTextBoxOutput.ShowSelectionMargin = true;
            this.richTextBoxOutput.Text = FlashMessageNumberResources.PropertyHolderName;
            // 
            // contextMenuStripOutputPanel
            // 
            this.contextMenuStripOutputPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.contextMenuStripOutputPanel.Name = "contextMenuStripOutputPanel";
            resources.ApplyResources(this.contextMenuStripOutputPanel, "contextMenuStripOutputPanel");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // RFPtoolStrip
            // 
            resources.ApplyResources(this.RFPtoolStrip, "RFPtoolStrip");
            this.RFPtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripButton,
            this.disconnectToolStripButton,
            this.toolStripSeparator10,
            this.blankCheckToolStripButton,
            this.eraseToolStripButton,
            this.allEraseToolStripButton,
            this.programToolStripButton,
            this.verifyToolStripButton,
            this.ReadToolStripButton,
            this.securityToolStripButton,
            this.deviceChecksumToolStripButton,
            this.autoprocedureToolStripButton,
            this.optionByteSettingToolStripButton,
            this.ocdSecurityIDSToolStripButton,
            this.signatureToolStripButton,
            this.getFlashOptionsToolStripButton,
            this.setOFSToolStripButton,
            this.toolStripSeparator11,
            this.advancedSettingsToolStripButton});
            this.RFPtoolStrip.Name = "RFPtoolStrip";
            // 
            // connectToolStripButton
            // 
            this.connectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.connectToolStripButton, "connectToolStripButton");
            this.connectToolStripButton.Name = "connectToolStripButton";
            this.connectToolStripButton.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripButton
            // 
            this.disconnectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.disconnectToolStripButton, "disconnectToolStripButton");
            this.disconnectToolStripButton.Name = "disconnectToolStripButton";
            this.disconnectToolStripButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disconnectToolStripButton_MouseDown);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // blankCheckToolStripButton
            // 
            resources.ApplyResources(this.blankCheckToolStripButton, "blankCheckToolStripButton");
            this.blankCheckToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.blankCheckToolStripButton.Name = "blankCheckToolStripButton";
            this.blankCheckToolStripButton.Click += new System.EventHandler(this.blankCheckToolStripMenuItem_Click);
            // 
            // eraseToolStripButton
            // 
            this.eraseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.eraseToolStripButton, "eraseToolStripButton");
            this.eraseToolStripButton.Name = "eraseToolStripButton";
            this.eraseToolStripButton.Click += new System.EventHandler(this.eraseToolStripMenuItem_Click);
            // 
            // allEraseToolStripButton
            // 
            this.allEraseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.allEraseToolStripButton, "allEraseToolStripButton");
            this.allEraseToolStripButton.Name = "allEraseToolStripButton";
            this.allEraseToolStripButton.Click += new System.EventHandler(this.allErasetoolStripMenuItem_Click);
            // 
            // programToolStripButton
            // 
            this.programToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.programToolStripButton, "programToolStripButton");
            this.programToolStripButton.Name = "programToolStripButton";
            this.programToolStripButton.Click += new System.EventHandler(this.programToolStripMenuItem_Click);
            // 
            // verifyToolStripButton
            // 
            this.verifyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.verifyToolStripButton, "verifyToolStripButton");
            this.verifyToolStripButton.Name = "verifyToolStripButton";
            this.verifyToolStripButton.Click += new System.EventHandler(this.verifyToolStripMenuItem_Click);
            // 
            // ReadToolStripButton
            // 
            this.ReadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ReadToolStripButton, "ReadToolStripButton");
            this.ReadToolStripButton.Name = "ReadToolStripButton";
            this.ReadToolStripButton.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // securityToolStripButton
            // 
            this.securityToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.securityToolStripButton, "securityToolStripButton");
            this.securityToolStripButton.Name = "securityToolStripButton";
            this.securityToolStripButton.Click += new System.EventHandler(this.securitySettingToolStripMenuItem_Click);
            // 
            // deviceChecksumToolStripButton
            // 
            this.deviceChecksumToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.deviceChecksumToolStripButton, "deviceChecksumToolStripButton");
            this.deviceChecksumToolStripButton.Name = "deviceChecksumToolStripButton";
            this.deviceChecksumToolStripButton.Click += new System.EventHandler(this.checksumToolStripMenuItem_Click);
            // 
            // autoprocedureToolStripButton
            // 
            this.autoprocedureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.autoprocedureToolStripButton, "autoprocedureToolStripButton");
            this.autoprocedureToolStripButton.Name = "autoprocedureToolStripButton";
            this.autoprocedureToolStripButton.Click += new System.EventHandler(this.autoprocedureToolStripMenuItem_Click);
            // 
            // optionByteSettingToolStripButton
            // 
            this.optionByteSettingToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.optionByteSettingToolStripButton, "optionByteSettingToolStripButton");
            this.optionByteSettingToolStripButton.Name = "optionByteSettingToolStripButton";
            this.optionByteSettingToolStripButton.Click += new System.EventHandler(this.optionByteSettingToolStripMenuItem_Click);
            // 
            // ocdSecurityIDSToolStripButton
            // 
            this.ocdSecurityIDSToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ocdSecurityIDSToolStripButton, "ocdSecurityIDSToolStripButton");
            this.ocdSecurityIDSToolStripButton.Name = "ocdSecurityIDSToolStripButton";
            this.ocdSecurityIDSToolStripButton.Click += new System.EventHandler(this.ocdSecurityIDSToolStripMenuItem_Click);
            // 
            // signatureToolStripButton
            // 
            this.signatureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.signatureToolStripButton, "signatureToolStripButton");
            this.signatureToolStripButton.Name = "signatureToolStripButton";
            this.signatureToolStripButton.Click += new System.EventHandler(this.signatureToolStripMenuItem_Click);
            // 
            // getFlashOptionsToolStripButton
            // 
            this.getFlashOptionsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.getFlashOptionsToolStripButton, "getFlashOptionsToolStripButton");
            this.getFlashOptionsToolStripButton.Name = "getFlashOptionsToolStripButton";
            this.getFlashOptionsToolStripButton.Click += new System.EventHandler(this.getFlashOptionsToolStripMenuItem_Click);
            // 
            // setOFSToolStripButton
            // 
            this.setOFSToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.setOFSToolStripButton, "setOFSToolStripButton");
            this.setOFSToolStripButton.Name = "setOFSToolStripButton";
            this.setOFSToolStripButton.Click += new System.EventHandler(this.setOFSToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // advancedSettingsToolStripButton
            // 
            this.advancedSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.advancedSettingsToolStripButton, "advancedSettingsToolStripButton");
            this.advancedSettingsToolStripButton.Name = "advancedSettingsToolStripButton";
            this.advancedSettingsToolStripButton.Click += new System.EventHandler(this.setProjectToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.debugToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewWorkspaceToolStripMenuItem,
            this.toolStripSeparator,
            this.openWorkspaceToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // createNewWorkspaceToolStripMenuItem
            // 
            resources.ApplyResources(this.createNewWorkspaceToolStripMenuItem, "createNewWorkspaceToolStripMenuItem");
            this.createNewWorkspaceToolStripMenuItem.Name = "createNewWorkspaceToolStripMenuItem";
            this.createNewWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.createNewWorkspaceToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // openWorkspaceToolStripMenuItem
            // 
            resources.ApplyResources(this.openWorkspaceToolStripMenuItem, "openWorkspaceToolStripMenuItem");
            this.openWorkspaceToolStripMenuItem.Name = "openWorkspaceToolStripMenuItem";
            this.openWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.openWorkspaceToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeActiveProjectToolStripMenuItem,
            this.addProjectMenuToolStripMenuItem,
            this.toolStripSeparator2,
            this.addProgramFileToolStripMenuItem,
            this.deleteProgramFileToolStripMenuItem,
            this.toolStripSeparator6,
            this.createIntegrateProgramFileToolStripMenuItem,
            this.toolStripSeparator7,
            this.checksumProgramFileToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            resources.ApplyResources(this.projectToolStripMenuItem, "projectToolStripMenuItem");
            // 
            // changeActiveProjectToolStripMenuItem
            // 
            this.changeActiveProjectToolStripMenuItem.Name = "changeActiveProjectToolStripMenuItem";
            resources.ApplyResources(this.changeActiveProjectToolStripMenuItem, "changeActiveProjectToolStripMenuItem");
            // 
            // addProjectMenuToolStripMenuItem
            // 
            this.addProjectMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewProjectToolStripMenuItem,
            this.addProjectToolStripMenuItem});
            this.addProjectMenuToolStripMenuItem.Name = "addProjectMenuToolStripMenuItem";
            resources.ApplyResources(this.addProjectMenuToolStripMenuItem, "addProjectMenuToolStripMenuItem");
            // 
            // addNewProjectToolStripMenuItem
            // 
            this.addNewProjectToolStripMenuItem.Name = "addNewProjectToolStripMenuItem";
            resources.ApplyResources(this.addNewProjectToolStripMenuItem, "addNewProjectToolStripMenuItem");
            // 
            // addProjectToolStripMenuItem
            // 
            this.addProjectToolStripMenuItem.Name = "addProjectToolStripMenuItem";
            resources.ApplyResources(this.addProjectToolStripMenuItem, "addProjectToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // addProgramFileToolStripMenuItem
            // 
            this.addProgramFileToolStripMenuItem.Name = "addProgramFileToolStripMenuItem";
            resources.ApplyResources(this.addProgramFileToolStripMenuItem, "addProgramFileToolStripMenuItem");
            // 
            // deleteProgramFileToolStripMenuItem
            // 
            this.deleteProgramFileToolStripMenuItem.Name = "deleteProgramFileToolStripMenuItem";
            resources.ApplyResources(this.deleteProgramFileToolStripMenuItem, "deleteProgramFileToolStripMenuItem");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // createIntegrateProgramFileToolStripMenuItem
            // 
            this.createIntegrateProgramFileToolStripMenuItem.Name = "createIntegrateProgramFileToolStripMenuItem";
            resources.ApplyResources(this.createIntegrateProgramFileToolStripMenuItem, "createIntegrateProgramFileToolStripMenuItem");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // checksumProgramFileToolStripMenuItem
            // 
            this.checksumProgramFileToolStripMenuItem.Name = "checksumProgramFileToolStripMenuItem";
            resources.ApplyResources(this.checksumProgramFileToolStripMenuItem, "checksumProgramFileToolStripMenuItem");
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToDeviceToolStripMenuItem,
            this.toolStripSeparator9,
            this.blankCheckToolStripMenuItem,
            this.eraseToolStripMenuItem,
            this.allErasetoolStripMenuItem,
            this.programToolStripMenuItem,
            this.verifyToolStripMenuItem,
            this.readToolStripMenuItem,
            this.securityToolStripMenuItem,
            this.deviceChecksumToolStripMenuItem,
            this.autoprocedureToolStripMenuItem,
            this.optionByteSettingToolStripMenuItem,
            this.ocdSecurityIDSToolStripMenuItem,
            this.setOFSToolStripMenuItem,
            this.signatureToolStripMenuItem,
            this.getFlashOptionsToolStripMenuItem,
            this.toolStripSeparator5,
            this.advancedSettingsToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            resources.ApplyResources(this.deviceToolStripMenuItem, "deviceToolStripMenuItem");
            // 
            // connectToolStripMenuItem
            // 
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToDeviceToolStripMenuItem
            // 
            resources.ApplyResources(this.disconnectToDeviceToolStripMenuItem, "disconnectToDeviceToolStripMenuItem");
            this.disconnectToDeviceToolStripMenuItem.Name = "disconnectToDeviceToolStripMenuItem";
            this.disconnectToDeviceToolStripMenuItem.Click += new System.EventHandler(this.disconnectToDeviceToolStripMenuItem_Click);
            this.disconnectToDeviceToolStripMenuItem.EnabledChanged += new System.EventHandler(this.disconnectToDeviceToolStripMenuItem_EnabledChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // blankCheckToolStripMenuItem
            // 
            resources.ApplyResources(this.blankCheckToolStripMenuItem, "blankCheckToolStripMenuItem");
            this.blankCheckToolStripMenuItem.Name = "blankCheckToolStripMenuItem";
            this.blankCheckToolStripMenuItem.Click += new System.EventHandler(this.blankCheckToolStripMenuItem_Click);
            // 
            // eraseToolStripMenuItem
            // 
            resources.ApplyResources(this.eraseToolStripMenuItem, "eraseToolStripMenuItem");
            this.eraseToolStripMenuItem.Name = "eraseToolStripMenuItem";
            this.eraseToolStripMenuItem.Click += new System.EventHandler(this.eraseToolStripMenuItem_Click);
            // 
            // allErasetoolStripMenuItem
            // 
            resources.ApplyResources(this.allErasetoolStripMenuItem, "allErasetoolStripMenuItem");
            this.allErasetoolStripMenuItem.Name = "allErasetoolStripMenuItem";
            this.allErasetoolStripMenuItem.Click += new System.EventHandler(this.allErasetoolStripMenuItem_Click);
            // 
            // programToolStripMenuItem
            // 
            resources.ApplyResources(this.programToolStripMenuItem, "programToolStripMenuItem");
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Click += new System.EventHandler(this.programToolStripMenuItem_Click);
            // 
            // verifyToolStripMenuItem
            // 
            resources.ApplyResources(this.verifyToolStripMenuItem, "verifyToolStripMenuItem");
            this.verifyToolStripMenuItem.Name = "verifyToolStripMenuItem";
            this.verifyToolStripMenuItem.Click += new System.EventHandler(this.verifyToolStripMenuItem_Click);
            // 
            // readToolStripMenuItem
            // 
            resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // securityToolStripMenuItem
            // 
            resources.ApplyResources(this.securityToolStripMenuItem, "securityToolStripMenuItem");
            this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
            this.securityToolStripMenuItem.Click += new System.EventHandler(this.securitySettingToolStripMenuItem_Click);
            // 
            // deviceChecksumToolStripMenuItem
            // 
            resources.ApplyResources(this.deviceChecksumToolStripMenuItem, "deviceChecksumToolStripMenuItem");
            this.deviceChecksumToolStripMenuItem.Name = "deviceChecksumToolStripMenuItem";
            this.deviceChecksumToolStripMenuItem.Click += new System.EventHandler(this.checksumToolStripMenuItem_Click);
            // 
            // autoprocedureToolStripMenuItem
            // 
            resources.ApplyResources(this.autoprocedureToolStripMenuItem, "autoprocedureToolStripMenuItem");
            this.autoprocedureToolStripMenuItem.Name = "autoprocedureToolStripMenuItem";
            this.autoprocedureToolStripMenuItem.Click += new System.EventHandler(this.autoprocedureToolStripMenuItem_Click);
            // 
            // optionByteSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.optionByteSettingToolStripMenuItem, "optionByteSettingToolStripMenuItem");
            this.optionByteSettingToolStripMenuItem.Name = "optionByteSettingToolStripMenuItem";
            this.optionByteSettingToolStripMenuItem.Click += new System.EventHandler(this.optionByteSettingToolStripMenuItem_Click);
            // 
            // ocdSecurityIDSToolStripMenuItem
            // 
            resources.ApplyResources(this.ocdSecurityIDSToolStripMenuItem, "ocdSecurityIDSToolStripMenuItem");
            this.ocdSecurityIDSToolStripMenuItem.Name = "ocdSecurityIDSToolStripMenuItem";
            this.ocdSecurityIDSToolStripMenuItem.Click += new System.EventHandler(this.ocdSecurityIDSToolStripMenuItem_Click);
            // 
            // setOFSToolStripMenuItem
            // 
            resources.ApplyResources(this.setOFSToolStripMenuItem, "setOFSToolStripMenuItem");
            this.setOFSToolStripMenuItem.Name = "setOFSToolStripMenuItem";
            this.setOFSToolStripMenuItem.Click += new System.EventHandler(this.setOFSToolStripMenuItem_Click);
            // 
            // signatureToolStripMenuItem
            // 
            resources.ApplyResources(this.signatureToolStripMenuItem, "signatureToolStripMenuItem");
            this.signatureToolStripMenuItem.Name = "signatureToolStripMenuItem";
            this.signatureToolStripMenuItem.Click += new System.EventHandler(this.signatureToolStripMenuItem_Click);
            // 
            // getFlashOptionsToolStripMenuItem
            // 
            resources.ApplyResources(this.getFlashOptionsToolStripMenuItem, "getFlashOptionsToolStripMenuItem");
            this.getFlashOptionsToolStripMenuItem.Name = "getFlashOptionsToolStripMenuItem";
            this.getFlashOptionsToolStripMenuItem.Click += new System.EventHandler(this.getFlashOptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // advancedSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.advancedSettingsToolStripMenuItem, "advancedSettingsToolStripMenuItem");
            this.advancedSettingsToolStripMenuItem.Name = "advancedSettingsToolStripMenuItem";
            this.advancedSettingsToolStripMenuItem.Click += new System.EventHandler(this.setProjectToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeSerialNumberToolStripMenuItem,
            this.toolStripSeparator3,
            this.changeBasicModeToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // writeSerialNumberToolStripMenuItem
            // 
            resources.ApplyResources(this.writeSerialNumberToolStripMenuItem, "writeSerialNumberToolStripMenuItem");
            this.writeSerialNumberToolStripMenuItem.Name = "writeSerialNumberToolStripMenuItem";
            this.writeSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.writeSerialNumberToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // changeBasicModeToolStripMenuItem
            // 
            this.changeBasicModeToolStripMenuItem.Name = "changeBasicModeToolStripMenuItem";
            resources.ApplyResources(this.changeBasicModeToolStripMenuItem, "changeBasicModeToolStripMenuItem");
            this.changeBasicModeToolStripMenuItem.Click += new System.EventHandler(this.changeBasicModeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.toolStripSeparator15,
            this.importLicenseToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // importLicenseToolStripMenuItem
            // 
            this.importLicenseToolStripMenuItem.Name = "importLicenseToolStripMenuItem";
            resources.ApplyResources(this.importLicenseToolStripMenuItem, "importLicenseToolStripMenuItem");
            this.importLicenseToolStripMenuItem.Click += new System.EventHandler(this.importLicenseToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuToolStripMenuItem,
            this.disableMenuToolStripMenuItem,
            this.enablseMenuToolStripMenuItem,
            this.removeDeviceMenuToolStripMenuItem,
            this.removeAllDeviceMenuToolStripMenuItem,
            this.displayToOutputPanelToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            resources.ApplyResources(this.debugToolStripMenuItem, "debugToolStripMenuItem");
            // 
            // addMenuToolStripMenuItem
            // 
            this.addMenuToolStripMenuItem.Name = "addMenuToolStripMenuItem";
            resources.ApplyResources(this.addMenuToolStripMenuItem, "addMenuToolStripMenuItem");
            this.addMenuToolStripMenuItem.Click += new System.EventHandler(this.addMenuToolStripMenuItem_Click);
            // 
            // disableMenuToolStripMenuItem
            // 
            this.disableMenuToolStripMenuItem.Name = "disableMenuToolStripMenuItem";
            resources.ApplyResources(this.disableMenuToolStripMenuItem, "disableMenuToolStripMenuItem");
            this.disableMenuToolStripMenuItem.Click += new System.EventHandler(this.disableMenuToolStripMenuItem_Click);
            // 
            // enablseMenuToolStripMenuItem
            // 
            this.enablseMenuToolStripMenuItem.Name = "enablseMenuToolStripMenuItem";
            resources.ApplyResources(this.enablseMenuToolStripMenuItem, "enablseMenuToolStripMenuItem");
            this.enablseMenuToolStripMenuItem.Click += new System.EventHandler(this.enablseMenuToolStripMenuItem_Click);
            // 
            // removeDeviceMenuToolStripMenuItem
            // 
            this.removeDeviceMenuToolStripMenuItem.Name = "removeDeviceMenuToolStripMenuItem";
            resources.ApplyResources(this.removeDeviceMenuToolStripMenuItem, "removeDeviceMenuToolStripMenuItem");
            this.removeDeviceMenuToolStripMenuItem.Click += new System.EventHandler(this.removeDeviceMenuToolStripMenuItem_Click);
            // 
            // removeAllDeviceMenuToolStripMenuItem
            // 
            this.removeAllDeviceMenuToolStripMenuItem.Name = "removeAllDeviceMenuToolStripMenuItem";
            resources.ApplyResources(this.removeAllDeviceMenuToolStripMenuItem, "removeAllDeviceMenuToolStripMenuItem");
            this.removeAllDeviceMenuToolStripMenuItem.Click += new System.EventHandler(this.removeAllDeviceMenuToolStripMenuItem_Click);
            // 
            // displayToOutputPanelToolStripMenuItem
            // 
            this.displayToOutputPanelToolStripMenuItem.Name = "displayToOutputPanelToolStripMenuItem";
            resources.ApplyResources(this.displayToOutputPanelToolStripMenuItem, "displayToOutputPanelToolStripMenuItem");
            this.displayToOutputPanelToolStripMenuItem.Click += new System.EventHandler(this.displayToOutputPanelToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabelFull,
            this.toolStripProgressBarFull});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabelFull
            // 
            this.toolStripStatusLabelFull.ActiveLinkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.toolStripStatusLabelFull, "toolStripStatusLabelFull");
            this.toolStripStatusLabelFull.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelFull.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelFull.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelFull.Margin = new System.Windows.Forms.Padding(4, 3, 2, 2);
            this.toolStripStatusLabelFull.MergeIndex = 4;
            this.toolStripStatusLabelFull.Name = "toolStripStatusLabelFull";
            this.toolStripStatusLabelFull.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // toolStripProgressBarFull
            // 
            this.toolStripProgressBarFull.Name = "toolStripProgressBarFull";
            resources.ApplyResources(this.toolStripProgressBarFull, "toolStripProgressBarFull");
            // 
            // contextMenuStripTreeViewProject
            // 
            this.contextMenuStripTreeViewProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeAActiveProjectToolStripMenuItem,
            this.toolStripSeparator4,
            this.removeThisProjectToolStripMenuItem,
            this.toolStripSeparator8,
            this.addAProgramFileToolStripMenuItem,
            this.mergeProgramFileToolStripMenuItem});
            this.contextMenuStripTreeViewProject.Name = "contextMenuStripTreeViewProject";
            resources.ApplyResources(this.contextMenuStripTreeViewProject, "contextMenuStripTreeViewProject");
            this.contextMenuStripTreeViewProject.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeViewProject_Opening);
            // 
            // changeAActiveProjectToolStripMenuItem
            // 
            this.changeAActiveProjectToolStripMenuItem.Name = "changeAActiveProjectToolStripMenuItem";
            resources.ApplyResources(this.changeAActiveProjectToolStripMenuItem, "changeAActiveProjectToolStripMenuItem");
            this.changeAActiveProjectToolStripMenuItem.Click += new System.EventHandler(this.changeAActiveProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // removeThisProjectToolStripMenuItem
            // 
            resources.ApplyResources(this.removeThisProjectToolStripMenuItem, "removeThisProjectToolStripMenuItem");
            this.removeThisProjectToolStripMenuItem.Name = "removeThisProjectToolStripMenuItem";
            this.removeThisProjectToolStripMenuItem.Click += new System.EventHandler(this.removeThisProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // addAProgramFileToolStripMenuItem
            // 
            resources.ApplyResources(this.addAProgramFileToolStripMenuItem, "addAProgramFileToolStripMenuItem");
            this.addAProgramFileToolStripMenuItem.Name = "addAProgramFileToolStripMenuItem";
            this.addAProgramFileToolStripMenuItem.Click += new System.EventHandler(this.addAProgramFileToolStripMenuItem_Click);
            // 
            // mergeProgramFileToolStripMenuItem
            // 
            this.mergeProgramFileToolStripMenuItem.Name = "mergeProgramFileToolStripMenuItem";
            resources.ApplyResources(this.mergeProgramFileToolStripMenuItem, "mergeProgramFileToolStripMenuItem");
            this.mergeProgramFileToolStripMenuItem.Click += new System.EventHandler(this.mergeProgramFileToolStripMenuItem_Click);
            // 
            // contextMenuStripTreeViewProgramFile
            // 
            this.contextMenuStripTreeViewProgramFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAProgramFileToolStripMenuItem,
            this.toolStripSeparator12,
            this.deleteAProgramFileToolStripMenuItem,
            this.toolStripSeparator13,
            this.areaToolStripMenuItem,
            this.toolStripSeparator14,
            this.programCtxToolStripMenuItem,
            this.autoprocedureCtxToolStripMenuItem});
            this.contextMenuStripTreeViewProgramFile.Name = "contextMenuStripTreeViewProgramFile";
            resources.ApplyResources(this.contextMenuStripTreeViewProgramFile, "contextMenuStripTreeViewProgramFile");
            this.contextMenuStripTreeViewProgramFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeViewProgramFile_Opening);
            // 
            // selectAProgramFileToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAProgramFileToolStripMenuItem, "selectAProgramFileToolStripMenuItem");
            this.selectAProgramFileToolStripMenuItem.Name = "selectAProgramFileToolStripMenuItem";
            this.selectAProgramFileToolStripMenuItem.Click += new System.EventHandler(this.selectAProgramFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // deleteAProgramFileToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteAProgramFileToolStripMenuItem, "deleteAProgramFileToolStripMenuItem");
            this.deleteAProgramFileToolStripMenuItem.Name = "deleteAProgramFileToolStripMenuItem";
            this.deleteAProgramFileToolStripMenuItem.Click += new System.EventHandler(this.deleteAProgramFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // areaToolStripMenuItem
            // 
            this.areaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userDataAreaToolStripMenuItem,
            this.userBootAreaToolStripMenuItem});
            resources.ApplyResources(this.areaToolStripMenuItem, "areaToolStripMenuItem");
            this.areaToolStripMenuItem.Name = "areaToolStripMenuItem";
            // 
            // userDataAreaToolStripMenuItem
            // 
            this.userDataAreaToolStripMenuItem.Name = "userDataAreaToolStripMenuItem";
            resources.ApplyResources(this.userDataAreaToolStripMenuItem, "userDataAreaToolStripMenuItem");
            this.userDataAreaToolStripMenuItem.Click += new System.EventHandler(this.userDataAreaToolStripMenuItem_Click);
            // 
            // userBootAreaToolStripMenuItem
            // 
            this.userBootAreaToolStripMenuItem.Name = "userBootAreaToolStripMenuItem";
            resources.ApplyResources(this.userBootAreaToolStripMenuItem, "userBootAreaToolStripMenuItem");
            this.userBootAreaToolStripMenuItem.Click += new System.EventHandler(this.userBootAreaToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // programCtxToolStripMenuItem
            // 
            resources.ApplyResources(this.programCtxToolStripMenuItem, "programCtxToolStripMenuItem");
            this.programCtxToolStripMenuItem.Name = "programCtxToolStripMenuItem";
            this.programCtxToolStripMenuItem.Click += new System.EventHandler(this.programCtxToolStripMenuItem_Click);
            // 
            // autoprocedureCtxToolStripMenuItem
            // 
            resources.ApplyResources(this.autoprocedureCtxToolStripMenuItem, "autoprocedureCtxToolStripMenuItem");
            this.autoprocedureCtxToolStripMenuItem.Name = "autoprocedureCtxToolStripMenuItem";
            this.autoprocedureCtxToolStripMenuItem.Click += new System.EventHandler(this.autoprocedureCtxToolStripMenuItem_Click);
            // 
            // contextMenuStripTreeViewWorkspace
            // 
            this.contextMenuStripTreeViewWorkspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAProjectToolStripMenuItem});
            this.contextMenuStripTreeViewWorkspace.Name = "contextMenuStripTreeViewWorkspace";
            resources.ApplyResources(this.contextMenuStripTreeViewWorkspace, "contextMenuStripTreeViewWorkspace");
            // 
            // addAProjectToolStripMenuItem
            // 
            this.addAProjectToolStripMenuItem.Name = "addAProjectToolStripMenuItem";
            resources.ApplyResources(this.addAProjectToolStripMenuItem, "addAProjectToolStripMenuItem");
            this.addAProjectToolStripMenuItem.Click += new System.EventHandler(this.addAProjectToolStripMenuItem_Click);
            // 
            // MainFrame
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrame";
            this.Activated += new System.EventHandler(this.MainFrame_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrame_FormClosed);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControlProperty.ResumeLayout(false);
            this.tabPageBasicSetting.ResumeLayout(false);
            this.tabPageOtherSetting.ResumeLayout(false);
            this.contextMenuStripOutputPanel.ResumeLayout(false);
            this.RFPtoolStrip.ResumeLayout(false);
            this.RFPtoolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripTreeViewProject.ResumeLayout(false);
            this.contextMenuStripTreeViewProgramFile.ResumeLayout(false);
            this.contextMenuStripTreeViewWorkspace.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Container for the image list and context menus; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewWorkspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWorkspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeActiveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addProjectMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem addProgramFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteProgramFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createIntegrateProgramFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checksumProgramFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeBasicModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        public System.Windows.Forms.ToolStripMenuItem blankCheckToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem eraseToolStripMenuItem;
        /// <summary>
        /// Its Enabled state is set by Application_Idle for RT devices and copied to the Program
        /// shortcut of the program file context menu.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem optionByteSettingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem verifyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deviceChecksumToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem securityToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ocdSecurityIDSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem signatureToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem autoprocedureToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem getFlashOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enablseMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeDeviceMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeAllDeviceMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedSettingsToolStripMenuItem;
        /// <summary>
        /// Its Enabled state serves as the connection indicator read by the active project, basic
        /// mode and EnabledChanged handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem disconnectToDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem displayToOutputPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton connectToolStripButton;
        /// <summary>
        /// Wired to MouseDown rather than Click; see disconnectToolStripButton_MouseDown.
        /// </summary>
        private System.Windows.Forms.ToolStripButton disconnectToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton blankCheckToolStripButton;
        private System.Windows.Forms.ToolStripButton eraseToolStripButton;
        private System.Windows.Forms.ToolStripButton programToolStripButton;
        private System.Windows.Forms.ToolStripButton verifyToolStripButton;
        private System.Windows.Forms.ToolStripButton ReadToolStripButton;
        private System.Windows.Forms.ToolStripButton securityToolStripButton;
        private System.Windows.Forms.ToolStripButton deviceChecksumToolStripButton;
        private System.Windows.Forms.ToolStripButton autoprocedureToolStripButton;
        private System.Windows.Forms.ToolStripButton optionByteSettingToolStripButton;
        private System.Windows.Forms.ToolStripButton ocdSecurityIDSToolStripButton;
        private System.Windows.Forms.ToolStripButton signatureToolStripButton;
        private System.Windows.Forms.ToolStripButton getFlashOptionsToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton advancedSettingsToolStripButton;
        public System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        /// <summary>
        /// Read-only output panel whose context menu forwards copy, select all, clear and save to
        /// SimpleFrame.
        /// </summary>
        public System.Windows.Forms.RichTextBox richTextBoxOutput;
        public System.Windows.Forms.ImageList imageListTreeView;
        public System.Windows.Forms.ToolStrip RFPtoolStrip;
        /// <summary>
        /// Level 1 nodes are projects and level 2 nodes their program files; ToolTipText holds the
        /// full path that the handlers compare with Setup.workspace.
        /// </summary>
        public System.Windows.Forms.TreeView treeViewProject;
        /// <summary>
        /// Declared as PropertyGrid but created as RowKeepingPropertyGrid in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.PropertyGrid propertyGridFullStandard;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProperty;
        /// <summary>
        /// Index 0 is the basic setting tab and index 1 the other setting tab, following the
        /// Controls order in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.TabControl tabControlProperty;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBarFull;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFull;
        public CustomPropertyGrid propertyGridFullCustom;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripTreeViewProject;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripTreeViewProgramFile;
        private System.Windows.Forms.ToolStripMenuItem addAProjectToolStripMenuItem;
        /// <summary>
        /// Also reached by double clicking a project node.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem changeAActiveProjectToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripTreeViewWorkspace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.TabPage tabPageBasicSetting;
        public System.Windows.Forms.TabPage tabPageOtherSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOutputPanel;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem userDataAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userBootAreaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem addAProgramFileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem removeThisProjectToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem selectAProgramFileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteAProgramFileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem areaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem programCtxToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem autoprocedureCtxToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem importLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allErasetoolStripMenuItem;
        private System.Windows.Forms.ToolStripButton allEraseToolStripButton;
        /// <summary>
        /// Offered only on the active project, only when it has files and only for RT devices; see
        /// contextMenuStripTreeViewProject_Opening.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mergeProgramFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton setOFSToolStripButton;
        /// <summary>
        /// Its handler sends MENU_OUTPUTOFSFILE without passing through the command gate.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem setOFSToolStripMenuItem;
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaltaTor.MicomTool;
using CaltaTor.MicomTool.RfpSetup;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program's windows in tests: each test on a thread of its own, message boxes and dialogs
    /// answered from a timer as a user would.
    /// </summary>
    public static class Ui
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "securitytests" + System.Diagnostics.Process.GetCurrentProcess().Id);
        private static int folderCount = 0;

        /// <summary>Texts of the message boxes shown during the test.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>The button a message box is answered with.</summary>
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Drives the dialogs (other than message boxes) that the test opens.</summary>
        public static Action<Form> OnDialog;
        private static bool isDialogBusy;
        private static Exception dialogError;

        static Ui()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        }

        public static string ExeFolder
        {
            get { return Path.GetDirectoryName(typeof(Setup).Assembly.Location); }
        }

        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                error = error ?? dialogError;
                timer.Stop();
                Setup.isNotsaveProject = true;
                MainFrame.Instance.Dispose();
                VersionDialog.Instance.Dispose();
            });
            Messages = new List<string>();
            Answer = DialogResult.OK;
            OnDialog = null;
            isDialogBusy = false;
            dialogError = null;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private static void AnswerDialogs()
        {
            ArrayList forms = new ArrayList(Application.OpenForms);
            foreach (Form form in forms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    if (form.Visible && form.DialogResult == DialogResult.None)
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = Answer;
                    }
                    return;
                }
            }
            foreach (Form form in forms)
            {
                if (form.Modal && form.Visible && OnDialog != null && !isDialogBusy)
                {
                    // Run after this tick, so that a dialog the answer opens gets ticks of its own.
                    isDialogBusy = true;
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            OnDialog(form);
                        }
                        catch (Exception ex)
                        {
                            dialogError = ex;
                        }
                        isDialogBusy = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Answers an open or save file dialog with a path, or cancels it for null.
        /// </summary>
        public static void ChooseFile(Form form, string path)
        {
            if (path == null)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>
        /// Starts the program as Program.Main does.
        /// </summary>
        public static bool Start(string wksFile, string scptFile = "", string logFile = "", string pluginPath = "", bool isForce = false, string filter = "")
        {
            MainFrame m = MainFrame.Instance;
            return Setup.LoadSetup(m, m.deviceToolStripMenuItem, m.RFPtoolStrip, m.richTextBoxOutput, m.treeViewProject,
                m.propertyGridFullStandard, m.propertyGridFullCustom, m.toolStripProgressBarFull, m.toolStripStatusLabelFull,
                m.contextMenuStripTreeViewWorkspace, m.contextMenuStripTreeViewProject, m.contextMenuStripTreeViewProgramFile,
                m.tabControlProperty, m.tabPageBasicSetting, m.tabPageOtherSetting, scptFile, logFile, wksFile, true,
                pluginPath, isForce, filter);
        }

        /// <summary>
        /// Calls a handler of the main window, as its menu item or button does.
        /// </summary>
        public static void Handler(string name, object e = null)
        {
            typeof(MainFrame).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(MainFrame.Instance, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Clicks a menu item or tool button of the main window, then lets the program go idle.
        /// </summary>
        public static void Click(string name)
        {
            Field<ToolStripItem>(name).PerformClick();
            Application.RaiseIdle(EventArgs.Empty);
        }

        public static T Field<T>(string name)
        {
            return (T)typeof(MainFrame).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(MainFrame.Instance);
        }

        /// <summary>
        /// Selects the tree node of a path, as a right click does before a context menu item.
        /// </summary>
        public static TreeNode Select(string path)
        {
            TreeNode node = MainFrame.Instance.treeViewProject.Nodes.Find("", true).First(n => n.ToolTipText == path);
            MainFrame.Instance.treeViewProject.SelectedNode = node;
            return node;
        }

        /// <summary>
        /// The row of a label in a property grid, expanded or not, or null.
        /// </summary>
        public static GridItem Row(PropertyGrid grid, string label)
        {
            GridItem root = grid.SelectedGridItem;
            while (root != null && root.Parent != null)
            {
                root = root.Parent;
            }
            return (root == null) ? null : Rows(root).FirstOrDefault(r => r.Label == label);
        }

        private static IEnumerable<GridItem> Rows(GridItem item)
        {
            return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Rows));
        }

        /// <summary>
        /// Picks the row of a label in a settings tab, as a click does, and enters the value in the row
        /// that is then selected.
        /// </summary>
        public static void Edit(PropertyGrid grid, string label, string value)
        {
            grid.SelectedGridItem = Row(grid, label);
            Xunit.Assert.Equal(label, grid.SelectedGridItem.Label);
            grid.SelectedGridItem.PropertyDescriptor.SetValue(grid.SelectedObject, value);
        }

        public static string Output
        {
            get { return MainFrame.Instance.richTextBoxOutput.Text; }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Root, "t" + Interlocked.Increment(ref folderCount));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes an Intel HEX file of the bytes at the address.
        /// </summary>
        public static string Hex(string path, uint address, params byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Record(2, 0, 4, new byte[] { (byte)(address >> 24), (byte)(address >> 16) }));
            sb.AppendLine(Record(data.Length, address & 0xFFFF, 0, data));
            sb.AppendLine(":00000001FF");
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        private static string Record(int count, uint address, int type, byte[] data)
        {
            List<byte> bytes = new List<byte> { (byte)count, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2"))) + ((-bytes.Sum(b => b)) & 0xFF).ToString("X2");
        }

        /// <summary>
        /// Writes a workspace of projects, each "device|program|program(B)...", with their first program active;
        /// the first project is active.
        /// </summary>
        public static string Workspace(string folder, params string[] projects)
        {
            StringBuilder wks = new StringBuilder("mode=full\nactive=0\n");
            for (int i = 0; i < projects.Length; i++)
            {
                string[] parts = projects[i].Split('|');
                string rpj = Path.Combine(folder, "p" + i + ".rpj");
                StringBuilder prj = new StringBuilder("device=" + parts[0] + "\nactive=0\n");
                foreach (string program in parts.Skip(1))
                {
                    prj.Append("program=" + Path.Combine(folder, program.Replace("(B)", "")) + (program.EndsWith("(B)") ? "|boot" : "") + "\n");
                }
                File.WriteAllText(rpj, prj.ToString());
                wks.Append("project=" + rpj + "\n");
            }
            string path = Path.Combine(folder, "w.rws");
            File.WriteAllText(path, wks.ToString());
            return path;
        }
    }
}

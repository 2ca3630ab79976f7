/*
 * Builds a fixed-size dialog with an OK button and a label showing the assembly's product name,
 * the word Version and the assembly version. Instance shares one dialog and builds a new one once
 * the old one is disposed.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Help > Version: the product name and the assembly's version.
    /// </summary>
    public class VersionDialog : Form
    {
        private static VersionDialog _instance;

        public Label labelVersion = new Label();

        public static VersionDialog Instance
        {
            get
            {
                // A form opened with Show is disposed when it closes, so a fresh dialog is built.
                // One closed after ShowDialog is not disposed and is reused.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new VersionDialog();
                }
                return _instance;
            }
        }

        public VersionDialog()
        {
            Assembly assembly = typeof(VersionDialog).Assembly;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 70) };
            // The assembly needs an AssemblyProductAttribute, because GetCustomAttribute gives
            // null without one.
            labelVersion.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product
                + " Version " + assembly.GetName().Version;
            labelVersion.SetBounds(12, 20, 280, 40);
            Text = "Version";
            ClientSize = new Size(300, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = ok;
            Controls.Add(labelVersion);
            Controls.Add(ok);
        }
    }
}

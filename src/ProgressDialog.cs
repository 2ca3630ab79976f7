/*
 * Shows a small progress window over the main window, through one shared instance and without a
 * close box. Callers begin it, set the percent and text as work goes on, then dispose it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// A progress bar and its text, owned by the main window.
    /// </summary>
    public class ProgressDialog : Form
    {
        private static ProgressDialog _instance;

        public ProgressBar progressBar = new ProgressBar();
        public Label labelText = new Label();

        public static ProgressDialog Instance
        {
            get
            {
                // A disposed instance is replaced, so after DisposeProgressDialog the next call to
                // Instance builds a fresh form.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new ProgressDialog();
                }
                return _instance;
            }
        }

        public ProgressDialog()
        {
            Text = "Progress";
            ClientSize = new Size(320, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            labelText.SetBounds(12, 8, 296, 20);
            progressBar.SetBounds(12, 34, 296, 22);
            Controls.Add(labelText);
            Controls.Add(progressBar);
        }

        public void BeginProgressDialog()
        {
            Show(MainFrame.Instance);
        }

        public void SetProgressDialog(int percent, string text)
        {
            // percent must lie in 0 to 100, the bar's default range, or the Value setter throws.
            // Update repaints at once, so the new text shows before control returns to the message
            // loop.
            progressBar.Value = percent;
            labelText.Text = text;
            Update();
        }

        public void DisposeProgressDialog()
        {
            Close();
            Dispose();
        }
    }
}

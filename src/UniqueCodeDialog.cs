/*
 * Builds a fixed-size dialog with a check box and two text boxes for turning unique code on and
 * entering its hex address and value. The controls are public fields, so SimpleFrame fills them
 * before ShowDialog and reads them afterwards. The OK and Cancel buttons close the dialog with
 * their DialogResult, and Enter and Esc act as these buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Tool > Write Serial Number: unique code on/off, address and value.
    /// </summary>
    public class UniqueCodeDialog : Form
    {
        public CheckBox checkBoxEnable = new CheckBox();
        public TextBox textBoxAddress = new TextBox();
        public TextBox textBoxValue = new TextBox();
        public Button buttonOk = new Button();

        public UniqueCodeDialog()
        {
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(200, 110) };
            Text = "Write Serial Number";
            ClientSize = new Size(290, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            checkBoxEnable.Text = "Write a unique code";
            checkBoxEnable.SetBounds(12, 10, 260, 22);
            Controls.Add(checkBoxEnable);
            Controls.Add(new Label { Text = "Address (hex):", Location = new Point(12, 45), AutoSize = true });
            Controls.Add(new Label { Text = "Value (hex):", Location = new Point(12, 75), AutoSize = true });
            textBoxAddress.SetBounds(110, 42, 165, 22);
            textBoxValue.SetBounds(110, 72, 165, 22);
            Controls.Add(textBoxAddress);
            Controls.Add(textBoxValue);
            buttonOk.Text = "OK";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(115, 110);
            Controls.Add(buttonOk);
            Controls.Add(cancel);
            AcceptButton = buttonOk;
            CancelButton = cancel;
        }
    }
}

/*
 * Builds a fixed-size modal form in code with a prompt label, a text box and OK and Cancel
 * buttons, shows it, and returns how it was closed. The caller's text goes in and comes back
 * through the same ref parameter, which changes only when OK closes the form. The using block
 * disposes the form and its controls on return.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MideTec
{
    /// <summary>
    /// A modal dialog that asks for one line of text.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// On Cancel, Escape or closing the window, value keeps exactly what the caller passed in.
        /// </summary>
        public static DialogResult Show(string title, string prompt, ref string value)
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = prompt;
                textBox.Text = value;
                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";
                // A button with a DialogResult closes the modal form with that result when
                // clicked, so neither button needs a click handler.
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(9, 12, 300, 13);
                textBox.SetBounds(12, 32, 300, 20);
                buttonOk.SetBounds(156, 64, 75, 23);
                buttonCancel.SetBounds(237, 64, 75, 23);

                form.ClientSize = new Size(324, 98);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // These map Enter to OK and Escape to Cancel while the text box has focus.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The text box can still be read here because the form is not disposed until
                    // the using block ends.
                    value = textBox.Text;
                }
                return result;
            }
        }
    }
}

/*
 * Builds a fixed-size dialog in code on each call, shows it modally over its parent and disposes
 * it before returning.
 */
using System;

namespace DBControlPanel
{
    /// <summary>
    /// Asks the user for one line of text. Show returns the text on OK and "CancelHM" on Cancel
    /// or when the box is closed.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// OK with an empty box gives "", not the cancel marker, so callers must compare with
        /// "CancelHM" rather than test for empty.
        /// </summary>
        public static string Show(string Prompt, string Title, string DefaultValue)
        {
            DevComponents.DotNetBar.Office2007Form Box = new DevComponents.DotNetBar.Office2007Form();
            System.Windows.Forms.Label lblPrompt = new System.Windows.Forms.Label();
            DevComponents.DotNetBar.Controls.TextBoxX txtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            DevComponents.DotNetBar.ButtonX butOK = new DevComponents.DotNetBar.ButtonX();
            DevComponents.DotNetBar.ButtonX butCancel = new DevComponents.DotNetBar.ButtonX();
            lblPrompt.Location = new System.Drawing.Point(12, 12);
            lblPrompt.Size = new System.Drawing.Size(300, 16);
            lblPrompt.Text = Prompt;
            txtValue.Location = new System.Drawing.Point(12, 34);
            txtValue.Size = new System.Drawing.Size(300, 20);
            txtValue.Text = DefaultValue;
            butOK.Location = new System.Drawing.Point(156, 64);
            butOK.Size = new System.Drawing.Size(75, 22);
            butOK.Text = "OK";
            // A button with a DialogResult closes the modal form with that result when clicked, so
            // neither button needs a click handler.
            butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            butCancel.Location = new System.Drawing.Point(237, 64);
            butCancel.Size = new System.Drawing.Size(75, 22);
            butCancel.Text = "Cancel";
            butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // The width follows the layout: 12 margin + 300 text box + 12 margin = 324, and Cancel
            // at 237 + 75 = 312 lines up with the box's right edge, with OK 6 pixels to its left.
            Box.ClientSize = new System.Drawing.Size(324, 98);
            Box.Controls.AddRange(new System.Windows.Forms.Control[] { lblPrompt, txtValue, butOK, butCancel });
            // Enter presses OK and Escape presses Cancel.
            Box.AcceptButton = butOK;
            Box.CancelButton = butCancel;
            Box.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Box.MaximizeBox = false;
            Box.MinimizeBox = false;
            Box.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Box.Text = Title;
            // The value is read inside the block, before Dispose runs, so the text box still holds
            // what was typed.
            using (Box)
            {
                return Box.ShowDialog() == System.Windows.Forms.DialogResult.OK ? txtValue.Text : "CancelHM";
            }
        }
    }
}

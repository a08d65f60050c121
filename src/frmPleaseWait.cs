/*
 * Builds a 240 by 60 box, centred on the screen, that holds one bold centred label filling its
 * client area.
 */
using System;

namespace DBControlPanel
{
    /// <summary>
    /// Shown while a long task runs on the caller's thread; the caller shows, refreshes and closes it.
    /// </summary>
    public class frmPleaseWait : DevComponents.DotNetBar.Office2007Form
    {
        public frmPleaseWait()
        {
            DevComponents.DotNetBar.LabelX lblWait = new DevComponents.DotNetBar.LabelX();
            lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
            lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWait.Text = "Please wait...";
            lblWait.TextAlignment = System.Drawing.StringAlignment.Center;
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.Controls.Add(lblWait);
            // With no control box the title bar offers no close, so only the caller's Close ends
            // it.
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // Keeps the box out of the taskbar.
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Control Panel";
        }
    }
}

/*
 * Small always-on-top message window with no taskbar entry, centred on screen, whose only control
 * is a label that fills it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DEVARK
{
    /// <summary>
    /// Modeless box showing what the tray form is doing; the caller shows, refreshes and closes it
    /// around its work.
    /// </summary>
    public class MyDialogBox : Form
    {
        private Label lblMessage;

        public MyDialogBox(String message)
        {
            InitializeComponent();
            // Has to follow InitializeComponent, which is what creates lblMessage.
            lblMessage.Text = message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MyDialogBox
            // 
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MyDialogBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DEVARK";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}

/*
 * A top-level window that shows one device panel under a header holding a title label and a
 * picture. SetDevicePanel fills the window title, label, picture and form icon from the panel's
 * virtual hooks. The form refuses to close and minimizes instead, so it lives until the controller
 * disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ORiN2.ManagedCaoProvBase;

namespace ORiN2.DummyBase
{
    public partial class DummyDeviceForm : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        public DummyDeviceForm()
        {
            InitializeComponent();
        }

        internal void SetDevicePanel(DummyDeviceBasePanel pnl)
        {
            // A form takes only one panel; a second call throws InvalidOperationException.
            if (_panel != null)
                throw new InvalidOperationException();
            _panel = pnl;
            pnl.Location = new System.Drawing.Point(0, 0);
            this.pnlContents.Controls.Add(pnl);
            this.Text = pnl.GetTitle();
            this.lblTitle.Text = pnl.GetLabelTitle();
            this.ctlPic.Image = pnl.GetIcon();
            Icon frmIcon = pnl.GetFormIcon();
            // A null form icon keeps the designer icon. A replaced icon is disposed after the
            // swap, because the form no longer shows it.
            if (frmIcon != null)
            {
                Icon oldIcon = this.Icon;
                this.Icon = frmIcon;
                oldIcon.Dispose();
            }
        }
        internal DummyDeviceBasePanel GetDevicePanel()
        {
            return _panel;
        }

        #region Private

        DummyDeviceBasePanel _panel;

        private void DummyDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // User attempts to close the form are turned into a minimize, so the window and its
            // panel stay alive while connections remain.
            e.Cancel = true;
            WindowState = FormWindowState.Minimized;
        }

        private void DummyDeviceForm_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        #endregion
    }
}

// Stand-in for the outside tray-icon library with balloon tips, which no registry serves. It
// keeps only the members the program calls and hands the work on to the framework's NotifyIcon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MattGriffith.Interop;

namespace MattGriffith.Interop
{
    public enum BalloonIconStyle
    {
        None,
        Info,
        Warning,
        Error
    }
}

namespace MattGriffith.Windows.Forms
{
    public class NotifyIcon
    {
        private System.Windows.Forms.NotifyIcon icon;

        public event EventHandler DoubleClick;
        public event EventHandler BalloonClick;

        public NotifyIcon(IContainer container)
        {
            icon = container == null ? new System.Windows.Forms.NotifyIcon()
                : new System.Windows.Forms.NotifyIcon(container);
            icon.DoubleClick += delegate(object sender, EventArgs e)
            {
                if (DoubleClick != null)
                    DoubleClick(this, e);
            };
            icon.BalloonTipClicked += delegate(object sender, EventArgs e)
            {
                if (BalloonClick != null)
                    BalloonClick(this, e);
            };
        }

        public Icon Icon
        {
            get { return icon.Icon; }
            set { icon.Icon = value; }
        }

        public string Text
        {
            get { return icon.Text; }
            // The tray's tooltip holds at most 63 characters.
            set { icon.Text = value.Length > 63 ? value.Substring(0, 63) : value; }
        }

        public ContextMenu ContextMenu
        {
            get { return icon.ContextMenu; }
            set { icon.ContextMenu = value; }
        }

        public bool Visible
        {
            get { return icon.Visible; }
            set { icon.Visible = value; }
        }

        public void ShowBalloon(BalloonIconStyle style, string text, string caption)
        {
            icon.BalloonTipIcon = (ToolTipIcon)style;
            icon.BalloonTipText = text;
            icon.BalloonTipTitle = caption;
            icon.ShowBalloonTip(10000);
        }
    }
}

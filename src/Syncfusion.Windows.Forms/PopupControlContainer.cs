using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// How a popup closed.
    /// </summary>
    public enum PopupCloseType
    {
        /// <summary>The user chose from it (a click or Enter).</summary>
        Done,
        /// <summary>The user cancelled it.</summary>
        Canceled,
        /// <summary>It lost the user: a click elsewhere, its form deactivated, or code closed it.</summary>
        Deactivated
    }

    /// <summary>
    /// Data of a popup's close.
    /// </summary>
    public class PopupClosedEventArgs : EventArgs
    {
        private readonly PopupCloseType popupCloseType;

        public PopupClosedEventArgs(PopupCloseType popupCloseType)
        {
            this.popupCloseType = popupCloseType;
        }

        public PopupCloseType PopupCloseType
        {
            get { return popupCloseType; }
        }
    }

    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);

    /// <summary>
    /// The borderless top-level window a <see cref="PopupControlContainer"/> shows in. It does not
    /// take the focus from the window it pops up over.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupHost : Form
    {
        public PopupHost()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            TopMost = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_TOOLWINDOW = 0x80, WS_EX_NOACTIVATE = 0x08000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                return cp;
            }
        }
    }

    /// <summary>
    /// A panel that pops up in its own window (<see cref="PopupHost"/>) at a screen point, over
    /// the control it belongs to (<see cref="ParentControl"/>), and closes when the user clicks
    /// elsewhere or its form is deactivated.
    /// </summary>
    public class PopupControlContainer : Panel
    {
        private PopupHost popupHost;
        private Control parentControl;
        private MouseDownFilter filter;
        private Form ownerForm;

        public PopupControlContainer()
        {
            Visible = false;
        }

        /// <summary>
        /// Occurs before the popup shows; a handler may cancel it.
        /// </summary>
        public event CancelEventHandler BeforePopup;

        /// <summary>
        /// Occurs when the popup has shown.
        /// </summary>
        public event EventHandler Popup;

        /// <summary>
        /// Occurs when the popup has closed.
        /// </summary>
        public event PopupClosedEventHandler CloseUp;

        /// <summary>
        /// Gets or sets the control the popup belongs to: clicks on it do not close the popup,
        /// and its form owns the popup's window.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public Control ParentControl
        {
            get { return parentControl; }
            set { parentControl = value; }
        }

        /// <summary>
        /// Gets the window the popup shows in; null until it first shows.
        /// </summary>
        [Browsable(false)]
        public PopupHost PopupHost
        {
            get { return popupHost; }
        }

        /// <summary>
        /// Tells whether the popup shows.
        /// </summary>
        public bool IsShowing()
        {
            return popupHost != null && popupHost.Visible;
        }

        /// <summary>
        /// Shows the popup with its top-left corner at the screen point, moved to stay on the
        /// screen.
        /// </summary>
        public virtual void ShowPopup(Point location)
        {
            CancelEventArgs cancel = new CancelEventArgs();
            OnBeforePopup(cancel);
            if (cancel.Cancel)
            {
                return;
            }
            if (popupHost == null || popupHost.IsDisposed)
            {
                popupHost = new PopupHost();
            }
            if (Parent != popupHost)
            {
                popupHost.Controls.Add(this);
            }
            Location = Point.Empty;
            Visible = true;
            popupHost.ClientSize = Size;
            Rectangle screen = Screen.FromPoint(location).WorkingArea;
            location.X = Math.Max(screen.Left, Math.Min(location.X, screen.Right - popupHost.Width));
            location.Y = Math.Max(screen.Top, Math.Min(location.Y, screen.Bottom - popupHost.Height));
            popupHost.Location = location;

            ownerForm = parentControl != null ? parentControl.FindForm() : null;
            if (ownerForm != null)
            {
                ownerForm.Deactivate += OwnerDeactivated;
                ownerForm.Move += OwnerDeactivated;
                popupHost.Show(ownerForm);
            }
            else
            {
                popupHost.Show();
            }
            filter = new MouseDownFilter(this);
            Application.AddMessageFilter(filter);
            OnPopup(EventArgs.Empty);
        }

        /// <summary>
        /// Closes the popup; <see cref="CloseUp"/> tells how.
        /// </summary>
        public virtual void HidePopup(PopupCloseType closeType)
        {
            if (!IsShowing())
            {
                return;
            }
            if (filter != null)
            {
                Application.RemoveMessageFilter(filter);
                filter = null;
            }
            if (ownerForm != null)
            {
                ownerForm.Deactivate -= OwnerDeactivated;
                ownerForm.Move -= OwnerDeactivated;
                ownerForm = null;
            }
            popupHost.Hide();
            OnCloseUp(new PopupClosedEventArgs(closeType));
        }

        /// <summary>
        /// Fits the popup's window to the panel after the panel changed size.
        /// </summary>
        public void AdjustPopupHostBounds()
        {
            if (popupHost != null)
            {
                popupHost.ClientSize = Size;
            }
        }

        protected virtual void OnBeforePopup(CancelEventArgs e)
        {
            if (BeforePopup != null)
            {
                BeforePopup(this, e);
            }
        }

        protected virtual void OnPopup(EventArgs e)
        {
            if (Popup != null)
            {
                Popup(this, e);
            }
        }

        protected virtual void OnCloseUp(PopupClosedEventArgs args)
        {
            if (CloseUp != null)
            {
                CloseUp(this, args);
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new PopupControlContainerAccessibility(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (filter != null)
                {
                    Application.RemoveMessageFilter(filter);
                    filter = null;
                }
                if (popupHost != null && !popupHost.IsDisposed)
                {
                    popupHost.Controls.Remove(this);
                    popupHost.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void OwnerDeactivated(object sender, EventArgs e)
        {
            HidePopup(PopupCloseType.Deactivated);
        }

        /// <summary>
        /// Closes the popup on a mouse press outside it and outside its parent control.
        /// </summary>
        private class MouseDownFilter : IMessageFilter
        {
            private const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207, WM_NCLBUTTONDOWN = 0xA1;
            private readonly PopupControlContainer container;

            public MouseDownFilter(PopupControlContainer container)
            {
                this.container = container;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN && m.Msg != WM_NCLBUTTONDOWN)
                {
                    return false;
                }
                Point screen = Control.MousePosition;
                PopupHost host = container.PopupHost;
                if (host != null && host.Bounds.Contains(screen))
                {
                    return false;
                }
                Control parent = container.ParentControl;
                if (parent != null && parent.IsHandleCreated && parent.RectangleToScreen(parent.ClientRectangle).Contains(screen))
                {
                    return false;
                }
                container.HidePopup(PopupCloseType.Deactivated);
                return false;
            }
        }
    }
}

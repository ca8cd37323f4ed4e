/*
 * Describes one custom button drawn by an XPTaskBarBox: its images, name, tooltip, bounds and
 * state flags. Changing IsVisible or IsMouseOver repaints just the button's bounds on the parent,
 * when there is a parent that is not disposed and has a handle; the other setters only store the
 * value. Ids come from a static counter shared by every instance. Click handlers run through
 * RaiseMouseClickEvent, which logs their exceptions rather than rethrowing them.
 */
using System;
using System.Drawing;

#pragma warning disable 0067
#pragma warning disable 0809
#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void XPTaskBarMouseClickHandler(object sender, EventArgs e);
    public class XPTaskBarCustomButton
    {
        private System.Drawing.Image buttonImage;
        public System.Drawing.Image ButtonImage
        {
            get { return buttonImage; }
            set { buttonImage = value; }
        }
        private System.Drawing.Image mouseOverImage;
        public System.Drawing.Image MouseOverImage
        {
            get { return mouseOverImage; }
            set { mouseOverImage = value; }
        }

        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string toolTip;
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

        private bool isVisible = true;


        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    if (this.parentItem != null && !this.parentItem.IsDisposed && this.parentItem.IsHandleCreated)
                    {
                        // Only the button's own rectangle is invalidated, so the repaint covers
                        // the area held in Bounds at the moment of the change.
                        this.parentItem.Invalidate(this.bounds);
                    }
                }
            }
        }
        private bool isEnabled = true;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        private bool isMouseOver;
        public bool IsMouseOver
        {
            get { return isMouseOver; }
            set
            {
                if (isMouseOver != value)
                {
                    isMouseOver = value;

                    if (this.parentItem != null && !this.parentItem.IsDisposed && this.parentItem.IsHandleCreated)
                    {
                        this.parentItem.Invalidate(this.bounds);
                    }
                }
            }
        }

        private System.Drawing.Rectangle bounds;
        public System.Drawing.Rectangle Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        private XPTaskBarBox parentItem;

        public XPTaskBarBox ParentItem
        {
            get { return parentItem; }
            set { parentItem = value; }
        }

        /// <summary>
        /// Holds the last id assigned by any constructor, across all instances.
        /// </summary>
        internal static int sequenceNo = 0;

        public XPTaskBarCustomButton(int id, string name, Image image, Image mouseOverImage, XPTaskBarBox parent)
        {
            // An id below the counter is moved past it: with sequenceNo at 5, id 3 becomes 6,
            // while 5 or 9 is kept as given, so two buttons can still share an id.
            if (sequenceNo > id)
            {
                id = sequenceNo + 1;
            }
            this.id = id;
            this.name = name;
            this.buttonImage = image;
            // A null hover image falls back to the normal image, so the hover state shows the same
            // picture.
            if (mouseOverImage == null)
            {
                this.mouseOverImage = image;
            }
            else
            {
                this.mouseOverImage = mouseOverImage;
            }
            this.parentItem = parent;
            // The counter takes the final id, so it never decreases.
            sequenceNo = id;
        }

        public event EventHandler Click;

        public void RaiseMouseClickEvent()
        {
            try
            {
                EventHandler eh = this.Click;
                if (eh != null)
                {
                    // Handlers receive the parent box as sender, not this button, and null event
                    // args.
                    eh(this.parentItem, null);
                }
            }
            catch (Exception ex)
            {
                // An exception from a handler is logged and swallowed, so handlers after the
                // failing one in the chain do not run.
                Syncfusion.Diagnostics.ExceptionsLogger.LogError(ex);
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 0809

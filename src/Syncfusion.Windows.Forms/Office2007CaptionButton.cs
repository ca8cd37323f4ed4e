namespace Syncfusion.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

    /// <summary>
    /// Summary description for Office2007CaptionButton. 
    /// </summary>  
    public class Office2007CaptionButton
    {
        #region Fields
        /// <summary>
        /// Sender for Click and the window whose non-client area is repainted when an image
        /// changes; null leaves the button inert for both.
        /// </summary>
        private Office2007Form parentForm = null;
        private string id = string.Empty;
        private Rectangle m_Rect = Rectangle.Empty;
        private Image backImage = null;
        private Image mouseOverImage = null;
        private Image mousePushedImage = null;
        /// <summary>
        /// Determines whether the mouse cursor is over the control
        /// </summary>
        public bool IsMouseOver = false;
        /// <summary>
        /// Determines whether the mouse is pressed on the control
        /// </summary>
        public bool IsMousePressed = false;
        /// <summary>
        /// Determines whether the control is visible
        /// </summary>
        public bool IsVisible = true;
        /// <summary>
        /// Determines whether the control is enabled
        /// </summary>
        public bool IsEnabled = true;
        #endregion
        #region Public Property

        /// <summary>
        /// Gets and sets the parent form for caption button.
        /// </summary>
        public Office2007Form ParentForm
        {
            get
            {
                return parentForm;
            }
            set
            {
                // The field is replaced directly; no repaint is triggered on the old or new form.
                parentForm = value;
            }
        }
        /// <summary>
        /// Gets and sets the ID for caption button
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// Gets and sets the rect for caption button. 
        /// </summary>
        public System.Drawing.Rectangle Rect
        {
            get
            {
                return m_Rect;
            }
            set
            {
                // Bounds change without repaint; the frame shows the new position on its next
                // paint.
                m_Rect = value;
            }
        }
        /// <summary>
        /// Gets and sets the back image for caption button.
        /// </summary>
        public Image BackImage
        {
            get
            {
                return backImage;
            }
            set
            {
                // Reference comparison: assigning the image already held sends no repaint; a
                // different Image object with the same pixels still triggers one.
                if (backImage != value)
                {
                    backImage = value;
                    // Before the handle exists there is no window to paint, so only the field
                    // changes; the first real paint will use the new image.
                    if (parentForm != null && parentForm.IsHandleCreated)
                    {
                        // The caption button images are only drawn on the frame while a header
                        // image is set, so a repaint is only requested then.
                        if (parentForm.IsHeaderImageSet)
                            Syncfusion.Runtime.InteropServices.NativeMethods.SendMessage(parentForm.Handle, Syncfusion.Runtime.InteropServices.DotNetCommon.Constants.WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }
        /// <summary>
        /// Gets and sets the mouse over image for caption button
        /// </summary>
        public Image MouseOverImage
        {
            get
            {
                return mouseOverImage;
            }
            set
            {
                if (mouseOverImage != value)
                {
                    mouseOverImage = value;
                    if (parentForm != null && parentForm.IsHandleCreated)
                    {
                        if (parentForm.IsHeaderImageSet)
                            Syncfusion.Runtime.InteropServices.NativeMethods.SendMessage(parentForm.Handle, Syncfusion.Runtime.InteropServices.DotNetCommon.Constants.WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }
        /// <summary>
        /// Gets and sets the mouse pushed image for caption button.
        /// </summary>
        public Image MousePushedImage
        {
            get
            {
                return mousePushedImage;
            }
            set
            {
                if (mousePushedImage != value)
                {
                    mousePushedImage = value;
                    if (parentForm != null && parentForm.IsHandleCreated)
                    {
                        if (parentForm.IsHeaderImageSet)
                            Syncfusion.Runtime.InteropServices.NativeMethods.SendMessage(parentForm.Handle, Syncfusion.Runtime.InteropServices.DotNetCommon.Constants.WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// Event arises when the control is clicked
        /// </summary>
        public event CancelEventHandler Click;
        string toolTip;
        /// <summary>
        /// Gets and sets the tool tip.
        /// </summary>
        public string ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                toolTip = value;
            }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Called when [click].
        /// </summary>
        /// <param name="args">The args.</param>
        public void FireClickEvent( CancelEventArgs args )
        {
            // The event fires only when the button has an owning form, because the form is passed
            // as the sender; with no form, handlers are skipped and args.Cancel stays as the
            // caller set it.
            if ( this.Click != null && parentForm != null )
                this.Click( parentForm, args );
        }
        /// <summary>
        /// Initializes a new instance of Office2007CaptionButton class.
        /// </summary>
        /// <param name="name">The ID of the caption button.</param>
        /// <param name="backImage">The image used for the normal, mouse over and pushed states.</param>
        /// <param name="parentForm">The form that owns the caption button.</param>
        public Office2007CaptionButton( string name, Image backImage, Office2007Form parentForm )
        {
            this.id = name;
            this.backImage = backImage;
            // All three states start out sharing the one image; each can be replaced later through
            // its own property.
            this.mouseOverImage = backImage;
            this.mousePushedImage = backImage;
            // The form is stored last, but since the fields are written directly, the order does
            // not cause a repaint.
            this.parentForm = parentForm;
        }
        #endregion
    }
}

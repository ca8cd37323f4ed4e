using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms.Design.Behavior;
using Syncfusion.Windows.Forms;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents an implementation for ToolStripButton. It derives from IQuickItem interface. 
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.None)]
    public class ButtonAdvReflectable : ToolStripButton, IQuickItem
	{
        #region Fields

        /// <summary>
        /// Represents a Quick Item Button.
        /// </summary>
        internal ButtonAdv button;

        /// <summary>
        /// Represents Quick Access Toolbar image.
        /// </summary>
        private Image qatImg;

        /// <summary>
        /// Represents a ToolStripButton which is reflected to the Quick Access Toolbar button.
        /// </summary>
        private ToolStripButton m_reflectedButton;

        /// <summary>
        /// Represents a boolean valur, which determines whether to make exact copy of tool strip button.
        /// </summary>
        private bool m_bExactCopy;

        /// <summary>
        /// Represents a ToolStripButton which holds properties of Quick Access Toolbar button.
        /// </summary>
        private ToolStripButton toolstripbutton = new ToolStripButton();

        /// <summary>
        /// Represents dpi scaling factor with respect to default 96 dpi.
        /// </summary>
        internal double scalingFactor = 1.5;

        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ButtonAdvReflectable class.
        /// </summary>
		public ButtonAdvReflectable()
		{
			// Instances that reflect a button get their display style replaced in Reset.
			this.DisplayStyle = ToolStripItemDisplayStyle.Image;
		}
        /// <summary>
        /// Initializes a new instance of the ButtonAdvReflectable class.
        /// </summary>
        /// <param name="reflectedButton">Represents a ToolStripButton which is reflected to the Quick Access Toolbar button.
        /// </param>
        public ButtonAdvReflectable(ButtonAdv reflectedButton)
            : this(reflectedButton, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ButtonAdvReflectable class.
        /// </summary>
        /// <param name="reflectedButton">Represents a ToolStripButton which is reflected to the Quick Access Toolbar button.</param>
        /// <param name="bExactCopy">true to make exact copy of tool strip button; otherwise,false.</param>
        internal ButtonAdvReflectable(ButtonAdv reflectedButton, bool bExactCopy)
            : this()
        {
            this.button = reflectedButton;
            m_bExactCopy = bExactCopy;
            toolstripbutton.Text = reflectedButton.Text;
            toolstripbutton.Name = reflectedButton.Name;
            toolstripbutton.Image = reflectedButton.Image;
            toolstripbutton.ToolTipText = reflectedButton.Text;
            toolstripbutton.Enabled = reflectedButton.Enabled;
            // Assigned to the field directly, so the ReflectedButton setter's VisibleChanged
            // subscription and its Reset call do not run for this copy.
            m_reflectedButton = toolstripbutton;
            m_reflectedButton.Paint += new PaintEventHandler(m_reflectedButton_Paint);
            m_reflectedButton.EnabledChanged += new EventHandler(OnReflectedButtonEnabledChanged);
            // Keeps the copy's Enabled equal to the ButtonAdv's; this item's Enabled getter reads
            // the copy.
            reflectedButton.EnabledChanged += new EventHandler(Button_EnabledChanged);
        }

        #endregion
        #region Private Properties

        /// <summary>
        /// Gets or sets the Quick AccessToolbar image.
        /// </summary>
        private Image QATImage
        {
            get
            {
                return qatImg;
            }
            set
            {
                qatImg = value;
                // Reset may replace qatImg again from the BackStage lookup.
                Reset();
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Handles the Layout event.
        /// </summary>
        /// <param name="e">The LayoutEventArgs that contains the event data.</param>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected override void OnLayout(LayoutEventArgs e)
        {
            using (Graphics graphics = Graphics.FromImage(new Bitmap(10, 10)))
            {
                if (this.Parent != null)
                {
                    int width = 16;
                    int height = 16;

                    // Scaling applies only above 120 dpi. With scalingFactor 1.5 the parent's
                    // image size becomes 24 x 24 instead of 16 x 16.
                    if (graphics.DpiX > 120)
                    {

                       if (height == 16 && height == 16)
                        {
                            width = (int)(16 * scalingFactor);
                            height = (int)(16 * scalingFactor);
                            this.Parent.ImageScalingSize = new Size(width, height);
                        }
                        if (graphics.DpiX > 96 && this.Parent != null && this.Parent is RibbonControlAdvHeader)
                        {
                            // Matches the height of the header's minimize button so the items line
                            // up.
                            this.Height = (this.Parent as RibbonControlAdvHeader).MinimizeButton.Height;
                        }
                    }
                }
            }
            base.OnLayout(e);
        }

        /// <summary>
        /// Handles the Paint event of the reflectedButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The PaintEventArgs that contains the event data.</param>
        private void m_reflectedButton_Paint(object sender, PaintEventArgs e)
        {
            this.Reset();
        }

        /// <summary>
        /// Gets or sets a Toolstrip button which is reflected to the Quick Access Toolbar button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ToolStripButton ReflectedButton
        {
            get
            {
                return m_reflectedButton;
            }
            set
            {
                if (m_reflectedButton != null)
                {
                    m_reflectedButton.EnabledChanged -= new EventHandler(OnReflectedButtonEnabledChanged);
                    m_reflectedButton.VisibleChanged -= new EventHandler(OnReflectedButtonVisibilityChanged);
                }
                m_reflectedButton = value;
                if (m_reflectedButton != null)
                {
                    m_reflectedButton.EnabledChanged += new EventHandler(OnReflectedButtonEnabledChanged);
                    m_reflectedButton.VisibleChanged += new EventHandler(OnReflectedButtonVisibilityChanged);
                }
                Reset();
            }
        }

        /// <summary>
        /// Gets or sets enabled state of the m_ReflectedButton instance. 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                // No reflected button means disabled. The setter writes through, so this item
                // keeps no enabled state of its own, and setting it without a reflected button
                // does nothing.
                return m_reflectedButton != null && m_reflectedButton.Enabled;
            }
            set
            {
                if (m_reflectedButton != null)
                {
                    m_reflectedButton.Enabled = value;
                }
            }
        }

        /// <summary>
        /// gets or sets right to left properties of ReflectedButton.Hides inherited property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RightToLeft RightToLeft
        {
            get
            {
                if (m_reflectedButton != null)
				{
					// When a reflected button exists, a value given to the setter is stored but
					// not returned.
					return m_reflectedButton.RightToLeft;
				}
				else
				{
					return base.RightToLeft;
				}
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets size of the item.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Size Size
        {
            get
            {
                // The reflected size is reported only for an exact copy with AutoSize off; the
                // setter still stores the base size.
                if (m_bExactCopy && m_reflectedButton != null && !this.AutoSize)
                {
                    return m_reflectedButton.Size;
                }
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }

        /// <summary>
        /// Paints the ButtonAdvReflectable object.
        /// </summary>
        /// <param name="e">A PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            RibbonControlAdvHeader parentControl = this.Parent as RibbonControlAdvHeader;
            if (parentControl != null && parentControl.BackStageView != null && parentControl.RibbonStyle == RibbonStyle.Office2010)
            {
                if (parentControl.BackStageView.BackStage.Visible)
                {
                    // While the Office2010 BackStage is shown, the reflected button is disabled,
                    // and so is this item, since Enabled reads through to it.
                    ReflectedButton.Enabled = false;
                }
                else
                {
                    // The first paint with the BackStage closed records the current enabled state;
                    // later paints restore that saved value after the BackStage disabled the
                    // button.
                    if (!m_hashQuickbuttons.ContainsKey(ReflectedButton))
                        m_hashQuickbuttons.Add(ReflectedButton, ReflectedButton.Enabled);
                    else
                    {
                        bool visible = true;
                        m_hashQuickbuttons.TryGetValue(ReflectedButton, out visible);
                        ReflectedButton.Enabled = visible;
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Returns a preferred size for the ButtonAdvAdv instance.
        /// </summary>
        /// <param name="constrainingSize">The size of the activable area of the control.</param>
        /// <returns>The Size value.</returns>
        public override Size GetPreferredSize(Size constrainingSize)
        {
            if (m_bExactCopy && m_reflectedButton != null)
            {
                return m_reflectedButton.GetPreferredSize(constrainingSize);
            }
            return base.GetPreferredSize(constrainingSize);
        }

        #endregion

        #region OnClick


        /// <summary>
        /// Raises the click event and performs the click operation for the ReflectedButton control.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>        
        protected override void OnClick(EventArgs e)
        {
            // OnClick is not public, so it is reached through reflection. The new instance is
            // created only to get the Type whose method is looked up; the call is made on button.
            // m_reflectedButton must be set; the ButtonAdv click runs only when button is set.
            if (button is BackStageButton)
            {
                button.GetType().Assembly.CreateInstance("Syncfusion.Windows.Forms.BackStageButton").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            }
            else if (button != null)
            {
                button.GetType().Assembly.CreateInstance("Syncfusion.Windows.Forms.ButtonAdv").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            }

            // Clicks the reflected ToolStripButton as well, so handlers attached to it also run.
            m_reflectedButton.PerformClick();
        }

        #endregion

        /// <summary>
        /// Handles the EnabledChanged event of the m_reflectedButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>        
        private void OnReflectedButtonEnabledChanged(object sender, EventArgs e)
        {
            RibbonControlAdvHeader parentControl = this.Parent as RibbonControlAdvHeader;
            if (parentControl != null && parentControl.BackStageView != null && parentControl.RibbonStyle == RibbonStyle.Office2010
                && !parentControl.BackStageView.BackStage.Visible)
            {
                // Changes are recorded only while the BackStage is hidden, so disabling the button
                // at the open BackStage does not overwrite the saved state that OnPaint restores
                // later.
                if (!m_hashQuickbuttons.ContainsKey(ReflectedButton))
                    m_hashQuickbuttons.Add(ReflectedButton, ReflectedButton.Enabled);
                else
                    m_hashQuickbuttons[ReflectedButton] = ReflectedButton.Enabled;
            }
            // Repaint so OnPaint reapplies the BackStage-dependent enabled state.
            this.Invalidate();
        }

        /// <summary>
        /// Handles the VisibleChanged event of the m_reflectedButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>        
        private void OnReflectedButtonVisibilityChanged(object sender, EventArgs e)
        {
            // Available is used because Visible reads false whenever the sender's own parent is
            // hidden, even if the item itself is set to show.
            if (sender as ToolStripButton != null)
                this.Visible = (sender as ToolStripButton).Available;
        }

        /// <summary>
        /// Raises the MouseHover event and displays tooltip.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnMouseHover(EventArgs e)
        {
            if (m_reflectedButton != null && AutoToolTip)
            {
                // The tooltip is taken from the reflected button only when AutoToolTip is on.
                this.ToolTipText = m_reflectedButton.ToolTipText;
            }
            base.OnMouseHover(e);
        }

        /// <summary>
        /// Gets parent control.
        /// </summary>
        private Control ParentControl
        {
            get
            {
                // Non-null only when the ButtonAdv sits inside a BackStage, which is what enables
                // the QAT image lookup in Reset.
                if (this.button != null && this.button.Parent != null && this.button.Parent is BackStage)
                    return this.button.Parent as BackStage;
                return null;
            }
        }

        /// <summary>
        /// Resets button image.
        /// </summary>
        public void Reset()
        {
            if (m_reflectedButton != null)
            {

                // TryGetValue writes straight into the qatImg field, not the QATImage property,
                // whose setter calls Reset again. When the lookup fails, qatImg becomes null.
                if (ParentControl is BackStage && (ParentControl as BackStage).QATButtonaAdvImage.TryGetValue(button, out qatImg) && !m_bExactCopy)
                {
                    if (qatImg == null)
                    {
                        // In the BackStage path a missing QAT image falls back to the reflected
                        // image only, not to button.Image.
                        if (m_reflectedButton.Image != null)
                        {
                            this.Image = m_reflectedButton.Image;
                        }
                        else
                        {
                            Bitmap image = null;
                            // The fallback image is loaded from resources next to ToolStripButton,
                            // with magenta made transparent.
                            image = new Bitmap(typeof(ToolStripButton), "blank.bmp");
                            if (image != null)
                            {
                                image.MakeTransparent(Color.Magenta);
                                this.Image = image;
                            }
                        }
                    }
                    else
                    {
                        this.Image = qatImg;
                    }
                }
                else
                {
                    if (m_reflectedButton.Image != null)
                    {
                        this.Image = m_reflectedButton.Image;
                    }
                    else if (this.button != null && this.button.Image != null)
                    {
                        this.Image = this.button.Image;
                    }
                    else
                    {
                        Bitmap image = null;
                        image = new Bitmap(typeof(ToolStripButton), "blank.bmp");
                        if (image != null)
                        {
                            image.MakeTransparent(Color.Magenta);
                            this.Image = image;
                        }
                    }
                }
                // The ButtonAdv's text is used when the copy has none and button is set.
                if (string.IsNullOrEmpty(m_reflectedButton.Text) && button != null)
                    this.Text = button.Text;
                else
                    this.Text = m_reflectedButton.Text;
                this.Checked = m_reflectedButton.Checked;
                if (m_bExactCopy)
                {
                    this.AutoSize = m_reflectedButton.AutoSize;
                    this.DisplayStyle = m_reflectedButton.DisplayStyle;
                    this.ImageAlign = m_reflectedButton.ImageAlign;
                    this.ImageScaling = m_reflectedButton.ImageScaling;
                    this.TextAlign = m_reflectedButton.TextAlign;
                    this.TextImageRelation = m_reflectedButton.TextImageRelation;
                }
                else
                {
                    // For a non-exact copy this replaces the Image-only style set by the
                    // constructor: image and text when an image exists, text otherwise.
                    this.DisplayStyle = (this.Image != null) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                }
            }
            // Writes the resolved image back to the reflected button. After that, later Resets
            // outside the BackStage path take this image from m_reflectedButton before
            // button.Image.
            if (ReflectedButton != null)
                ReflectedButton.Image = this.Image;
        }

        /// <summary>
        /// Handles the EnabledChanged event of the Button control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">an EventArgs that contains the event data.</param>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            toolstripbutton.Enabled = button.Enabled;
        }

        /// <summary>
        /// Determines whether this item reflects the specified component.
        /// </summary>
        public bool Reflects(IComponent c)
        {
            // Compares against the ToolStripButton copy, not the ButtonAdv passed to the
            // constructor.
            return c == m_reflectedButton;
        }

        /// <summary>
        /// Represents ReflectedComponent.
        /// </summary>
        public Component ReflectedComponent
        {
            get
            {
                return m_reflectedButton;
            }
        }

        /// <summary>
        /// Represents a dictionary value, which holds enabled value for corresponding button.
        /// </summary>
        private static Dictionary<ToolStripButton, bool> m_hashQuickbuttons = new Dictionary<ToolStripButton, bool>();
    }
}

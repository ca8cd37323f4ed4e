using System.ComponentModel;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds the two colors used by TabbedFormScrollButton: BackColor for the flat fill and
    /// ArrowColor for the chevron lines.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScrollButtonStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollButtonStyleInfo"/> class.
        /// </summary>
        public ScrollButtonStyleInfo() : base(new ScrollButtonStyleInfoStore()) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="style">The style.</param>
        public ScrollButtonStyleInfo(ScrollButtonStyleInfo style) : base(style.Store) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public ScrollButtonStyleInfo(ScrollButtonStyleInfoStore store) : base(store) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ScrollButtonStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new ScrollButtonStyleInfoStore()) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ScrollButtonStyleInfo(StyleInfoSubObjectIdentity identity, ScrollButtonStyleInfoStore store) : base(identity, store) { }
        #endregion

        #region Static DefaultStyle
        /// <summary>
        /// Lazily built and shared. Its values are a light grey background with a dark grey arrow.
        /// </summary>
        private static ScrollButtonStyleInfo defaultStyle = null;
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>
        /// The default style.
        /// </value>
        public static ScrollButtonStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new ScrollButtonStyleInfo();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ArrowColor = ColorTranslator.FromHtml("#333333");
                }
                return defaultStyle;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the color of the arrow.
        /// </summary>
        /// <value>
        /// The color of the arrow.
        /// </value>
        public Color ArrowColor
        {
            // Unboxes the stored value. If the value is unset, it comes from the default style
            // instead.
            get { return (Color)this.GetValue(ScrollButtonStyleInfoStore.ArrowColorProperty); }
            set { this.SetValue(ScrollButtonStyleInfoStore.ArrowColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>
        /// The color of the back.
        /// </value>
        public Color BackColor
        {
            get { return (Color)this.GetValue(ScrollButtonStyleInfoStore.BackColorProperty); }
            set { this.SetValue(ScrollButtonStyleInfoStore.BackColorProperty, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Uses the TabbedForm identity type so that nested changes report back to the owning
            // visual style.
            return new TabbedFormVisualStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        #endregion
    }
}

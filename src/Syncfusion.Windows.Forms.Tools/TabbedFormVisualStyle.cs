using Syncfusion.Styles;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The expandable converter lets the property grid open this style so its nested tab, primitive
    /// and scroll-button styles can be edited.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabbedFormVisualStyle : VisualStyleBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormVisualStyle"/> class.
        /// </summary>
        public TabbedFormVisualStyle() : base(new TabbedFormVisualStyleInfoStore()) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public TabbedFormVisualStyle(TabbedFormStyleInfoIdentity identity) : base(identity, new TabbedFormVisualStyleInfoStore()) { }
        #endregion

        #region Static DefaultStyle
        /// <summary>
        /// Shared lazily-built instance. It is created without locking, so two threads that read it
        /// first at the same time could each build one.
        /// </summary>
        private static TabbedFormVisualStyle defaultStyle = null;
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>
        /// The default style.
        /// </value>
        public static TabbedFormVisualStyle DefaultStyle
        {
            get
            {
                // Built on first access. The three sub-styles are filled from their own defaults,
                // so any property left unset falls back to those values.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabbedFormVisualStyle();
                    defaultStyle.TabStyle = TabbedFormStyleInfo.DefaultStyle;
                    defaultStyle.ScrollButtonStyle = ScrollButtonStyleInfo.DefaultStyle;
                    defaultStyle.TabPrimitiveStyle = TabPrimitiveStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the tab style.
        /// </summary>
        /// <value>
        /// The tab style.
        /// </value>
        [Description("Specifies the style applied to all the tabs of the TabbedForm.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabbedFormStyleInfo TabStyle
        {
            // The cast assumes the store holds a TabbedFormStyleInfo for this property, which is
            // the type the store registered for it.
            get { return (TabbedFormStyleInfo)this.GetValue(TabbedFormVisualStyleInfoStore.TabStyleProperty); }
            set { this.SetValue(TabbedFormVisualStyleInfoStore.TabStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the tab primitive style.
        /// </summary>
        /// <value>
        /// The tab primitive style.
        /// </value>
        [Description("Specifies the style applied to all the primitives of the TabbedForm.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabPrimitiveStyleInfo TabPrimitiveStyle
        {
            get { return (TabPrimitiveStyleInfo)this.GetValue(TabbedFormVisualStyleInfoStore.TabPrimitiveStyleProperty); }
            set { this.SetValue(TabbedFormVisualStyleInfoStore.TabPrimitiveStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the scroll buttons style.
        /// </summary>
        /// <value>
        /// The scroll buttons style.
        /// </value>
        [Description("Specifies the style applied to scroll buttons of the of the TabbedFormControl.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScrollButtonStyleInfo ScrollButtonStyle
        {
            get { return (ScrollButtonStyleInfo)this.GetValue(TabbedFormVisualStyleInfoStore.ScrollButtonStyleProperty); }
            set { this.SetValue(TabbedFormVisualStyleInfoStore.ScrollButtonStyleProperty, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Sub-objects get a TabbedForm identity bound to this style, so changes made inside
            // them are traced back to their parent.
            return new TabbedFormVisualStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Unset values on any instance resolve through this shared default.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        #endregion
    }
}

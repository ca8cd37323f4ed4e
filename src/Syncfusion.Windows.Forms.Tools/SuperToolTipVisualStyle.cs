using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represent the tooltip visual style.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SuperToolTipVisualStyle : Syncfusion.Styles.VisualStyleBase
    {
        /// <summary>
        /// Shared across all instances; assigned only once, by DefaultStyle.
        /// </summary>
        private static SuperToolTipVisualStyle defaultStyle;

        /// <summary>
        /// Represent the constructor to initialize the super tooltip visual style with super tooltip store.
        /// </summary>
        public SuperToolTipVisualStyle()
            : base(new SuperToolTipStyleInfoStore())
        {
        }

        /// <summary>
        /// Represent the constructor to initialize the super tooltip visual style with superinfo tooltip store.
        /// </summary>
        /// <param name="store">Represent the superinfotooltipstore.</param>
        public SuperToolTipVisualStyle(SuperToolTipStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Represent the class constructor to initialize the super tooltip visual style with superinfotooltip stylinfoSubObject identity and stylinfostore.
        /// </summary>
        /// <param name="identity">Identity of the super tooltip infosubobject.</param>
        public SuperToolTipVisualStyle(SuperToolTipStyleInfoIdentity identity)
            : base(identity, new SuperToolTipStyleInfoStore())
        {
        }

        /// <summary>
        /// Represent the class constructor to initialize the super tooltip visual style with identity of infosubobject and store of the superinfotooltip. 
        /// </summary>
        /// <param name="identity">Identity of the infosubobject.</param>
        /// <param name="store">Represent the superinfotooltipstore.</param>
        public SuperToolTipVisualStyle(SuperToolTipStyleInfoIdentity identity, SuperToolTipStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default tooltip visual style.
        /// </summary>
        public static SuperToolTipVisualStyle DefaultStyle
        {
            get
            {
                // Created on first use and shared by every tooltip style. The check is not locked,
                // so two threads reaching it together could each build an instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new SuperToolTipVisualStyle();
                    // Sets the default style's own store, so this shared instance holds an
                    // explicit value that per-tooltip styles fall back to.
                    defaultStyle.ToolTipControlStyle = ToolTipControlStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip control style info.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ToolTipControlStyleInfo ToolTipControlStyle
        {
            // The cast assumes the store only ever holds a ToolTipControlStyleInfo under this
            // property.
            get { return (ToolTipControlStyleInfo)GetValue(SuperToolTipStyleInfoStore.ToolTipControlStyleInfoProperty); }
            set { SetValue(SuperToolTipStyleInfoStore.ToolTipControlStyleInfoProperty, value); }
        }

        /// <summary>
        /// Creates a sub object identity with specified stylinfoproperty object.
        /// </summary>
        /// <param name="sip">Indicates the stylinfoproperty</param>
        /// <returns>returns the super tool tip infosubobject info</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Ties nested style objects to this style and property so their changes are tracked
            // against the owner.
            return new SuperToolTipInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default super tooltip visual style.
        /// </summary>
        /// <returns>returns the default super tooltip visual style</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Unset properties of any instance resolve through this shared default. The default
            // style itself returns itself here, so its lookups end at its own store.
            return DefaultStyle;
        }

        /// <summary>
        /// Determine tooltip control style should serialize or not.
        /// </summary>
        /// <returns>returns true if the tooltip control style has a value in the store</returns>
        private bool ShouldSerializeToolTipControlStyle()
        {
            // The designer calls this by naming convention, so only a value set directly in this
            // style's store is written out; a value that falls back to the default style is not
            // serialized.
            return Store.HasValue(SuperToolTipStyleInfoStore.ToolTipControlStyleInfoProperty);
        }
    }
}

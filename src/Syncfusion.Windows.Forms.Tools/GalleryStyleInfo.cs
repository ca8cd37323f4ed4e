/*
 * Holds a gallery's color settings as typed Color properties, each read and written through
 * GetValue and SetValue with a property descriptor taken from GalleryStyleInfoStore. All instances
 * share one default style, built on first use and handed to the base class through
 * GetDefaultStyle. The private ShouldSerialize methods report whether a value was set on this
 * instance's store, so that property-grid and designer serialization can pick out the explicitly
 * set colors. The store passed to the base constructor must define every descriptor these
 * properties use.
 */
using System.ComponentModel;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.Theme;
using SyncthemeTS = Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a StyleInfo class for Gallery of ToolStripEx.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GalleryStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="GalleryStyleInfo"/> class. 
        /// </summary>
        public GalleryStyleInfo() : base(new GalleryStyleInfoStore())
        {            
        }

        /// <summary>
        /// Initializes a new instance of <see cref="GalleryStyleInfo"/> class. 
        /// </summary>
        public GalleryStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new GalleryStyleInfoStore())
        {           
        }

        /// <summary>
        /// Initializes a new instance of <see cref="GalleryStyleInfo"/> class. 
        /// </summary>
        public GalleryStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
        {            
        }
        #endregion
        
        #region Default Style

        /// <summary>
        /// Cached shared default built by DefaultStyle. Every caller and every GetDefaultStyle call
        /// gets this same object, so changing one of its properties changes the default seen by all
        /// gallery styles.
        /// </summary>
        private static GalleryStyleInfo defaultStyle;

        /// <summary>
        /// Gets the default style of GalleryStyleInfo.
        /// </summary>        
        public static GalleryStyleInfo DefaultStyle
        {
            // Builds the instance on first access and returns the cached one after that, so the
            // colors are assigned only once per process.
            get
            {
                // A null test alone decides whether to build, so a later null assignment to the
                // field would make the next access rebuild the default.
                if (defaultStyle == null)
                {
                    // The parameterless constructor gives the default its own new
                    // GalleryStyleInfoStore, so its values are kept apart from any other
                    // instance's store.
                    defaultStyle = new GalleryStyleInfo();
                    // ColorTranslator.FromHtml reads a "#RRGGBB" string as an opaque color. For
                    // example "#C5C5C5" becomes A=255, R=197, G=197, B=197, and "#FFFFFF" becomes
                    // opaque white.
                    defaultStyle.ItemBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.PressedItemBackColor = ColorTranslator.FromHtml("#C5C5C5");
                    // Checked items start with the same white as ItemBackColor, so by default a
                    // checked item is not told apart by its back color.
                    defaultStyle.CheckedItemBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#DADADA");
                    // Hover and normal fore colors are both "#444444", so by default text color
                    // does not change when the pointer is over an item.
                    defaultStyle.HoverItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    // Scroll buttons are lighter at rest than on hover: "#F3F3F3" is R=G=B=243 and
                    // "#E6E6E6" is R=G=B=230.
                    defaultStyle.ScrollButtonBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.HoverScrollButtonBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    // Normal and hover border colors are the same here and on the scroll bar
                    // below, so borders stay fixed on hover unless a style sets them.
                    defaultStyle.ScrollButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.HoverScrollButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ScrollBarBorderColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverScrollBarBorderColor = ColorTranslator.FromHtml("#6D6D6D");
                    // On the scroll bar the order is the other way round from the items: white at
                    // rest and "#F3F3F3" on hover.
                    defaultStyle.ScrollBarBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverScrollBarBackColor = ColorTranslator.FromHtml("#F3F3F3");
                }
                // Returns the same cached object on every call, never a copy.
                return defaultStyle;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Specifies the backcolor in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the backcolor in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color BackColor
        {
            get
            {
                // GetValue returns an object, and the cast unboxes it, so the store entry for this
                // descriptor has to hold a Color or the cast throws.
                return (Color)GetValue(GalleryStyleInfoStore.BackColorProperty);
            }
            set
            {
                // Writing through SetValue marks the value as present in the store, so
                // ShouldSerializeBackColor returns true afterwards.
                SetValue(GalleryStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the backcolor of items in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the backcolor of items in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ItemBackColor
        {
            get
            {
                // Same read pattern as BackColor, keyed by the item back color descriptor. Each
                // property has its own descriptor, so no two properties share a value.
                return (Color)GetValue(GalleryStyleInfoStore.ItemBackColorProperty);
            }
            set
            {
                // Setting this does not touch PressedItemBackColor, CheckedItemBackColor or
                // HoverItemBackColor. Each item state has to be set on its own.
                SetValue(GalleryStyleInfoStore.ItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the pressed backcolor of items in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the pressed backcolor of items in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color PressedItemBackColor
        {
            get
            {
                // Read with the pressed-state descriptor. When a style has not set it,
                // DefaultStyle supplies "#C5C5C5".
                return (Color)GetValue(GalleryStyleInfoStore.PressedItemBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.PressedItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the checked color of items in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the checked color of items in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color CheckedItemBackColor
        {
            get
            {
                // Read with the checked-state descriptor. Its default matches ItemBackColor, as
                // noted in DefaultStyle.
                return (Color)GetValue(GalleryStyleInfoStore.CheckedItemBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.CheckedItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the selected color of items in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the selected color of items in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverItemBackColor
        {
            get
            {
                // The descriptor behind this is the hover one, even though the summary above
                // speaks of a selected color.
                return (Color)GetValue(GalleryStyleInfoStore.HoverItemBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover fore color of items in ToolStripGallery of the ToolStripEx.
        /// </summary>
        [Description("Specifies the hover fore color of items in ToolStripGallery of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverItemForeColor
        {
            get
            {
                // Paired with HoverItemBackColor; the two hover colors are stored separately and
                // can be changed on their own.
                return (Color)GetValue(GalleryStyleInfoStore.HoverItemForeColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of items in ToolStripGallery of ToolStripEx.
        /// </summary>
        [Description("Specifies the fore color of items in ToolStripGallery of ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ItemForeColor
        {
            get
            {
                // Text color for items at rest. HoverItemForeColor takes over only for the hover
                // state it is named for.
                return (Color)GetValue(GalleryStyleInfoStore.ItemForeColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.ItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Back color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Back color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ScrollButtonBackColor
        {
            get
            {
                // Scroll button colors are separate from the scroll bar colors further down, each
                // with its own descriptor.
                return (Color)GetValue(GalleryStyleInfoStore.ScrollButtonBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.ScrollButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Back color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Back color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverScrollButtonBackColor
        {
            get
            {
                // Hover counterpart of ScrollButtonBackColor, read with its own descriptor.
                return (Color)GetValue(GalleryStyleInfoStore.HoverScrollButtonBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverScrollButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ScrollButtonBorderColor
        {
            get
            {
                // Border of the scroll buttons at rest; the hover border is read through
                // HoverScrollButtonBorderColor.
                return (Color)GetValue(GalleryStyleInfoStore.ScrollButtonBorderColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.ScrollButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Selected Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Selected Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverScrollButtonBorderColor
        {
            get
            {
                // Read with the hover border descriptor for scroll buttons. It defaults to the
                // same value as ScrollButtonBorderColor.
                return (Color)GetValue(GalleryStyleInfoStore.HoverScrollButtonBorderColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverScrollButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ScrollBarBorderColor
        {
            get
            {
                // Reads the scroll bar border descriptor, not the scroll button one, although its
                // summary mentions the button.
                return (Color)GetValue(GalleryStyleInfoStore.ScrollBarBorderColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.ScrollBarBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Selected Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Selected Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverScrollBarBorderColor
        {
            get
            {
                // Hover border of the scroll bar. Its default equals ScrollBarBorderColor.
                return (Color)GetValue(GalleryStyleInfoStore.HoverScrollBarBorderColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverScrollBarBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color ScrollBarBackColor
        {
            get
            {
                // Back color of the scroll bar, read with the scroll bar back color descriptor.
                return (Color)GetValue(GalleryStyleInfoStore.ScrollBarBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.ScrollBarBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Scroll Button Selected Border Color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Scroll Button Selected Border Color of the ToolStripEx."), SyncthemeTS.ThemeStudio]
        public Color HoverScrollBarBackColor
        {
            get
            {
                // The last of the hover colors. Setting it leaves ScrollBarBackColor unchanged.
                return (Color)GetValue(GalleryStyleInfoStore.HoverScrollBarBackColorProperty);
            }
            set
            {
                SetValue(GalleryStyleInfoStore.HoverScrollBarBackColorProperty, value);
            }
        }

        /// <summary>
        /// Hands the base class the shared DefaultStyle instance, which builds it on first use.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #endregion

        #region Inner Methods

        #region ShouldSerialize

        /// <summary>
        /// By the ComponentModel naming convention a private ShouldSerialize method is found by
        /// reflection for the property of the same name. It returns false until the property has
        /// been set on this instance.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// HasValue checks only this instance's store and not the default style.
        /// </summary>
        private bool ShouldSerializeItemBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ItemBackColorProperty);
        }

        /// <summary>
        /// Each method checks only its own descriptor, so a set PressedItemBackColor does not make
        /// any other color serialize.
        /// </summary>
        private bool ShouldSerializePressedItemBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.PressedItemBackColorProperty);
        }

        private bool ShouldSerializeCheckedItemBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.CheckedItemBackColorProperty);
        }

        /// <summary>
        /// Pairs with HoverItemBackColor; a new color property needs a matching method like this
        /// one to be persisted.
        /// </summary>
        private bool ShouldSerializeHoverItemBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.HoverItemBackColorProperty);
        }

        private bool ShouldSerializeHoverItemForeColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.HoverItemForeColorProperty);
        }

        private bool ShouldSerializeItemForeColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ItemForeColorProperty);
        }

        /// <summary>
        /// Scroll button colors follow the same store-presence test as the item colors above.
        /// </summary>
        private bool ShouldSerializeScrollButtonBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ScrollButtonBackColorProperty);
        }

        private bool ShouldSerializeHoverScrollButtonBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.HoverScrollButtonBackColorProperty);
        }

        private bool ShouldSerializeScrollButtonBorderColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ScrollButtonBorderColorProperty);
        }

        private bool ShouldSerializeHoverScrollButtonBorderColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.HoverScrollButtonBorderColorProperty);
        }

        /// <summary>
        /// Covers the scroll bar border at rest; its hover counterpart follows below.
        /// </summary>
        private bool ShouldSerializeScrollBarBorderColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ScrollBarBorderColorProperty);
        }

        private bool ShouldSerializeHoverScrollBarBorderColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.HoverScrollBarBorderColorProperty);
        }

        private bool ShouldSerializeScrollBarBackColor()
        {
            return Store.HasValue(GalleryStyleInfoStore.ScrollBarBackColorProperty);
        }

        private bool ShouldSerializeHoverScrollBarBackColor()
        {
            // The last check, for HoverScrollBarBackColor. It is true only once that property has
            // been assigned on this instance.
            return Store.HasValue(GalleryStyleInfoStore.HoverScrollBarBackColorProperty);
        }

        #endregion

        #endregion
    }
}

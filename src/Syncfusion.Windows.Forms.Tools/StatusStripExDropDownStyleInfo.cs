/*
 * Holds the theme colors for the status strip's dropdown as a style sub-object backed by a
 * StatusStripExDropDownStyleInfoStore. The background, item hover background, item text and
 * disabled item text colors are each kept in one store slot, keyed by a static StyleInfoProperty
 * of the store class. DefaultStyle lazily builds one shared instance with all four colors preset,
 * and GetDefaultStyle returns it. The ShouldSerialize methods persist a color only when it was
 * assigned on this instance's own store.
 */
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Lets a property grid show this object as an expandable node whose four colors can be edited
    /// one by one.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusStripExDropDownStyleInfo : StyleInfoSubObjectBase
    {
        #region Fields

        /// <summary>
        /// Backing field for DefaultStyle, shared by every StatusStripExDropDownStyleInfo and built
        /// on first use.
        /// </summary>
        private static StatusStripExDropDownStyleInfo defaultStyle;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StatusStripExDropDownStyleInfo class.
        /// </summary>
        public StatusStripExDropDownStyleInfo()
            : base(new StatusStripExDropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExDropDownStyleInfo class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public StatusStripExDropDownStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new StatusStripExDropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExDropDownStyleInfo class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public StatusStripExDropDownStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }




        #endregion

        #region Static Properties

        /// <summary>
        /// Gets the DefaultStyle.
        /// </summary>
        /// <value>The default style.</value>
        public static StatusStripExDropDownStyleInfo DefaultStyle
        {
            get
            {

                // Only the first read creates the default; each later read returns that same
                // object, so a change made through DefaultStyle affects every later caller.
                if (defaultStyle == null)
                {
                    // A new instance with its own fresh store, so the presets below do not touch
                    // any other style object.
                    defaultStyle = new StatusStripExDropDownStyleInfo();
                    // Each HTML hex code is parsed by ColorTranslator.FromHtml; together these
                    // four lines set every color property the class declares.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.ItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledItemForeColor = ColorTranslator.FromHtml("#ababab");

                }

                return defaultStyle;
            }
        }

        #endregion

        #region Element Brushes
        [Description("Specifies the back color of the dropdown in StatusStripEx."), ThemeStudio]
        public Color BackColor
        {
            get
            {
                // The stored value is unboxed to Color; the other three getters read their own
                // keys the same way.
                return (Color)GetValue(StatusStripExDropDownStyleInfoStore.BackColorProperty);
            }
            set
            {
                // Stores the value in this instance's store, after which ShouldSerializeBackColor
                // reports true.
                SetValue(StatusStripExDropDownStyleInfoStore.BackColorProperty, value);

            }
        }

        [Description("Specifies the dropdown item hover back color in StatusStripEx."), ThemeStudio]
        public Color HoverItemBackColor
        {
            get
            {
                return (Color)GetValue(StatusStripExDropDownStyleInfoStore.HoverItemBackColorProperty);
            }
            set
            {
                SetValue(StatusStripExDropDownStyleInfoStore.HoverItemBackColorProperty, value);

            }
        }

        [Description("Specifies the fore color of the dropdown item in StatusStripEx."), ThemeStudio]

        public Color ItemForeColor
        {
            get
            {
                return (Color)GetValue(StatusStripExDropDownStyleInfoStore.ItemForeColorProperty);
            }
            set
            {
                SetValue(StatusStripExDropDownStyleInfoStore.ItemForeColorProperty, value);

            }
        }

        [Description("Specifies the disabled fore color of the dropdown item in StatusStripEx."), ThemeStudio]

        public Color DisabledItemForeColor
        {
            get
            {
                return (Color)GetValue(StatusStripExDropDownStyleInfoStore.DisabledItemForeColorProperty);
            }
            set
            {
                SetValue(StatusStripExDropDownStyleInfoStore.DisabledItemForeColorProperty, value);

            }
        }




        #endregion

        #region Overridden methods

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>The <see cref="StatusStripExDropDownStyleInfo"/>.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared cached default rather than a copy, creating it here if
            // DefaultStyle was not read before.
            return DefaultStyle;
        }

        #endregion

        #region Serialization - ShouldSerialize Methods
        /// <summary>
        /// Matches the ComponentModel ShouldSerialize&lt;Property&gt; pattern; true only when this
        /// store holds an assigned BackColor.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(StatusStripExDropDownStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeHoverItemBackColor()
        {
            return Store.HasValue(StatusStripExDropDownStyleInfoStore.HoverItemBackColorProperty);
        }

        private bool ShouldSerializeItemForeColor()
        {
            return Store.HasValue(StatusStripExDropDownStyleInfoStore.ItemForeColorProperty);
        }

        private bool ShouldSerializeDisabledItemForeColor()
        {
            // The last of four checks, one for each color property, each tied to the key its
            // property's getter and setter use.
            return Store.HasValue(StatusStripExDropDownStyleInfoStore.DisabledItemForeColorProperty);
        }
        #endregion




    }
}

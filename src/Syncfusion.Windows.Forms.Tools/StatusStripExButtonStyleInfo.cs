/*
 * Holds the theme colors for the status strip's buttons as a style sub-object whose values live in
 * a StatusStripExButtonStyleInfoStore. Each color property reads and writes one slot of that store
 * through GetValue and SetValue. The slot is named by the matching static StyleInfoProperty that
 * the store class declares. A lazily built, shared DefaultStyle presets all five colors and is
 * what GetDefaultStyle returns. The ShouldSerialize methods report only values assigned to this
 * instance's own store.
 */
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object and edit its colors as
    /// nested entries.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusStripExButtonStyleInfo : StyleInfoSubObjectBase
    {
        #region Fields

        /// <summary>
        /// Cached instance behind DefaultStyle; being static, one object is shared by every
        /// StatusStripExButtonStyleInfo.
        /// </summary>
        private static StatusStripExButtonStyleInfo defaultStyle;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StatusStripExButtonStyleInfo class.
        /// </summary>
        public StatusStripExButtonStyleInfo()
            : base(new StatusStripExButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExButtonStyleInfo class.
        /// </summary>
        /// <param name="identity">The identity.</param>

        public StatusStripExButtonStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new StatusStripExButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExButtonStyleInfo class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>

        public StatusStripExButtonStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }




        #endregion

        #region Static Properties

        /// <summary>
        /// Gets the default style .
        /// </summary>
        /// <value>The default style.</value>
        public static StatusStripExButtonStyleInfo DefaultStyle
        {
            get
            {

                // The default is built only on first access and later calls return the same
                // object, so assigning a property on DefaultStyle changes the default for every
                // later caller.
                if (defaultStyle == null)
                {
                    // The parameterless constructor gives the default a new store of its own, so
                    // the presets below are held there and not in any other style's store.
                    defaultStyle = new StatusStripExButtonStyleInfo();
                    // ColorTranslator.FromHtml parses each HTML hex code into a Color; all five
                    // color properties of the class get a value here, so the default leaves none
                    // of them unset.
                    defaultStyle.ArrowColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverArrowColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledArrowColor = ColorTranslator.FromHtml("#4fb3ff");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#2b88d8");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#005a9e");


                }

                return defaultStyle;
            }
        }

        #endregion

        #region Element Brushes
        [Description("Specifies the hover color of the Buttons in StatusStripEx."),ThemeStudio]
        public Color HoverBackColor
        {
            get
            {
                // GetValue looks up the slot keyed by the store's static property, and the boxed
                // result is unboxed to Color; the other four getters follow the same pattern with
                // their own keys.
                return (Color)GetValue(StatusStripExButtonStyleInfoStore.HoverBackColorProperty);
            }
            set
            {
                // Writes into this instance's store under the same key, which makes
                // ShouldSerializeHoverBackColor return true from then on.
                SetValue(StatusStripExButtonStyleInfoStore.HoverBackColorProperty, value);

            }
        }

        [Description("Specifies the pressed color of the buttons in StatusStripEx."), ThemeStudio]
        public Color PressedBackColor
        {
            get
            {
                return (Color)GetValue(StatusStripExButtonStyleInfoStore.PressedBackColorProperty);
            }
            set
            {
                SetValue(StatusStripExButtonStyleInfoStore.PressedBackColorProperty, value);

            }
        }

        [Description("Specifies the arrow color of the buttons in StatusStripEx."), ThemeStudio]

        public Color ArrowColor
        {
            get
            {
                return (Color)GetValue(StatusStripExButtonStyleInfoStore.ArrowColorProperty);
            }
            set
            {
                SetValue(StatusStripExButtonStyleInfoStore.ArrowColorProperty, value);

            }
        }

        [Description("Specifies the hover arrow color of the buttons in StatusStripEx."), ThemeStudio]

        public Color HoverArrowColor
        {
            get
            {
                return (Color)GetValue(StatusStripExButtonStyleInfoStore.HoverArrowColorProperty);
            }
            set
            {
                SetValue(StatusStripExButtonStyleInfoStore.HoverArrowColorProperty, value);

            }
        }

        [Description("Specifies the arrow color of the buttons in StatusStripEx."), ThemeStudio]

        public Color DisabledArrowColor
        {
            get
            {
                return (Color)GetValue(StatusStripExButtonStyleInfoStore.DisabledArrowColorProperty);
            }
            set
            {
                SetValue(StatusStripExButtonStyleInfoStore.DisabledArrowColorProperty, value);

            }
        }


        #endregion

        #region Overridden methods

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>The StatusStripExButtonStyleInfo.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Hands back the shared cached instance, not a copy; if DefaultStyle was never read
            // before, the preset is built here.
            return DefaultStyle;
        }

        #endregion

        #region Serialization - ShouldSerialize Methods
        /// <summary>
        /// Follows the ShouldSerialize&lt;Property&gt; naming pattern that ComponentModel uses to
        /// decide whether a value is persisted; this returns true only after HoverBackColor was
        /// assigned on this instance's store.
        /// </summary>
        private bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(StatusStripExButtonStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializePressedBackColor()
        {
            return Store.HasValue(StatusStripExButtonStyleInfoStore.PressedBackColorProperty);
        }

        private bool ShouldSerializeArrowColor()
        {
            return Store.HasValue(StatusStripExButtonStyleInfoStore.ArrowColorProperty);
        }

        private bool ShouldSerializeHoverArrowColor()
        {
            return Store.HasValue(StatusStripExButtonStyleInfoStore.HoverArrowColorProperty);
        }

        /// <summary>
        /// Same check for DisabledArrowColor; the five ShouldSerialize methods map one-to-one to
        /// the five color properties and their store keys.
        /// </summary>
        private bool ShouldSerializeDisabledArrowColor()
        {
            return Store.HasValue(StatusStripExButtonStyleInfoStore.DisabledArrowColorProperty);
        }
        #endregion




    }
}

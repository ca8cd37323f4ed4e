using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Drop down style information.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DropDownStyleInfo : StyleInfoSubObjectBase
    {

        /// <summary>
        /// Lazily built shared default; every instance without its own value for a colour falls
        /// back to this one through GetDefaultStyle.
        /// </summary>
        private static DropDownStyleInfo defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfo"/> class.
        /// </summary>
        public DropDownStyleInfo()
            : base(new DropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public DropDownStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new DropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public DropDownStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Values not set on this instance are read from the shared default style, so an unset
            // colour still resolves to a concrete value.
            return DefaultStyle;
        }

       

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static DropDownStyleInfo DefaultStyle
        {
            get
            {
                // The check and the assignment are not locked, so two threads touching this first
                // at once could each build an instance; the last assignment wins.
                if (defaultStyle == null)
                {
                    // The field is assigned before the colours are set, so a reentrant read during
                    // setup would see a partly filled default.
                    defaultStyle = new DropDownStyleInfo();
                    // Hex strings give an opaque colour, for example "#FFFFFF" yields ARGB
                    // 255,255,255,255.
                    defaultStyle.ItemBackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.SelectedItemBackColor = System.Drawing.ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.ItemForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.SelectedItemForeColor = System.Drawing.ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                }

                // The same instance is returned every time, so changing its colours changes the
                // fallback for all drop-down styles.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the dropdown items in the normal state.
        /// </summary>
        /// <value>The color of the item back.</value>
        [Description("Specifies the the background color for dropdown items in normal state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ItemBackColor
        {
            get
            {
                // The cast requires the stored value to be a Color; the property was registered
                // with typeof(Color).
                return (Color)GetValue(DropDownStyleInfoStore.ItemBackColorProperty);
            }
            set
            {
                SetValue(DropDownStyleInfoStore.ItemBackColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the background color of the dropdown items in the selected state.
        /// </summary>
        /// <value>The color of the selected item back.</value>
        [Description("Specifies the background color for dropdown items in selected state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color SelectedItemBackColor
        {
            get
            {
                // The store field name differs in spelling from the property, but the registered
                // name is "SelectedItemBackColor", which is what serialization and theming use.
                return (Color)GetValue(DropDownStyleInfoStore.SeletedItemBackColorProperty);
            }
            set
            {
                SetValue(DropDownStyleInfoStore.SeletedItemBackColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the fore color of the dropdown items in the normal state.
        /// </summary>
        /// <value>The color of the item fore.</value>
        [Description("Specifies the fore color for dropdown items in normal state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ItemForeColor
        {
            get
            {
                return (Color)GetValue(DropDownStyleInfoStore.ItemForeColorProperty);
            }
            set
            {
                SetValue(DropDownStyleInfoStore.ItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color of the dropdown items in the selected state.
        /// </summary>
        /// <value>The color of the selected item fore.</value>
        [Description("Specifies the fore color for dropdown items in selected state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color SelectedItemForeColor
        {
            get
            {
                return (Color)GetValue(DropDownStyleInfoStore.SelectedItemForeColorProperty);
            }
            set
            {
                SetValue(DropDownStyleInfoStore.SelectedItemForeColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the border color of the dropdown container.
        /// </summary>
        /// <value>The color of the border.</value>
        [Description("Specifies the border color for dropdown container.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(DropDownStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(DropDownStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Shoulds the serialize item back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeItemBackColor()
        {
            // Only values set on this instance are serialized; values that come from the default
            // style are left out of designer code.
            return Store.HasValue(DropDownStyleInfoStore.ItemBackColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize selected item back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSelectedItemBackColor()
        {
            // Uses the same store field as the SelectedItemBackColor property, so the two stay
            // paired.
            return Store.HasValue(DropDownStyleInfoStore.SeletedItemBackColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize item fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeItemForeColor()
        {
            return Store.HasValue(DropDownStyleInfoStore.ItemForeColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize selected item fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSelectedItemForeColor()
        {
            return Store.HasValue(DropDownStyleInfoStore.SelectedItemForeColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize border color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(DropDownStyleInfoStore.BorderColorProperty);
        }
    }
}

using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents the visual style of the spreadsheet control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SpreadsheetVisualStyle : VisualStyleBase
    {
        // Static field for default style
        private static SpreadsheetVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyle"/> class.
        /// </summary>
        public SpreadsheetVisualStyle()
            : base(new SpreadsheetVisualStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyle"/> class with the specified store.
        /// </summary>
        /// <param name="store">The store containing style information.</param>
        public SpreadsheetVisualStyle(SpreadsheetVisualStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyle"/> class with the specified identity.
        /// </summary>
        /// <param name="identity">The identity of the spreadsheet style.</param>
        public SpreadsheetVisualStyle(SpreadsheetVisualStyleInfoIdentity identity)
            : base(identity, new SpreadsheetVisualStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyle"/> class with the specified identity and store.
        /// </summary>
        /// <param name="identity">The identity of the spreadsheet style.</param>
        /// <param name="store">The store containing style information.</param>
        public SpreadsheetVisualStyle(SpreadsheetVisualStyleInfoIdentity identity, SpreadsheetVisualStyleInfoStore store)
            : base(identity, store)
        {
        }

        #region StyleProperties

        /// <summary>
        /// Creates a new instance of the <see cref="SpreadsheetInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="sip">The <see cref="StyleInfoProperty"/> to associate with the identity.</param>
        /// <returns>A new <see cref="SpreadsheetInfoSubObjectIdentity"/> instance.</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each sub-style such as HeaderStyle gets its own identity tied to this owner, so a
            // change inside a sub-object can be traced back to the property that holds it.
            return new SpreadsheetInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets or sets the color of the grid lines in the spreadsheet.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color GridLineColor
        {
            get
            {
                // The cast is unchecked: whatever GetValue returns for this property must be a
                // Color or the getter throws. When nothing is stored here, the value comes from
                // the default style.
                return (System.Drawing.Color)GetValue(SpreadsheetVisualStyleInfoStore.GridLineColorProperty);
            }

            set
            {
                // Setting a value records it in the store, so ShouldSerializeGridLineColor returns
                // true from then on, even if the value equals the default.
                SetValue(SpreadsheetVisualStyleInfoStore.GridLineColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the selection border in the spreadsheet.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color SelectionBorderColor
        {
            get
            {
                // Falls back to DefaultStyle when the store holds no value, which gives an opaque
                // blue border unless a theme overrides it.
                return (System.Drawing.Color)GetValue(SpreadsheetVisualStyleInfoStore.SelectionBorderColorProperty);
            }

            set
            {
                SetValue(SpreadsheetVisualStyleInfoStore.SelectionBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the selection background in the spreadsheet.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color SelectionBackColor
        {
            get
            {
                // The default here is semi-transparent black, alpha 50 of 255, so the selected
                // cells stay readable under the fill.
                return (System.Drawing.Color)GetValue(SpreadsheetVisualStyleInfoStore.SelectionBackColorProperty);
            }

            set
            {
                SetValue(SpreadsheetVisualStyleInfoStore.SelectionBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style of spreadsheet control
        /// </summary>
        public static SpreadsheetVisualStyle DefaultStyle
        {
            get
            {
                // The default is built lazily on first access and then shared by every instance
                // through GetDefaultStyle. The null check is not locked, so two threads reaching
                // it at once can each build one; the last assignment wins.
                if (defaultStyle == null)
                {
                    // This uses the parameterless constructor, so the default has no identity and
                    // setting its values below redraws no spreadsheet.
                    defaultStyle = new SpreadsheetVisualStyle();
                    defaultStyle.GridLineColor = Color.LightGray;
                    // This is an opaque colour with alpha 255: red 43, green 87, blue 154.
                    defaultStyle.SelectionBorderColor = Color.FromArgb(255, 43, 87, 154);
                    // Alpha 50 gives about 20 percent black over the cell background (50 / 255 ≈
                    // 0.2).
                    defaultStyle.SelectionBackColor = Color.FromArgb(50, 0, 0, 0);
                    // Each sub-style default is taken from its own class's DefaultStyle, so
                    // changing one of those also changes what this shared default returns.
                    defaultStyle.HeaderStyle = SpreadsheetHeaderStyleInfo.DefaultStyle;
                    defaultStyle.FormulaBarStyle = FormulaBarStyleInfo.DefaultStyle;
                    defaultStyle.ContextMenuStyle = ContextMenuStyleInfo.DefaultStyle;
                }

                // The same instance is returned every time, so a change made through this property
                // alters the fallback for every spreadsheet style that has no value of its own.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the style of the spreadsheet header.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public SpreadsheetHeaderStyleInfo HeaderStyle
        {
            get
            {
                return (SpreadsheetHeaderStyleInfo)GetValue(SpreadsheetVisualStyleInfoStore.HeaderStyleProperty);
            }

            set
            {
                SetValue(SpreadsheetVisualStyleInfoStore.HeaderStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the style information for the formula bar.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        internal FormulaBarStyleInfo FormulaBarStyle
        {
            get
            {
                // This is internal and has no ThemeStudio attribute, so unlike HeaderStyle it is
                // not offered as a theme setting. It is still serialized when set.
                return (FormulaBarStyleInfo)GetValue(SpreadsheetVisualStyleInfoStore.FormulaBarStyleProperty);
            }

            set
            {
                SetValue(SpreadsheetVisualStyleInfoStore.FormulaBarStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the style information for the context menu.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        internal ContextMenuStyleInfo ContextMenuStyle
        {
            get
            {
                return (ContextMenuStyleInfo)GetValue(SpreadsheetVisualStyleInfoStore.ContextMenuStyleProperty);
            }

            set
            {
                SetValue(SpreadsheetVisualStyleInfoStore.ContextMenuStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style information.
        /// </summary>
        /// <returns>The default <see cref="StyleInfoBase"/>.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // The base class reads any property missing from this store here, which is why
            // DefaultStyle must set every property.
            return DefaultStyle;
        }

        /// <summary>
        /// Determines whether the <see cref="GridLineColor"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeGridLineColor()
        {
            // Only values set explicitly in this instance's store are written by the designer;
            // values inherited from DefaultStyle are left out, so later changes to the defaults
            // still take effect.
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.GridLineColorProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="SelectionBorderColor"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeSelectionBorderColor()
        {
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.SelectionBorderColorProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="SelectionBackColor"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeSelectionBackColor()
        {
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.SelectionBackColorProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="HeaderStyle"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeHeaderStyle()
        {
            // HasValue is true once HeaderStyle has been assigned, even to the default object, so
            // that assignment causes the whole sub-style to be serialized.
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.HeaderStyleProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="FormulaBarStyle"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeFormulaBarStyle()
        {
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.FormulaBarStyleProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="ContextMenuStyle"/> property should be serialized.
        /// </summary>
        /// <returns>True if the property should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeContextMenuStyle()
        {
            return this.Store.HasValue(SpreadsheetVisualStyleInfoStore.ContextMenuStyleProperty);
        }

        #endregion
    }
}

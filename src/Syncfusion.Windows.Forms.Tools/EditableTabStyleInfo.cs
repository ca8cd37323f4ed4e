namespace Syncfusion.Windows.Forms.Tools
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using Syncfusion.Styles;
    using Syncfusion.Windows.Shared;
    using Syncfusion.Windows.Forms;
    using System.ComponentModel.Design.Serialization;
    using System.ComponentModel.Design;
    using System.Resources;
    using Syncfusion.WinForms.Theme;
    using Syncfusion.WinForms.Controls;

    /// <summary>
    /// Represents a container for color information.  
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditableTabStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Lazily created shared instance that supplies fallback colours for every
        /// EditableTabStyleInfo whose own store holds no value.
        /// </summary>
        private static EditableTabStyleInfo defaultStyle;
        /// <summary>
        /// Initializes a new instance of the EditableTabStyleInfo class.
        /// </summary>
        public EditableTabStyleInfo()
            : base(new EditableTabStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the EditableTabStyleInfo class with specified EditableTabStyleInfoIdentity and SubObject.
        /// </summary>
        /// <param name="identity">A StyleInfoSubObjectIdentity defined owner object and SubObject.</param>
        public EditableTabStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new EditableTabStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the EditableTabStyleInfo class with specified PropertyValuestore, EditableTabStyleInfoIdentity and SubObject.
        /// </summary>
        /// <param name="identity">A StyleInfoSubObjectIdentity defined owner object and SubObject.</param>
        /// <param name="store">Container for all property values.</param>
        public EditableTabStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets a default shared instance of the EditableTabStyleInfo class.
        /// </summary>
        public static EditableTabStyleInfo DefaultStyle
        {
            get {
                // Not thread-safe: two threads reaching this check at once can each build an
                // instance, and the later assignment wins.
                if (defaultStyle == null)
                {
                    // The default instance uses its own fresh store, so the values set here are
                    // explicit values of that store and count as set when serialization is
                    // checked.
                    defaultStyle = new EditableTabStyleInfo();
                    // Default text colour is dark grey; instances without an explicit ForeColor
                    // read this through GetDefaultStyle.
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    // Default background is white.
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets a color which is used to fill the back color of EditableTabPage.
        /// </summary>
        [Description("Gets or sets a color which is used to fill the background color of EditableTabPage in TabControlAdv")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // The cast assumes the property was registered with type Color; an unset value
                // falls back to the default style.
                return (Color)GetValue(EditableTabStyleInfoStore.BackColorProperty);
            }
            set
            {
                // Storing any value, even one equal to the default, marks the property as set, so
                // ShouldSerializeBackColor then returns true.
                SetValue(EditableTabStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a color which is used to draw the text of EditableTabPage.
        /// </summary>
        [Description("Gets or sets a color which is used to draw the text of EditableTabPage in TabControlAdv")]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(EditableTabStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(EditableTabStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>The default style.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance resolves unset properties against the same shared default, so
            // changing DefaultStyle at run time affects all instances that have no own value.
            return DefaultStyle;
        }

        /// <summary>
        /// Specifies whether BackColor property should be persisted.
        /// </summary>
        /// <returns>true if BackColor needs to be persisted; otherwise false.</returns>
        private bool ShouldSerializeBackColor()
        {
            // Only explicitly stored values are persisted by the designer; inherited defaults are
            // not written out.
            return Store.HasValue(EditableTabStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Specifies whether ForeColor property should be persisted.
        /// </summary>
        /// <returns>true if ForeColor needs to be persisted; otherwise false.</returns>
        private bool ShouldSerializeForeColor()
        {
            // Same rule as BackColor: persist ForeColor only when this store holds its own value.
            return Store.HasValue(EditableTabStyleInfoStore.ForeColorProperty);
        }
    }
}

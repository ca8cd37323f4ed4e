using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    #region FontComboBoxVisualStyle

    /// <summary>
    /// Visual stye for the FontComoBox.
    /// </summary>
    public class FontComboBoxVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Lazily built shared default, combining the default sub-styles of the editor, button,
        /// drop-down and scroll bar.
        /// </summary>
        private static FontComboBoxVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxVisualStyle"/> class.
        /// </summary>
        public FontComboBoxVisualStyle()
            : base(new FontComboBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public FontComboBoxVisualStyle(FontComboBoxStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public FontComboBoxVisualStyle(FontComboBoxStyleInfoIdentity identity)
            : base(identity, new FontComboBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public FontComboBoxVisualStyle(FontComboBoxStyleInfoIdentity identity, FontComboBoxStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static FontComboBoxVisualStyle DefaultStyle
        {
            get
            {
                // Not locked; a concurrent first access could build more than one instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new FontComboBoxVisualStyle();
                    // The sub-style defaults are shared instances, so an edit made through this
                    // default reaches every style that uses them.
                    defaultStyle.DropDownButtonStyle = MultiColumnComboDropDownButtonStyleInfo.DefaultStyle;
                    defaultStyle.EditorStyle = MultiColumnComboEditorStyleInfo.DefaultStyle;
                    defaultStyle.DropDownStyle = DropDownStyleInfo.DefaultStyle;
                    defaultStyle.ScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Nested sub-styles get a cached identity that points back to this owner and property.
            return new FontComboBoxInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets or sets the drop down style.
        /// </summary>
        /// <value>The drop down style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public DropDownStyleInfo DropDownStyle
        {
            get
            {
                // The cast relies on the property being registered with typeof(DropDownStyleInfo).
                return (DropDownStyleInfo)GetValue(FontComboBoxStyleInfoStore.DropDownStyleProperty);
            }
            set
            {
                SetValue(FontComboBoxStyleInfoStore.DropDownStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the scroll bar style.
        /// </summary>
        /// <value>The scroll bar style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ScrollBarStyleInfo ScrollBarStyle
        {
            get
            {
                return (ScrollBarStyleInfo)GetValue(FontComboBoxStyleInfoStore.ScrollBarStyleProperty);
            }
            set
            {
                SetValue(FontComboBoxStyleInfoStore.ScrollBarStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the editor style.
        /// </summary>
        /// <value>The editor style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboEditorStyleInfo EditorStyle
        {
            get
            {
                return (MultiColumnComboEditorStyleInfo)GetValue(FontComboBoxStyleInfoStore.EditorStyleProperty);
            }
            set
            {
                SetValue(FontComboBoxStyleInfoStore.EditorStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drop down button style.
        /// </summary>
        /// <value>The drop down button style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboDropDownButtonStyleInfo DropDownButtonStyle
        { 
            get
            {
                return (MultiColumnComboDropDownButtonStyleInfo)GetValue(FontComboBoxStyleInfoStore.DropDownButtonStyleProperty);
            }
            set
            {
                SetValue(FontComboBoxStyleInfoStore.DropDownButtonStyleProperty, value);
            }
        }
    }

    #endregion
}

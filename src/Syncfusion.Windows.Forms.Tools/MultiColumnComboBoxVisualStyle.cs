using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a visualstyle for the MultiColumnComboBox
    /// </summary>
    public class MultiColumnComboBoxVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Default Style
        /// </summary>
        private static MultiColumnComboBoxVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxVisualStyle"/> class.
        /// </summary>
        public MultiColumnComboBoxVisualStyle()
            : base(new MultiColumnComboBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public MultiColumnComboBoxVisualStyle(MultiColumnComboBoxStyleInfoStore store)
            : base(store)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public MultiColumnComboBoxVisualStyle(MultiColumnComboBoxStyleInfoIdentity identity)
            : base(identity, new MultiColumnComboBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public MultiColumnComboBoxVisualStyle(MultiColumnComboBoxStyleInfoIdentity identity, MultiColumnComboBoxStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Sub-styles get a cached identity tied to this owner and property.
            return new MultiColumnComboBoxInfoSubObjectIdentity(this, sip);
        }
        
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static MultiColumnComboBoxVisualStyle DefaultStyle
        {
            get
            {
                // Not locked; a concurrent first access could build more than one instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new MultiColumnComboBoxVisualStyle();
                    // Only the button and editor sub-styles are set here; there are no drop-down
                    // or scroll bar properties on this style.
                    defaultStyle.DropDownButtonStyle = MultiColumnComboDropDownButtonStyleInfo.DefaultStyle;
                    defaultStyle.EditorStyle = MultiColumnComboEditorStyleInfo.DefaultStyle;
                }

                // The same shared instance is returned on every call.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the multicolum combobox editor style.
        /// </summary>
        /// <value>The multicolumn combobox editor style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboEditorStyleInfo EditorStyle
        {
            get
            {
                return (MultiColumnComboEditorStyleInfo)GetValue(MultiColumnComboBoxStyleInfoStore.EditorStyleProperty);
            }
            set
            {
                SetValue(MultiColumnComboBoxStyleInfoStore.EditorStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drop down button style of the combobox.
        /// </summary>
        /// <value>The drop down button style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboDropDownButtonStyleInfo DropDownButtonStyle
        {
            get
            {
                return (MultiColumnComboDropDownButtonStyleInfo)GetValue(MultiColumnComboBoxStyleInfoStore.DropDownButtonStyleProperty);
            }
            set
            {
                SetValue(MultiColumnComboBoxStyleInfoStore.DropDownButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Shoulds the serialize drop down button style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeDropDownButtonStyle()
        {
            // Only a value set on this instance is written by the designer.
            return Store.HasValue(MultiColumnComboBoxStyleInfoStore.DropDownButtonStyleProperty);
        }

        /// <summary>
        /// Shoulds the serialize editor style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeEditorStyle()
        {
            return Store.HasValue(MultiColumnComboBoxStyleInfoStore.EditorStyleProperty);
        }

    }
}

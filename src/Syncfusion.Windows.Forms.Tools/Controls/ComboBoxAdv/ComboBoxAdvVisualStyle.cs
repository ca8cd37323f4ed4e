/*
 * Exposes a combo box's editor, drop-down button and drop-down list styles as three sub-objects
 * kept in a ComboBoxAdvStyleInfoStore, read and written through GetValue and SetValue.
 * DefaultStyle lazily builds one shared instance from the default sub-styles, and
 * CreateSubObjectIdentity links each sub-object back to the style that holds it.
 */
using System.ComponentModel;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Visual style of the ComboBoxAdv: its editor, drop-down button and list.
    /// </summary>
    public class ComboBoxAdvVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Built on the first read of DefaultStyle and then shared by every caller.
        /// </summary>
        private static ComboBoxAdvVisualStyle defaultStyle;

        public ComboBoxAdvVisualStyle()
            : base(new ComboBoxAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Both constructors start with an empty store; this one also hands the given identity to
        /// the base class.
        /// </summary>
        public ComboBoxAdvVisualStyle(ComboBoxAdvStyleInfoIdentity identity)
            : base(identity, new ComboBoxAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Gets the default style, from the default sub-styles of the editor, button and list.
        /// </summary>
        public static ComboBoxAdvVisualStyle DefaultStyle
        {
            get
            {
                // Only the first call assigns the three sub-styles. Later calls return the same
                // object, so any change made to it is seen by everyone who reads it.
                if (defaultStyle == null)
                {
                    defaultStyle = new ComboBoxAdvVisualStyle();
                    defaultStyle.DropDownButtonStyle = MultiColumnComboDropDownButtonStyleInfo.DefaultStyle;
                    defaultStyle.EditorStyle = MultiColumnComboEditorStyleInfo.DefaultStyle;
                    defaultStyle.DropDownStyle = DropDownStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each sub-object, such as EditorStyle, gets an identity naming this style and the
            // property it sits under.
            return new ComboBoxAdvInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Content makes the designer write out the sub-style's own properties rather than a
        /// reference to it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public DropDownStyleInfo DropDownStyle
        {
            get { return (DropDownStyleInfo)GetValue(ComboBoxAdvStyleInfoStore.DropDownStyleProperty); }
            set { SetValue(ComboBoxAdvStyleInfoStore.DropDownStyleProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboEditorStyleInfo EditorStyle
        {
            get { return (MultiColumnComboEditorStyleInfo)GetValue(ComboBoxAdvStyleInfoStore.EditorStyleProperty); }
            set { SetValue(ComboBoxAdvStyleInfoStore.EditorStyleProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public MultiColumnComboDropDownButtonStyleInfo DropDownButtonStyle
        {
            get { return (MultiColumnComboDropDownButtonStyleInfo)GetValue(ComboBoxAdvStyleInfoStore.DropDownButtonStyleProperty); }
            set { SetValue(ComboBoxAdvStyleInfoStore.DropDownButtonStyleProperty, value); }
        }
    }
}

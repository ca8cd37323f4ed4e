/*
 * Supplies a fixed dark-gray color palette to the ComboBoxAdvRenderer base class by overriding its
 * color properties. No drawing logic lives here, so the base renderer's painting code decides
 * where each color is applied. Most colors are parsed once into private fields when an instance is
 * constructed, and the matching property returns that field. The close-button and header
 * properties instead parse their hex string on every read. Changing a color therefore means
 * editing either a field initializer or the string inside a getter, depending on which group the
 * color belongs to.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Class which performs rendering for ComboBoxAdv Control
    /// </summary>
    public class Office2016DarkGrayComboBoxRenderer : ComboBoxAdvRenderer
    {
        #region Fields

        /// <summary>
        /// Each field initializer runs per renderer instance, before any constructor body. FromHtml
        /// turns a six-digit "#rrggbb" string into an opaque Color, so "#262626" becomes alpha 255
        /// with red, green and blue all 38. No setter is shown, so these values stay fixed for the
        /// life of the instance.
        /// </summary>
        private Color comboBoxEnableTextColor = ColorTranslator.FromHtml("#262626");
        private Color comboBoxDisableTextColor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// Same value as the enabled text color, so selected and enabled text receive the identical
        /// color.
        /// </summary>
        private Color comboBoxSelectedTextColor = ColorTranslator.FromHtml("#262626"); 
        /// <summary>
        /// Exposed through ComboBoxSelectionTextBackColor, so despite the field's name the base
        /// renderer receives it as the background color for selected text.
        /// </summary>
        private Color comboBoxSelectionTextColor = ColorTranslator.FromHtml("#81b0d5");
        private Color comboBoxEnableBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color comboBoxDisableBorderColor = ColorTranslator.FromHtml("#808080");
        private Color comboBoxHoverBorderColor = ColorTranslator.FromHtml("#0173c7");
        private Color comboBoxSelectedBorderColor = ColorTranslator.FromHtml("#0067b0");
        private Color comboBoxFillColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color comboBoxDisableFillColor = ColorTranslator.FromHtml("#b2b2b2");
        /// <summary>
        /// Equal to comboBoxFillColor, so the fill color alone gives no hover cue. The hover border
        /// and drop-down button colors are the values that differ.
        /// </summary>
        private Color comboBoxHoverFillColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color listBoxBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color listBoxBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color listBoxItemSelectedTextColor = ColorTranslator.FromHtml("#0b0b0b");
        private Color listBoxItemNormalTextColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The list hover background "#adadad" is lighter than the selected background "#969696",
        /// which lets a hovered item be told apart from the selected one.
        /// </summary>
        private Color listBoxItemHoverBackgroundColor = ColorTranslator.FromHtml("#adadad");
        private Color listBoxItemSelectedBackgroundColor = ColorTranslator.FromHtml("#969696");
        private Color dropDownButtonEnableColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color dropDownButtonDisableColor = ColorTranslator.FromHtml("#b2b2b2");
        /// <summary>
        /// Only the button background differs between hover "#b1d6f0" and selected "#92c0e0". The
        /// arrow colors for enabled, hover and selected are all "#666666", so only the disabled
        /// arrow has its own value.
        /// </summary>
        private Color dropDownButtonHoverColor = ColorTranslator.FromHtml("#b1d6f0");
        private Color dropDownButtonSelectedColor = ColorTranslator.FromHtml("#92c0e0");
        private Color dropDownArrowEnableColor = ColorTranslator.FromHtml("#666666");
        private Color dropDownArrowDisableColor = ColorTranslator.FromHtml("#727272");
        private Color dropDownArrowHoverColor = ColorTranslator.FromHtml("#666666");
        private Color dropDownArrowSelectedColor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// The scrollbar and thumb fields feed the scrollbar overrides below. Thumb fill darkens
        /// from normal "#969696" through hover "#666666" to pressed "#505050".
        /// </summary>
        private Color scrollbarBackgroundColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color scrollbarArrowBackgroundColor = ColorTranslator.FromHtml("#505050");
        private Color scrollbarHoverButtonBackgroundColor = ColorTranslator.FromHtml("#b2b2b2");
        private Color scrollbarPressedButtonBackgroundColor = ColorTranslator.FromHtml("#969696");
        private Color scrollbarButtonBackgroundColor = ColorTranslator.FromHtml("#969696");
        private Color scrollbarHoverButtonBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color scrollbarPressedButtonBorderColor = ColorTranslator.FromHtml("#808080");
        private Color scrollbarButtonBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color thumbHoverColor = ColorTranslator.FromHtml("#666666");
        private Color thumbPressedColor = ColorTranslator.FromHtml("#505050");
        private Color thumbColor = ColorTranslator.FromHtml("#969696");
        private Color thumbHoverBorderColor = ColorTranslator.FromHtml("#b5b5b5");
        private Color thumbPressedBorderColor = ColorTranslator.FromHtml("#444444");
        private Color thumbBorderColor = ColorTranslator.FromHtml("#5e5e5e");

        #endregion

        #region Properties

        /// <summary>
        /// Unlike the field-backed properties, these getters call FromHtml on every read, each time
        /// returning a new Color value. The result never changes, because the string is a constant.
        /// </summary>
        public override Color CloseButtonHoverBackColor { get { return ColorTranslator.FromHtml("#b2b2b2"); } }

        public override Color CloseButtonBackColor { get { return ColorTranslator.FromHtml("#969696"); } }

        public override Color SizeGripForeColor { get { return ColorTranslator.FromHtml("#444444"); } }

        public override Color HeaderForeColor { get { return ColorTranslator.FromHtml("#262626"); } }

        /// <summary>
        /// Selected headers invert the normal pair: light text "#f0f0f0" on a dark "#444444"
        /// header, versus dark text "#262626" on a light "#d4d4d4" header.
        /// </summary>
        public override Color HeaderSelectedForeColor { get { return ColorTranslator.FromHtml("#f0f0f0"); } }

        public override Color HeaderColor { get { return ColorTranslator.FromHtml("#d4d4d4"); } }

        public override Color HeaderSelectedColor { get { return ColorTranslator.FromHtml("#444444"); } }

        public override Color CloseButtonNormalForeColor { get { return ColorTranslator.FromHtml("#444444"); } }

        public override Color CloseButtonHoverForeColor { get { return ColorTranslator.FromHtml("#444444"); } }

        public override Color CloseButtonSelectedForeColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// From here to the end, each override just returns its field, so editing the field
        /// initializer above is enough to change the color the base renderer receives.
        /// </summary>
        public override Color ScrollbarBackgroundColor { get { return this.scrollbarBackgroundColor; } }

        public override Color ScrollbarArrowBackgroundColor { get { return this.scrollbarArrowBackgroundColor; } }

        public override Color ScrollbarHoverButtonBackgroundColor { get { return this.scrollbarHoverButtonBackgroundColor; } }
        public override Color ScrollbarPressedButtonBackgroundColor { get { return this.scrollbarPressedButtonBackgroundColor; } }

        public override Color ScrollbarButtonBackgroundColor { get { return this.scrollbarButtonBackgroundColor; } }

        public override Color ScrollbarHoverButtonBorderColor { get { return this.scrollbarHoverButtonBorderColor; } }
        public override Color ScrollbarPressedButtonBorderColor { get { return this.scrollbarPressedButtonBorderColor; } }

        public override Color ScrollbarButtonBorderColor { get { return this.scrollbarButtonBorderColor; } }

        public override Color ThumbHoverColor { get { return this.thumbHoverColor; } }

        public override Color ThumbPressedColor { get { return this.thumbPressedColor; } }

        public override Color ThumbColor { get { return this.thumbColor; } }

        public override Color ThumbHoverBorderColor { get { return this.thumbHoverBorderColor; } }

        public override Color ThumbPressedBorderColor { get { return this.thumbPressedBorderColor; } }

        public override Color ThumbBorderColor { get { return this.thumbBorderColor; } }

        /// <summary>
        /// Maps the field named comboBoxSelectionTextColor onto the base property for the selection
        /// background.
        /// </summary>
        public override Color ComboBoxSelectionTextBackColor { get { return this.comboBoxSelectionTextColor; } }

        public override Color ComboBoxEnableTextColor { get { return this.comboBoxEnableTextColor; } }

        public override Color ComboBoxSelectedTextColor { get { return this.comboBoxSelectedTextColor; } }

        /// <summary>
        /// Declared without override, so this value is reachable only through a reference typed as
        /// this class. Code that works through a ComboBoxAdvRenderer reference does not see it.
        /// </summary>
        public Color ComboBoxHoverFillColor { get { return this.comboBoxHoverFillColor; } }

        public override Color ComboBoxEnableBorderColor { get { return this.comboBoxEnableBorderColor; } }

        public override Color ComboBoxDisableBorderColor { get { return this.comboBoxDisableBorderColor; } }

        public override Color ListBoxItemHoverBackgroundColor { get { return this.listBoxItemHoverBackgroundColor; } }

        public override Color ComboBoxDisableTextColor { get { return this.comboBoxDisableTextColor; } }

        public override Color ComboBoxHoverBorderColor { get { return this.comboBoxHoverBorderColor; } }

        public override Color ComboBoxSelectedBorderColor { get { return this.comboBoxSelectedBorderColor; } }

        /// <summary>
        /// The enabled fill, the hover fill and the enabled drop-down button all share "#d4d4d4",
        /// so those three surfaces get one identical color.
        /// </summary>
        public override Color ComboBoxFillColor { get { return this.comboBoxFillColor; } }

        public override Color ComboBoxDisableFillColor { get { return this.comboBoxDisableFillColor; } }

        public override Color ListBoxBorderColor { get { return this.listBoxBorderColor; } }

        public override Color ListBoxBackColor { get { return this.listBoxBackColor; } }

        /// <summary>
        /// Selected item text "#0b0b0b" is darker than normal item text "#444444", which adds
        /// contrast on the darker selected background.
        /// </summary>
        public override Color ListBoxItemSelectedTextColor { get { return this.listBoxItemSelectedTextColor; } }

        public override Color ListBoxItemNormalTextColor { get { return this.listBoxItemNormalTextColor; } }

        public override Color ListBoxItemSelectedBackgroundColor { get { return this.listBoxItemSelectedBackgroundColor; } }

        public override Color DropDownButtonEnableColor { get { return this.dropDownButtonEnableColor; } }

        public override Color DropDownButtonDisableColor { get { return this.dropDownButtonDisableColor; } }

        public override Color DropDownButtonHoverColor { get { return this.dropDownButtonHoverColor; } }

        public override Color DropDownButtonSelectedColor { get { return this.dropDownButtonSelectedColor; } }

        public override Color DropDownArrowEnableColor { get { return this.dropDownArrowEnableColor; } }

        public override Color DropDownArrowDisableColor { get { return this.dropDownArrowDisableColor; } }

        public override Color DropDownArrowHoverColor { get { return this.dropDownArrowHoverColor; } }

        public override Color DropDownArrowSelectedColor { get { return this.dropDownArrowSelectedColor; } }
        #endregion
    }
}

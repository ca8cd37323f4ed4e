/*
 * Holds a set of colors for drawing a styled control's items, text box, background and drop-down
 * arrow in its normal, hover and pressed states. The constructor gives each of the eleven colors a
 * default, and each property then reads or replaces one of them. Nothing here draws or raises
 * events, so callers must read the properties again to pick up a change.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class CustomStyleColorTable
    {
        private Color itemBackColor;
        private Color itemBorderColor;
        private Color dropDownArrow;
        private Color textBoxBorderColor;
        private Color textBackColor;
        private Color backColor;
        private Color pressedArrowBackColor;
        private Color hoverArrowBackColor;
        private Color pressedArrowColor;
        private Color hoverArrowColor;
        private Color arrowColor;

        /// <summary>
        /// Every backing field gets a value here, so no property returns Color.Empty on a new
        /// instance unless a caller later assigns it.
        /// </summary>
        public CustomStyleColorTable() 
        {
            // ColorTranslator.FromHtml parses each hex string into an opaque Color once, when the
            // table is built.
            hoverArrowBackColor = ColorTranslator.FromHtml("#3298fe");
            pressedArrowBackColor = ColorTranslator.FromHtml("#3674b2");
            hoverArrowColor = System.Drawing.Color.White;
            // This goes through the property rather than the field. The field still holds
            // Color.Empty, which is not equal to White, so the setter's check passes and the value
            // is stored.
            PressedArrowColor = System.Drawing.Color.White;
            arrowColor = ColorTranslator.FromHtml("#808080");
            backColor = Color.White;
            textBackColor = Color.White;
            textBoxBorderColor = ColorTranslator.FromHtml("#d9d9d9");
            // Starts with the same hex value as arrowColor, but the two are separate fields, so
            // changing one leaves the other as it is.
            dropDownArrow = ColorTranslator.FromHtml("#808080");
            itemBorderColor =ColorTranslator.FromHtml("#26a0da");
            itemBackColor = ColorTranslator.FromHtml("#cbe8f6");
        }
        public Color ItemBackColor
        {
            get
            {
                return itemBackColor;
            }
            set
            {
                // Color equality also compares how a color was made, so a named color and the same
                // ARGB built another way count as different and are stored. Either way the field
                // ends up with the new value.
                if (value != this.itemBackColor)
                {
                    this.itemBackColor = value;
                }
            }
        }
        public Color ItemBorderColor
        {
            get
            {
                return itemBorderColor;
            }
            set
            {
                if (value != this.itemBorderColor)
                {
                    this.itemBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Holds a color like ArrowColor but is read and written separately from it.
        /// </summary>
        public Color DropDownArrow
        {
            get
            {
                return dropDownArrow;
            }
            set
            {
                if (value != this.dropDownArrow)
                {
                    this.dropDownArrow = value;
                }
            }
        }
        public Color TextBoxBorderColor
        {
            get
            {
                return textBoxBorderColor;
            }
            set
            {
                if (value != this.textBoxBorderColor)
                {
                    this.textBoxBorderColor = value;
                }
            }
        }
        public Color TextBackColor
        {
            get
            {
                return textBackColor;
            }
            set
            {
                if (value != this.textBackColor)
                {
                    this.textBackColor = value;
                }
            }
        }
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (value != this.backColor)
                {
                    this.backColor = value;
                }
            }
        }
        /// <summary>
        /// The fill behind the arrow while it is pressed. It pairs with PressedArrowColor, which
        /// sets the arrow's own color in that state.
        /// </summary>
        public Color PressedArrowBackColor
        {
            get
            {
                return pressedArrowBackColor;
            }
            set
            {
                if (value != this.pressedArrowBackColor)
                {
                    this.pressedArrowBackColor = value;
                }
            }
        }
        public Color HoverArrowBackColor
        {
            get
            {
                return hoverArrowBackColor;
            }
            set
            {
                if (value != this.hoverArrowBackColor)
                {
                    this.hoverArrowBackColor = value;
                }
            }
        }
        /// <summary>
        /// Like every setter in this class, any Color is accepted, including Empty or transparent
        /// ones, with no checks.
        /// </summary>
        public Color PressedArrowColor
        {
            get
            {
                return pressedArrowColor;
            }
            set
            {
                if (value != this.pressedArrowColor)
                {
                    this.pressedArrowColor = value;
                }
            }
        }
        public Color HoverArrowColor
        {
            get
            {
                return hoverArrowColor;
            }
            set
            {
                if (value != this.hoverArrowColor)
                {
                    this.hoverArrowColor = value;
                }
            }
        }
        /// <summary>
        /// The arrow color when it is neither hovered nor pressed.
        /// </summary>
        public Color ArrowColor
        {
            get
            {
                return arrowColor;
            }
            set
            {
                if (value != this.arrowColor)
                {
                    this.arrowColor = value;
                }
            }
        }
    }
}

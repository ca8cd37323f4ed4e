/*
 * Supplies a dark gray Office 2016 colour set for the up-down buttons by overriding each colour
 * property of UpDownOfficeColors with a value kept in a protected instance field of this class.
 * Each field starts from a hex string read by ColorTranslator.FromHtml when the object is built,
 * so every new renderer begins with the same palette. Getters return the field and setters
 * overwrite it, so changes last for that instance only and can be made in any order. Code holding
 * a UpDownOfficeColors reference gets these values through the overrides.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A derived class for Office 2016 Dark Gray color.
    /// </summary>
    public class UpDownOffice2016DarkGrayRenderer : UpDownOfficeColors
    {
        #region Fields Declaration

        /// <summary>
        /// Pressed background and pressed border start from the same hex value, so a pressed button
        /// shows no visible border edge until one of the two is changed.
        /// </summary>
        protected Color m_UpDownDarkGrayPressedColor = ColorTranslator.FromHtml("#9bcaef");
        protected Color m_UpDownDarkGrayHoverColor = ColorTranslator.FromHtml("#cde6f7");
        protected Color m_UpDownDarkGrayBackgroundColor = ColorTranslator.FromHtml("#d4d4d4");
        /// <summary>
        /// The disabled background is the only default read through a field whose name differs in
        /// spelling from the others; the UpDownDisabledBackgroundColor property reads and writes
        /// it.
        /// </summary>
        protected Color m_UpDownDarkGaryDisabledBackgroundColor = ColorTranslator.FromHtml("#b2b2b2");
        protected Color m_UpDownDarkGrayPressedBordercolor = ColorTranslator.FromHtml("#9bcaef");
        protected Color m_UpDownDarkGrayBorderColor = ColorTranslator.FromHtml("#444444");
        protected Color m_UpDownDarkGrayDisabledBorderColor = ColorTranslator.FromHtml("#808080");
        /// <summary>
        /// Hover uses a lighter fill with a darker border, while the normal border is a neutral
        /// gray, so hovering changes both fill and outline.
        /// </summary>
        protected Color m_UpDownDarkGrayHoverBorderColor = ColorTranslator.FromHtml("#0173c7");
        /// <summary>
        /// All four arrow fields start from one value, so the arrow looks the same when enabled,
        /// disabled, hovered or pressed until a caller sets them apart.
        /// </summary>
        protected Color m_UpDownDarkGrayArrowHoverColor = ColorTranslator.FromHtml("#666666");
        protected Color m_UpDownDarkGrayArrowEnabledColor = ColorTranslator.FromHtml("#666666");
        protected Color m_UpDownDarkGrayArrowDisabledColor = ColorTranslator.FromHtml("#666666");
        protected Color m_UpDownDarkGrayArrowPressedColor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// The fields are protected and not static, so a subclass can give other defaults and one
        /// renderer's changes never reach another instance.
        /// </summary>
        protected Color m_UpDownDarkGrayForeColor = ColorTranslator.FromHtml("#262626");

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Foreground Color.
        /// </summary>
        public override Color UpDownForecolor
        {
            // Returns the stored field as is; nothing is worked out from enabled or hover state
            // here.
            get
            {
                return m_UpDownDarkGrayForeColor;
            }
            set
            {
                // The inequality test only skips an assignment that would store the same value; no
                // event is raised, so a redraw must come from the caller.
                if (m_UpDownDarkGrayForeColor != value)
                    m_UpDownDarkGrayForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the PressedBackColor. 
        /// </summary>
        public override Color UpDownPressedBackColor
        {
            // Reads the same field its setter writes; UpDownPressedBorderColor has its own field,
            // so changing one leaves the other as it was.
            get
            {
                return m_UpDownDarkGrayPressedColor;
            }
            set
            {
                if (m_UpDownDarkGrayPressedColor != value)
                    m_UpDownDarkGrayPressedColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownNormalBorderColor value.
        /// </summary>
        public override Color UpDownNormalBorderColor
        {
            // Normal border colour, used where no hover, pressed or disabled override applies.
            get
            {
                return m_UpDownDarkGrayBorderColor;
            }
            set
            {
                if (m_UpDownDarkGrayBorderColor != value)
                    m_UpDownDarkGrayBorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownDisabledBorderColor.
        /// </summary>
        public override Color UpDownDisabledBorderColor
        {
            // The disabled border is a lighter gray than the normal border.
            get
            {
                return m_UpDownDarkGrayDisabledBorderColor;
            }
            set
            {
                if (m_UpDownDarkGrayDisabledBorderColor != value)
                    m_UpDownDarkGrayDisabledBorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownDarkGrayPressedBordercolor.
        /// </summary>
        public override Color UpDownPressedBorderColor
        {
            // Backed by m_UpDownDarkGrayPressedBordercolor; note the lowercase "color" in the
            // field name when searching.
            get
            {
                return m_UpDownDarkGrayPressedBordercolor;
            }
            set
            {
                if (m_UpDownDarkGrayPressedBordercolor != value)
                    m_UpDownDarkGrayPressedBordercolor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownArrowEnabledColor value.
        /// </summary>
        public override Color UpDownArrowEnabledColor
        {
            // Enabled arrow colour; it shares its default with the other three arrow states.
            get
            {
                return m_UpDownDarkGrayArrowEnabledColor;
            }
            set
            {
                if (m_UpDownDarkGrayArrowEnabledColor != value)
                    m_UpDownDarkGrayArrowEnabledColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownArrowDisabledColor value.
        /// </summary>
        public override Color UpDownArrowDisabledColor
        {
            // Setting this alone is how a disabled arrow can be made to differ from an enabled
            // one.
            get
            {
                return m_UpDownDarkGrayArrowDisabledColor;
            }
            set
            {
                if (m_UpDownDarkGrayArrowDisabledColor != value)
                    m_UpDownDarkGrayArrowDisabledColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the  UpDownHover color.
        /// </summary>
        public override Color UpDownHovercolor
        {
            // Hover background fill, set apart from UpDownHoverBorderColor, which colours only the
            // outline.
            get
            {
                return m_UpDownDarkGrayHoverColor;
            }
            set
            {
                if (m_UpDownDarkGrayHoverColor != value)
                    m_UpDownDarkGrayHoverColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the currently assigned UpDownHoverBorderColor value.
        /// </summary>
        public override Color UpDownHoverBorderColor
        {
            // Returns the hover border field; the setter below follows the same compare-then-store
            // pattern as every other property.
            get
            {
                return m_UpDownDarkGrayHoverBorderColor;
            }
            set
            {
               if(m_UpDownDarkGrayHoverBorderColor!=value)
                    m_UpDownDarkGrayHoverBorderColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the UpDownBackgroundColor.
        /// </summary>
        public override Color UpDownBackgroundColor
        {
            // Normal background for enabled buttons; the disabled state has its own darker field.
            get
            {
                return m_UpDownDarkGrayBackgroundColor;
            }
            set
            {
                if (m_UpDownDarkGrayBackgroundColor != value)
                    m_UpDownDarkGrayBackgroundColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the DisabledBackgroundColor.
        /// </summary>
        public override Color UpDownDisabledBackgroundColor
        {
            // Returns m_UpDownDarkGaryDisabledBackgroundColor, spelled as declared.
            get
            {
                return m_UpDownDarkGaryDisabledBackgroundColor;
            }
            set
            {
                if (m_UpDownDarkGaryDisabledBackgroundColor != value)
                    m_UpDownDarkGaryDisabledBackgroundColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the UpDownArrowPressedColor.
        /// </summary>
        public override Color UpDownArrowPressedColor
        {
            // Pressed arrow colour; it defaults to the same value as hover, so pressing gives no
            // arrow colour change.
            get
            {
                return m_UpDownDarkGrayArrowPressedColor;
            }
            set
            {
                if (m_UpDownDarkGrayArrowPressedColor != value)
                    m_UpDownDarkGrayArrowPressedColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the UpDownArrowHoverColor.
        /// </summary>
        public override Color UpDownArrowHoverColor
        {
            // Hover arrow colour, last of the overrides; like the others, it keeps any assigned
            // value until set again.
            get
            {
                return m_UpDownDarkGrayArrowHoverColor;
            }
            set
            {
                if (m_UpDownDarkGrayArrowHoverColor != value)
                    m_UpDownDarkGrayArrowHoverColor = value;
            }
        }

        #endregion
    }
}

/*
 * Supplies the White Office 2016 palette by subclassing Office2016TabsRenderer and overriding each
 * virtual colour getter to return fields of its own; all drawing, sizing and the ForeColor rule
 * are inherited. Most values repeat the Colorful palette, while the background, normal tab fore
 * colour, internal arrow hover colours, add-tab button colour and dotted icon colour differ.
 * HighlightColor is not virtual, so a White instance still reads the base class's field for it.
 * Instances come from GetColortable for the Office2016White style or theme name, usually with a
 * null parent.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Drawing;

    using Microsoft.Win32;
    internal class Office2016WhiteTabsRenderer : Office2016TabsRenderer
    {
        #region Fields       
        /// <summary>
        /// Separate from the base class's private fields of the same names; these are reached only
        /// through the overrides below.
        /// </summary>
        Color m_NormalColor = ColorTranslator.FromHtml("#D1D3D4");        

        Color m_PushedTabBackColor = ColorTranslator.FromHtml("#ffffff");
        Color m_NormalTabBackColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_BorderColor = ColorTranslator.FromHtml("#d4d4d4");
        Color m_BottomLineColor = ColorTranslator.FromHtml("#0173c7");
        Color m_TabBorderColor = ColorTranslator.FromHtml("#d4d4d4");
        Color m_SeparatorLineColor = ColorTranslator.FromHtml("#ababab");
        Color m_BackgroundColor = ColorTranslator.FromHtml("#f1f1f1");
        Color m_ThumbNormalColor = ColorTranslator.FromHtml("#ffffff");
        Color m_ThumbHoverColor = ColorTranslator.FromHtml("#c5c5c5");
        Color m_ThumbPushedColor = ColorTranslator.FromHtml("#c5c5c5");
        Color m_ThumbNormalBorderColor = ColorTranslator.FromHtml("#ababab");
        Color m_ScrollersBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ArrowNormalColor = ColorTranslator.FromHtml("#757778");
        Color m_NormalTabForeColor = ColorTranslator.FromHtml("#666666");
        Color m_HoverTabForeColor = ColorTranslator.FromHtml("#2b2b2b");
        Color m_PushedTabForeColor = ColorTranslator.FromHtml("#0173c8");
        Color m_InternalArrowColor = ColorTranslator.FromHtml("#757778");
        Color m_InternalArrowHoverColor = ColorTranslator.FromHtml("#262626");
        Color m_InternalArrowHoverBackColor = ColorTranslator.FromHtml("#92c0e0");
        Color m_AddTabButtonColor = ColorTranslator.FromHtml("#969696");
        Color m_AddTabButtonHoverColor = ColorTranslator.FromHtml("#ababab");
        Color m_DottedIconColor = ColorTranslator.FromHtml("#b7b7b7");

        #endregion 

        #region Constructor

        /// <summary>
        /// Parent may be null, as with the palette instances made by GetColortable; drawing needs a
        /// real tab.
        /// </summary>
        internal Office2016WhiteTabsRenderer(InternalTab parent)
            : base(parent)
        {

        }       

        #endregion

        #region Properties

        /// <summary>
        /// Same as the inherited getter: a new Regular-style Font built on each call.
        /// </summary>
        protected override Font ActiveTabFont
        {
            get
            {
                return new Font(base.ActiveTabFont, FontStyle.Regular); ;
            }
        }

        /// <summary>
        /// Same rule as the base: the pushed tab fore colour when pushed, black otherwise, and the
        /// base colour when there is no parent tab.
        /// </summary>
        protected override Color ForeColor
        {
            // Yields the same result as the base getter; PushedTabForeColor resolves here to this
            // class's override.
            get
            {
                if (Parent != null)
                {
                    if (Parent.Pushed)
                        return PushedTabForeColor;
                    return Color.Black;
                }
                return base.ForeColor;
            }
        }

        /// <summary>
        /// A set on a White instance changes only this class's field; the base field stays as it
        /// was.
        /// </summary>
        internal override Color NormalColor
        {
            get
            {
                return m_NormalColor;
            }
            set
            {
                m_NormalColor = value;
            }
        }

        /// <summary>
        /// Fill of the pushed tab body when this instance is the splitter's renderer.
        /// </summary>
        internal override Color PushedTabBackColor
        {
            get
            {
                return m_PushedTabBackColor;
            }
        }

        internal override Color NormalTabBackColor
        {
            get
            {
                return m_NormalTabBackColor;
            }
        }

        /// <summary>
        /// Border drawn around the pushed tab.
        /// </summary>
        internal override Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
        }

        /// <summary>
        /// The 2-pixel line drawn under the pushed tab.
        /// </summary>
        internal override Color BottomLineColor
        {
            get
            {
                return m_BottomLineColor;
            }
        }

        /// <summary>
        /// The 3-pixel line drawn along the top of unpushed tabs.
        /// </summary>
        internal override Color TabBorderColor
        {
            get
            {
                return m_TabBorderColor;
            }
        }

        /// <summary>
        /// The two vertical separators of an unpushed tab.
        /// </summary>
        internal override Color SeparatorLineColor
        {
            get
            {
                return m_SeparatorLineColor;
            }
        }

        /// <summary>
        /// Differs from the Colorful value; used to fill unpushed tabs.
        /// </summary>
        internal override Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
        }

        internal override Color ThumbNormalColor
        {
            get
            {
                return m_ThumbNormalColor;
            }
        }

        internal override Color ThumbHoverColor
        {
            get
            {
                return m_ThumbHoverColor;
            }
        }

        internal override Color ThumbPushedColor
        {
            get
            {
                return m_ThumbPushedColor;
            }
        }

        internal override Color ThumbNormalBorderColor
        {
            get
            {
                return m_ThumbNormalBorderColor;
            }
        }

        internal override Color ScrollersBackgroundColor
        {
            get
            {
                return m_ScrollersBackgroundColor;
            }
        }

        internal override Color ArrowNormalColor
        {
            get
            {
                return m_ArrowNormalColor;
            }
        }

        /// <summary>
        /// Differs from the Colorful value; ForeColor in the renderers does not return it.
        /// </summary>
        internal override Color NormalTabForeColor
        {
            get
            {
                return m_NormalTabForeColor;
            }
        }

        internal override Color HoverTabForeColor
        {
            get
            {
                return m_HoverTabForeColor;
            }
        }

        internal override Color PushedTabForeColor
        {
            get
            {
                return m_PushedTabForeColor;
            }
        }

        internal override Color InternalArrowColor
        {
            get
            {
                return m_InternalArrowColor;
            }
        }

        /// <summary>
        /// Differs from the Colorful value, as does the hover back colour below.
        /// </summary>
        internal override Color InternalArrowHoverColor
        {
            get
            {
                return m_InternalArrowHoverColor;
            }
        }

        internal override Color InternalArrowHoverBackColor
        {
            get
            {
                return m_InternalArrowHoverBackColor;
            }
        }

        /// <summary>
        /// Differs from the Colorful value, while the hover colour below repeats it.
        /// </summary>
        internal override Color AddTabButtonColor
        {
            get
            {
                return m_AddTabButtonColor;
            }
        }

        internal override Color AddTabButtonHoverColor
        {
            get
            {
                return m_AddTabButtonHoverColor;
            }
        }

        /// <summary>
        /// Differs from the Colorful value.
        /// </summary>
        internal override Color DottedIconColor
        {
            get
            {
                return m_DottedIconColor;
            }
        }

        #endregion
    }
}

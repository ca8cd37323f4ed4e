/*
 * Supplies the light palette that GetColorTable returns for the Office2016White style. It
 * overrides every color getter of the base renderer with one that reads this class's own field, so
 * callers typed as the base class get these values. The base fields are still initialized for each
 * instance, but these getters do not read them.
 */
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called Office2016WhiteNavigationDrawerRenderer.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016WhiteNavigationDrawerRenderer : NavigationDrawerRenderer
    {
        /// <summary>
        /// The panel, content container, control, item, header and footer backgrounds all hold one
        /// value, so in this palette those areas share one fill color.
        /// </summary>
        private Color drawerPanelBackColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color contentViewContainerBackColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color controlBackColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color drawerItemBackColor = ColorTranslator.FromHtml("#FFFFFF");
        /// <summary>
        /// The hover and selection backgrounds are the same values the base class uses.
        /// </summary>
        private Color drawerItemHoverBackColor = ColorTranslator.FromHtml("#e6f1fa");
        private Color drawerItemSelectionBackColor = ColorTranslator.FromHtml("#e0e0e0");
        /// <summary>
        /// All text colors, for items in every state and for the header and footer, hold one value.
        /// </summary>
        private Color drawerItemTextColor = ColorTranslator.FromHtml("#444444");
        private Color drawerItemHoverTextColor = ColorTranslator.FromHtml("#444444");
        private Color drawerItemSelectionTextColor = ColorTranslator.FromHtml("#444444");
        private Color drawerHeaderBackColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color drawerHeaderTextColor = ColorTranslator.FromHtml("#444444");
        private Color drawerFooterBackColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color drawerFooterTextColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The disabled colors match the base class and the other palette classes.
        /// </summary>
        private Color controlDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color contentViewContainerDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Each override reads this class's field. The base field with the same name stays
        /// separate, and this getter does not use it.
        /// </summary>
        internal override Color DrawerPanelBackColor
        {
            get
            {
                return drawerPanelBackColor;
            }
        }

        internal override Color ContentViewContainerBackColor
        {
            get
            {
                return contentViewContainerBackColor;
            }
        }

        internal override Color ControlBackColor
        {
            get
            {
                return controlBackColor;
            }
        }

        internal override Color DrawerItemBackColor
        {
            get
            {
                return drawerItemBackColor;
            }
        }

        /// <summary>
        /// The hover and selection backgrounds differ from the plain item background. Since the
        /// text color stays the same, that difference is what shows item state here.
        /// </summary>
        internal override Color DrawerItemHoverBackColor
        {
            get
            {
                return drawerItemHoverBackColor;
            }
        }

        internal override Color DrawerItemSelectionBackColor
        {
            get
            {
                return drawerItemSelectionBackColor;
            }
        }

        internal override Color DrawerItemTextColor
        {
            get
            {
                return drawerItemTextColor;
            }
        }

        internal override Color DrawerItemHoverTextColor
        {
            get
            {
                return drawerItemHoverTextColor;
            }
        }

        internal override Color DrawerItemSelectionTextColor
        {
            get
            {
                return drawerItemSelectionTextColor;
            }
        }

        /// <summary>
        /// The header background equals the panel background here, unlike in the base palette.
        /// </summary>
        internal override Color DrawerHeaderBackColor
        {
            get
            {
                return drawerHeaderBackColor;
            }
        }

        internal override Color DrawerHeaderTextColor
        {
            get
            {
                return drawerHeaderTextColor;
            }
        }

        internal override Color DrawerFooterBackColor
        {
            get
            {
                return drawerFooterBackColor;
            }
        }

        internal override Color DrawerFooterTextColor
        {
            get
            {
                return drawerFooterTextColor;
            }
        }

        /// <summary>
        /// The disabled getters return the same values the base getters would.
        /// </summary>
        internal override Color ControlDisabledBackColor
        {
            get
            {
                return controlDisabledBackColor;
            }
        }

        internal override Color ContentViewContainerDisabledBackColor
        {
            get
            {
                return contentViewContainerDisabledBackColor;
            }
        }

        internal override Color DrawerPanelDisabledBackColor
        {
            get
            {
                return drawerPanelDisabledBackColor;
            }
        }

        /// <summary>
        /// This is the final override. A base color getter not overridden here would return the
        /// base class's value for this style.
        /// </summary>
        internal override Color DrawerPanelDisabledForeColor
        {
            get
            {
                return drawerPanelDisabledForeColor;
            }
        }
    }
}

/*
 * Supplies the colors for drawing the navigation drawer in the Office2016Colorful style, and
 * serves as the base for the other Office 2016 palettes. Each color is kept in a private field and
 * read through a virtual getter, so a subclass changes a color by overriding that getter.
 * GetColorTable picks the palette class for a NavigationDrawerStyle and builds a new instance on
 * every call. The renderer keeps no other state.
 */
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called NavigationDrawerRenderer.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    internal class NavigationDrawerRenderer
    {
        /// <summary>
        /// Each field is parsed once per instance, when the object is built, by
        /// ColorTranslator.FromHtml. A six-digit "#rrggbb" string gives a fully opaque Color. This
        /// parse also runs for a subclass instance, even though the subclass overrides never read
        /// these fields.
        /// </summary>
        private Color drawerPanelBackColor = ColorTranslator.FromHtml("#eeeeee");
        private Color contentViewContainerBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color controlBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color drawerItemBackColor = ColorTranslator.FromHtml("#eeeeee");
        private Color drawerItemHoverBackColor = ColorTranslator.FromHtml("#e6f1fa");
        private Color drawerItemSelectionBackColor = ColorTranslator.FromHtml("#e0e0e0");
        private Color drawerItemTextColor = ColorTranslator.FromHtml("#2a2a2a");
        private Color drawerItemHoverTextColor = ColorTranslator.FromHtml("#2a2a2a");
        private Color drawerItemSelectionTextColor = ColorTranslator.FromHtml("#2a2a2a");
        private Color drawerHeaderBackColor = ColorTranslator.FromHtml("#0173c7");
        private Color drawerHeaderTextColor = ColorTranslator.FromHtml("#ffffff");
        private Color drawerFooterBackColor = ColorTranslator.FromHtml("#f3f3f3");
        private Color drawerFooterTextColor = ColorTranslator.FromHtml("#292929");
        /// <summary>
        /// The disabled colors are kept apart from the normal ones, and these four values are the
        /// same in all four palette classes.
        /// </summary>
        private Color controlDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color contentViewContainerDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// The backing fields are private, so a subclass field with the same name is a different
        /// field. Only an override of this getter changes what a caller holding a
        /// NavigationDrawerRenderer sees.
        /// </summary>
        internal virtual Color DrawerPanelBackColor
        {
            get
            {
                return drawerPanelBackColor;
            }
        }

        internal virtual Color ContentViewContainerBackColor
        {
            get
            {
                return contentViewContainerBackColor;
            }
        }

        internal virtual Color ControlBackColor
        {
            get
            {
                return controlBackColor;
            }
        }

        internal virtual Color DrawerItemBackColor
        {
            get
            {
                return drawerItemBackColor;
            }
        }

        internal virtual Color DrawerItemHoverBackColor
        {
            get
            {
                return drawerItemHoverBackColor;
            }
        }

        internal virtual Color DrawerItemSelectionBackColor
        {
            get
            {
                return drawerItemSelectionBackColor;
            }
        }

        /// <summary>
        /// The normal, hover and selection text colors hold one value here, so in this palette only
        /// the item background shows hover and selection.
        /// </summary>
        internal virtual Color DrawerItemTextColor
        {
            get
            {
                return drawerItemTextColor;
            }
        }

        internal virtual Color DrawerItemHoverTextColor
        {
            get
            {
                return drawerItemHoverTextColor;
            }
        }

        internal virtual Color DrawerItemSelectionTextColor
        {
            get
            {
                return drawerItemSelectionTextColor;
            }
        }

        internal virtual Color DrawerHeaderBackColor
        {
            get
            {
                return drawerHeaderBackColor;
            }
        }

        internal virtual Color DrawerHeaderTextColor
        {
            get
            {
                return drawerHeaderTextColor;
            }
        }

        internal virtual Color DrawerFooterBackColor
        {
            get
            {
                return drawerFooterBackColor;
            }
        }

        internal virtual Color DrawerFooterTextColor
        {
            get
            {
                return drawerFooterTextColor;
            }
        }

        internal virtual Color ControlDisabledBackColor
        {
            get
            {
                return controlDisabledBackColor;
            }
        }

        internal virtual Color ContentViewContainerDisabledBackColor
        {
            get
            {
                return contentViewContainerDisabledBackColor;
            }
        }

        internal virtual Color DrawerPanelDisabledBackColor
        {
            get
            {
                return drawerPanelDisabledBackColor;
            }
        }

        internal virtual Color DrawerPanelDisabledForeColor
        {
            get
            {
                return drawerPanelDisabledForeColor;
            }
        }

        
        /// <summary>
        /// Maps a style to a palette: Office2016Colorful gets this base class itself, and the
        /// White, DarkGray and Black styles get their subclasses. Each call returns a new object,
        /// so two calls never share an instance.
        /// </summary>
        internal static NavigationDrawerRenderer GetColorTable(NavigationDrawerStyle Style)
        {
            NavigationDrawerRenderer colorTable = null;
           
                switch (Style)
                {
                    case NavigationDrawerStyle.Office2016Colorful:
                        colorTable = new NavigationDrawerRenderer();
                        break;
                    case NavigationDrawerStyle.Office2016White:
                        colorTable = new Office2016WhiteNavigationDrawerRenderer();
                        break;
                    case NavigationDrawerStyle.Office2016DarkGray:
                        colorTable = new Office2016DarkGrayNavigationDrawerRenderer();
                        break;
                    case NavigationDrawerStyle.Office2016Black:
                        colorTable = new Office2016BlackNavigationDrawerRenderer();
                        break;
                    // Any other style value, including an integer cast to the enum that names no
                    // member, gives null. A caller must check the result before reading a color
                    // from it.
                    default:
                        colorTable = null;
                        break;
                }
                return colorTable;
        }
    }
}

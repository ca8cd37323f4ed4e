/*
 * Supplies the palette that GetColorTable returns for the Office2016DarkGray style. Each base
 * color getter is overridden to return a field of this class, so code holding the base type reads
 * these values through virtual dispatch. The base class's fields are still built with each
 * instance, but these getters do not read them.
 */
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called Office2016DarkGrayNavigationDrawerRenderer.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016DarkGrayNavigationDrawerRenderer : NavigationDrawerRenderer
    {
        /// <summary>
        /// These are separate private fields with the base class's names. Each hex string is parsed
        /// into an opaque Color once per instance.
        /// </summary>
        private Color drawerPanelBackColor = ColorTranslator.FromHtml("#666666");
        private Color contentViewContainerBackColor = ColorTranslator.FromHtml("#808080");
        private Color controlBackColor = ColorTranslator.FromHtml("#808080");
        private Color drawerItemBackColor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// The hover background here is the same value the base class uses for its header
        /// background.
        /// </summary>
        private Color drawerItemHoverBackColor = ColorTranslator.FromHtml("#0173c7");
        private Color drawerItemSelectionBackColor = ColorTranslator.FromHtml("#444444");
        private Color drawerItemTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerItemHoverTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerItemSelectionTextColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// The header and footer use different backgrounds in this palette, while both keep the
        /// same text color as the items.
        /// </summary>
        private Color drawerHeaderBackColor = ColorTranslator.FromHtml("#444444");
        private Color drawerHeaderTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerFooterBackColor = ColorTranslator.FromHtml("#FFFF99");
        private Color drawerFooterTextColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// The disabled colors match the base class and the other palette classes.
        /// </summary>
        private Color controlDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color contentViewContainerDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// The override is what makes this value visible. Without it, the base getter would return
        /// the base class's own field.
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
        /// The hover and selection backgrounds differ, while the text colors for normal, hover and
        /// selection share one value.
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

        /// <summary>
        /// Returns the footer background, which differs from the header background here.
        /// </summary>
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
        /// The disabled getters return the same colors the base class would, so these overrides
        /// leave the disabled look unchanged.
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
        /// This is the final override. Any base color getter left without an override here falls
        /// back to the base class's value for this style.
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

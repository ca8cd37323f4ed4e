/*
 * Supplies the darker palette that GetColorTable returns for the Office2016Black style. Every
 * color getter of the base renderer is overridden to return this class's own field, so a caller
 * using the base type gets these values through virtual dispatch. The base class's fields are
 * still initialized when an instance is built, but none of these getters reads them.
 */
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called Office2016BlackNavigationDrawerRenderer.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016BlackNavigationDrawerRenderer : NavigationDrawerRenderer
    {
        /// <summary>
        /// These fields share names with the base class's private fields but are separate storage.
        /// Each is parsed from its hex string once per instance.
        /// </summary>
        private Color drawerPanelBackColor = ColorTranslator.FromHtml("#252525");
        private Color contentViewContainerBackColor = ColorTranslator.FromHtml("#262626");
        private Color controlBackColor = ColorTranslator.FromHtml("#262626");
        private Color drawerItemBackColor = ColorTranslator.FromHtml("#262626");
        private Color drawerItemHoverBackColor = ColorTranslator.FromHtml("#505050");
        private Color drawerItemSelectionBackColor = ColorTranslator.FromHtml("#444444");
        private Color drawerItemTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerItemHoverTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerItemSelectionTextColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// The header and footer backgrounds hold the same value here, and their text colors match
        /// the item text color.
        /// </summary>
        private Color drawerHeaderBackColor = ColorTranslator.FromHtml("#000000");
        private Color drawerHeaderTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color drawerFooterBackColor = ColorTranslator.FromHtml("#000000");
        private Color drawerFooterTextColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// The four disabled values equal those of the base class. They still need their own
        /// fields, because the overrides below read only this class's fields.
        /// </summary>
        private Color controlDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color contentViewContainerDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");
        private Color drawerPanelDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Overrides the base getter. Removing an override would make callers see the base class's
        /// value instead of this palette's.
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
        /// The hover background differs from the selection background here, while the three item
        /// text colors stay the same, so only the background shows item state.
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
        /// The disabled values match the base class, so these overrides return the same colors the
        /// base getters would.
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
        /// This is the last override. A color getter added to the base class without an override
        /// here would return the base class's value for this style.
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

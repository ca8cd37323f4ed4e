/*
 * Picks the back and fore colors for drawer menu items and footer items from the parent
 * NavigationDrawer's ThemeStyle, choosing among the disabled, normal, hover and selected colors.
 * Each of the four color methods first asks GetControlState for the drawer's ItemVisualState, then
 * tests Enabled before the state, so a disabled item always gets the disabled color whatever the
 * state. Item colors come from ThemeStyle.ItemStyle, while footer colors are properties on
 * ThemeStyle itself. The class holds no state of its own; the visual state lives on the drawer and
 * is shared by every item that reads it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
    internal static class NaviagtionDrawerStyleHelper
    {
        /// <summary>
        /// To get the back color for Drawer menu item navigation items.
        /// </summary>
        /// <param name="DrawerMenuItem">specify the items</param>
        internal static Color GetItemBackColor(DrawerMenuItem DrawerMenuItem)
        {
            // The state comes from the parent drawer, not the item, so every enabled item under
            // one drawer resolves to the same state color; the item itself only contributes its
            // Enabled flag. Both the item and its ParentDrawer must be non-null, since both are
            // dereferenced here.
            VisualState visualState = GetControlState(DrawerMenuItem.ParentDrawer);

            // This is tested before the state, so a disabled item gets DisabledBackColor even
            // while the drawer reports Hover or Pressed.
            if (!DrawerMenuItem.Enabled)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.DisabledBackColor;
            }
            if (visualState == VisualState.Normal)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.BackColor;
            }
            if (visualState == VisualState.Hover)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.HoverBackColor;
            }
            // Pressed maps to the selected color; for example, an enabled item with the drawer in
            // Pressed returns SelectedBackColor.
            if (visualState == VisualState.Pressed)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.SelectedBackColor;
            }
            // Any VisualState other than Normal, Hover or Pressed falls back to the normal back
            // color.
            return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.BackColor;
        }

        /// <summary>
        /// To get the back color for footer item navigation item.
        /// </summary>
        /// <param name="DrawerMenuItem">specify the items</param>
        internal static Color GetFooterBackColor(DrawerMenuItem DrawerMenuItem)
        {
            // This follows the same order as GetItemBackColor, but the footer colors are read
            // directly from ThemeStyle rather than from ItemStyle.
            VisualState visualState = GetControlState(DrawerMenuItem.ParentDrawer);

            if (!DrawerMenuItem.Enabled)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.DisabledFooterBackColor;
            }
            if (visualState == VisualState.Normal)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterBackColor;
            }
            if (visualState == VisualState.Hover)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterHoverBackColor;
            }
            if (visualState == VisualState.Pressed)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.SelectedFooterBackColor;
            }
            return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterBackColor;
        }

        /// <summary>
        /// To get the fore color for Drawer menu item navigation items
        /// </summary>
        /// <param name="DrawerMenuItem">specify the items</param>
        internal static Color GetItemForeColor(DrawerMenuItem DrawerMenuItem)
        {
            VisualState visualState = GetControlState(DrawerMenuItem.ParentDrawer);

            // This check reads Enabled from the item and the parent drawer, while the other three
            // methods read it from the item only.
            if (!DrawerMenuItem.Enabled || !DrawerMenuItem.ParentDrawer.Enabled)
            {
                // An enabled item under a disabled drawer therefore gets DisabledForeColor here,
                // while GetItemBackColor still gives it a state-based back color.
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.DisabledForeColor;
            }
            if (visualState == VisualState.Normal)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.ForeColor;
            }
            if (visualState == VisualState.Hover)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.HoverForeColor;
            }
            if (visualState == VisualState.Pressed)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.SelectedForeColor;
            }
            return DrawerMenuItem.ParentDrawer.ThemeStyle.ItemStyle.ForeColor;
        }

        /// <summary>
        /// To get the fore color for footer item navigation item.
        /// </summary>
        /// <param name="DrawerMenuItem">specify the items</param>
        internal static Color GetFooterForeColor(DrawerMenuItem DrawerMenuItem)
        {
            VisualState visualState = GetControlState(DrawerMenuItem.ParentDrawer);

            // Only the item's flag is tested, so footer text keeps its state colors when just the
            // drawer is disabled.
            if (!DrawerMenuItem.Enabled)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.DisabledFooterForeColor;
            }
            if (visualState == VisualState.Normal)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterForeColor;
            }
            if (visualState == VisualState.Hover)
            {
                return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterHoverForeColor;
            }
            if (visualState == VisualState.Pressed)
            {
                // Pressed maps to SelectedFooterForeColor, matching how GetFooterBackColor maps
                // Pressed to SelectedFooterBackColor.
                return DrawerMenuItem.ParentDrawer.ThemeStyle.SelectedFooterForeColor;
            }
            return DrawerMenuItem.ParentDrawer.ThemeStyle.FooterForeColor;
        }

        /// <summary>
        /// Get the rendering state of control
        /// </summary>
        internal static VisualState GetControlState(NavigationDrawer NavigationDrawer)
        {
            // Each branch returns the same value the final line would, so the result is always the
            // drawer's ItemVisualState unchanged. A value outside the three named states passes
            // through, and the callers then map it to the normal colors.
            if (NavigationDrawer.ItemVisualState == VisualState.Normal)
            {
                return VisualState.Normal;
            }
            if (NavigationDrawer.ItemVisualState == VisualState.Hover)
            {
                return VisualState.Hover;
            }
            if (NavigationDrawer.ItemVisualState == VisualState.Pressed)
            {
                return VisualState.Pressed;
            }
            return NavigationDrawer.ItemVisualState;
        }
    }
}

/*
 * Chooses the colors for toolbar bar items and for combo box items. Each color comes from the
 * ThemeStyle of the item's owning XPToolBar. The methods are static and keep no state of their
 * own, so each call reads the current theme values. In most of them, the renderer's HotTrack and
 * Active flags, plus the item's Checked flag, decide between the pressed, hover and normal
 * variants.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    internal class XPToolBarStyleHelper
    {
        /// <summary>
        /// HotTrack and Active together give the pressed color. Either one alone gives the hover
        /// color, unless the item is Checked, in which case the pressed color stays. With neither
        /// flag set, the result is BackColor even for a checked item. For example, HotTrack true,
        /// Active false and Checked true returns PressedBackColor.
        /// </summary>
        internal static Color GetBarItemBackColor(BarItemRenderer barItemRenderer)
        {
            if (barItemRenderer.HotTrack && barItemRenderer.Active)
                return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedBackColor;

            if (barItemRenderer.HotTrack || barItemRenderer.Active)
            {
                if (!barItemRenderer.BarItem.Checked)
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.HoverBackColor;
                else
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedBackColor;
            }

            return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.BackColor;
        }

        internal static Color GetBarItemBorderColor(BarItemRenderer barItemRenderer)
        {
            // When ShowHighlightRectangle is false, every state falls through to the plain
            // BorderColor, so no hover or pressed border appears. The back color above does not
            // depend on this flag, but the border does.
            if (barItemRenderer.BarItem.XPToolBar.ShowHighlightRectangle)
            {
                if (barItemRenderer.HotTrack && barItemRenderer.Active)
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedBorderColor;

                if (barItemRenderer.HotTrack || barItemRenderer.Active)
                {
                    if (!barItemRenderer.BarItem.Checked)
                        return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.HoverBorderColor;
                    else
                        return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedBorderColor;
                }
            }
            return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.BorderColor;
        }

        internal static Color GetBarItemForeColor(BarItemRenderer barItemRenderer)
        {
            // This uses the same ShowHighlightRectangle gate as the border. With the flag off, the
            // text keeps ForeColor whether the item is hovered, pressed or checked.
            if (barItemRenderer.BarItem.XPToolBar.ShowHighlightRectangle)
            {
                if (barItemRenderer.HotTrack && barItemRenderer.Active)
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedForeColor;

                if (barItemRenderer.HotTrack || barItemRenderer.Active)
                {
                    if (!barItemRenderer.BarItem.Checked)
                        return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.HoverForeColor;
                    else
                        return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.PressedForeColor;
                }
            }
            return barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.ForeColor;
        }

        /// <summary>
        /// This follows the same precedence as GetBarItemBackColor but reads the combo box arrow
        /// background colors. Like the back color, it is not gated by ShowHighlightRectangle.
        /// </summary>
        internal static Color GetComboBoxBarItemBackColor(BarItemRenderer barItemRenderer)
        {
            if (barItemRenderer.HotTrack && barItemRenderer.Active)
                return barItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.PressedArrowBackColor;

            if (barItemRenderer.HotTrack || barItemRenderer.Active)
            {
                if (!barItemRenderer.BarItem.Checked)
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.HoverArrowBackColor;
                else
                    return barItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.PressedArrowBackColor;
            }
            return barItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.ArrowBackColor;
        }

        /// <summary>
        /// The state comes from the caller instead of from the renderer's flags. Pressed is tested
        /// before Selected, and any other ItemState value falls back to the normal combo box border
        /// color.
        /// </summary>
        internal static Color GetComboBoxBorderColor(ComboBoxItemRenderer comboBoxItemRenderer, ItemState state)
        {
            if ((state == ItemState.Pressed))
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.PressedComboBoxBorderColor;

            else if ((state == ItemState.Selected))
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.HoverComboBoxBorderColor;

            else
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.ComboBoxBorderColor;
        }

        internal static Color GetComboBoxArrowColor(ComboBoxItemRenderer comboBoxItemRenderer)
        {
            // Active alone selects the pressed arrow color, whether or not the item is
            // hot-tracked. The hover color needs HotTrack without Active. Unlike the other
            // methods, this one never consults the item's Checked flag.
            if (comboBoxItemRenderer.Active)
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.PressedArrowColor;

            else if (comboBoxItemRenderer.HotTrack && !comboBoxItemRenderer.Active)
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.HoverArrowColor;

            else
                return comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.ArrowColor;
        }
    }
}

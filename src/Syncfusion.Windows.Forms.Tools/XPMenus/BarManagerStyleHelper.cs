/*
 * Picks theme colors for bar items and their combo box parts from the owning manager's ThemeStyle.
 * The choice rests on the renderer's HotTrack, Active and BarItem.Checked flags, or on a passed
 * ItemState. All methods are static and keep no state, reading BarItem.Manager.ThemeStyle on each
 * call, so a changed theme is picked up on the next call with nothing to reset. The back, arrow
 * back, border and fore color methods share one decision: with both flags set they return the
 * pressed color. With exactly one set they return hover, or pressed if the item is checked, and
 * with neither they return the base color.
 */
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    internal class BarManagerStyleHelper
    {
        #region Internal Methods
        /// <summary>
        /// Returns the Background color of the Bar items of Bar Manager.
        /// </summary>
        internal static Color GetBarItemBackColor(BarItemRenderer barItemRenderer)
        {
                // Example: a checked item with HotTrack true and Active false takes the middle
                // branch and gets PressedBackColor, so a hovered checked item looks pressed.
                if (barItemRenderer.HotTrack && barItemRenderer.Active)
                    return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedBackColor;
                else if (barItemRenderer.HotTrack || barItemRenderer.Active)
                {
                    // Checked only matters when exactly one flag is set; with neither set, a
                    // checked item still gets the base BackColor.
                    if (!barItemRenderer.BarItem.Checked)
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.HoverBackColor;
                    else
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedBackColor;
                }
                else
                    return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.BackColor;            
        }

        /// <summary>
        /// Returns the arrow background color of the combo box bar items of Bar Manager.
        /// </summary>
        internal static Color GetComboBoxBarItemBackColor(BarItemRenderer barItemRenderer)
        {
            // Follows the same decision as GetBarItemBackColor but reads the arrow back colors
            // from ComboBoxBarItemStyle instead of BarItemStyle.
            if (barItemRenderer.HotTrack && barItemRenderer.Active)
                return barItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor;
            else if (barItemRenderer.HotTrack || barItemRenderer.Active)
            {
                if (!barItemRenderer.BarItem.Checked)
                    return barItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.HoverArrowBackColor;
                else
                    return barItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor;
            }
            else
                return barItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.ArrowBackColor;
        }

        /// <summary>
        /// Returns the Border color of the Bar items of Bar Manager.
        /// </summary>
        internal static Color GetBarItemBorderColor(BarItemRenderer barItemRenderer)
        {
            // With ShowHighlightRectangle off, the flags are never tested and the base BorderColor
            // is returned, so hover and press leave the border unchanged.
            if (barItemRenderer.BarItem.Manager.ShowHighlightRectangle)
            {
                if (barItemRenderer.HotTrack && barItemRenderer.Active)
                    return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedBorderColor;
                else if (barItemRenderer.HotTrack || barItemRenderer.Active)
                {
                    if (!barItemRenderer.BarItem.Checked)
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.HoverBorderColor;
                    else
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedBorderColor;
                }
            }
            // Also reached with the highlight on when neither HotTrack nor Active is set.
            return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.BorderColor;
        }

        /// <summary>
        /// This method is used to Get fore color of bar item
        /// </summary>
        internal static Color GetBarItemForeColor(BarItemRenderer barItemRenderer)
        {
            // The fore color depends on ShowHighlightRectangle, while GetBarItemBackColor ignores
            // that setting. With the highlight off, text keeps ForeColor even though the
            // background still changes on hover.
            if (barItemRenderer.BarItem.Manager.ShowHighlightRectangle)
            {
                if (barItemRenderer.HotTrack && barItemRenderer.Active)
                    return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedForeColor;
                else if (barItemRenderer.HotTrack || barItemRenderer.Active)
                {
                    if (!barItemRenderer.BarItem.Checked)
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.HoverForeColor;
                    else
                        return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.PressedForeColor;
                }
            }

            return barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.ForeColor;
        }

        /// <summary>
        /// Returns the Border color of the combo box items of Bar Manager.
        /// </summary>
        internal static Color GetComboBoxBorderColor(ComboBoxItemRenderer comboBoxItemRenderer, ItemState state)
        {
            // Pressed is tested before Selected, and any other ItemState value falls through to
            // the base ComboBoxBorderColor. The renderer's own flags are not consulted here.
            if (state == ItemState.Pressed)
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.PressedComboBoxBorderColor;
            if (state == ItemState.Selected)
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.HoverComboBoxBorderColor;
            else
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.ComboBoxBorderColor;
        }

        /// <summary>
        /// This method is used to Get arrow color of combo box item
        /// </summary>
        internal static Color GetComboBoxArrowColor(ComboBoxItemRenderer comboBoxItemRenderer)
        {
            // Unlike the other methods, Active alone selects the pressed arrow color without
            // needing HotTrack, and the checked state is never considered.
            if (comboBoxItemRenderer.Active)
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.PressedArrowColor;
            // This line is reached only when Active is false, so HotTrack alone decides between
            // the hover and base arrow colors.
            if (comboBoxItemRenderer.HotTrack && !comboBoxItemRenderer.Active)
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.HoverArrowColor;
            else
                return comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.ArrowColor;
        }
        #endregion
    }
}

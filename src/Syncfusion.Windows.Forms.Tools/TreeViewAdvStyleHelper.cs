/*
 * Supplies theme-based colors for a TreeViewAdv node and paints its check box. The color methods
 * choose by the node's visual state, tested in a fixed order, and fall back to the theme text
 * color or the node's own background. DrawCheckBox resizes the given bounds to checkBoxSize and
 * paints one of three CheckState looks, disposing the pens and brush it creates.
 */
using Syncfusion.Windows.Forms.Enums;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Syncfusion.Windows.Forms.Tools
{
    internal static class TreeViewAdvStyleHelper
    {
        /// <summary>
        /// Hover is tested before Selected, and both are tested before the disabled check. So a
        /// disabled node, or a node in a disabled tree, that is hovered still gets HoverTextColor.
        /// </summary>
        internal static Color GetTreeNodeAdvForeColor(TreeNodeAdv node, TreeViewAdv tree)
        {
            var treeNodeAdvVisualstate = node.TreeNodeAdvVisualState;
            if(treeNodeAdvVisualstate == VisualState.Hover)
                return tree.ThemeStyle.TreeNodeAdvStyle.HoverTextColor;
            else if(treeNodeAdvVisualstate == VisualState.Selected)
                return tree.ThemeStyle.TreeNodeAdvStyle.SelectedTextColor;
            else if(!node.Enabled || !tree.Enabled)
                return tree.ThemeStyle.TreeNodeAdvStyle.DisabledTextColor;
            else
                return tree.ThemeStyle.TreeNodeAdvStyle.TextColor;
        }

        /// <summary>
        /// Unlike the fore color, there is no disabled case: a node that is neither hovered nor
        /// selected uses its own Background.BackColor instead of a theme color.
        /// </summary>
        internal static Color GetTreeNodeAdvBackColor(TreeNodeAdv node, TreeViewAdv tree)
        {
            var treeNodeAdvVisualstate = node.TreeNodeAdvVisualState;
            if (treeNodeAdvVisualstate == VisualState.Hover)
                return tree.ThemeStyle.TreeNodeAdvStyle.HoverBackColor;
            else if (treeNodeAdvVisualstate == VisualState.Selected)
                return tree.ThemeStyle.TreeNodeAdvStyle.SelectedBackColor;
            else
                return node.Background.BackColor;
        }

        internal static void DrawCheckBox(Graphics graphics, Rectangle checkBoxBounds, CheckState state, Size checkBoxSize,
            Color tickColor, Brush backColorBrush, Color borderColor, int checkThickness, TreeViewAdv treeViewAdv)
        {
            // Zero-size bounds mean nothing is drawn. Otherwise only the location of the bounds is
            // kept, and width and height are replaced by checkBoxSize.
            if (checkBoxBounds.Height == 0 || checkBoxBounds.Width == 0)
                return;
            checkBoxBounds.Width = checkBoxSize.Width;
            checkBoxBounds.Height = checkBoxSize.Height;
            switch (state)
            {
                case CheckState.Checked:
                    // This border pen keeps the default center alignment, while the unchecked and
                    // indeterminate borders use inset pens.
                    Pen borderPen = new Pen(borderColor, 1f);
                    Pen tickPen = new Pen(tickColor, DpiAware.LogicalToDeviceUnits(checkThickness));
                    Rectangle rectArea = checkBoxBounds;
                    graphics.FillRectangle(backColorBrush, checkBoxBounds);
                    graphics.DrawRectangle(borderPen, rectArea);
                    // Shrinking by one pixel per side keeps the tick inside the border.
                    checkBoxBounds.Inflate(-1, -1);
                    // Three points form the tick: a left point at mid-height, a low point near the
                    // horizontal middle, and a high point near the top right. If
                    // LogicalToDeviceUnits returns its input unchanged, a 16x16 box at (0,0)
                    // shrinks to (1,1,14,14), giving the points (2,8), (7,12) and (13,3).
                    Point[] linePoints = new Point[]
                    {
                        new Point((checkBoxBounds.X + (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(1f))), (checkBoxBounds.Y + checkBoxBounds.Height/ 2)),
                        new Point((checkBoxBounds.X+ checkBoxBounds.Width / 2) - (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(1f)), (checkBoxBounds.Bottom - (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(3f)))),
                        new Point(checkBoxBounds.Right - (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(2f)), (checkBoxBounds.Top + (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(2f))))
                    };
                    // Anti-aliasing is enabled only for the tick, and the caller's smoothing mode
                    // is restored afterwards.
                    var prvMode = graphics.SmoothingMode;
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.DrawLines(tickPen, linePoints);
                    graphics.SmoothingMode = prvMode;
                    borderPen.Dispose();
                    tickPen.Dispose();
                    break;
                case CheckState.Unchecked:
                    Pen borderUnchecked = new Pen(borderColor, 1f);
                    borderUnchecked.Alignment = PenAlignment.Inset;
                    
                    graphics.FillRectangle(backColorBrush, checkBoxBounds);
                    graphics.DrawRectangle(borderUnchecked, checkBoxBounds);
                    checkBoxBounds.Inflate(-1, -1);
                    borderUnchecked.Dispose();
                    break;

                case CheckState.Indeterminate:
                    Pen borderIndeterminate = new Pen(borderColor, 1f);
                    borderIndeterminate.Alignment = PenAlignment.Inset;
                    graphics.FillRectangle(backColorBrush, checkBoxBounds);
                    graphics.DrawRectangle(borderIndeterminate, checkBoxBounds);
                    checkBoxBounds.Inflate(-1, -1);
                    // The fill square sits four pixels inside the outer bounds on each side, so a
                    // 16x16 box at (0,0) gets an 8x8 square at (4,4) in tickColor.
                    checkBoxBounds.Inflate(-3, -3);
                    SolidBrush backColorBrushIndeterminate = new SolidBrush(tickColor);
                    graphics.FillRectangle(backColorBrushIndeterminate, checkBoxBounds);
                    borderIndeterminate.Dispose();
                    backColorBrushIndeterminate.Dispose();
                    break;              
            }
        }
    }
}

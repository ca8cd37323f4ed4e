/*
 * Chooses theme colours for a tree node's text and background from its visual state and enabled
 * state, and paints a check box onto a Graphics surface in one of three looks: an empty box, a box
 * with a tick, or a box with a filled inner square.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    internal static class MultiColumnTreeViewHelper
    {
        /// <summary>
        /// Hover and Pressed are checked before the enabled flags, so a disabled node that is
        /// hovered or pressed still gets the hover or selected text colour. Only the other states
        /// fall to DisabledTextColor, which applies when either the tree or the node is disabled.
        /// </summary>
        internal static Color GetTreeNodeAdvForeColor( TreeNodeAdv node, MultiColumnTreeView tree)
        {
            switch (node.TreeNodeAdvVisualState)
            {
                case VisualState.Hover:
                    return tree.ThemeStyle.TreeNodeAdvStyle.HoverTextColor;
                case VisualState.Pressed:
                    return tree.ThemeStyle.TreeNodeAdvStyle.SelectedTextColor;
            }

            if (!tree.Enabled || !node.Enabled)
                return tree.ThemeStyle.TreeNodeAdvStyle.DisabledTextColor;
            return tree.ThemeStyle.TreeNodeAdvStyle.TextColor;
        }

        /// <summary>
        /// Unlike the text colour, the background has no disabled variant: any state other than
        /// Hover or Pressed gets the plain BackColor.
        /// </summary>
        internal static Color GetTreeNodeAdvBackColor( TreeNodeAdv node, MultiColumnTreeView tree)
        {
            switch (node.TreeNodeAdvVisualState)
            {
                case VisualState.Hover:
                    return tree.ThemeStyle.TreeNodeAdvStyle.HoverBackColor;
                case VisualState.Pressed:
                    return tree.ThemeStyle.TreeNodeAdvStyle.SelectedBackColor;
            }

            return tree.ThemeStyle.TreeNodeAdvStyle.BackColor;
        }

        internal static void DrawCheckBox(Graphics graphics, Rectangle checkBoxBounds, ButtonState state, Size checkBoxSize, Color tickColor, Brush backColorBrush, Color borderColor, int checkThickness, MultiColumnTreeView multiColumnTreeView)
        {
            // An empty rectangle draws nothing, not even the border.
            if (checkBoxBounds.Height == 0 || checkBoxBounds.Width == 0)
                return;
            switch (state)
            {
                case ButtonState.Normal:
                    {
                        Pen borderPen = new Pen(borderColor, 1);
                        borderPen.Alignment = PenAlignment.Inset;
                        graphics.FillRectangle(backColorBrush, checkBoxBounds);
                        graphics.DrawRectangle(borderPen, checkBoxBounds);
                        checkBoxBounds.Inflate(-1, -1);
                        borderPen.Dispose();
                    }
                    break;
                case ButtonState.Checked:
                    {
                        Pen borderPen = new Pen(borderColor, 1);
                        // The tick stroke is checkThickness scaled through DpiAware, while the
                        // border stays one device pixel wide at any scale.
                        Pen tickPen = new Pen(tickColor, DpiAware.LogicalToDeviceUnits(checkThickness));
                        Rectangle rectBoder = checkBoxBounds;
                        graphics.FillRectangle(backColorBrush, checkBoxBounds);
                        graphics.DrawRectangle(borderPen, rectBoder);
                        checkBoxBounds.Inflate(-1, -1);
                        // The tick is a two-segment line drawn inside the box after it is shrunk
                        // by 1 on each side. For 16x16 bounds at (0,0), with conversions that
                        // return 1, 3 and 2 unchanged, the inner box is (1,1,14,14) and the points
                        // are (2,8), (7,12) and (13,3): from the left middle, down to the lower
                        // centre, then up to the upper right.
                        Point[] tickLocations = {new Point(checkBoxBounds.X + (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(1f)),
                                                checkBoxBounds.Y + checkBoxBounds.Height / 2),

                                                new Point(checkBoxBounds.X + checkBoxBounds.Width / 2 - (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(1f)),
                                                checkBoxBounds.Bottom - (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(3f))),
                                                
                                                new Point(checkBoxBounds.Right -  (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(2f)),
                                                checkBoxBounds.Top + (int)Math.Ceiling(DpiAware.LogicalToDeviceUnits(2f)))};
                        // The caller's smoothing mode is saved and restored so that antialiasing
                        // applies only to the tick and not to later drawing on the same Graphics.
                        SmoothingMode sMode = graphics.SmoothingMode;
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        graphics.DrawLines(tickPen, tickLocations);
                        graphics.SmoothingMode = sMode;
                        borderPen.Dispose();
                        tickPen.Dispose();
                    }
                    break;
                // This state draws a filled square in the tick colour instead of a tick. Each
                // Inflate(-n,-n) moves the origin by n and shrinks width and height by 2n. For
                // 16x16 bounds at (0,0), the background fills (1,1,14,14) inside the border and
                // the square fills (3,3,10,10).
                case ButtonState.All:
                    {
                        Pen borderPen = new Pen(borderColor, 1);
                        borderPen.Alignment = PenAlignment.Inset;
                        graphics.DrawRectangle(borderPen, checkBoxBounds);
                        checkBoxBounds.Inflate(-1, -1);
                        graphics.FillRectangle(backColorBrush, checkBoxBounds);
                        checkBoxBounds.Inflate(-2, -2);
                        Brush checkBrush = new SolidBrush(tickColor);
                        graphics.FillRectangle(checkBrush, checkBoxBounds);
                        borderPen.Dispose();
                        checkBrush.Dispose();                        
                    }
                    break;
            }
        }
    }
}

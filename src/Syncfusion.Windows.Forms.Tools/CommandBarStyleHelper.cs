/*
 * Supplies the geometry and theme colors that CommandBarThemeRenderer uses to paint a command bar.
 * IsVertical decides orientation from the dock side of the bar's parent. The renderer then asks
 * this class for the drop-down button rectangle, that button's outline as a polygon path, corner
 * cut-outs for the vertical background, and the number of gripper dots. The color getters map a
 * button state to the hover, pressed or normal entry of the controller's ThemeStyle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;


namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Rendering style for CommandbarThemeProvider.
	/// </summary>
	internal class CommandBarStyleHelper
    {
        /// <summary>
        /// Corner size used by both drop-down path builders: 2 pixels at scale factor 1 and 4 at
        /// scale factor 2. As a static initializer, it is computed once from the DPI in effect when
        /// the type is first used.
        /// </summary>
        private static int dropDownRadius = ScaleFactor * 2; 
        private static string appliedStyle = string.Empty;

        /// <summary>
        /// Returns 2 when the current DPI divided by 96 exceeds 1.5, otherwise 1. The renderer
        /// repeats the same rule, so both classes agree on sizes.
        /// </summary>
        private static int ScaleFactor
        {
            get 
            {
                if ((DpiAware.GetCurrentDpi() / 96) > 1.5f)
                    return 2;
                return 1;
            }
        }

        /// <summary>
		/// Gets the number of gripper points to be displayed on the CommandBar.
		/// </summary>
		/// <param name="gripperSize">Gets the gripper size of the command bar.</param>
		/// <returns>Gets the number of points in the gripper.</returns>
		internal static int GetsNumberGripperPoints ( int gripperSize )
		{
			// Ten pixels are reserved and every further four pixels give one point. decimal.Round
			// rounds halves to even, so 24 gives 14/4 = 3.5, which rounds to 4, and 20 gives 2.5,
			// which rounds to 2. A size of 10 or less yields zero or a negative count, and the
			// gripper loop then draws nothing.
			int Res = 0;
            if (gripperSize > 0)               
                Res = decimal.ToInt32(decimal.Round(((decimal)gripperSize - 10) / 4));

            return Res;
        }//End GetsNumberGripperPoints()

        internal static Rectangle GetDropDownRect(CommandBar commandBar)
		{
            // Rectangle is a value type, so the adjustments below change only this copy and leave
            // the bar's DropDownRect as it is.
            Rectangle dropDownRect =  commandBar.DropDownRect;

            bool isRtl = commandBar.IsRTL;

            // Vertical bars stretch the button along Y. Left-to-right moves the top up 3 units and
            // adds 3 to the height, which keeps the bottom edge fixed; right-to-left keeps the top
            // and extends the bottom by 2. Horizontal bars do the same along X by 1 unit: the
            // right edge stays fixed in left-to-right and moves out by 1 in right-to-left.
            if (IsVertical(commandBar))
            {                          
                    dropDownRect.Y -= isRtl ? 0 : (int)DpiAware.LogicalToDeviceUnits(3);
                    dropDownRect.Height += isRtl ? (int)DpiAware.LogicalToDeviceUnits(2) : (int)DpiAware.LogicalToDeviceUnits(3);                                 
            }
            else
            {                
                    dropDownRect.X -= isRtl ? 0 : (int)DpiAware.LogicalToDeviceUnits(1);
                    dropDownRect.Width += (int)DpiAware.LogicalToDeviceUnits(1);            
            }

            return dropDownRect;
		}//End GetDropDownRect

        internal static bool IsVertical( CommandBar commandBar )
		{
			bool IsVertical = false;
			// A bar without a parent counts as horizontal. Otherwise any dock style other than Top
			// or Bottom, including Fill and None, counts as vertical.
			if ( commandBar.cdbParent != null )
			{
				IsVertical = commandBar.cdbParent.Dock != DockStyle.Top &&
                    commandBar.cdbParent.Dock != DockStyle.Bottom;
			}
			return IsVertical;
		}//End IsVertical

        /// <summary>
        /// Removes a small right triangle at each corner of rect from the clip, so a following fill
        /// leaves the corners bare. The top corners lose 2 units on each leg, the bottom-right
        /// loses 3 on each, and the bottom-left loses 3 up and 2 across. At 168 DPI or more the
        /// legs pass through LogicalToDeviceUnits. The clip stays reduced after return, so the
        /// caller must save and restore it.
        /// </summary>
        internal static void SetCommadBarExcludeClip(Graphics graphics, Rectangle rect)
        {
          Rectangle bounds = rect;
          Point[] points = new Point[4];
          points[0] = new Point(bounds.Left, bounds.Top);
          points[1] = new Point(bounds.Left + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2), bounds.Top);
          points[2] = new Point(bounds.Left, bounds.Top + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2));
          points[3] = new Point(bounds.Left, bounds.Top);

          GraphicsPath graphicsPath = new GraphicsPath();
          graphicsPath.AddLines(points);

          using (Region region = new Region(graphicsPath))
          {
            graphics.ExcludeClip(region);
          }
          // Reset empties the path so the next triangle is not merged with the previous one. The
          // same path and point array serve all four corners.
          graphicsPath.Reset();
          points[0] = new Point(bounds.Right, bounds.Top);
          points[1] = new Point(bounds.Right, bounds.Top + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2));
          points[2] = new Point(bounds.Right - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2), bounds.Top);
          points[3] = new Point(bounds.Right, bounds.Top);
          graphicsPath.AddLines(points);

          using (Region region = new Region(graphicsPath))
          {
            graphics.ExcludeClip(region);
          }
          graphicsPath.Reset();
          points[0] = new Point(bounds.Right, bounds.Bottom);
          points[1] = new Point(bounds.Right - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(3) : 3), bounds.Bottom);
          points[2] = new Point(bounds.Right, bounds.Bottom - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(3) : 3));
          points[3] = new Point(bounds.Right, bounds.Bottom);
          graphicsPath.AddLines(points);

          using (Region region = new Region(graphicsPath))
          {
            graphics.ExcludeClip(region);
          }
          graphicsPath.Reset();
          points[0] = new Point(bounds.Left, bounds.Bottom);
          points[1] = new Point(bounds.Left, bounds.Bottom - (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(3) : 3));
          points[2] = new Point(bounds.Left + (DpiAware.GetCurrentDpi() >= 168 ? (int)DpiAware.LogicalToDeviceUnits(2) : 2), bounds.Bottom);
          points[3] = new Point(bounds.Left, bounds.Bottom);
          graphicsPath.AddLines(points);

          using (Region region = new Region(graphicsPath))
          {
            graphics.ExcludeClip(region);
          }
          graphicsPath.Dispose();
        }
     
        /// <summary>
        /// Builds the vertical drop-down outline as eight points. AddLines leaves the figure open,
        /// and FillPath closes it from the last point back to the first. Right-to-left chamfers
        /// both top corners by dropDownRadius and raises the middle of the bottom edge by the
        /// radius. Left-to-right instead dips the middle of the top edge by radius plus one unit
        /// and chamfers both bottom corners. DrawDropDown disposes the returned path.
        /// </summary>
        internal static GraphicsPath GetDropDownVerticalPath(Rectangle rect, bool isRTL)
        {
            int left = rect.Left;
            int right = rect.Right;            
            int top = rect.Top;            
            int bottom = rect.Bottom;
            Point[] points = null;

            if (isRTL)
            {
                points = new Point[] { new Point(left, top + dropDownRadius), 
                new Point(left + dropDownRadius, top), 
                new Point(right - dropDownRadius, top),
                new Point(right,top +dropDownRadius),
                new Point(right, bottom) ,
                new Point(right - dropDownRadius, bottom - dropDownRadius), 
                new Point(left + dropDownRadius,bottom-dropDownRadius),
                new Point(left,bottom)};
            }
            else
            {
                // Example with radius 2, one unit as one pixel, and rect (10, 0, 14, 30): the top
                // edge dips to y 3 between x 13 and x 21.
                points = new Point[] { new Point(left, top),
                new Point(left + dropDownRadius + (int)DpiAware.LogicalToDeviceUnits(1),top + dropDownRadius + (int)DpiAware.LogicalToDeviceUnits(1)), 
                new Point(right - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1), top + dropDownRadius + (int)DpiAware.LogicalToDeviceUnits(1)),
                new Point(right,top),
                new Point(right, bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1)) ,
                new Point(right - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1), bottom), 
                new Point(left + dropDownRadius + (int)DpiAware.LogicalToDeviceUnits(1),bottom),
                new Point(left, bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1))};
            }

            GraphicsPath path = new GraphicsPath();
            path.AddLines(points);            
            return path;
        
        }//End GetDropDownVeticalPath()

        /// <summary>
        /// Right-to-left chamfers the top-left and bottom-left corners and sets the right side in
        /// by the radius. Left-to-right chamfers both right corners and sets the left side in by
        /// the radius, with the bottom-left point one unit outside rect.
        /// </summary>
        internal static GraphicsPath GetDropDownHorizontalPath(Rectangle rect, bool isRTL)
        {
            int left = rect.Left;
            int right = rect.Right;
            int top = rect.Top;
            int bottom = rect.Bottom;
            Point[] points = null;
            if (isRTL)
            {
                points = new Point[] { new Point(left, top + dropDownRadius), 
                new Point(left + dropDownRadius, top), 
                new Point(right, top),
                new Point(right - dropDownRadius,top + dropDownRadius),
                new Point(right - dropDownRadius,bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1)),
                new Point(right, bottom),
                new Point(left + dropDownRadius + (int)DpiAware.LogicalToDeviceUnits(1),bottom),
                new Point(left,bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1))};
            }
            else
            {
                points = new Point[] { new Point(left, top),
                new Point(right - dropDownRadius, top), 
                new Point(right, top + dropDownRadius),
                new Point(right, bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1)),
                new Point(right - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1),bottom),
                new Point(left - (int)DpiAware.LogicalToDeviceUnits(1) , bottom), 
                new Point(left + dropDownRadius,bottom - dropDownRadius - (int)DpiAware.LogicalToDeviceUnits(1)),
                new Point(left + dropDownRadius, top + dropDownRadius)};
            }


            GraphicsPath path = new GraphicsPath();
            path.AddLines(points);
            return path;
        }

        /// <summary>
        /// Hot maps to the hover color and Pressed to the pressed color; any other state gets the
        /// normal color. The three getters below apply the same mapping to the icon entries.
        /// </summary>
        internal static Color GetDropDownColor( CommandBarController controller ,CBButtonState state)
        {
            if(state == CBButtonState.Hot )
                return controller.ThemeStyle.DropDownButtonStyle.HoverDropDownButtonColor;
            else if(state == CBButtonState.Pressed )
                return controller.ThemeStyle.DropDownButtonStyle.PressedDropDownButtonColor;
            
            return controller.ThemeStyle.DropDownButtonStyle.DropDownButtonColor;
        }
		
        internal static Color GetBorderColor( CommandBarController controller ,CBButtonState state)
        {
            if(state == CBButtonState.Hot )
                return controller.ThemeStyle.IconStyle.HoverIconBorderColor;
            else if(state == CBButtonState.Pressed )
                return controller.ThemeStyle.IconStyle.PressedIconBorderColor;
            
            return controller.ThemeStyle.IconStyle.IconBorderColor;
        }//End GetBorderColor()

        internal static Color GetButtonColor( CommandBarController controller ,CBButtonState state)
        {
            if(state == CBButtonState.Hot )
                return controller.ThemeStyle.IconStyle.HoverIconColor;
            else if(state == CBButtonState.Pressed )
                return controller.ThemeStyle.IconStyle.PressedIconColor;
            
            return controller.ThemeStyle.IconStyle.IconColor;
        }//End GetButtonColor()

        internal static Color GetButtonBackColor(CommandBarController controller, CBButtonState state)
        {
            if (state == CBButtonState.Hot)
                return controller.ThemeStyle.IconStyle.HoverIconBackColor;
            else if (state == CBButtonState.Pressed)
                return controller.ThemeStyle.IconStyle.PressedIconBackColor;

            return controller.ThemeStyle.IconStyle.IconBackColor;
        }

        internal static bool IsMainCommandBar(CommandBar commandBar)
        {
            bool result = false;

            // Only a CommandBarExt whose Bar has the Main flag set in BarStyle counts; another
            // CommandBar type or a null Bar gives false.
            CommandBarExt cbExt = commandBar as CommandBarExt;
            if ((cbExt != null && cbExt.Bar != null && (cbExt.Bar.BarStyle & XPMenus.CommandBarStyle.Main) > 0))
                result = true;
                
            return result;
        }

	}//End CommandBarStyleHelper
}

/*
 * Paints a docked command bar in Office 2003 colors by overriding the base renderer's text,
 * background, drop-down and gripper hooks. Each override gathers colors from the bar itself or
 * from Office2003Colors and passes the drawing to CommandBarPainter. The drop-down override also
 * picks a light/dark color pair from the button state.
 */
#region Namespaces

using System.Drawing;
#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    internal class CommandBarRendererOffice2003 : CommandBarRenderer
	{
        public CommandBarRendererOffice2003( CommandBar commandBar ) : base( commandBar ) {
		}

		/// <summary>
		/// The text, font and color come from the bar's own Text, Font and ForeColor, so the theme
		/// does not change docked caption text.
		/// </summary>
		protected override void DrawText( Graphics g, Rectangle rect, bool bRTL, bool bVertical )
		{
			string sText = CmdBar.Text;
			Font font = CmdBar.Font;
			Color color = CmdBar.ForeColor;

			CommandBarPainter.PaintDockedText( g, rect, sText, font,
				color, bRTL, bVertical );
		}
		protected override void DrawBackground( Graphics g, Rectangle rect, bool bRTL, bool bVertical )
		{
			// The main command bar gets no background from this override; only other bars are
			// filled with the menu margin colors and border.
			if ( !this.IsMainCommandBar() )
			{
				CommandBarPainter.PaintDockedBackground( g, bRTL, bVertical, rect,
					Syncfusion.Windows.Forms.Office2003Colors.MenuMarginColorLight, 
					Syncfusion.Windows.Forms.Office2003Colors.MenuMarginColorDark, 
					Syncfusion.Windows.Forms.Office2003Colors.ControlBorderColorDark );
			}
		}

		protected override void DrawDropDown( Graphics g, Rectangle rect,
			bool bRTL, bool bVertical, CBButtonState state, bool bShowChevron, bool bShowArrow )
		{
			// The arrow color is the bar's ChevronColor in every state; only the button fill pair
			// depends on state.
			Color colorArrowLight = CmdBar.ChevronColor;

			// Compute correct colors based on state and orientations
			Color colorLight = Color.Empty;
			Color colorDark = Color.Empty;

			// Vertical right-to-left bars swap each light/dark pair. Pressed pairs are ordered
			// opposite to Hot and Normal: elsewhere, colorLight gets the pressed dark color. For
			// example, a Pressed horizontal bar gets MenuItemPressedColorDark as colorLight.
			switch ( state )
			{
				case CBButtonState.Hot:
					colorLight = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemHotColorDark :
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemHotColorLight;
					colorDark = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemHotColorLight :
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemHotColorDark;
					break;

				case CBButtonState.Pressed:
					colorLight = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemPressedColorLight :
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemPressedColorDark;
					colorDark = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemPressedColorDark :
						Syncfusion.Windows.Forms.Office2003Colors.MenuItemPressedColorLight;
					break;

				default: // Normal
					colorLight = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.CommandBarDropDownColorDark :
						Syncfusion.Windows.Forms.Office2003Colors.CommandBarDropDownColorLight;
					colorDark = ( bVertical && bRTL ) ?
						Syncfusion.Windows.Forms.Office2003Colors.CommandBarDropDownColorLight :
						Syncfusion.Windows.Forms.Office2003Colors.CommandBarDropDownColorDark;
					break;
			}

			CommandBarPainter.PaintDropDownButton( g, rect, bRTL, bVertical,
				bShowChevron, colorLight, colorDark, colorArrowLight,
				bShowArrow );
		}

		protected override void DrawGripper( Graphics g, Rectangle rect,
			bool bRTL, bool bVertical )
		{
			// The gripper is drawn with white as the first color and the Office 2003 gripper color
			// as the second.
			CommandBarPainter.PaintGripper( g, rect, bRTL, bVertical, 
                Color.White, 
				Syncfusion.Windows.Forms.Office2003Colors.ControlGripperColor );			
		}
	}
}

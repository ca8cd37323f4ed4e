using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Class for splitContainerAdvStyleHelper
	/// </summary>
	internal static class SplitContainerAdvStyleHelper
	{
		/// <summary>
		/// Returns the back color for the split container.
		/// </summary>
		/// <param name="splitContainerAdv"></param>
		/// <returns></returns>
		internal static System.Drawing.Color GetBackColor(SplitContainerAdv splitContainerAdv)
		{
			// The computed state is not used here. Only Enabled decides which colour is returned,
			// so hover and pressed give the normal BackColor.
			VisualState controlState = GetControlState(splitContainerAdv);

			// A disabled control always gets DisabledBackColor, whatever its visual state.
			if (!splitContainerAdv.Enabled)
			{
				return splitContainerAdv.ThemeStyle.DisabledBackColor;
			}
			
			return splitContainerAdv.ThemeStyle.BackColor;
		}

		/// <summary>
		/// Returns the back color for splitter.
		/// </summary>
		/// <param name="splitContainerAdv"></param>
		/// <returns></returns>
		internal static System.Drawing.Color GetSplitterBackColor(SplitContainerAdv splitContainerAdv)
		{
			VisualState controlState = GetControlState(splitContainerAdv);

			// Only hover changes the splitter colour. Pressed and every other state fall through
			// to the normal SplitterBackColor. Enabled is not checked, so a disabled control in
			// hover still gets the hover colour.
			if (controlState == VisualState.Hover)
			{
				return splitContainerAdv.ThemeStyle.HoverSplitterBackColor;
			}

			return splitContainerAdv.ThemeStyle.SplitterBackColor;
		}

		/// <summary>
		/// Returns the fore color for splitter.
		/// </summary>
		/// <param name="splitContainerAdv"></param>
		/// <returns></returns>
		internal static System.Drawing.Color GetSplitterForeColor(SplitContainerAdv splitContainerAdv)
		{
			VisualState controlState = GetControlState(splitContainerAdv);

			// Same rule as the back colour: only hover picks the hover fore colour.
			if (controlState == VisualState.Hover)
			{
				return splitContainerAdv.ThemeStyle.HoverSplitterForeColor;
			}

			return splitContainerAdv.ThemeStyle.SplitterForeColor;
		}

		/// <summary>
		/// Gets the control state
		/// </summary>
		/// <param name="splitcontainerAdv"></param>
		/// <returns></returns>
		internal static VisualState GetControlState(SplitContainerAdv splitcontainerAdv)
		{
			// Both checks return the same value the final line would, so the result always equals
			// SplitContainerAdvVisualState.
			if (splitcontainerAdv.SplitContainerAdvVisualState == VisualState.Hover)
			{
				return VisualState.Hover;
			}

			if (splitcontainerAdv.SplitContainerAdvVisualState == VisualState.Pressed)
			{
				return VisualState.Pressed;
			}

			return splitcontainerAdv.SplitContainerAdvVisualState;
		}
		
	}
}

using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Picks theme colours for a toggle button from its enabled flag, visual state and toggle
	/// state; every method checks Enabled first, so disabled colours win over hover.
	/// </summary>
	internal static class ToggleButtonStyleHelper
	{
		/// <summary>
		/// Gets the border color.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>Border color of the toggle button</returns>
		internal static Color GetBorderColor(ToggleButton ToggleButton)
		{
			// The state is read before the Enabled check, but is used only when the button is
			// enabled.
			VisualState state = GetControlState(ToggleButton);

			if (!ToggleButton.Enabled)
			{
				return ToggleButton.ThemeStyle.DisabledBorderColor;
			}
			else if (state == VisualState.Normal)
			{
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.InActiveBorderColor;
				}

				return ToggleButton.ThemeStyle.ActiveBorderColor;
			}
			else if (state == VisualState.Hover)
			{
				//Hovered
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.InActiveHoverBorderColor;
				}

				return ToggleButton.ThemeStyle.ActiveHoverBorderColor;
			}
			else
			{
				// Any state other than Normal or Hover falls back to the active border colour,
				// whatever the toggle state.
				return ToggleButton.ThemeStyle.ActiveBorderColor;
			}
		}


		/// <summary>
		/// Gets the back color.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>Back color of the toggle button</returns>
		internal static Color GetBackColor(ToggleButton ToggleButton)
		{
			VisualState state = GetControlState(ToggleButton);

			if (!ToggleButton.Enabled)
			{
				return ToggleButton.ThemeStyle.DisabledBackColor;
			}
			else if (state == VisualState.Normal)
			{
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.InActiveBackColor;
				}
				return ToggleButton.ThemeStyle.ActiveBackColor;
			}
			else if (state == VisualState.Hover)
			{
				//Hovered
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.InActiveHoverBackColor;
				}
				return ToggleButton.ThemeStyle.ActiveHoverBackColor;
			}
			else
			{
				// States other than Normal or Hover use the active back colour regardless of
				// toggle state.
				return ToggleButton.ThemeStyle.ActiveBackColor;
			}
		}

		/// <summary>
		/// Gets the fore color.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>Fore color of the toggle button</returns>
		internal static Color GetForeColor(ToggleButton ToggleButton)
		{
			VisualState state = GetControlState(ToggleButton);

			if (!ToggleButton.Enabled)
			{
				return ToggleButton.ThemeStyle.DisabledForeColor;
			}
			else if (state == VisualState.Normal || state == VisualState.Hover)
			{
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.InActiveForeColor;
				}
				return ToggleButton.ThemeStyle.ActiveForeColor;
			}
			else
			{
				return ToggleButton.ThemeStyle.ActiveForeColor;
			}
		}

		/// <summary>
		/// Gets the slider border color.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>Slider border color of the toggle button</returns>
		internal static Color GetSliderBorderColor(ToggleButton ToggleButton)
		{
			VisualState state = GetControlState(ToggleButton);

			if (!ToggleButton.Enabled)
			{
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.SliderDisabledBorderColor;
			}
			else if (state == VisualState.Normal)
			{
				// Slider border colour ignores toggle state; only enabled and hover matter.
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.SliderBorderColor;
			}
			else if (state == VisualState.Hover)//Hovered
			{
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.SliderHoverBorderColor;
			}
			else
			{
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.SliderBorderColor;
			}
		}


		/// <summary>
		/// Gets the slider back color.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>Slider back color of the toggle button</returns>
		internal static Color GetSliderBackColor(ToggleButton ToggleButton)
		{
			// Unlike the slider border, the slider back colour also splits on active versus
			// inactive.
			VisualState state = GetControlState(ToggleButton);

			if (!ToggleButton.Enabled)
			{
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.SliderDisabledBackColor;
			}
			else if (state == VisualState.Normal)
			{
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderBackColor;
				}
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.ActiveSliderBackColor;
			}
			else if (state == VisualState.Hover)
			{
				//Hovered
				if (ToggleButton.ToggleState != ToggleButtonState.Active)
				{
					return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.InActiveSliderHoverBackColor;
				}
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.ActiveSliderHoverBackColor;
			}
			else
			{
				// Other states fall back to the active slider colour, even when the button is
				// inactive.
				return ToggleButton.ThemeStyle.ToggleButttonSliderStyle.ActiveSliderBackColor;
			}
		}

		/// <summary>
		/// Gets the state of the control.
		/// </summary>
		/// <param name="ToggleButton">The toggle button.</param>
		/// <returns>The visual state of the toggle button</returns>
		private static VisualState GetControlState(ToggleButton ToggleButton)
		{
			// Every branch returns the button's own visual state unchanged, so the result always
			// equals ToggleButtonVisualState.
			if (ToggleButton.ToggleButtonVisualState == VisualState.Normal)
			{
				return VisualState.Normal;
			}
			else if (ToggleButton.ToggleButtonVisualState == VisualState.Hover)
			{
				return VisualState.Hover;
			}

			return ToggleButton.ToggleButtonVisualState;
		}
	}
}

/*
 * A button subclass for the filtering UI, styled through a nested ButtonVisualStyle subclass. The
 * constructor gives each button its own style with the normal, hover, pressed and disabled borders
 * cleared. The shared DefaultStyle supplies fallback colors with no gradients, borders or image
 * tints. Focus cues show only while FocusRectangleVisible is set, and a theme change copies the
 * normal colors into the focused ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.Controls.Styles;
using Syncfusion.WinForms.Core;

namespace Syncfusion.Windows.Forms.Spreadsheet.Filtering;

[ToolboxItem(false)]
internal class SortButton : SfButton
{
	/// <summary>
	/// These border nulls go on this button's own style object; DefaultStyle clears the same
	/// borders and FocusedBorder as well.
	/// </summary>
	internal SortButton()
	{
		ThemeNameChanged += OnSortButtonThemeChanged;
		Style = new SortButtonVisualStyle(new ButtonStyleInfoIdentity(this));
		Style.Border = null;
		Style.HoverBorder = null;
		Style.PressedBorder = null;
		Style.DisabledBorder = null;
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal class SortButtonVisualStyle : ButtonVisualStyle
	{
		private static SortButtonVisualStyle defaultStyle;

		internal SortButtonVisualStyle()
		{
		}

		public SortButtonVisualStyle(StyleInfoSubObjectIdentity identity)
			: base(identity, new ButtonStyleInfoStore())
		{
		}

		public SortButtonVisualStyle(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
			: base(identity, store)
		{
		}

		/// <summary>
		/// Built once on first read and returned by GetDefaultStyle for every
		/// SortButtonVisualStyle.
		/// </summary>
		public static ButtonVisualStyle DefaultStyle
		{
			get
			{
				if (defaultStyle == null)
				{
					defaultStyle = new SortButtonVisualStyle();
					defaultStyle.DisabledBackColor = Color.White;
					defaultStyle.BackColor = Color.White;
					defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
					defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
					defaultStyle.FocusedBackColor = ColorTranslator.FromHtml("#E6E6E6");
					defaultStyle.ForeColor = ColorTranslator.FromHtml("#333333");
					defaultStyle.DisabledForeColor = Color.DimGray;
					defaultStyle.PressedForeColor = Color.Black;
					defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#333333");
					defaultStyle.FocusedForeColor = Color.Black;
					defaultStyle.GradientBrush = null;
					defaultStyle.DisabledGradientBrush = null;
					defaultStyle.PressedGradientBrush = null;
					defaultStyle.HoverGradientBrush = null;
					defaultStyle.FocusedGradientBrush = null;
					defaultStyle.Border = null;
					defaultStyle.HoverBorder = null;
					defaultStyle.DisabledBorder = null;
					defaultStyle.PressedBorder = null;
					defaultStyle.FocusedBorder = null;
					defaultStyle.ImageForeColor = Color.Empty;
					defaultStyle.DisabledImageForeColor = Color.Empty;
					defaultStyle.FocusedImageForeColor = Color.Empty;
					defaultStyle.PressedImageForeColor = Color.Empty;
					defaultStyle.HoverImageForeColor = Color.Empty;
				}
				return defaultStyle;
			}
		}

		protected override StyleInfoBase GetDefaultStyle()
		{
			return DefaultStyle;
		}
	}

	/// <summary>
	/// Focus cues follow FocusRectangleVisible, which OnLostFocus clears so the rectangle is not
	/// left drawn after focus moves away.
	/// </summary>
	protected override bool ShowFocusCues => FocusRectangleVisible;

	protected override void OnLostFocus(EventArgs e)
	{
		FocusRectangleVisible = false;
		base.OnLostFocus(e);
	}

	/// <summary>
	/// After a theme change, the focused colors are set equal to the normal colors, so a focused
	/// button keeps the same background and text color as an unfocused one.
	/// </summary>
	private void OnSortButtonThemeChanged(object sender, ThemeChangedEventArgs e)
	{
		Style.FocusedBackColor = Style.BackColor;
		Style.FocusedForeColor = Style.ForeColor;
	}
}

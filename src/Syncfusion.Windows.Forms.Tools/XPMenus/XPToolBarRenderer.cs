/*
 * Supplies the colors for drawing a toolbar under four Office 2016 styles. GetColortable turns a
 * style name into one of four subclasses of XPToolBarRenderer, and each subclass overrides all
 * eight color properties of the base. Any other name yields null. No state is held: each getter
 * parses its hex string with ColorTranslator.FromHtml on every call, so callers may read the
 * properties in any order and as often as they like.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Base of the per-style tables; its virtual properties all return Color.Gray, which a subclass
	/// would show only for a property it does not override.
	/// </summary>
	internal class XPToolBarRenderer
	{
		/// <summary>
		/// Background of an enabled toolbar; every subclass returns the same value from
		/// XPToolBarDisabledBackColor, so the bar's background does not change when it is disabled.
		/// </summary>
		internal virtual Color XPToolBarBackColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledBackColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledBarItemsForeColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledComboBoxBackColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledComboBoxArrowColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledComboBoxBorderColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledComboBoxTextAreaBackColor
		{
			get
			{
				return Color.Gray;
			}
		}

		internal virtual Color XPToolBarDisabledSeperatorLineColor
		{
			get
			{
				return Color.Gray;
			}
		}

		/// <summary>
		/// Builds a fresh table on each call and caches nothing, so two calls with the same style
		/// give distinct objects with equal colors.
		/// </summary>
		internal static XPToolBarRenderer GetColortable(string Style)
		{
			XPToolBarRenderer colorTable = null;

			// The match is exact and case-sensitive, so "office2016black" or a name with
			// surrounding spaces falls to default; a null Style also reaches default.
			switch (Style)
			{
				case "Office2016Colorful":
					colorTable = new Office2016ColorfulXPToolBarRenderer();
					break;
				case "Office2016Black":
					colorTable = new Office2016BlackXPToolBarRenderer();
					break;
				case "Office2016White":
					colorTable = new Office2016WhiteXPToolBarRenderer();
					break;
				case "Office2016DarkGray":
					colorTable = new Office2016DarkGrayXPToolBarRenderer();
					break;
				// An unknown style returns null rather than a base-class instance, so a caller
				// must check the result before reading any property or it will throw a
				// NullReferenceException.
				default:
					colorTable = null;
					break;
			}
			return colorTable;
		}
	}

	/// <summary>
	/// Colors for "Office2016Colorful": a blue bar, with the same light grays for disabled parts as
	/// the White table.
	/// </summary>
	internal class Office2016ColorfulXPToolBarRenderer : XPToolBarRenderer
	{
		internal override Color XPToolBarBackColor
		{
			get
			{
				// The string is parsed on each read; "#0173c7" yields an opaque Color with R=1,
				// G=115, B=199.
				return ColorTranslator.FromHtml("#0173c7");
			}
		}
		internal override Color XPToolBarDisabledBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#0173c7");
			}
		}

		internal override Color XPToolBarDisabledBarItemsForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}

		internal override Color XPToolBarDisabledComboBoxBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxArrowColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}

		internal override Color XPToolBarDisabledComboBoxBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxTextAreaBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#f0f0f0");
			}
		}

		internal override Color XPToolBarDisabledSeperatorLineColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}
	}

	/// <summary>
	/// Colors for "Office2016White"; it differs from the Colorful table only in the two background
	/// properties, which return white.
	/// </summary>
	internal class Office2016WhiteXPToolBarRenderer : XPToolBarRenderer
	{
		internal override Color XPToolBarBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal override Color XPToolBarDisabledBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal override Color XPToolBarDisabledBarItemsForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}

		internal override Color XPToolBarDisabledComboBoxBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxArrowColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}

		internal override Color XPToolBarDisabledComboBoxBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxTextAreaBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#f0f0f0");
			}
		}

		internal override Color XPToolBarDisabledSeperatorLineColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ababab");
			}
		}
	}

	/// <summary>
	/// Colors for "Office2016DarkGray"; disabled items, the combo arrow and the separator use
	/// #808080, while the disabled combo box keeps the #cccccc and #f0f0f0 of the lighter tables.
	/// </summary>
	internal class Office2016DarkGrayXPToolBarRenderer : XPToolBarRenderer
	{
		internal override Color XPToolBarBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#505050"); 
			}
		}
		internal override Color XPToolBarDisabledBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#505050");
				                                              
			}
		}

		internal override Color XPToolBarDisabledBarItemsForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080"); 
				                                              
			}
		}

		internal override Color XPToolBarDisabledComboBoxBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxArrowColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080"); 
				                                              
			}
		}

		internal override Color XPToolBarDisabledComboBoxBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxTextAreaBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#f0f0f0");
			}
		}

		internal override Color XPToolBarDisabledSeperatorLineColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080");
				                                              
			}
		}
	}

	/// <summary>
	/// Colors for "Office2016Black"; every disabled color matches the DarkGray table, and only the
	/// two backgrounds differ.
	/// </summary>
	internal class Office2016BlackXPToolBarRenderer : XPToolBarRenderer
	{
		internal override Color XPToolBarBackColor
		{
			get
			{
				// "#363636" parses to R=G=B=54, a darker gray than DarkGray's "#505050" at 80, 80,
				// 80.
				return ColorTranslator.FromHtml("#363636"); 
				                                              
			}
		}
		internal override Color XPToolBarDisabledBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#363636");
				                                              
			}
		}

		internal override Color XPToolBarDisabledBarItemsForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080"); 
				                                              
			}
		}

		internal override Color XPToolBarDisabledComboBoxBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxArrowColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080");
				                                              
			}
		}

		internal override Color XPToolBarDisabledComboBoxBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#cccccc");
			}
		}

		internal override Color XPToolBarDisabledComboBoxTextAreaBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#f0f0f0");
			}
		}

		internal override Color XPToolBarDisabledSeperatorLineColor
		{
			get
			{
				return ColorTranslator.FromHtml("#808080");
			}
		}
	}
}

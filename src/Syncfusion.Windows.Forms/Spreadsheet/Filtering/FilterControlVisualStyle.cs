/*
 * Defines the style object for the filter control's colors, border settings and icons, and the
 * store class that holds those values. Each property on FilterControlVisualStyle reads or writes
 * one StyleInfoProperty that is registered as a static field of FilterControlVisualStyleInfoStore.
 * Adding a setting therefore means adding a field in the store and a wrapper property in the
 * style. GetDefaultStyle hands the base class one shared instance, Default, which is built lazily
 * and whose icons are loaded from images embedded in the Spreadsheet assembly. MakeCopy and Clone
 * give a new owner its own store, while the other constructors wrap whatever store they are given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Spreadsheet.Filtering;

/// <summary>
/// Style wrapper whose typed properties are thin casts over GetValue and SetValue on the store. The
/// expandable converter lets a property grid unfold it into its members.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FilterControlVisualStyle : VisualStyleBase
{
	/// <summary>
	/// Built with a fresh, empty store; nothing is assigned to it here, unlike Default.
	/// </summary>
	internal static readonly FilterControlVisualStyle Empty = new FilterControlVisualStyle();

	/// <summary>
	/// Cache for Default; it stays null until the Default getter first runs.
	/// </summary>
	private static FilterControlVisualStyle defaultStyle = null;

	public FilterControlVisualStyle()
		: base(new FilterControlVisualStyleInfoStore())
	{
	}

	/// <summary>
	/// Passes the other style's Store reference straight to the base constructor, whereas MakeCopy
	/// clones the store first.
	/// </summary>
	public FilterControlVisualStyle(FilterControlVisualStyle style)
		: base(style.Store)
	{
	}

	public FilterControlVisualStyle(FilterControlVisualStyleInfoStore store)
		: base(store)
	{
	}

	/// <summary>
	/// The identity constructors tie the style to an owning style as a nested value; this one
	/// starts from an empty store.
	/// </summary>
	public FilterControlVisualStyle(StyleInfoSubObjectIdentity identity)
		: base(identity, new FilterControlVisualStyleInfoStore())
	{
	}

	public FilterControlVisualStyle(StyleInfoSubObjectIdentity identity, FilterControlVisualStyleInfoStore store)
		: base(identity, store)
	{
	}

	/// <summary>
	/// Built on first read and reused afterwards. Each icon loads through GetBitmap, so a missing
	/// resource leaves only that icon null (after a message box) and the remaining assignments
	/// still run.
	/// </summary>
	internal static FilterControlVisualStyle Default
	{
		get
		{
			if (defaultStyle == null)
			{
				defaultStyle = new FilterControlVisualStyle();
				defaultStyle.BackColor = Color.White;
				defaultStyle.ForeColor = Color.Black;
				defaultStyle.SortAscendingIcon = GetBitmap("SortAscending.png");
				defaultStyle.SortDescendingIcon = GetBitmap("SortDescending.png");
				defaultStyle.ActiveSortAscendingIcon = GetBitmap("ActiveSortAscending.png");
				defaultStyle.ActiveSortDescendingIcon = GetBitmap("ActiveSortDescending.png");
				defaultStyle.ClearFilterIcon = GetBitmap("ClearFilter.png");
				defaultStyle.SearchIcon = GetBitmap("Search.png");
				defaultStyle.CloseIcon = GetBitmap("Close.png");
				defaultStyle.UnfilteredIcon = GetBitmap("Unfiltered.png");
				defaultStyle.FilteredIcon = GetBitmap("Filtered.png");
				defaultStyle.FilteredSortAscendingIcon = GetBitmap("FilteredSortAscending.png");
				defaultStyle.FilteredSortDescendingIcon = GetBitmap("FilteredSortDescending.png");
				defaultStyle.UnfilteredSortAscendingIcon = GetBitmap("UnfilteredSortAscending.png");
				defaultStyle.UnfilteredSortDescendingIcon = GetBitmap("UnfilteredSortDescending.png");
				defaultStyle.SeparatorColor = ColorTranslator.FromHtml("#E6E6E6");
				defaultStyle.DisabledClearFilterIcon = GetBitmap("DisabledClearfilter.png");
				defaultStyle.BorderColor = ColorTranslator.FromHtml("#646464");
				defaultStyle.Border3DStyle = Border3DStyle.Sunken;
				defaultStyle.BorderSides = Border3DSide.All;
				defaultStyle.BorderStyle = BorderStyle.FixedSingle;
			}
			return defaultStyle;
		}
	}

	/// <summary>
	/// Every icon property below casts the stored object to Image, so an entry holding null comes
	/// back as null.
	/// </summary>
	internal Image UnfilteredIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.UnfilteredIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.UnfilteredIconProperty, value); }
	}

	internal Image FilteredIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.FilteredIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.FilteredIconProperty, value); }
	}

	internal Image FilteredSortAscendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.FilteredSortAscendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.FilteredSortAscendingIconProperty, value); }
	}

	internal Image UnfilteredSortAscendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.UnfilteredSortAscendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.UnfilteredSortAscendingIconProperty, value); }
	}

	internal Image FilteredSortDescendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.FilteredSortDescendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.FilteredSortDescendingIconProperty, value); }
	}

	internal Image UnfilteredSortDescendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.UnfilteredSortDescendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.UnfilteredSortDescendingIconProperty, value); }
	}

	internal Image SortAscendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.SortAscendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.SortAscendingIconProperty, value); }
	}

	internal Image SortDescendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.SortDescendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.SortDescendingIconProperty, value); }
	}

	internal Image ActiveSortAscendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.ActiveSortAscendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.ActiveSortAscendingIconProperty, value); }
	}

	internal Image ActiveSortDescendingIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.ActiveSortDescendingIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.ActiveSortDescendingIconProperty, value); }
	}

	internal Image ClearFilterIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.ClearFilterIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.ClearFilterIconProperty, value); }
	}

	internal Image DisabledClearFilterIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.DisabledClearFilterIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.DisabledClearFilterIconProperty, value); }
	}

	internal Image SearchIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.SearchIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.SearchIconProperty, value); }
	}

	internal Image CloseIcon
	{
		get { return (Image)GetValue(FilterControlVisualStyleInfoStore.CloseIconProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.CloseIconProperty, value); }
	}

	/// <summary>
	/// The DefaultValue attributes on the border properties mirror what Default assigns:
	/// FixedSingle here, Sunken, All and the same border color below.
	/// </summary>
	[DefaultValue(BorderStyle.FixedSingle)]
	[Category("Appearance")]
	[Description("Specifies the border style of the filter control.")]
	internal BorderStyle BorderStyle
	{
		get { return (BorderStyle)GetValue(FilterControlVisualStyleInfoStore.BorderStyleProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.BorderStyleProperty, value); }
	}

	[DefaultValue(Border3DStyle.Sunken)]
	[Category("Appearance")]
	[Description("Specifies the the 3D border style of the filter control.")]
	internal Border3DStyle Border3DStyle
	{
		get { return (Border3DStyle)GetValue(FilterControlVisualStyleInfoStore.Border3DStyleProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.Border3DStyleProperty, value); }
	}

	[DefaultValue(Border3DSide.All)]
	[Category("Appearance")]
	[Description("Indicates the border sides of the filter control.")]
	internal Border3DSide BorderSides
	{
		get { return (Border3DSide)GetValue(FilterControlVisualStyleInfoStore.BorderSidesProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.BorderSidesProperty, value); }
	}

	[DefaultValue(typeof(Color), "#646464")]
	[Category("Appearance")]
	[Description("Specifies the border color of the filter control.")]
	internal Color BorderColor
	{
		get { return (Color)GetValue(FilterControlVisualStyleInfoStore.BorderColorProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.BorderColorProperty, value); }
	}

	[Description("Specifies the background color")]
	[NotifyParentProperty(true)]
	internal Color BackColor
	{
		get { return (Color)GetValue(FilterControlVisualStyleInfoStore.BackColorProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.BackColorProperty, value); }
	}

	[NotifyParentProperty(true)]
	[Description("Specifies the background color")]
	internal Color ForeColor
	{
		get { return (Color)GetValue(FilterControlVisualStyleInfoStore.ForeColorProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.ForeColorProperty, value); }
	}

	[Description("Specifies the seperator color")]
	[NotifyParentProperty(true)]
	internal Color SeparatorColor
	{
		get { return (Color)GetValue(FilterControlVisualStyleInfoStore.SeparatorColorProperty); }
		set { SetValue(FilterControlVisualStyleInfoStore.SeparatorColorProperty, value); }
	}

	/// <summary>
	/// Narrows base.Store to the concrete store type; Browsable(false) keeps it out of the property
	/// grid.
	/// </summary>
	[Browsable(false)]
	internal FilterControlVisualStyleInfoStore Store => (FilterControlVisualStyleInfoStore)base.Store;

	/// <summary>
	/// Gives newOwner a style of its own. The store is cloned through Clone rather than shared, and
	/// the identity comes from newOwner for the property sip.
	/// </summary>
	public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip)
	{
		return new FilterControlVisualStyle(newOwner.CreateSubObjectIdentity(sip), (FilterControlVisualStyleInfoStore)Store.Clone());
	}

	/// <summary>
	/// Identity for a nested style stored under property sip, with this style as its owner.
	/// </summary>
	public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
	{
		return new StyleInfoSubObjectIdentity(this, sip);
	}

	/// <summary>
	/// Hands the base class the shared Default instance, which is built on first use.
	/// </summary>
	protected override StyleInfoBase GetDefaultStyle()
	{
		return Default;
	}

	/// <summary>
	/// Prefixes the name with the embedded-resource path; for example, "Search.png" becomes the
	/// manifest name ending in "Filtering.Icons.Search.png". If the stream cannot be found or
	/// decoded, the exception text is shown in a message box and null is returned, so callers get a
	/// null icon instead of an exception.
	/// </summary>
	private static Image GetBitmap(string bitmapName)
	{
		try
		{
			return new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Filtering.Icons." + bitmapName));
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
		return null;
	}
}
/// <summary>
/// Holds the raw values for FilterControlVisualStyle. Each static field registers one property,
/// with its value type and name, in the shared StaticData.
/// </summary>
[Serializable]
public class FilterControlVisualStyleInfoStore : VisualStyleInfoStore
{
	/// <summary>
	/// Each initializer calls GetStaticData, so the first one creates sd and the rest register into
	/// the same object, in declaration order.
	/// </summary>
	internal static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

	internal static readonly StyleInfoProperty SeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeparatorColor");

	internal static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

	internal static readonly StyleInfoProperty SortAscendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "SortAscendingIcon");

	internal static readonly StyleInfoProperty UnfilteredIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "UnfilteredIcon");

	internal static readonly StyleInfoProperty FilteredIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "FilteredIcon");

	internal static readonly StyleInfoProperty UnfilteredSortAscendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "UnfilteredSortAscendingIcon");

	internal static readonly StyleInfoProperty UnfilteredSortDescendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "UnfilteredSortDescendingIcon");

	internal static readonly StyleInfoProperty FilteredSortAscendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "FilteredSortAscendingIcon");

	internal static readonly StyleInfoProperty FilteredSortDescendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "FilteredSortDescendingIcon");

	internal static readonly StyleInfoProperty SortDescendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "SortDescendingIcon");

	internal static readonly StyleInfoProperty ActiveSortAscendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ActiveSortAscendingIcon");

	internal static readonly StyleInfoProperty ActiveSortDescendingIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ActiveSortDescendingIcon");

	internal static readonly StyleInfoProperty ClearFilterIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ClearFilterIcon");

	internal static readonly StyleInfoProperty DisabledClearFilterIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DisabledClearFilterIcon");

	internal static readonly StyleInfoProperty SearchIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "SearchIcon");

	internal static readonly StyleInfoProperty CloseIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseIcon");

	internal static readonly StyleInfoProperty BorderStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(BorderStyle), "BorderStyle");

	internal static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

	internal static readonly StyleInfoProperty Border3DStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(Border3DStyle), "Border3DStyle");

	internal static readonly StyleInfoProperty BorderSidesProperty = GetStaticData().CreateStyleInfoProperty(typeof(Border3DSide), "BorderSides");

	/// <summary>
	/// Must keep no initializer. Static initializers run top to bottom, so an "= null" here would
	/// run after the property fields above and discard the StaticData they were registered in.
	/// </summary>
	private static StaticData sd;

	public FilterControlVisualStyleInfoStore()
	{
	}

	protected FilterControlVisualStyleInfoStore(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		new FilterControlVisualStyle();
	}

	/// <summary>
	/// Gives the base the same StaticData that the property fields were registered in.
	/// </summary>
	protected override StaticData StaticDataStore => sd;

	/// <summary>
	/// Creates an empty store of this type and lets CopyTo fill it from this one. MakeCopy casts
	/// the result, so it must stay a FilterControlVisualStyleInfoStore.
	/// </summary>
	public override object Clone()
	{
		StyleInfoStore store = new FilterControlVisualStyleInfoStore();
		CopyTo(store);
		return store;
	}

	/// <summary>
	/// Creates the StaticData on the first call, linking this store type with the style type; later
	/// calls return the same object.
	/// </summary>
	private static StaticData GetStaticData()
	{
		if (sd == null)
		{
			sd = new StaticData(typeof(FilterControlVisualStyleInfoStore), typeof(FilterControlVisualStyle), false);
		}
		return sd;
	}
}

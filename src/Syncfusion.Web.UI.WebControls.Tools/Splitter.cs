/*
 * Renders the splitter's child panes and bars as the cells of a one-row or one-column table inside
 * a div, followed by a hidden input that carries the pane sizes as a '|'-separated list. During
 * pre-render it registers for post-back data, adds its script through the page's ScriptManager,
 * and registers a startup script that builds the client object with the ids of the control and the
 * hidden field. On post-back, LoadPostData parses that field and sets each pane's Width or Height,
 * matching entries to panes by position. The look comes from SplitterAutoFormatImpl, which builds
 * a setting object for the chosen format by reflection. Scripts, style sheets and images are found
 * through the resource roots that SplitterWebResourceManager sets up.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.SplitterControl;
using Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Lays its panes side by side (or one above the other), with a bar between two panes that
	/// the user drags to share the room between them. The panes' sizes along the layout come back
	/// with the form and are kept. Its look comes from its auto format or its own style sheets.
	/// </summary>
	[
	ParseChildren(false),
	PersistChildren(true),
	ToolboxData("<{0}:Splitter runat=server Width=\"400px\" Height=\"200px\"></{0}:Splitter>"),
	Designer(typeof(SplitterDesigner))
	]
	public class Splitter : WebControl, INamingContainer, IAutoFormat, IControlWithRootCssClass, IPostBackDataHandler
	{
		#region Constants
		/// <summary>
		/// "None" is the default format, and the AutoFormat setter accepts it even though it is not
		/// in the impl's list of formats.
		/// </summary>
		private const string c_sAutoFormatNone = "None";
		/// <summary>
		/// ClientID plus this suffix is the hidden field's id, and the same string is passed to the
		/// client object, so both places must use it.
		/// </summary>
		private const string c_sSizesSuffix = "_Sizes";
		/// <summary>
		/// Separates the pane sizes in the hidden field; GetPaneSizes writes with it and
		/// LoadPostData splits on it.
		/// </summary>
		private const string c_sSizeSeparator = "|";
		#endregion

		#region Fields
		/// <summary>
		/// Created on first use by OwnAutoFormatImpl, and it keeps the cached current format
		/// setting.
		/// </summary>
		private SplitterAutoFormatImpl m_afiOwnAutoFormatImpl = null;
		/// <summary>
		/// Created on first use by the WebResourceManager property.
		/// </summary>
		private SplitterWebResourceManager m_wrmWebResourceManager = null;
		#endregion

		#region Properties
		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.Layout), Description("Whether the panes stand side by side or one above the other.")]
		public SplitterLayout Layout
		{
			// Values live in ViewState so they survive post-backs; when one is unset, the getter
			// returns the default without storing it.
			get { return (SplitterLayout)(ViewState["Layout"] ?? SplitterDefaults.Layout); }
			set { ViewState["Layout"] = value; }
		}

		/// <summary>
		/// The thickness of the bars, in pixels.
		/// </summary>
		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.SplitterBarSize), Description("The thickness of the bars, in pixels.")]
		public int SplitterBarSize
		{
			get { return (int)(ViewState["SplitterBarSize"] ?? SplitterDefaults.SplitterBarSize); }
			set { ViewState["SplitterBarSize"] = value; }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.ResizeMode), Description("Which panes give or take room when a bar is dragged.")]
		public SplitterResizeMode ResizeMode
		{
			get { return (SplitterResizeMode)(ViewState["ResizeMode"] ?? SplitterDefaults.ResizeMode); }
			set { ViewState["ResizeMode"] = value; }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.SmoothResize), Description("Whether the panes follow the bar while it is dragged.")]
		public bool SmoothResize
		{
			get { return (bool)(ViewState["SmoothResize"] ?? SplitterDefaults.SmoothResize); }
			set { ViewState["SmoothResize"] = value; }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.ClientSideOnBeforeSplit), Description("Client-side function called before a bar is dragged.")]
		public string ClientSideOnBeforeSplit
		{
			get { return (string)(ViewState["ClientSideOnBeforeSplit"] ?? SplitterDefaults.ClientSideOnBeforeSplit); }
			set { ViewState["ClientSideOnBeforeSplit"] = value; }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.ClientSideOnAfterSplitt), Description("Client-side function called after a bar was dragged.")]
		public string ClientSideOnAfterSplit
		{
			get { return (string)(ViewState["ClientSideOnAfterSplit"] ?? SplitterDefaults.ClientSideOnAfterSplitt); }
			set { ViewState["ClientSideOnAfterSplit"] = value; }
		}

		[Category("Appearance"), Bindable(true), DefaultValue(c_sAutoFormatNone), Description("Predefined set of colors, images and sizes.")]
		public string AutoFormat
		{
			get { return (string)(ViewState["AutoFormat"] ?? c_sAutoFormatNone); }
			set
			{
				// An unknown name is ignored, so the stored value is always "None" or a listed
				// format; setting "Green" keeps the previous value.
				if (value == c_sAutoFormatNone || Array.IndexOf(OwnAutoFormatImpl.AutoFormats, value) != -1)
					ViewState["AutoFormat"] = value;
			}
		}

		/// <summary>
		/// Style sheets of the page's own (separated by ';') used when no auto format is chosen.
		/// </summary>
		[Category("Appearance"), Bindable(true), DefaultValue(""), Description("Get/set custom css.")]
		public string CustomCSS
		{
			get { return (string)(ViewState["CustomCSS"] ?? string.Empty); }
			set { ViewState["CustomCSS"] = value; }
		}

		/// <summary>
		/// The panes, bars and sliding zones of the splitter, in order.
		/// </summary>
		[Browsable(false)]
		public IList<SplitterChildBase> Items
		{
			get
			{
				// Builds a new list on every get by scanning Controls, skipping children of other
				// types; the read-only result is a snapshot and does not follow later changes.
				List<SplitterChildBase> arrItems = new List<SplitterChildBase>();
				foreach (Control ctrl in Controls)
				{
					SplitterChildBase child = ctrl as SplitterChildBase;
					if (child != null)
						arrItems.Add(child);
				}
				return arrItems.AsReadOnly();
			}
		}

		/// <summary>
		/// The panes of the splitter, in order.
		/// </summary>
		[Browsable(false)]
		public IList<SplitPane> Panes
		{
			get
			{
				// Filters Items again, so an index here counts panes only and not bars; that is
				// the index the hidden field's entries are matched against.
				List<SplitPane> arrPanes = new List<SplitPane>();
				foreach (SplitterChildBase child in Items)
				{
					SplitPane pane = child as SplitPane;
					if (pane != null)
						arrPanes.Add(pane);
				}
				return arrPanes.AsReadOnly();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal SplitterWebResourceManager WebResourceManager
		{
			get
			{
				if (m_wrmWebResourceManager == null)
					m_wrmWebResourceManager = new SplitterWebResourceManager(this);
				return m_wrmWebResourceManager;
			}
		}
		#endregion

		#region Auto format
		internal SplitterAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if (m_afiOwnAutoFormatImpl == null)
					m_afiOwnAutoFormatImpl = new SplitterAutoFormatImpl(this);
				return m_afiOwnAutoFormatImpl;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal SplitterAutoFormatSettingBase CurrentAutoFormat
		{
			// The impl makes a new setting object only when the AutoFormat name differs from the
			// cached one.
			get { return OwnAutoFormatImpl.GetCurrentAutoFormat(); }
		}

		public bool UseAutoFormat()
		{
			return CurrentAutoFormat.UseAutoFormat;
		}

		string[] IAutoFormat.AutoFormats
		{
			get { return OwnAutoFormatImpl.AutoFormats; }
		}

		string IAutoFormat.GetAutoFormatCSSLink(string sAutoFormat)
		{
			return OwnAutoFormatImpl.GetAutoFormatCSSLink(sAutoFormat);
		}

		bool IAutoFormat.HasItems
		{
			get { return true; }
		}

		CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
		{
			return CurrentAutoFormat;
		}

		string IControlWithRootCssClass.GetControlRootCssClass()
		{
			// The format's root class is used while a format is in use or no CssClass is set;
			// otherwise the user's CssClass takes its place.
			return (UseAutoFormat() || Utilities.IsStringEmpty(CssClass)) ? CurrentAutoFormat.ControlRootCssClass : CssClass;
		}
		#endregion

		#region Post back
		/// <summary>
		/// The sizes of the panes along the layout, in order, as the hidden field holds them.
		/// </summary>
		internal string GetPaneSizes()
		{
			// Two panes of 150px and an empty size give "150px|"; an empty size adds nothing after
			// its separator.
			StringBuilder sb = new StringBuilder();
			foreach (SplitPane pane in Panes)
			{
				if (sb.Length > 0) sb.Append(c_sSizeSeparator);
				// Only the dimension along the layout is sent; the other one is never written to
				// the field.
				Unit uSize = (Layout == SplitterLayout.Horizontal) ? pane.Width : pane.Height;
				if (!uSize.IsEmpty) sb.Append(uSize.ToString(CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Takes the panes' sizes the user left them at.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string sSizes = postCollection[postDataKey];
			// Null when the field was not posted, in which case no pane changes and false is
			// returned.
			if (sSizes == null) return false;
			// StringSplitOptions.None keeps empty entries, so "|200px" gives ["", "200px"] and
			// 200px goes to the second pane.
			string[] asSizes = sSizes.Split(new string[] { c_sSizeSeparator }, StringSplitOptions.None);
			IList<SplitPane> panes = Panes;
			bool bChanged = false;
			// The loop stops at the shorter of entries and panes, so extra entries or extra panes
			// are ignored.
			for (int i = 0; i < asSizes.Length && i < panes.Count; i++)
			{
				// An empty entry leaves that pane's size as it was.
				if (Utilities.IsStringEmpty(asSizes[i])) continue;
				Unit uSize;
				try
				{
					// Parsed with the invariant culture, matching how GetPaneSizes formats the
					// sizes; "120px" gives 120 pixels and "30%" gives 30 percent.
					uSize = Unit.Parse(asSizes[i].Trim(), CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					// A malformed entry skips only its own pane.
					continue;
				}
				if (Layout == SplitterLayout.Horizontal)
				{
					if (panes[i].Width != uSize) { panes[i].Width = uSize; bChanged = true; }
				}
				else if (panes[i].Height != uSize)
				{
					panes[i].Height = uSize;
					bChanged = true;
				}
			}
			// Tells the page whether to call RaisePostDataChangedEvent, which does nothing here.
			return bChanged;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
		#endregion

		#region Rendering
		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Without a page nothing is registered and no script is emitted.
			if (Page == null) return;
			// Makes the page call LoadPostData on the next post-back; the hidden field is named
			// with UniqueID, so postDataKey finds its value.
			Page.RegisterRequiresPostBack(this);
			// The script of the splitter and its parts: loaded by the page's script manager after
			// the Ajax framework, before the parts' client objects are made.
			Shared.Utilities.VerifyScriptManagerExist(this);
			// Comes after the existence check because ScriptManager.GetCurrent is used directly
			// here.
			ScriptManager.GetCurrent(Page).Scripts.Add(new ScriptReference(
				WebResourceManager.GetWebResourceUrl(EResourceFileType.Scripts, EResourceScope.Tools, SplitterDefaults.DefaultSplitterScriptLink)));

			// Each argument is serialized as a JSON string, so ids and user-given handler names
			// come out quoted and escaped in the script.
			JavaScriptSerializer js = new JavaScriptSerializer();
			string sScript = string.Format(CultureInfo.InvariantCulture,
				"window.{0} = new SF_Splitter({1}, {2}, {3}, {4}, {5}, {6});\n",
				CommonClientScriptManager.BuildScriptObjectName(ClientID), js.Serialize(ClientID), js.Serialize(ClientID + c_sSizesSuffix),
				js.Serialize(Layout.ToString()), js.Serialize(ClientSideOnBeforeSplit), js.Serialize(ClientSideOnAfterSplit),
				js.Serialize(ResizeMode.ToString()));
			// Keyed by UniqueID so each splitter registers once; add_load defers building the
			// client object until the application load event.
			Page.ClientScript.RegisterStartupScript(typeof(Splitter), UniqueID, "Sys.Application.add_load(function() {\n" + sScript + "});\n", true);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The root class is added as a class attribute before the base writes its own
			// attributes.
			string sRootCss = ((IControlWithRootCssClass)this).GetControlRootCssClass();
			if (!Utilities.IsStringEmpty(sRootCss))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, sRootCss);
			string sUserClass = CssClass;
			// CssClass is cleared while the base renders, so the base writes no second class
			// attribute, and it is restored afterwards.
			if (!Utilities.IsStringEmpty(sUserClass)) CssClass = "";
			base.AddAttributesToRender(writer);
			if (!Utilities.IsStringEmpty(sUserClass)) CssClass = sUserClass;
		}

		/// <summary>
		/// A table of one row (side by side) or one column (one above the other), a cell a pane or
		/// bar; then the field holding the panes' sizes, and the style sheets.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// The table is sized to fill the div, and its cells share that room.
			bool bHorizontal = Layout == SplitterLayout.Horizontal;
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			// Side by side uses a single row opened here; one above the other opens a row for each
			// child inside the loop.
			if (bHorizontal) writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach (SplitterChildBase child in Items)
			{
				// Hidden children, panes or bars, get no cell at all.
				if (!child.Visible) continue;
				if (!bHorizontal) writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				SplitPane pane = child as SplitPane;
				if (pane != null)
				{
					// A pane's size along the layout goes on its cell; an empty size leaves the
					// cell to the table.
					Unit uSize = bHorizontal ? pane.Width : pane.Height;
					if (!uSize.IsEmpty)
						writer.AddStyleAttribute(bHorizontal ? HtmlTextWriterStyle.Width : HtmlTextWriterStyle.Height, uSize.ToString(CultureInfo.InvariantCulture));
				}
				else if (child is SplitterBar)
				{
					// Bars take their thickness in pixels from the current format's
					// SplitterBarSize.
					writer.AddStyleAttribute(bHorizontal ? HtmlTextWriterStyle.Width : HtmlTextWriterStyle.Height,
						CurrentAutoFormat.SplitterBarSize.ToString(CultureInfo.InvariantCulture) + "px");
				}
				writer.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "top");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				// The child writes its own markup inside the cell.
				child.RenderControl(writer);
				writer.RenderEndTag();
				if (!bHorizontal) writer.RenderEndTag();
			}
			if (bHorizontal) writer.RenderEndTag();
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			// The name equals UniqueID, the key LoadPostData reads; the id carries the suffix that
			// the client object was given.
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + c_sSizesSuffix);
			// The current sizes are written here, so a post-back without dragging sends the same
			// string back.
			writer.AddAttribute(HtmlTextWriterAttribute.Value, GetPaneSizes());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();

			// Style sheets follow the table only when the control sits on a page; CustomCSS is
			// passed along for the case with no format.
			if (Page != null)
				CommonRendererBase.RenderControlBuiltinStyle(this, writer, WebResourceManager, CustomCSS, SplitterDefaults.DefaultCSSLink, null);
		}
		#endregion
	}
}

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
	/// <summary>
	/// The auto formats of the splitter: one setting class (SplitterAutoFormatSetting_Name) and one
	/// style sheet (name.css) a format.
	/// </summary>
	internal class SplitterAutoFormatImpl : AutoFormatImpl
	{
		/// <summary>
		/// Each name is also the suffix of its setting type name and, lowercased, the name of its
		/// style sheet.
		/// </summary>
		private static readonly string[] c_arrAutoFormats = new string[]
		{
			"AliceBlue", "Black", "DeepSkyBlue", "Office2003Blue", "Office2003Olive", "Office2003Silver",
			"Office2007Black", "Office2007Blue", "Office2007Silver", "Vista"
		};

		private SplitterAutoFormatSettingBase m_afCurrent = null;

		public SplitterAutoFormatImpl(Splitter ctrlHost) : base(ctrlHost)
		{
		}

		public string[] AutoFormats
		{
			get { return c_arrAutoFormats; }
		}

		public string GetAutoFormatCSSLink(string sAutoFormat)
		{
			// "Office2007Blue" gives "office2007blue.css"; any name not in the list gives an empty
			// string.
			return Array.IndexOf(c_arrAutoFormats, sAutoFormat) != -1 ? sAutoFormat.ToLowerInvariant() + ".css" : string.Empty;
		}

		/// <summary>
		/// The setting of the splitter's format (the plain one for "None"), made again when the
		/// format changes.
		/// </summary>
		public SplitterAutoFormatSettingBase GetCurrentAutoFormat()
		{
			Splitter ctrlHost = (Splitter)AutoFormatControl;
			// Rebuilt only when nothing is cached yet or the cached name differs from the
			// control's AutoFormat.
			if (m_afCurrent == null || m_afCurrent.Name != ctrlHost.AutoFormat)
			{
				Type typeBase = typeof(SplitterAutoFormatSettingBase);
				// Looks for the type in the base's assembly and namespace; "Vista" gives
				// "SplitterAutoFormatSetting_Vista", and "None" gives
				// "SplitterAutoFormatSetting_None".
				Type typeSetting = typeBase.Assembly.GetType(typeBase.Namespace + ".SplitterAutoFormatSetting_" + ctrlHost.AutoFormat);
				// When no such type exists, or it does not derive from the base, the base setting
				// is used.
				if (typeSetting == null || !typeBase.IsAssignableFrom(typeSetting))
					typeSetting = typeBase;
				// Every setting type must have a constructor that takes the Splitter.
				m_afCurrent = (SplitterAutoFormatSettingBase)Activator.CreateInstance(typeSetting, new object[] { ctrlHost });
			}
			return m_afCurrent;
		}
	}

	/// <summary>
	/// The scripts, style sheets and images of the splitter: the images of each auto format under
	/// a root of their own, numbered as in <see cref="ESplitterResourceFiles"/>.
	/// </summary>
	internal class SplitterWebResourceManager : WebResourceManager
	{
		private const string c_sResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Splitter";

		public SplitterWebResourceManager(Splitter ctrlHost) : base(ctrlHost)
		{
			// The resources are read from the assembly that holds this class.
			SetResourceAssemblyType(EResourceScope.Tools, typeof(SplitterWebResourceManager));
			SetResourceRoot(EResourceFileType.CSS, EResourceScope.Tools, c_sResourceRoot + ".CSS");
			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.Tools, c_sResourceRoot + ".Scripts");
			SetResourceRoot(EResourceFileType.Images, EResourceScope.Tools, c_sResourceRoot + ".Images");
			// Covers the values strictly between MIN and MAX; each value's name becomes a folder
			// under Images, keyed by its int value.
			for (ESplitterResourceFiles eFiles = ESplitterResourceFiles.MIN + 1; eFiles < ESplitterResourceFiles.MAX; eFiles++)
				SetResourceRoot((int)eFiles, EResourceScope.Tools, c_sResourceRoot + ".Images." + eFiles.ToString());
		}
	}
}

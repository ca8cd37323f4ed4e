/*
 * Renders a split pane as a div whose overflow on each axis follows its scroll mode and which is
 * written hidden while collapsed. Its body is either its child controls or, when ContentUrl is
 * set, only a borderless iframe filling the pane. The minimum and maximum sizes and Collapsed go
 * to the client under the names in ClientPropertyName; the server rendering here does not use the
 * sizes. SplitterChildHelper.FindHost walks up the control tree to find the enclosing Splitter.
 * The panes, bars and sliding panes use it to reach the splitter's layout and auto format, and
 * each checks for a null result.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
	/// <summary>
	/// A pane of a splitter: its content, or the page its content URL names in a frame. The
	/// splitter's bars resize it within its minimum and maximum sizes; its scroll mode says which
	/// way its content scrolls.
	/// </summary>
	[
	ClientControlType("Syncfusion.Web.UI.SplitPane"),
	ParseChildren(false),
	PersistChildren(true),
	ToolboxItem(false),
	Designer(typeof(SplitPaneDesigner))
	]
	public class SplitPane : SplitterChildBase
	{
		#region Properties
		/// <summary>
		/// The four size limits only travel to the client as minWidth, minHeight, maxWidth and
		/// maxHeight; nothing on the server clamps Width or Height with them.
		/// </summary>
		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.SplitPaneBaseDefaults.MinWidth), Description("The smallest width the pane is resized to, in pixels.")]
		[ExtenderControlProperty, ClientPropertyName("minWidth")]
		public int MinWidth
		{
			get { return (int)GetViewStateValue("MinWidth", SplitterDefaults.SplitPaneBaseDefaults.MinWidth); }
			set { SetViewStateValue("MinWidth", value, SplitterDefaults.SplitPaneBaseDefaults.MinWidth); }
		}

		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.SplitPaneBaseDefaults.MinHeight), Description("The smallest height the pane is resized to, in pixels.")]
		[ExtenderControlProperty, ClientPropertyName("minHeight")]
		public int MinHeight
		{
			get { return (int)GetViewStateValue("MinHeight", SplitterDefaults.SplitPaneBaseDefaults.MinHeight); }
			set { SetViewStateValue("MinHeight", value, SplitterDefaults.SplitPaneBaseDefaults.MinHeight); }
		}

		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.SplitPaneBaseDefaults.MaxWidth), Description("The largest width the pane is resized to, in pixels.")]
		[ExtenderControlProperty, ClientPropertyName("maxWidth")]
		public int MaxWidth
		{
			get { return (int)GetViewStateValue("MaxWidth", SplitterDefaults.SplitPaneBaseDefaults.MaxWidth); }
			set { SetViewStateValue("MaxWidth", value, SplitterDefaults.SplitPaneBaseDefaults.MaxWidth); }
		}

		[Category("Layout"), Bindable(true), DefaultValue(SplitterDefaults.SplitPaneBaseDefaults.MaxHeight), Description("The largest height the pane is resized to, in pixels.")]
		[ExtenderControlProperty, ClientPropertyName("maxHeight")]
		public int MaxHeight
		{
			get { return (int)GetViewStateValue("MaxHeight", SplitterDefaults.SplitPaneBaseDefaults.MaxHeight); }
			set { SetViewStateValue("MaxHeight", value, SplitterDefaults.SplitPaneBaseDefaults.MaxHeight); }
		}

		/// <summary>
		/// AddAttributesToRender turns this into overflow-x and overflow-y.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitPaneBaseDefaults.ScrollMode), Description("Which way the pane's content scrolls.")]
		public SplitterScrollingMode ScrollMode
		{
			get { return (SplitterScrollingMode)GetViewStateValue("ScrollMode", SplitterDefaults.SplitPaneBaseDefaults.ScrollMode); }
			set { SetViewStateValue("ScrollMode", value, SplitterDefaults.SplitPaneBaseDefaults.ScrollMode); }
		}

		/// <summary>
		/// A collapsed pane is still rendered, with display none, so its content stays in the page.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitPaneDefaults.Collapsed), Description("Whether the pane is collapsed.")]
		[ExtenderControlProperty, ClientPropertyName("collapsed")]
		public bool Collapsed
		{
			get { return (bool)GetViewStateValue("Collapsed", SplitterDefaults.SplitPaneDefaults.Collapsed); }
			set { SetViewStateValue("Collapsed", value, SplitterDefaults.SplitPaneDefaults.Collapsed); }
		}

		/// <summary>
		/// A page shown in the pane, in a frame, in place of its content.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitPaneDefaults.ContentUrl), Description("The URL of a page shown in the pane.")]
		public string ContentUrl
		{
			get { return (string)GetViewStateValue("ContentUrl", SplitterDefaults.SplitPaneDefaults.ContentUrl); }
			set { SetViewStateValue("ContentUrl", value, SplitterDefaults.SplitPaneDefaults.ContentUrl); }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Tells code that works over SplitterChildBase that this child is a split pane.
		/// </summary>
		internal override ESplitterChildType SplitterChildType
		{
			get { return ESplitterChildType.SplitPane; }
		}

		protected override Splitter GetHostControl()
		{
			return SplitterChildHelper.FindHost(this);
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// Each axis gets auto only when the mode names it or is Both, and hidden otherwise.
			// For example, Vertical gives overflow-x hidden and overflow-y auto, while Both gives
			// auto on each axis.
			string sOverflowX = (ScrollMode == SplitterScrollingMode.Horizontal || ScrollMode == SplitterScrollingMode.Both) ? "auto" : "hidden";
			string sOverflowY = (ScrollMode == SplitterScrollingMode.Vertical || ScrollMode == SplitterScrollingMode.Both) ? "auto" : "hidden";
			writer.AddStyleAttribute("overflow-x", sOverflowX);
			writer.AddStyleAttribute("overflow-y", sOverflowY);
			// In a horizontal layout a pane with no Height set is stretched to 100% of the
			// splitter's height. An explicit Height, or a vertical layout, leaves the height
			// alone.
			if (HostControl != null && HostControl.Layout == SplitterLayout.Horizontal && Height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			if (Collapsed)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// An empty ContentUrl, as Utilities.IsStringEmpty judges it, renders the child
			// controls. Otherwise the child controls are not rendered at all.
			if (Utilities.IsStringEmpty(ContentUrl))
			{
				base.RenderContents(writer);
				return;
			}
			// ResolveClientUrl turns an application-relative "~/" path into one the browser can
			// load from the current page. The frame is then sized at 100% by 100% with no border.
			writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ContentUrl));
			writer.AddAttribute("frameborder", "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
			writer.RenderEndTag();
		}
		#endregion
	}

	/// <summary>
	/// Finds the splitter a pane, bar or sliding zone stands in.
	/// </summary>
	internal static class SplitterChildHelper
	{
		public static Splitter FindHost(Control ctrl)
		{
			// The search starts at Parent, not at the control itself, and returns the nearest
			// Splitter. It returns null when there is none, for example for a control not yet
			// added to a tree.
			for (Control parent = ctrl.Parent; parent != null; parent = parent.Parent)
			{
				Splitter host = parent as Splitter;
				if (host != null)
					return host;
			}
			return null;
		}
	}
}

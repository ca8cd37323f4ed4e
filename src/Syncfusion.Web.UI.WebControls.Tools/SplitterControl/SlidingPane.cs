/*
 * Renders a sliding pane as an absolutely placed div at z-index 100 that stays hidden until the
 * pane is docked. When the header is shown, it holds the title as encoded text, then a dock or
 * undock image if the pane is dockable, then a close image. Each image carries a data-action value
 * naming what it does. The header's class and image paths come from the current auto format of the
 * enclosing splitter, so without such a splitter only the pane's content renders. Every property
 * is read from and written to view state with a fallback from SplitterDefaults.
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
	/// A pane of a sliding zone: it slides out of the zone's tab with its title, shows a header with
	/// its title and its dock and close images, and stays out while docked.
	/// </summary>
	[
	ClientControlType("Syncfusion.Web.UI.SlidingPane"),
	ParseChildren(false),
	PersistChildren(true),
	ToolboxItem(false),
	Designer(typeof(SlidingPaneDesigner))
	]
	public class SlidingPane : SplitterChildBase
	{
		internal const string TabSuffix = "_Tab";

		#region Properties
		[Category("Appearance"), Bindable(true), DefaultValue(SplitterDefaults.SlidingPaneDefaults.Title), Description("The title of the pane, on its tab and header.")]
		public string Title
		{
			get { return (string)GetViewStateValue("Title", SplitterDefaults.SlidingPaneDefaults.Title); }
			set { SetViewStateValue("Title", value, SplitterDefaults.SlidingPaneDefaults.Title); }
		}

		/// <summary>
		/// Besides reaching the client as "docked", this decides whether the pane renders visible:
		/// while false the div gets display none.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SlidingPaneDefaults.Docked), Description("Whether the pane stays out.")]
		[ExtenderControlProperty, ClientPropertyName("docked")]
		public bool Docked
		{
			get { return (bool)GetViewStateValue("Docked", SplitterDefaults.SlidingPaneDefaults.Docked); }
			set { SetViewStateValue("Docked", value, SplitterDefaults.SlidingPaneDefaults.Docked); }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.SlidingPaneDefaults.Dockable), Description("Whether the pane can be docked.")]
		[ExtenderControlProperty, ClientPropertyName("dockable")]
		public bool Dockable
		{
			get { return (bool)GetViewStateValue("Dockable", SplitterDefaults.SlidingPaneDefaults.Dockable); }
			set { SetViewStateValue("Dockable", value, SplitterDefaults.SlidingPaneDefaults.Dockable); }
		}

		[Category("Appearance"), DefaultValue(SplitterDefaults.SlidingPaneDefaults.ShowSlidingPaneHeader), Description("Whether the pane shows its header.")]
		public bool ShowSlidingPaneHeader
		{
			get { return (bool)GetViewStateValue("ShowSlidingPaneHeader", SplitterDefaults.SlidingPaneDefaults.ShowSlidingPaneHeader); }
			set { SetViewStateValue("ShowSlidingPaneHeader", value, SplitterDefaults.SlidingPaneDefaults.ShowSlidingPaneHeader); }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Tells code that works over SplitterChildBase that this child is a sliding pane.
		/// </summary>
		internal override ESplitterChildType SplitterChildType
		{
			get { return ESplitterChildType.SlidingPane; }
		}

		protected override Splitter GetHostControl()
		{
			// The nearest Splitter among the ancestors, or null when the pane stands outside any
			// splitter; the rendering below checks HostControl for that null.
			return SplitterChildHelper.FindHost(this);
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// Absolute position with z-index 100 takes the pane out of the flow, so it lies over
			// the zone's other content instead of pushing it aside.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
			writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "100");
			// A pane that is not docked is written with display none; only Docked true leaves it
			// visible when the page loads.
			if (!Docked)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}

		/// <summary>
		/// The header (title, dock or undock image, close image), then the content.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// The header needs the host's auto format for its class and images, so with no host,
			// or with the header turned off, only the content is written.
			if (ShowSlidingPaneHeader && HostControl != null)
			{
				SplitterAutoFormatSettingBase afSetting = HostControl.CurrentAutoFormat;
				writer.AddAttribute(HtmlTextWriterAttribute.Class, afSetting.SlidingPaneExpandHeaderCssClass);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// The title is HTML-encoded, so markup in it shows as text.
				writer.WriteEncodedText(Title);
				// The image toggles with the state: a docked pane shows the undock image with
				// action "undock", and an undocked one shows the dock image with action "dock".
				if (Dockable)
					RenderImage(writer, Docked ? afSetting.GetUnDockImagePath() : afSetting.GetDockImagePath(), Docked ? "undock" : "dock");
				// The close image is always in the header and uses the format's collapse image
				// path.
				RenderImage(writer, afSetting.GetCollapseImagePath(), "close");
				writer.RenderEndTag();
			}
			base.RenderContents(writer);
		}

		/// <summary>
		/// The attributes are queued before RenderBeginTag because HtmlTextWriter attaches pending
		/// attributes to the next tag it begins. The alt text is always empty.
		/// </summary>
		private static void RenderImage(HtmlTextWriter writer, string sUrl, string sAction)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, sUrl);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
			writer.AddAttribute("data-action", sAction);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
		#endregion
	}
}

/*
 * Renders a splitter bar as a div laid across the splitter's layout. In a horizontal layout it is
 * a strip of the format's bar size wide and full height; in a vertical layout the two are swapped.
 * When resizing is on, the cursor shows the drag direction. Inside the bar go zero, one or two
 * images, chosen by CollapseMode and the current Collapsed side. Each image carries a
 * data-collapse value of "backward" or "forward" naming the side it acts on. The size, hover class
 * and image paths come from the host splitter's auto format. Without a host, the bar is treated as
 * horizontal, uses SplitterDefaults.SplitterBarSize and renders no images.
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
	/// A bar between two panes of a splitter: dragged, it shares the room between them, a resize
	/// step at a time; with a collapse mode it shows the images that collapse and expand the pane
	/// before it (backward) or after it (forward).
	/// </summary>
	[
	ClientControlType("Syncfusion.Web.UI.SplitterBar"),
	ToolboxItem(false),
	Designer(typeof(SplitterBarDesigner))
	]
	public class SplitterBar : SplitterChildBase
	{
		#region Enums
		/// <summary>
		/// Which pane next to the bar is collapsed.
		/// </summary>
		public enum ECollapsed
		{
			None,
			Forward,
			Backward
		}

		/// <summary>
		/// The images of the bar's collapse and expand areas, in the order of the auto format's image list.
		/// </summary>
		public enum EExpandCollapseImageType
		{
			ExpandHorizontal,
			ExpandHorizontalBarHover,
			ExpandHorizontalHover,
			CollapseHorizontal,
			CollapseHorizontalBarHover,
			CollapseHorizontalHover,
			ExpandVertical,
			ExpandVerticalBarHover,
			ExpandVerticalHover,
			CollapseVertical,
			CollapseVerticalBarHover,
			CollapseVerticalHover
		}
		#endregion

		#region Properties
		/// <summary>
		/// The step is sent to the client as resizeStep.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitterBarDefaults.ResizeStep), Description("The number of pixels the bar moves a step.")]
		[ExtenderControlProperty, ClientPropertyName("resizeStep")]
		public int ResizeStep
		{
			get { return (int)GetViewStateValue("ResizeStep", SplitterDefaults.SplitterBarDefaults.ResizeStep); }
			// The setter clamps to at least 1: 0 or -5 is stored as 1, while 8 stays 8.
			set { SetViewStateValue("ResizeStep", Math.Max(1, value), SplitterDefaults.SplitterBarDefaults.ResizeStep); }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitterBarDefaults.EnableResize), Description("Whether the bar can be dragged.")]
		[ExtenderControlProperty, ClientPropertyName("enableResize")]
		public bool EnableResize
		{
			get { return (bool)GetViewStateValue("EnableResize", SplitterDefaults.SplitterBarDefaults.EnableResize); }
			set { SetViewStateValue("EnableResize", value, SplitterDefaults.SplitterBarDefaults.EnableResize); }
		}

		/// <summary>
		/// None leaves the bar without images. Backward and Forward render the image for that side,
		/// and Both renders backward first, then forward.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitterBarDefaults.CollapseMode), Description("Which panes next to the bar can be collapsed.")]
		[ExtenderControlProperty, ClientPropertyName("collapseMode")]
		public SplitterBarCollapseMode CollapseMode
		{
			get { return (SplitterBarCollapseMode)GetViewStateValue("CollapseMode", SplitterDefaults.SplitterBarDefaults.CollapseMode); }
			set { SetViewStateValue("CollapseMode", value, SplitterDefaults.SplitterBarDefaults.CollapseMode); }
		}

		/// <summary>
		/// Names the side that is collapsed now; RenderContents uses it to choose between the
		/// expand and collapse image on each side.
		/// </summary>
		[Category("Behavior"), DefaultValue(SplitterDefaults.SplitterBarDefaults.Collapsed), Description("Which pane next to the bar is collapsed.")]
		[ExtenderControlProperty, ClientPropertyName("collapsed")]
		public ECollapsed Collapsed
		{
			get { return (ECollapsed)GetViewStateValue("Collapsed", SplitterDefaults.SplitterBarDefaults.Collapsed); }
			set { SetViewStateValue("Collapsed", value, SplitterDefaults.SplitterBarDefaults.Collapsed); }
		}

		[Category("Appearance"), DefaultValue(SplitterDefaults.SplitterBarDefaults.CollapseExpandAreaTooltip), Description("The tool tip of the collapse and expand images.")]
		public string CollapseExpandAreaTooltip
		{
			get { return (string)GetViewStateValue("CollapseExpandAreaTooltip", SplitterDefaults.SplitterBarDefaults.CollapseExpandAreaTooltip); }
			set { SetViewStateValue("CollapseExpandAreaTooltip", value, SplitterDefaults.SplitterBarDefaults.CollapseExpandAreaTooltip); }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Tells code that works over SplitterChildBase that this child is a splitter bar.
		/// </summary>
		internal override ESplitterChildType SplitterChildType
		{
			get { return ESplitterChildType.SplitterBar; }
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
			// A missing host counts as horizontal, so a bar outside a splitter still gets a width,
			// a full height and, when resizable, the col-resize cursor.
			bool bHorizontal = HostControl == null || HostControl.Layout == SplitterLayout.Horizontal;
			// The size is joined with "px": for a format bar size of 6 the text is "6px".
			string sSize = (HostControl != null ? HostControl.CurrentAutoFormat.SplitterBarSize : SplitterDefaults.SplitterBarSize) + "px";
			// A horizontal layout sets the width to the bar size and the height to 100%; a
			// vertical layout sets the height to the bar size and the width to 100%.
			writer.AddStyleAttribute(bHorizontal ? HtmlTextWriterStyle.Width : HtmlTextWriterStyle.Height, sSize);
			writer.AddStyleAttribute(bHorizontal ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width, "100%");
			// With resizing off no cursor is set, so the bar keeps the default pointer.
			if (EnableResize)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Cursor, bHorizontal ? "col-resize" : "row-resize");
			// The hover class goes into the script data as hoverCssClass, not into the class
			// attribute, and only when a host supplies the auto format.
			if (HostControl != null)
				ScriptDataWriter.SetCustomAttribute(this, "hoverCssClass", HostControl.CurrentAutoFormat.SplitBarHoverCssClass);
		}

		/// <summary>
		/// The images collapsing the panes the collapse mode lets collapse.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Both exits leave the bar empty: no host means no auto format to take images from.
			if (HostControl == null || CollapseMode == SplitterBarCollapseMode.None)
				return;
			SplitterAutoFormatSettingBase afSetting = HostControl.CurrentAutoFormat;
			bool bHorizontal = HostControl.Layout == SplitterLayout.Horizontal;
			// Backward side: when the backward pane is collapsed it shows the expand image,
			// otherwise the collapse image. For example, in a horizontal layout with Collapsed
			// Backward it shows ExpandHorizontal.
			if (CollapseMode == SplitterBarCollapseMode.Backward || CollapseMode == SplitterBarCollapseMode.Both)
				RenderImage(writer, afSetting, "backward", Collapsed == ECollapsed.Backward ?
					(bHorizontal ? EExpandCollapseImageType.ExpandHorizontal : EExpandCollapseImageType.ExpandVertical) :
					(bHorizontal ? EExpandCollapseImageType.CollapseHorizontal : EExpandCollapseImageType.CollapseVertical));
			// The forward side maps the other way round: Collapsed Forward gives the collapse
			// image, and any other state gives the expand image. In a horizontal layout with mode
			// Both and Collapsed None, the backward image is CollapseHorizontal and the forward
			// one is ExpandHorizontal.
			if (CollapseMode == SplitterBarCollapseMode.Forward || CollapseMode == SplitterBarCollapseMode.Both)
				RenderImage(writer, afSetting, "forward", Collapsed == ECollapsed.Forward ?
					(bHorizontal ? EExpandCollapseImageType.CollapseHorizontal : EExpandCollapseImageType.CollapseVertical) :
					(bHorizontal ? EExpandCollapseImageType.ExpandHorizontal : EExpandCollapseImageType.ExpandVertical));
		}

		/// <summary>
		/// All attributes are queued before RenderBeginTag so they land on this img. Both images
		/// share the format's class and the same tooltip, and only data-collapse tells them apart.
		/// </summary>
		private void RenderImage(HtmlTextWriter writer, SplitterAutoFormatSettingBase afSetting, string sDirection, EExpandCollapseImageType eImage)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, afSetting.SplitBarExpCollImgCSSClassName);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, afSetting.GetExpCollImagePath(eImage));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
			writer.AddAttribute("data-collapse", sDirection);
			// An empty tooltip writes no title attribute at all, rather than an empty one.
			if (!Utilities.IsStringEmpty(CollapseExpandAreaTooltip))
				writer.AddAttribute(HtmlTextWriterAttribute.Title, CollapseExpandAreaTooltip);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
		#endregion
	}
}

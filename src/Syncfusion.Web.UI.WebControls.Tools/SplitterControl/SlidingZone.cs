using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
	/// <summary>
	/// A strip along an edge of a pane holding a tab for each of its sliding panes: the pane of a
	/// tab slides out over the splitter (on a click, or when the mouse comes over the tab) in the
	/// zone's slide direction, and back in when the mouse leaves it, unless it is docked.
	/// </summary>
	[
	ClientControlType("Syncfusion.Web.UI.SlidingZone"),
	ParseChildren(false),
	PersistChildren(true),
	ToolboxItem(false),
	Designer(typeof(SlidingZoneDesigner))
	]
	public class SlidingZone : SplitterChildBase
	{
		#region Properties
		[Category("Behavior"), DefaultValue(SplitterDefaults.SlidingZoneDefaults.SlideDirection), Description("The way the panes slide out.")]
		[ExtenderControlProperty, ClientPropertyName("slideDirection")]
		public SplitterSlideDirection SlideDirection
		{
			get { return (SplitterSlideDirection)GetViewStateValue("SlideDirection", SplitterDefaults.SlidingZoneDefaults.SlideDirection); }
			set { SetViewStateValue("SlideDirection", value, SplitterDefaults.SlidingZoneDefaults.SlideDirection); }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.SlidingZoneDefaults.SlideDuration), Description("How long a pane takes to slide out, in milliseconds.")]
		[ExtenderControlProperty, ClientPropertyName("slideDuration")]
		public int SlideDuration
		{
			get { return (int)GetViewStateValue("SlideDuration", SplitterDefaults.SlidingZoneDefaults.SlideDuration); }
			set { SetViewStateValue("SlideDuration", value, SplitterDefaults.SlidingZoneDefaults.SlideDuration); }
		}

		[Category("Behavior"), DefaultValue(SplitterDefaults.SlidingZoneDefaults.OpenOnClick), Description("Whether a pane slides out on a click of its tab rather than when the mouse comes over it.")]
		[ExtenderControlProperty, ClientPropertyName("openOnClick")]
		public bool OpenOnClick
		{
			get { return (bool)GetViewStateValue("OpenOnClick", SplitterDefaults.SlidingZoneDefaults.OpenOnClick); }
			set { SetViewStateValue("OpenOnClick", value, SplitterDefaults.SlidingZoneDefaults.OpenOnClick); }
		}
		#endregion

		#region Overrides
		internal override ESplitterChildType SplitterChildType
		{
			get { return ESplitterChildType.SlidingZone; }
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
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
		}

		/// <summary>
		/// The tabs of the sliding panes, then the panes themselves (hidden until they slide out).
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			SplitterAutoFormatSettingBase afSetting = HostControl != null ? HostControl.CurrentAutoFormat : null;
			foreach (Control ctrl in Controls)
			{
				SlidingPane pane = ctrl as SlidingPane;
				if (pane == null || !pane.Visible) continue;
				if (afSetting != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, afSetting.SlidingPaneCollapseHeaderCssClass);
				writer.AddAttribute(HtmlTextWriterAttribute.Id, pane.ClientID + SlidingPane.TabSuffix);
				writer.AddAttribute("data-pane", pane.ClientID);
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.WriteEncodedText(pane.Title);
				writer.RenderEndTag();
			}
			foreach (Control ctrl in Controls)
			{
				if (ctrl is SlidingPane)
					ctrl.RenderControl(writer);
			}
		}
		#endregion
	}
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Shows the items of its data source one after another, each through the slide template:
	/// scrolled in the scroll direction, or as a slide show. The slides are made again on a post
	/// back from the number kept in the view state.
	/// </summary>
	[
	ToolboxData("<{0}:Rotator runat=server></{0}:Rotator>"),
	Designer(typeof(TemplateDesigner_2005)),
	ParseChildren(true),
	PersistChildren(false)
	]
	public class Rotator : DataBoundControl, INamingContainer
	{
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.Rotator.Scripts.rotator.js";
		private ITemplate m_itSlideTemplate;

		public Rotator()
		{
		}

		#region Properties
		/// <summary>
		/// The template each item of the data source is shown through.
		/// </summary>
		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(SlideTemplateContainer))]
		public ITemplate SlideTemplate
		{
			get { return m_itSlideTemplate; }
			set { m_itSlideTemplate = value; }
		}

		[Category("Behavior"), DefaultValue(RotationType.ContentScroll), Description("How the slides follow one another.")]
		public RotationType RotationType
		{
			get { return (RotationType)(ViewState["RotationType"] ?? RotationType.ContentScroll); }
			set { ViewState["RotationType"] = value; }
		}

		[Category("Behavior"), DefaultValue(ScrollDirection.Up), Description("The direction the slides scroll in.")]
		public ScrollDirection ScrollDirection
		{
			get { return (ScrollDirection)(ViewState["ScrollDirection"] ?? ScrollDirection.Up); }
			set { ViewState["ScrollDirection"] = value; }
		}

		[Category("Behavior"), DefaultValue(3000), Description("The time, in milliseconds, each slide is shown.")]
		public int Interval
		{
			get { return (int)(ViewState["Interval"] ?? 3000); }
			set { ViewState["Interval"] = value; }
		}

		[Category("Appearance"), DefaultValue(""), Description("The CSS class of each slide.")]
		public string SlideCssClass
		{
			get { return (string)(ViewState["SlideCssClass"] ?? ""); }
			set { ViewState["SlideCssClass"] = value; }
		}

		private int SlideCount
		{
			get { return (int)(ViewState["SlideCount"] ?? 0); }
			set { ViewState["SlideCount"] = value; }
		}
		#endregion

		/// <summary>
		/// Whether the control is shown in a designer.
		/// </summary>
		public bool IsInDesignMode()
		{
			return DesignMode || Utilities.IsDesignTime();
		}

		#region Slides
		protected override void PerformDataBinding(IEnumerable data)
		{
			base.PerformDataBinding(data);
			Controls.Clear();
			int nCount = 0;
			if (data != null)
			{
				foreach (object oItem in data)
					AddSlide(oItem, nCount++, true);
			}
			SlideCount = nCount;
			ChildControlsCreated = true;
		}

		/// <summary>
		/// On a post back the slides are made again, without their data, so the controls in them
		/// get back their view state.
		/// </summary>
		protected override void CreateChildControls()
		{
			Controls.Clear();
			for (int i = 0; i < SlideCount; i++)
				AddSlide(null, i, false);
		}

		private void AddSlide(object oItem, int nIndex, bool bDataBind)
		{
			SlideTemplateContainer container = new SlideTemplateContainer(oItem, this, nIndex);
			if (m_itSlideTemplate != null)
				m_itSlideTemplate.InstantiateIn(container);
			Controls.Add(container);
			if (bDataBind)
				container.DataBind();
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
			if (Page == null || IsInDesignMode())
				return;
			Page.ClientScript.RegisterClientScriptResource(typeof(Rotator), c_sScriptResource);
			Page.ClientScript.RegisterStartupScript(typeof(Rotator), ClientID, string.Format(CultureInfo.InvariantCulture,
				"window._sf{0} = new SF_Rotator(\"{0}\", \"{1}\", \"{2}\", {3}, {4});\n",
				ClientID, RotationType, ScrollDirection, Interval, SlideCount), true);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
		}

		/// <summary>
		/// The slides: cells of one row (scrolling up or left) or rows of one cell each (scrolling
		/// down or right), or blocks of a slide show.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			bool bTable = RotationType != RotationType.SlideShow && !IsInDesignMode();
			bool bRow = ScrollDirection != ScrollDirection.Right && ScrollDirection != ScrollDirection.Down;
			if (bTable)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_Slides");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				if (bRow)
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			}
			base.RenderContents(writer);
			if (bTable)
			{
				if (bRow)
					writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}
		#endregion
	}
}

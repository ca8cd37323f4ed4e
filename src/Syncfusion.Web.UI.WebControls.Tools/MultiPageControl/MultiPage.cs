using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.MultiPageControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Pages of which one is shown at a time. The page shown is kept in a hidden field of the
	/// form, which the client object (or a tab strip bound to the multi-page) sets.
	/// </summary>
	[
	ToolboxData("<{0}:MultiPage runat=server></{0}:MultiPage>"),
	ParseChildren(false),
	PersistChildren(true),
	ControlBuilder(typeof(MultiPageControlBuilder)),
	Designer(typeof(MultiPageDesigner)),
	DefaultEvent("SelectedIndexChanged")
	]
	public class MultiPage : WebControl, INamingContainer, IPostBackDataHandler
	{
		private const string c_sScriptLink = "multipage.js";
		private const string c_sSelectedFieldSuffix = "_selected";
		private static readonly object s_evSelectedIndexChanged = new object();

		private MultiPageWebResourceManager m_wrmResources;

		public MultiPage() : base(HtmlTextWriterTag.Div)
		{
		}

		/// <summary>
		/// The pages.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ControlCollection Pages
		{
			get { return Controls; }
		}

		/// <summary>
		/// The index of the page shown.
		/// </summary>
		[Category("Behavior"), DefaultValue(0), Description("The index of the page shown.")]
		public int SelectedIndex
		{
			get { return (int)(ViewState["SelectedIndex"] ?? 0); }
			set { ViewState["SelectedIndex"] = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("User-specified ID of the client script object.")]
		public string ClientObjectId
		{
			get { return (string)(ViewState["ClientObjectId"] ?? ""); }
			set { ViewState["ClientObjectId"] = value; }
		}

		/// <summary>
		/// Raised on a post back that shows another page.
		/// </summary>
		public event EventHandler SelectedIndexChanged
		{
			add { Events.AddHandler(s_evSelectedIndexChanged, value); }
			remove { Events.RemoveHandler(s_evSelectedIndexChanged, value); }
		}

		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			EventHandler handler = (EventHandler)Events[s_evSelectedIndexChanged];
			if (handler != null)
				handler(this, e);
		}

		private MultiPageWebResourceManager WebResourceManager
		{
			get
			{
				if (m_wrmResources == null)
					m_wrmResources = new MultiPageWebResourceManager(this);
				return m_wrmResources;
			}
		}

		private string SelectedFieldName
		{
			get { return ClientID + c_sSelectedFieldSuffix; }
		}

		/// <summary>
		/// Only pages are taken from the markup.
		/// </summary>
		protected override void AddParsedSubObject(object obj)
		{
			if (!(obj is PageView))
				throw new HttpException("A MultiPage holds PageView controls only; it was given a " + obj.GetType().Name + ".");
			base.AddParsedSubObject(obj);
		}

		#region Post back
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			int nIndex;
			string sPosted = postCollection[SelectedFieldName];
			if (sPosted == null || !int.TryParse(sPosted, NumberStyles.Integer, CultureInfo.InvariantCulture, out nIndex) ||
				nIndex < 0 || nIndex >= Pages.Count || nIndex == SelectedIndex)
				return false;
			SelectedIndex = nIndex;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			OnSelectedIndexChanged(EventArgs.Empty);
		}
		#endregion

		#region Rendering
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (Page == null)
				return;
			Page.RegisterRequiresPostBack(this);
			WebResourceManager.RegisterScriptSet();
			WebResourceManager.RegisterClientScriptResource(c_sScriptLink, EResourceScope.Common);
			WebResourceManager.FlushRegistrationData();
			string sScriptObject = Utilities.IsStringEmpty(ClientObjectId) ? CommonClientScriptManager.BuildScriptObjectName(ClientID) : ClientObjectId;
			Page.ClientScript.RegisterStartupScript(typeof(MultiPage), ClientID,
				string.Format("window.{0} = new SF_MultiPage(\"{1}\", \"{2}\");\n", sScriptObject, ClientID, SelectedFieldName), true);
		}

		/// <summary>
		/// Every page, the one shown visible and the others hidden, and the field of the page
		/// shown.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			int nSelected = SelectedIndex;
			for (int i = 0; i < Pages.Count; i++)
			{
				PageView pvPage = Pages[i] as PageView;
				if (pvPage == null)
					continue;
				pvPage.Shown = i == nSelected;
				pvPage.RenderControl(writer);
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, SelectedFieldName);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, SelectedFieldName);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, nSelected.ToString(CultureInfo.InvariantCulture));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// The page shown, as the designer shows it.
		/// </summary>
		public void RenderDesignTimePage(HtmlTextWriter writer)
		{
			int nSelected = Math.Max(0, Math.Min(SelectedIndex, Pages.Count - 1));
			PageView pvPage = Pages[nSelected] as PageView;
			if (pvPage != null)
			{
				pvPage.Shown = true;
				pvPage.RenderControl(writer);
			}
		}
		#endregion
	}

	/// <summary>
	/// A page of a <see cref="MultiPage"/>.
	/// </summary>
	[ToolboxItem(false), ParseChildren(false), PersistChildren(true)]
	public class PageView : WebControl
	{
		public PageView() : base(HtmlTextWriterTag.Div)
		{
		}

		/// <summary>
		/// Whether the page is the one its multi-page shows.
		/// </summary>
		internal bool Shown { get; set; }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute("pageview", "true");
			if (!Shown)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}
	}
}

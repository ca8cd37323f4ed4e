using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// Used to render IToolBarRendering into HTML.
	/// </summary>
	public class HtmlRenderingManager:ToolBarRendererBase
	{
		/// <summary>
		/// The rendering function.
		/// </summary>
		/// <param name="hWriter">
		/// Used for rendering HTML output.
		/// </param>
		/// <param name="iToolbar">
		/// Implements HTML data structures needed for rendering as HTML.
		/// </param>
		public void Render(HtmlTextWriter hWriter, IToolBarRendering iToolbar)
		{
			//
			// Root element
			HtmlBlockElement htmlRootElement = new HtmlBlockElement();
			// set root element style classname
			HtmlGenericControlEx.SetClassName(htmlRootElement, iToolbar.ControlRootCSSClass);
			//
			SetSelectedItemIDAttribute(htmlRootElement, iToolbar);

			// initialize root element position, style, size
			MapRootElementStylesFromHostWebControl(iToolbar as WebControl, htmlRootElement);
			// Assumes the rendering target is a ToolBar; any other IToolBarRendering makes tb null
			// here.
			ToolBar tb = iToolbar as ToolBar;
			string sWidth = tb.Width.ToString();
			// An explicit width wins; otherwise a 1px width is used when width restriction is on,
			// presumably letting content set the real width.
			if(!Utilities.IsStringEmpty(sWidth))
				htmlRootElement.Style.Add("width",sWidth);
			else if(iToolbar.WidthRestrictionEnabled)
				htmlRootElement.Style.Add("width","1px");
			//
			//Store images in cache.
			StoreImages(iToolbar);

			//
			//Everything should be registered to the page
			ToolBarResourceManager RM = GetToolBarResourceManager(iToolbar as IToolBarServiceProvider);
			
			//Register scripts and styles only at run time
			if(!Utilities.IsDesignTime())
			{
				//
				//Register scripts
				RegisterToolBarConstructionCode(htmlRootElement, iToolbar);

				//
				// Render styles
                RenderStylesToPage(RM, iToolbar, htmlRootElement);
			}
 
			//
			// Render toolbar HTML content
			HtmlRendererFactory hrFactory = GetHtmlRendererFactory(iToolbar as ToolBar);

			// Layout is rendered after the run-time script and style elements are added, so those
			// come first in the root element.
			HtmlLayoutRendererBase hlLayout = hrFactory.GetLayout(iToolbar.Layout);
			hlLayout.Render(htmlRootElement, iToolbar);

			//
			// Render styles
			if(Utilities.IsDesignTime())
                RenderStylesToPage(RM, iToolbar, htmlRootElement);

			htmlRootElement.RenderControl(hWriter);
		}

		/// <summary>
		/// A function to do a “Prerender Pass”
		/// </summary>
		/// <param name="iToolbar">
		/// Implements HTML data structures needed for rendering as HTML.
		/// </param>
		///<remarks>
		/// Example of use:
		/// ToolBar.PreRender becomes →
		/// HtmlRenderingManager.PreRender(this) →
		/// PreRenderScriptsAndSetOnServer(this, ...) which does the RegisterScriptInitializationLine
		/// </remarks>
		public void PreRender(IToolBarRendering iToolbar)
		{
			// PreRender registers scripts and CSS links, then flushes, so registrations are
			// written before Render runs.
			ToolBarResourceManager RM = GetToolBarResourceManager(iToolbar as IToolBarServiceProvider);
			BuildScriptElements(RM);
			BuildCSSLinkElements(iToolbar);
			RM.FlushRegistrationData();
		}

		/// <summary>
		/// Construct link elements from file names given in iToolbar.CustomCSS.
		/// </summary>
		protected virtual void BuildCSSLinkElements(IToolBarRendering iToolbar)
		{
			string sCustomCSS = iToolbar.CustomCSS;
			if(!Utilities.IsStringEmpty(sCustomCSS))
			{
				// Empty entries from the split are skipped, so stray separators add no link
				// elements.
				string[] asFileNames = Utilities.SplitCustomCSSString(sCustomCSS);
				foreach(string sFileName in asFileNames)
				{
					if(Utilities.IsStringEmpty(sFileName))
						continue;

					HtmlLinkElement hleCSS = new HtmlLinkElement();
					hleCSS.HRef = sFileName;
					RegisterPageCSS(sFileName, hleCSS, iToolbar);
				}
			}
		}

		/// <summary>
		/// Registers a CSS element on the page once per CSS file.
		/// </summary>
		/// <param name="sCSSFileName">The CSS file name.</param>
		/// <param name="hcCtrl">The element whose HTML is registered.</param>
		protected void RegisterPageCSS(string sCSSFileName, HtmlControl hcCtrl, IToolBarRendering iToolbar)
		{
			ToolBarResourceManager RM = GetToolBarResourceManager(iToolbar as IToolBarServiceProvider);
			// We need absolute URL
			string sPrefixedCSSFileName = RM.GetResourcePath(EResourceFileType.Css, EResourceScope.Client, sCSSFileName);

			// If the same CSS not registered, add it to context
			IHTMLUniquePerPage iupCSSs = RM.PageCSSs;
			// Keyed by the absolute path, so two toolbars naming the same CSS file register it
			// only once per page.
			if(!iupCSSs.IsRegistered(sPrefixedCSSFileName))
			{
				string sCSSBody = Utilities.GetControlHtml(hcCtrl);
				iupCSSs.Register(sPrefixedCSSFileName, sCSSBody, EResourceScope.createUnique);
			}
		}

		/// <summary>
		/// Set SelectedItemID attribute for the control.
		/// </summary>
		/// <param name="ctrlParent">
		/// 	The web control which is tagret for the selected item ID.
		/// </param>
		/// <param name="iToolbar">
		/// 	The ToolBar (IToolbarRendering) instance for which the selected item ID is set.
		/// </param>
		protected void SetSelectedItemIDAttribute(HtmlControl ctrlParent, IToolBarRendering iToolbar)
		{
			ToolBarItem sel = iToolbar.SelectedItem;
			if(null != sel)
			{
				string sID = sel.ID;
				HtmlGenericControlEx.SetCustomAttribute(ctrlParent, "SelectedItemID", sID);
			}

			ToolBar tb = iToolbar as ToolBar;
			// Overwrites the name with UniqueID; MapRootElementStylesFromHostWebControl sets the
			// same name again later.
			HtmlGenericControlEx.SetName(ctrlParent,tb.UniqueID);
		}

		/// <summary>
		/// Registers the common scripts and the toolbar script.
		/// </summary>
		/// <param name="wrResourceManager"></param>
		protected void BuildScriptElements(WebResourceManager wrResourceManager)
		{
			wrResourceManager.RegisterStandardCommonScriptSet();
			wrResourceManager.RegisterClientScriptResource("toolbar.js", EResourceScope.Client);
		}
		

		/// <summary>
		/// Stores images from iToolbar in local cache.
		/// </summary>
		protected void StoreImages(IToolBarRendering iToolbar)
		{
			ToolBarResourceManager RM = GetToolBarResourceManager(iToolbar as IToolBarServiceProvider);

			// The chevron image is taken from the physical resource storage folder and stored in
			// the cache before the toolbar renders.
			string sImagesPathOnWebServer = Utilities.GetPhysicalResourceStoragePath(typeof(ToolBar));

			// copy down chevron image
			string[] asImagesPath = 
			{
				Utilities.CombineURLParts(sImagesPathOnWebServer, "down.gif"),
			};
			RM.SetResourceImageData(asImagesPath);

			// flush changes to cache
			RM.FlushRegistrationData();
		}

		/// <summary>
		/// Renders CSS styles for the control or item looks.
		/// </summary>
		protected void RenderStylesToPage(ToolBarResourceManager wrResourceManager, IToolBarRendering iToolbar,
			HtmlControl ctrlParent)
		{
			// At most one source applies: default CSS when CustomCSS is empty, custom file text
			// only at design time with CustomCSS set; at run time custom CSS goes through link
			// elements instead.
			string sCSSStyle = string.Empty;
			
			// if the control use default CSS, render default plus custom CSS
			if(UseDefaultCSS(iToolbar))
			{
				sCSSStyle = wrResourceManager.GetResourceBodyString(EResourceFileType.Css, EResourceScope.Client, "toolbar_default.css");
			}
			
			// Use custom CSS only
			if(UseCustomCSS(iToolbar))
			{
				// try to find CSS files in the document's directory
				// if the (design time) file can not be found, get it the standard way.
				ToolBar tb = iToolbar as ToolBar;
				Page pgCurrent = tb.Page;
				string[] asFileNames = Utilities.SplitCustomCSSString(iToolbar.CustomCSS);
				string sPath = Utilities.GetDocumentPathInDesignTime(pgCurrent);
				sCSSStyle = GetCustomCSSStylesText(sPath, asFileNames);
			}

			// if we have styles add them to page
			if(!Utilities.IsStringEmpty(sCSSStyle))
			{
				HtmlStyleElement hseStyle = new HtmlStyleElement();
				hseStyle.InnerHtml = sCSSStyle;
				ctrlParent.Controls.Add(hseStyle);
			}
		}

		/// <summary>
		/// Reads and joins the given files only at design time; at run time it always returns an
		/// empty string. Unreadable files are skipped.
		/// </summary>
		protected string GetCustomCSSStylesText(string sPath, string[] asFileNames)
		{
			string sResult = string.Empty;
			if(Utilities.IsDesignTime())
			{
				foreach(string sFileName in asFileNames)
				{
					SimpleWebFile swFile = new SimpleWebFile(sFileName, sPath);
					string sFileBody = string.Empty;
					if(swFile.Read(ref sFileBody))
					{
						sResult += sFileBody;
					}
				}
			}

			return sResult;
		}

		/// <summary>
		/// Registers client script fot toolbar initializtion.
		/// </summary>
		protected void RegisterToolBarConstructionCode(HtmlControl ctrlParent, IToolBarRendering iToolbar)
		{
			//
			//Register toolbar construction script line (Toolbar.js must be registered before)
			ToolBarClientScriptManager ctCSM = GetToolBarClientScriptManager(iToolbar as ToolBar);
			// The construction code comes first so the per-item registration calls below act on an
			// object that already exists.
			string sScript = ctCSM.ControlConstructionCode;
		
			string sScriptData = GetToolBarScriptData(iToolbar);

			if(!Utilities.IsStringEmpty(sScriptData))
				sScript += sScriptData;

			// if sScript not empty add new script element with sScript as body
			if(!Utilities.IsStringEmpty(sScript))
			{
				HtmlScriptElement hseScript = new HtmlScriptElement();
				hseScript.Code = sScript;
				ctrlParent.Controls.Add(hseScript);
			}
		}

		/// <summary>
		/// Builds one RegisterItem call per item, with a RegisterShortcut call before it when the
		/// item has a shortcut.
		/// </summary>
		protected string GetToolBarScriptData(IToolBarRendering iToolbar)
		{
			string sResult = string.Empty;
			
			ToolBarClientScriptManager ctCSM = GetToolBarClientScriptManager(iToolbar as ToolBar);
			string sControlScriptObjName = ctCSM.ScripObjectName;

			// scan items
			foreach(IToolBarItemRendering iItem in iToolbar.Items)
			{
				if(!Utilities.IsStringEmpty(iItem.KeyboardShortcut))
				{
					sResult += GetToolBarItemShortcut(sControlScriptObjName, iItem);
				}

				// Every item should be registered. It must be done because it gives 
				// us the ability to manupuilate Items throut scripts.
				sResult += GetToolBarItemRegistrationData(sControlScriptObjName, iItem);
			}

			return sResult;

		}

		protected string GetToolBarItemShortcut(string sScriptObjName, IToolBarItemRendering iItem)
		{
			// Shortcut and ID go into double-quoted script literals without escaping, so a quote
			// in either would break the generated script.
			string sScriptData = string.Format("{0}.RegisterShortcut(\"{1}\",\"{2}\");\n", sScriptObjName, iItem.KeyboardShortcut, iItem.ID);
			return sScriptData;
		}

		protected string GetToolBarItemRegistrationData(string sScriptObjName, IToolBarItemRendering iItem)
		{
			string sScriptData = string.Format("{0}.RegisterItem(\"{1}\");\n", sScriptObjName, iItem.ID);
			return sScriptData;
		}

		/// <summary>
		/// Maps the ID, name and position styles of a given WebControl to a given HTML element.
		/// </summary>
		protected void MapRootElementStylesFromHostWebControl(WebControl ctrlSource, HtmlControl hcElement)
		{
			// The root element takes the host control's ClientID so client script finds it by the
			// control's ID.
			hcElement.ID = ctrlSource.ClientID;
			HtmlGenericControlEx.SetName(hcElement, ctrlSource.UniqueID);
			// copy whatever style attribute the user has specified on his control
			// It's highly recommended only to move, position and set visibility
			// for the host control.
			CssStyleCollection clHost = ctrlSource.Style;
			CssStyleCollection clTarger = hcElement.Style;
			// Only position, top, left, visibility and z-index are copied from the host style; all
			// other host styles are dropped.
			CSSManager.CopyStylePosition(clHost, clTarger);
			CSSManager.CopyStyleTop(clHost, clTarger);
			CSSManager.CopyStyleLeft(clHost, clTarger);
			CSSManager.CopyStyleVisibility(clHost, clTarger);
			CSSManager.CopyStyleZIndex(clHost, clTarger);
		}

		#region methods gathered from ImageButton AffixCSSAssignment and AddStylesExpMenu

		/// <summary>
		/// Decides should it be rendered default.css file.
		/// </summary>
		private bool UseDefaultCSS(IToolBarRendering iToolbar)
		{
			bool b = Utilities.IsStringEmpty(iToolbar.CustomCSS);
			return b;
		}

		/// <summary>
		/// Decides should it be rendered custom CSS defined by user
		/// </summary>
		private bool UseCustomCSS(IToolBarRendering iToolbar)
		{
			bool b = !Utilities.IsStringEmpty(iToolbar.CustomCSS);
			// Custom CSS is inlined only in the designer; at run time it is served through links
			// built in BuildCSSLinkElements.
			return b && Utilities.IsDesignTime();
		}

		#endregion methods gathered from ImageButton AffixCSSAssignment and AddStylesExpMenu
		
	}
}

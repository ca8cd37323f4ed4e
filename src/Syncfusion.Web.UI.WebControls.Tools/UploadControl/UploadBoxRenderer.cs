/*
 * Builds the upload control's HTML at render time and registers its client scripts during
 * prerender. PreRender registers the script set through RegisterResources and BuildScriptElements.
 * It then walks up to the enclosing HtmlForm and switches it to a multipart POST. Render clears
 * the host's children and rebuilds them between a push and a pop of the host as the current
 * control. RenderUploadBox places either a direct file input (at design time or with
 * PostbackOnUpload) or an iframe, and wraps it in a text-box-and-Browse-button shell when auto
 * format or custom CSS applies. It then adds an optional Upload button and applies styles. The
 * script manager, resource manager and both contexts are created once in the constructor and
 * shared by every phase.
 */
using System;
using System.Web;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared;


namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	using PreRenderingContext = Syncfusion.Web.UI.WebControls.Shared.Common.PreRenderingContext;

	/// <summary>
	/// Implements the renderer class which handles rendering logic of the owner control -  standard user interface .
	/// Which handle interaction with <see cref="WebResourceManager"/> and <see cref="ClientScriptManager"/>
	/// to provide Accessory services.
	/// </summary>
	internal class UploadBoxRenderer : CommonRendererBase
	{
		/// <summary>
		/// Contains script string of UploadBox script.
		/// </summary>
		private const string c_sDefaultScriptUploadBoxLink = "uploadbox.js";

		#region constructors and fields

		private UploadBoxClientScriptManager m_csmScriptManager;
		private UploadWebResourceManager m_shWebResourceManager;
		private PreRenderingContext m_prcRenderingContext;
		private RenderingContext m_rcRenderingContext;
		
		/// <summary>
		/// Initializes a new instance of  UploadBoxRenderer
		/// which obtain reference of <see cref="ClientScriptManager"/> referenced by wndHostControl (which is <see  cref="UploadBox"/>.ClientScriptManager Property),
		/// and reference  of <see cref="WebResourceManager"/> referenced by wndHostControl (which is <see  cref="UploadBox"/>.WebResourceManager Property),
		/// and creates an instance of <see cref="RenderingContext"/> and  <see cref="PreRenderingContext"/>
		/// </summary>
		/// <param name="wndHostControl">It specify reference of <see cref="UploadBox"/> which is owner control of current Renderer</param>
		public UploadBoxRenderer(UploadBox wndHostControl)
			: base(wndHostControl)
		{
			// ClientObjectId becomes the script object name; the run-time Upload button later
			// calls UploadFile() on that name.
			m_csmScriptManager = new UploadBoxClientScriptManager(wndHostControl, wndHostControl.ClientObjectId);
			m_shWebResourceManager = new UploadWebResourceManager(wndHostControl);

			// Both contexts receive the WebResourceManager property, which reads
			// m_shWebResourceManager, so the resource manager must be assigned on the line above
			// or they would get null.
			m_rcRenderingContext = new RenderingContext(HostControl.Page, WebResourceManager);
			m_prcRenderingContext = new PreRenderingContext(HostControl.Page, WebResourceManager);
		}
		#endregion constructors and fields

		
		public UploadBoxClientScriptManager ScriptManager { get { return m_csmScriptManager; } }
		
		/// <summary>
		/// Gets reference of <see cref="WebResourceManager"/>
		/// Which is referenced by wndHostControl (which is most of time -  <see cref="UploadBox"/>) 
		/// at the point of  <see cref="UploadBoxRenderer"/> constructor invocation.
		/// </summary>
		/// 
		public UploadWebResourceManager WebResourceManager { get { return m_shWebResourceManager; } }

		/// <summary>
		/// Returns reference of the owner control - <see cref="UploadBox"/>
		/// </summary>
		public UploadBox HostControl
		{
			get
			{
				// The constructor only accepts an UploadBox, so for renderers built through it
				// this cast yields the same host.
				return base.HostControl as UploadBox;
			}
		}

		/// <summary>
		/// Gets the current RenderingContext, means  context that  uses with Render method,
		/// such as HttpResponse, HTML8ElementManager and UeelElementManger.
		/// </summary>
		public RenderingContext RenderingContext
		{
			get
			{
				return m_rcRenderingContext;
			}
		}

		/// <summary>
		/// Returns currently used PreRenderingContext context, 
		/// such as HttpResponse, HTML8ElementManager and UeelElementManger.
		/// </summary>
		public PreRenderingContext PreRenderingContext
		{
			get
			{
				return m_prcRenderingContext;
			}
		}
		
		#region Overriding Base Members

		/// <summary>
		/// It specify body element of <see cref="UploadBoxRenderer"/>in Pre Rendering phase
		/// </summary>
		/// <param name="prcContext"> a context that  used during pre rendering time</param>
		public override void PreRender(PreRenderingContext prcContext)
		{
			WebResourceManager wrmResourceManager = prcContext.WebResources;

			// RegisterResources takes the resource manager from prcContext, not this renderer's
			// own field.
			RegisterResources(prcContext);
			
			Control objParent = HostControl.Parent;

			// Climbs the Parent chain until the first HtmlForm or the root; with no form ancestor,
			// objForm stays null and the form is left as is.
			while (objParent != null && !(objParent is HtmlForm))
			{
				objParent = objParent.Parent;
			}
			HtmlForm objForm = objParent as HtmlForm;
			if (objForm != null)
			{
				// Browsers only send file contents in a form posted with multipart/form-data
				// encoding.
				objForm.Enctype = "multipart/form-data";
				objForm.Method = "Post";
			}
		}

        /// <summary>
        /// It specify body element of <see cref="UploadBoxRenderer"/>in Render phase
        /// </summary>
        /// <param name="rcContext"> a context that  used during render time</param>
		public override void Render(RenderingContext rcContext)
		{
			// RenderUploadBox rebuilds the whole child tree, so clearing first keeps a repeated
			// render from adding a second table.
			HostControl.Controls.Clear();


			rcContext.PushCurrentControl(HostControl);

			RenderUploadBox(rcContext);

			rcContext.PopCurrentControl();
		}

		#endregion



		internal bool UseDefaultCSS
		{
			get
			{
				// The value is fixed: this property always returns true.
				bool bUseDefaultCSS;
				bUseDefaultCSS = true;
				return bUseDefaultCSS;
			}
		}

		#region Rendering UploadBox

		private void RenderUploadBox(RenderingContext rcContext)
		{
			HtmlTableEx tblUploadBox = new HtmlTableEx();


			// The table is attached to the host before it is filled, so every element built below
			// ends up nested inside the host.
			HostControl.Controls.Add(tblUploadBox);

			tblUploadBox.CellSpacing = 3;
			// At design time the table takes the host's root styles, class and width, or 320px if
			// the width is unset. At run time it fills the host at 100% width and height, and the
			// host itself gets 320px further down when its width is unset.
			if (Utilities.IsDesignTime())
			{
				Utilities.MapRootControlStyles(HostControl, tblUploadBox);
				HtmlGenericControlEx.SetStyle(tblUploadBox, CSSStyle.WIDTH, (HostControl.Width.IsEmpty ? "320px" : HostControl.Width.ToString()));
				string sCssClass = HostControl.GetCssClass();
				if (!Utilities.IsStringEmpty(sCssClass))
				{
					HtmlGenericControlEx.SetClassName(tblUploadBox, sCssClass);
				}
			}
			else
				HtmlGenericControlEx.SetStyle(tblUploadBox, CSSStyle.WIDTH, "100%");

			if (!Utilities.IsDesignTime())
			{
				HtmlGenericControlEx.SetStyle(tblUploadBox, CSSStyle.HEIGHT, "100%");
			}

			HtmlTableRow trUploadBoxElements = new HtmlTableRow();
			HtmlGenericControlEx.SetStyle(trUploadBoxElements, CSSStyle.WIDTH, "100%");
			tblUploadBox.Controls.Add(trUploadBoxElements);

			HtmlTableCell tdUploadBoxElements = new HtmlTableCell();
			// For a host ID of "Upload1" the cell ID is "Upload1_td".
			tdUploadBoxElements.ID = HostControl.ID + "_td";

			HtmlGenericControlEx.SetStyle(tdUploadBoxElements, CSSStyle.WIDTH, "100%");
			trUploadBoxElements.Controls.Add(tdUploadBoxElements);

			HtmlControl htmlUploadElement = null;


			// A direct file input is rendered at design time or when PostbackOnUpload is set;
			// otherwise an iframe hosts the file selection.
			if (Utilities.IsDesignTime() || HostControl.PostbackOnUpload)
			{
				if (!Utilities.IsDesignTime())
				{
					// These three hidden inputs carry the deny-extension, allow-extension and size
					// filter values appended to their IDs after the host ID and a fixed marker.
					// For example, host "Upload1" with ExtensionsDeny ".exe" gives
					// "Upload1extdeny_filter.exe".
					HtmlInputHidden htmlFilterHidden = new HtmlInputHidden();
					htmlFilterHidden.ID = HostControl.ID + "extdeny_filter" + HostControl.ExtensionsDeny;
					tdUploadBoxElements.Controls.Add(htmlFilterHidden);

					HtmlInputHidden htmlFilterHidden2 = new HtmlInputHidden();
					htmlFilterHidden2.ID = HostControl.ID + "extallow_filter" + HostControl.ExtensionsAllow;
					htmlFilterHidden2.Value = "someallowvalue";
					tdUploadBoxElements.Controls.Add(htmlFilterHidden2);

                    HtmlInputHidden htmlFilterHidden3 = new HtmlInputHidden();
                    htmlFilterHidden3.ID = HostControl.ID + "size_filter" + HostControl.SizeFilter;
                    tdUploadBoxElements.Controls.Add(htmlFilterHidden3);
				}
				HtmlInputFile htmlFileElement = new HtmlInputFile();
				htmlFileElement.ID = "file_" + HostControl.ID;
				if (Utilities.IsDesignTime())
				{
					HtmlGenericControlEx.SetStyle(htmlFileElement, CSSStyle.WIDTH, "auto");
				}
				else
				{
					HtmlGenericControlEx.SetClassName(htmlFileElement, "UploadInputFile");
				}

				// In the custom-built layout the real input is taken out of the tab order and
				// wrapped in a div. That wrapper, not the input, is what later receives the
				// HiddenElement class.
				if (this.GetIsCustomBuiltUploadBox())
				{
					HtmlGenericControlEx.SetTabIndex(htmlFileElement, -1);
					HtmlBlockElement htmlFileControlWrapperElement = new HtmlBlockElement();
					htmlFileControlWrapperElement.Controls.Add(htmlFileElement);
					htmlUploadElement = htmlFileControlWrapperElement;
				}
				else
				{
					if (Utilities.IsDesignTime())
					{
						// Width is parsed by stripping "px"; a width set in another unit such
						// as "50%" or "10em" falls back to the 320px default.
						string sWidth = (this.HostControl.Width.IsEmpty ? "320px" : this.HostControl.Width.ToString());

						sWidth = sWidth.Replace("px", "");
						int nWidth;
						if (!int.TryParse(sWidth, out nWidth))
							nWidth = 320;

						// Worked example: the default "320px" parses to 320, giving Size (320 -
						// 190) / 6 + 1 = 22; widths under 184 give Size 0.
						if (nWidth < 184)
							htmlFileElement.Size = 0;
						else
						{
							int nSize = (nWidth - 190) / 6 + 1;

							htmlFileElement.Size = nSize;
						}
					}
					htmlUploadElement = htmlFileElement;
				}

			}
			else
			{
				// The iframe loads the page from HostControl.GetUrl() at full width, 24px high and
				// without scrolling.
				HtmlIFrameElement htmlUploadFrame = new HtmlIFrameElement();

				htmlUploadFrame.ID = HostControl.ID + "_frame";

				htmlUploadFrame.Src = HostControl.GetUrl();

				{
					HtmlGenericControlEx.SetStyle(htmlUploadFrame, CSSStyle.WIDTH, "100%");
					HtmlGenericControlEx.SetStyle(htmlUploadFrame, CSSStyle.HEIGHT, "24px");
				}

				HtmlGenericControlEx.SetCustomAttribute(htmlUploadFrame, "scrolling", "no");

				htmlUploadElement = htmlUploadFrame;
			}

			// The shell is a table with a read-only text field and a Browse button. At design time
			// only the shell is shown; at run time the real upload element is appended after it
			// and hidden by class.
			if (GetIsCustomBuiltUploadBox())
			{
				HtmlBlockElement htmlFileContainerDiv = new HtmlBlockElement();

				HtmlTableEx uploadContainerTbl = new HtmlTableEx();

				HtmlTableRow uploadContainerRow = new HtmlTableRow();

				HtmlTableCell uploadTextContainer = new HtmlTableCell();
				HtmlTableCell uploadButtonContainer = new HtmlTableCell();

				HtmlBlockElement htmlTextBoxDiv = new HtmlBlockElement();
				HtmlInputText htmlField = new HtmlInputText();
				HtmlInputButton htmlButton = new HtmlInputButton();

				uploadContainerTbl.ID = HostControl.ID + "_OverridenUploadContainer";

				HtmlGenericControlEx.SetClassName(htmlFileContainerDiv, "FileUploadContainer");
				HtmlGenericControlEx.SetClassName(uploadContainerTbl, "UploadContainerTable");
				HtmlGenericControlEx.SetClassName(uploadTextContainer, "UploadTextContainerCell");
				HtmlGenericControlEx.SetClassName(htmlTextBoxDiv, "UploadTextCont");
				HtmlGenericControlEx.SetClassName(uploadButtonContainer, "UploadButtonContainerCell");
				HtmlGenericControlEx.SetClassName(htmlField, "UploadText");
				HtmlGenericControlEx.SetClassName(htmlButton, "UploadButton");

				uploadContainerTbl.Rows.Add(uploadContainerRow);
				uploadContainerRow.Cells.Add(uploadTextContainer);
				uploadContainerRow.Cells.Add(uploadButtonContainer);

				
				uploadTextContainer.Controls.Add(htmlTextBoxDiv);

				htmlTextBoxDiv.Controls.Add(htmlField);
				
				uploadButtonContainer.Controls.Add(htmlButton);

				tdUploadBoxElements.Controls.Add(htmlFileContainerDiv);

				htmlFileContainerDiv.Controls.Add(uploadContainerTbl);

				// The readonly attribute keeps the user from typing a path into the visible field.
				HtmlGenericControlEx.SetCustomAttribute(htmlField, "readonly", "readonly");

				
				htmlButton.Value = "Browse";

				HtmlGenericControlEx.SetTabIndex(htmlButton, -1);
				if (!Utilities.IsDesignTime())
				{
					htmlFileContainerDiv.Controls.Add(htmlUploadElement);
				}

				// hiding actual file upload input control.
				string sClassName = HtmlGenericControlEx.GetClassName(htmlUploadElement);
				// A separating space is added only when a class already exists, so "" becomes
				// "HiddenElement" and "UploadInputFile" becomes "UploadInputFile HiddenElement".
				if (!Utilities.IsStringEmpty(sClassName))
				{
					sClassName += " ";
				}
				sClassName += "HiddenElement";
				HtmlGenericControlEx.SetClassName(htmlUploadElement, sClassName);
			}
			else
			{
				tdUploadBoxElements.Controls.Add(htmlUploadElement);
			}

			if (!Utilities.IsDesignTime())
			{
				// The 320px default is set on the host only at run time and only when no width was
				// given.
				if (HostControl.Width.IsEmpty)
				{
					HtmlGenericControlEx.SetStyle(HostControl, CSSStyle.WIDTH, "320px");
				}
			}

			if (HostControl.ShowSubmitButton)
			{ 
				HtmlTableCell tdButtonCell;

				tdButtonCell = new HtmlTableCell();
				trUploadBoxElements.Controls.Add(tdButtonCell);

				HtmlInputButton htmlButtonElement = null;


				// At design time or with PostbackOnUpload the button is a submit that posts the
				// whole form. Otherwise a plain button runs "{ScriptObjectName}.UploadFile()" on
				// click.
				if (Utilities.IsDesignTime() || HostControl.PostbackOnUpload)
				{
					htmlButtonElement = new HtmlInputButton("submit");
				}
				else
				{
					htmlButtonElement = new HtmlInputButton();
					string sOnClickSubmission = this.ScriptManager.ScriptObjectName + ".UploadFile()";
					HtmlGenericControlEx.SetOnClick(htmlButtonElement, sOnClickSubmission);
				}

				// IDs follow the host ID: "sbtn_" + ID for this button and "file_" + ID for the
				// file input.
				htmlButtonElement.ID = "sbtn_" + HostControl.ID;
				htmlButtonElement.Value = "Upload";
				HtmlGenericControlEx.SetClassName(htmlButtonElement, "UploadSubmitButton");

				tdButtonCell.Controls.Add(htmlButtonElement);
			}

			if (Utilities.IsDesignTime())
			{
				// At design time the styles are written onto the cell through the resource
				// manager; at run time they go through the rendering context. Both paths use
				// CustomCSS with the same default and base style sheets.
				RenderControlBuiltinStyle(HostControl, tdUploadBoxElements, rcContext.WebResources, HostControl.CustomCSS, "upload_default.css", "upload_base.css");
			}
			else
			{
				RenderStylesIntoControl(rcContext, HostControl.CustomCSS, "upload_default.css", "upload_base.css");
			}
		}

		private bool GetIsCustomBuiltUploadBox()
		{
			// This one test decides both the wrapping of the file input and whether the
			// text-box-and-button shell is built.
			bool bIsCustomBuiltUploadBox = (UseAutoFormat || !Utilities.IsStringEmpty(HostControl.CustomCSS));
			return bIsCustomBuiltUploadBox;

		}
		#endregion

		protected internal virtual void BuildScriptElements(UploadWebResourceManager shwrmResourceManager)
		{
            // The script-control base set and the standard common set are registered before
            // uploadbox.js, which is a local resource. The method is virtual, so a subclass can
            // change this set.
            shwrmResourceManager.RegisterScriptControlBaseScriptSet();
            shwrmResourceManager.RegisterStandardCommonScriptSet();
			shwrmResourceManager.RegisterClientScriptResource(c_sDefaultScriptUploadBoxLink, EResourceScope.Local);
		}


		internal void RegisterResources(PreRenderingContext prcContext)
		{
			UploadWebResourceManager wrmSHMenuResourceManager = prcContext.WebResources as UploadWebResourceManager;
			BuildScriptElements(wrmSHMenuResourceManager);
		}

		
	}
}

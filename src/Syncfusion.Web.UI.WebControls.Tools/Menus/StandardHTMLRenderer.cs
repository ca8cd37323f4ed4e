using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;

using ECSSStyle = Syncfusion.Web.UI.CSSManager.CSSStyle;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Standard HTML renderer for HTMLMenu control based on HTML 4 and CSS level 1, 2.
	///
	/// http://www.w3.org/TR/html4
	/// http://www.w3.org/TR/CSS2
	/// </summary>
	internal class StandardHTMLRenderer: HTMLRendererBase
	{
		/// <summary>
		/// Client GUI attribute name for expand behaviors filter.
		/// </summary>
		private const string c_sClientGUIAttribute_ExpandFilter			= "ExpandFilter";

		/// <summary>
		/// Client GUI attribute name for collapse behaviors filter.
		/// </summary>
		private const string c_sClientGUIAttribute_CollapseFilter		= "CollapseFilter";

		/// <summary>
		/// Item look custom attribute part name for images.
		/// </summary>
		private const string c_sItemLookAttributePart_Image				= "Img"; // LeftImg, RightImg
		
		/// <summary>
		/// Item look custom attribute part name for CSS class.
		/// </summary>
		private const string c_sItemLookAttributePart_Class				= "Class"; // ImgClass, TextClass

		/// <summary>
		/// Default constructor for <see cref="StandardHTMLRenderer"/> class.
		/// </summary>
		public StandardHTMLRenderer(Menu mHost): base(mHost) 
		{
		}

		#region Implementation of ABSTRACT METHODS [from HTMLRendererBase]

		protected override ClientIDManagerBase CreateClientIDManager(string sRootElID, string sRootElClientID, string sRootUniqueClientID)
		{
			return new ClientIDManager(sRootElID, sRootElClientID, sRootUniqueClientID);
		}

		protected override void BuildCSSLinkElements(PreRenderingContext prcContext)
		{
			base.BuildCSSLinkElements(prcContext);
		}

		protected override void BuildSingleRootPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			// do nothing, used by top-level after processing
		}

		protected override void BuildSingleSubPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			// if TemplateControl is != null then use templates

			TemplateControl tcControl = GetTemplateControlForItem(iPanelItemData);
			if (tcControl != null)
			{
				BuildSingleSubPanelTemplatedItemInternal(rcContext,
					iPanelItemData, iPanelItemRendering, tcControl);
			}
			else
			{
				BuildSingleSubPanelItemInternal(rcContext,
					iPanelItemData, iPanelItemRendering);
			}
		}

		private void BuildSingleSubPanelItemInternal(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			// build regular items for submenu with image and text parts

			StandardPanelItemControlParts			pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			HtmlControl			hcBack					= rcContext.CurrentControl;
			HtmlTable			hcHorzTableCtrl			= new HtmlTableEx();
			HtmlTableRow		hcHorzTableRow			= new HtmlTableRow();
			hcHorzTableCtrl.Rows.Add(hcHorzTableRow);
			hcBack.Controls.Add(hcHorzTableCtrl);

			// the table below is used to create cells for submenu item parts (image, text)
			// cells -> because we will use this layout and need to access directly cell NoWrap property
			HtmlTableCell		hcImageCell				= new HtmlTableCell();
			HtmlGenericControlEx.SetClassName(hcImageCell, StandardCSSManager.GetImageCellCSSClass());
			hcImageCell.NoWrap = true;

			HtmlTableCell		hcTextCell			= new HtmlTableCell();
			HtmlGenericControlEx.SetClassName(hcTextCell, StandardCSSManager.GetTextCellCSSClass());
			hcTextCell.NoWrap = true;
			SetHtmlControlWidth100Percent(hcTextCell);

			HtmlTableCell		hcArrowCell				= new HtmlTableCell();
			HtmlGenericControlEx.SetClassName(hcArrowCell, StandardCSSManager.GetArrowCellCSSClass());
			hcArrowCell.NoWrap = true;

			// Separators get an image cell and a text cell only, with no arrow cell. The arrow
			// cell is still stored in the parts and given an ID below, but it is never added to
			// the row.
			bool bIsSeparator = (EMenuItemClass.Separator == iPanelItemData.GetItemClass());
			if (bIsSeparator)
			{

				// -- structures for a separator item are different

				// create - using HtmlTable
				// -- >
				// contains items
				//		<div>	// for image
				//			<div></div> - spacer-image
				//		</div>
				//		<div>	// for text
				//			<div></div> - separator-image
				//		</div>

				HtmlBlockElement		hcImageContainer		= new HtmlBlockElement();
				HtmlGenericControlEx.SetClassName(hcImageContainer, StandardCSSManager.GetImageContainerCSSClass());

				HtmlBlockElement		hcTextContainer			= new HtmlBlockElement();
				HtmlGenericControlEx.SetClassName(hcTextContainer, StandardCSSManager.GetTextContainerCSSClass());

				
				HtmlBlockElement		hcSpacerImage			= new HtmlBlockElement();
				// The non-breaking space keeps the empty div from collapsing, so the separator
				// image has height.
				hcSpacerImage.InnerHtml		= GetNonBrakingSpaceText();
				// The spacer div is stored as hcImage, so look styling sizes it like a real item
				// image.
				pPanelItemControlParts.hcImage					= hcSpacerImage;
				

				HtmlBlockElement		hcSeparatorImage		= new HtmlBlockElement();
				hcSeparatorImage.InnerHtml	= GetNonBrakingSpaceText();
				HtmlGenericControlEx.SetClassName(hcSeparatorImage, StandardCSSManager.GetSeparatorImageCSSClass());

				hcImageContainer.Controls.Add(hcSpacerImage);
				hcTextContainer.Controls.Add(hcSeparatorImage);

				hcImageCell.Controls.Add(hcImageContainer);
				hcTextCell.Controls.Add(hcTextContainer);

				hcHorzTableRow.Cells.Add(hcImageCell);
				hcHorzTableRow.Cells.Add(hcTextCell);

				pPanelItemControlParts.hcImageContainer			= hcImageContainer;
				pPanelItemControlParts.hcTextContainer			= hcTextContainer;
			}
			else
			{

				// -- structure - not a separator

				// >
				//	<td> - image
				//		<div>
				//			<img />
				//		</div>
				//	</td>
				//	<td> - text
				//		optional <table><tr><td>Text</td><td>Shortcut</td></tr></table>
				//	</td>
				//	<td> - arrow
				//		<div>
				//			<img />
				//		</div>
				//	</td>

				// Image Part
				rcContext.PushCurrentControl(hcImageCell);
					BuildSingleSubPanelItemImagePart(rcContext, iPanelItemData, iPanelItemRendering);
				rcContext.PopCurrentControl();

				// Text Part
				rcContext.PushCurrentControl(hcTextCell);
					BuildSingleSubPanelItemTextPart(rcContext, iPanelItemData, iPanelItemRendering);
				rcContext.PopCurrentControl();

				// Arrow Part
				rcContext.PushCurrentControl(hcArrowCell);
					BuildSingleSubPanelItemArrowPart(rcContext, iPanelItemData, iPanelItemRendering);
				rcContext.PopCurrentControl();

				// Cells are added after they are filled, in image, text, arrow order. The client
				// expects this column order.
				hcHorzTableRow.Cells.Add(hcImageCell);
				hcHorzTableRow.Cells.Add(hcTextCell);
				hcHorzTableRow.Cells.Add(hcArrowCell);
			}

            pPanelItemControlParts.hcItem                   = hcBack;
			pPanelItemControlParts.hcImageCell				= hcImageCell;
			pPanelItemControlParts.hcTextCell				= hcTextCell;
			pPanelItemControlParts.hcArrowCell				= hcArrowCell;

			// set IDs for important elements according to ClientIDManager conventions
			SetupSinglePanelItemPartIDs(rcContext, iPanelItemData); // set IDs now - after id manager individual id was already set
		}

		/// <summary>
		/// Builds a templated submenu item.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="iPanelItemData"></param>
		/// <param name="iPanelItemRendering"></param>
		/// <param name="tcControl"></param>
		private void BuildSingleSubPanelTemplatedItemInternal(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering, TemplateControl tcControl)
		{
			// build templated item - different actions needed for different
			// areas fill cases - populate

			StandardPanelItemControlParts			pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			HtmlControl			hcHost					= rcContext.CurrentControl;

			ETemplateAreaFill		teafAreaFill			= iPanelItemData.GetTemplateAreaFill();

			// Whole-item templates take the item host directly and build no parts and no part IDs.
			// Text-area templates keep the image cell but have no arrow cell. Other fill values
			// render nothing here.
			if (ETemplateAreaFill.WholeItemArea == teafAreaFill)
			{
				// NO PART off IN TEMPLATES USED
				BuildSingleSubPanelItemTemplatePart(rcContext,
					iPanelItemData, iPanelItemRendering, hcHost, tcControl);
			}
			else if (ETemplateAreaFill.TextBlockArea == teafAreaFill)
			{
				// TEMPLATE FOR TEXT PART USED
				// STRUCTURE

				HtmlTable			hcHorzTableCtrl			= new HtmlTableEx();
				HtmlTableRow		hcHorzTableRow			= new HtmlTableRow();

				HtmlTableCell		hcImageCell			= new HtmlTableCell();
				HtmlGenericControlEx.SetClassName(hcImageCell, StandardCSSManager.GetImageCellCSSClass());
				hcImageCell.NoWrap = true;

				HtmlTableCell		hcTextCell			= new HtmlTableCell();
				HtmlGenericControlEx.SetClassName(hcTextCell, StandardCSSManager.GetTextCellCSSClass());
				hcTextCell.NoWrap = true;
				SetHtmlControlWidth100Percent(hcTextCell);

				// Image Part
				rcContext.PushCurrentControl(hcImageCell);
					BuildSingleSubPanelItemImagePart(rcContext, iPanelItemData, iPanelItemRendering);
				rcContext.PopCurrentControl();

				BuildSingleSubPanelItemTemplatePart(rcContext,
					iPanelItemData, iPanelItemRendering, hcTextCell, tcControl);

				hcHorzTableRow.Cells.Add(hcImageCell);
				hcHorzTableRow.Cells.Add(hcTextCell);

				hcHorzTableCtrl.Rows.Add(hcHorzTableRow);

				hcHost.Controls.Add(hcHorzTableCtrl);

				pPanelItemControlParts.hcItem					= hcHost;
				pPanelItemControlParts.hcImageCell				= hcImageCell;
				pPanelItemControlParts.hcTextCell				= hcTextCell;

				// set IDs for important elements according to ClientIDManager conventions
				SetupSinglePanelItemPartIDs(rcContext, iPanelItemData); // set IDs now - after id manager individual id was already set
			}
		}

		private void BuildSingleSubPanelItemImagePart(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			PanelBase			pbPanel							= iPanelItemData.HostPanel as PanelBase;

            HtmlBlockElement    hcContainerCtrl                 = new HtmlBlockElement();
			HtmlGenericControlEx.SetClassName(hcContainerCtrl, StandardCSSManager.GetImageContainerCSSClass());

			IStandardPanelItemRenderingData	ipirItemRendering	= iPanelItemRendering as IStandardPanelItemRenderingData;

			// create img element
			HtmlImage			hcImage					= new HtmlImage();
			bool				bImgSet					= false;

			// A checked item's check image is written first. If the item also has its own image,
			// that image then overwrites both src and the default-state attribute.
			if (iPanelItemData.GetChecked())
			{
				string		sImageCheck					= string.Empty;

				// Default check images come from embedded menu resources. Custom ones come from
				// the item's rendering data path.
				if (pbPanel.IsDefaultCheckImage)
				{
					sImageCheck						= rcContext.WebResources.GetWebResourceUrl(
						EResourceFileType.Image, EResourceScope.Menu, pbPanel.ImageCheck);
				}
				else
				{
					sImageCheck						= iPanelItemRendering.ImageCheckPath;
				}

				hcImage.Src						= sImageCheck;

				string		sImageAttributeName		= c_sItemLookAttributePart_Image + 
					GetStateAttributePart(EMenuItemState.Default);

				HtmlGenericControlEx.SetCustomAttribute(hcImage, 
					sImageAttributeName, sImageCheck); // ids set later
				
				ScriptManager.SetupImageRegistration(sImageCheck);

				bImgSet							= true;
			}

			// This cast is not null-checked, so the rendering data must implement
			// IStandardPanelItemRenderingData.
			if (ipirItemRendering.HasImage)
			{
				string		sImagePath				= ipirItemRendering.ImageFullPath;
				string		sImagePathHover			= ipirItemRendering.ImageHoverFullPath;

				if (false == Utilities.IsStringEmpty(sImagePath))
				{
					hcImage.Src						= sImagePath;

					string		sImageAttributeName	= c_sItemLookAttributePart_Image + 
						GetStateAttributePart(EMenuItemState.Default);

					HtmlGenericControlEx.SetCustomAttribute(hcImage, 
						sImageAttributeName, sImagePath); // ids set later
					
					ScriptManager.SetupImageRegistration(sImagePath);

					bImgSet							= true;
				}

				// A hover image is only written as a custom attribute, never as src. It works even
				// when no default image is set, but the element then stays hidden until the client
				// switches it.
				if (false == Utilities.IsStringEmpty(sImagePathHover))
				{
					string		sImageAttributeName	= c_sItemLookAttributePart_Image + 
						GetStateAttributePart(EMenuItemState.Hover);

					HtmlGenericControlEx.SetCustomAttribute(hcImage, 
						sImageAttributeName, sImagePathHover); // ids set later
					
					ScriptManager.SetupImageRegistration(sImagePathHover);
				}
			}

			// The img element is always emitted so the client and later item looks can fill it in.
			// When no image is set it is hidden, not removed.
			if (false == bImgSet)
			{
				StandardCSSManager.SetStyleVisibilityOn(hcImage, false);
			}

			HtmlGenericControlEx.SetClassName(hcImage, StandardCSSManager.GetImageCSSClass());

			StandardPanelItemControlParts		pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			pPanelItemControlParts.hcImageContainer				= hcContainerCtrl;
			pPanelItemControlParts.hcImage						= hcImage;

			hcContainerCtrl.Controls.Add(hcImage);
			rcContext.CurrentControl.Controls.Add(hcContainerCtrl);
		}

		private void BuildSingleSubPanelItemTextPart(RenderingContext rcContext,
			IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			string				sText					= iPanelItemData.GetText();
			string				sShortcutKey			= iPanelItemData.GetKeyboardShortcut();

			bool				bHasText				= false == Utilities.IsStringEmpty(sText);
			bool				bHasShortcutKey			= false == Utilities.IsStringEmpty(sShortcutKey);

			// With neither text nor shortcut, nothing is added. The text cell stays empty, and
			// hcTextContainer keeps whatever value it had before.
			if (bHasText || bHasShortcutKey)
			{
				// outer container - but why table for text, 
				// this will allow consistency with image and
				// text parts alignment - CSS issue - vertical
				HtmlTableEx		hcTextContainerCtrl			= new HtmlTableEx();
				HtmlGenericControlEx.SetClassName(hcTextContainerCtrl, StandardCSSManager.GetTextContainerCSSClass());

				HtmlTableRow	hcTextHorzRow				= new HtmlTableRow();
				HtmlTableCell	hcTextCell					= new HtmlTableCell();
				HtmlTableCell	hcShortcutCell				= null;
				
				hcTextCell.NoWrap							= true;
				SetHtmlControlWidth100Percent(hcTextCell);

				if (bHasText)
				{
					hcTextCell.InnerHtml					= GetItemTextHtml(sText);
				}

				if (bHasShortcutKey)
				{
					hcShortcutCell							= new HtmlTableCell();
					hcShortcutCell.NoWrap					= true;
					hcShortcutCell.InnerHtml				= sShortcutKey;

					// The left padding comes from the menu-wide shortcut indent and spaces the
					// shortcut away from the text.
					Unit		uiIndent					= MenuRenderingData.GetShortcutIndent();

					StandardCSSManager.SetStyle(hcShortcutCell, ECSSStyle.PaddingLeft,
						Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.ConvertUnitToString(ref uiIndent));
				}

				hcTextContainerCtrl.Rows.Add(hcTextHorzRow);
				
				// hcTextCell is always non-null here, so the text cell is always added, even when
				// there is only a shortcut. This keeps the shortcut in the second column.
				if (null != hcTextCell)
				{
					hcTextHorzRow.Cells.Add(hcTextCell);
				}

				if (null != hcShortcutCell)
				{
					hcTextHorzRow.Cells.Add(hcShortcutCell);
				}

				StandardPanelItemControlParts		pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
				pPanelItemControlParts.hcTextContainer	= hcTextContainerCtrl;
				
				rcContext.CurrentControl.Controls.Add(hcTextContainerCtrl);
			}
		}

		private void BuildSingleSubPanelItemArrowPart(RenderingContext rcContext, 
			IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			PanelBase				pbPanel					= iPanelItemData.HostPanel as PanelBase;

			// container
			HtmlBlockElement		hcContainerCtrl			= new HtmlBlockElement();
			HtmlGenericControlEx.SetClassName(hcContainerCtrl, StandardCSSManager.GetArrowContainerCSSClass());

			// image

			// create img element
			HtmlImage				hcImage					= new HtmlImage();
			string					sImagePath				= string.Empty;
			string					sImageAttributeName		= string.Empty;

			// The arrow img is always created and kept in the parts so IDs and look classes can
			// target it. When no arrow is needed it is only hidden.
			if (IsArrowImageNeeded(rcContext, iPanelItemData))
			{
				// if to be displayed - set immediately
				sImagePath									= string.Empty;
				if (pbPanel.IsDefaultArrowImage)
				{
					sImagePath								= rcContext.WebResources.GetWebResourceUrl(
						EResourceFileType.Image, EResourceScope.Menu, pbPanel.ImageArrow);
					// The default arrow gets src only, with no default-state custom attribute,
					// unlike a custom arrow path.
					hcImage.Src								= sImagePath;
				}
				else
				{
					sImagePath								= iPanelItemRendering.ImageArrowPath;

					if (false == Utilities.IsStringEmpty(sImagePath))
					{
						hcImage.Src							= sImagePath;
						sImageAttributeName					= c_sItemLookAttributePart_Image + 
							GetStateAttributePart(EMenuItemState.Default);

						HtmlGenericControlEx.SetCustomAttribute(hcImage, 
							sImageAttributeName, sImagePath); // ids set later
					}
					else
					{
						StandardCSSManager.SetStyleVisibilityOn(hcImage, false);
					}
				}

				// This registers the arrow image even when the custom path is empty. That path
				// only exists when an arrow is needed.
				ScriptManager.SetupImageRegistration(sImagePath);
			}
			else
			{
				StandardCSSManager.SetStyleVisibilityOn(hcImage, false);
			}

			// set CSS class
			HtmlGenericControlEx.SetClassName(hcImage, StandardCSSManager.GetArrowImageCSSClass());

			StandardPanelItemControlParts		pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			pPanelItemControlParts.hcArrowContainer				= hcContainerCtrl;
			pPanelItemControlParts.hcArrow						= hcImage;

			hcContainerCtrl.Controls.Add(hcImage);

			// now add to parent - the submenu item hook
			rcContext.CurrentControl.Controls.Add(hcContainerCtrl);
		}

		private void BuildSingleSubPanelItemTemplatePart(RenderingContext rcContext,
			IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering, HtmlControl hcParent, TemplateControl tcControl)
		{
			// This assumes the item data is a MenuItem hosted by a Menu. Any other type fails with
			// a null dereference.
			MenuItem mnuMenuItem                    = iPanelItemData as MenuItem;
            Menu     mnuMenu                        = mnuMenuItem.Host.GetService(typeof(WebControl)) as Syncfusion.Web.UI.WebControls.Tools.Menus.Menu;
			
			// find container
			// generated by HtmlRendererBase - RenderAndHookTemplatedPanelItem()
			string                       sContainerUniqueID           = mnuMenuItem.UniqueID + 
				"_" + mnuMenuItem.TemplateID;
			MenuItemTemplateContainer    tcContainer                  = mnuMenu.FindMenuItemTemplateContainer(sContainerUniqueID);

			// If no container is found, nothing is added and the area stays empty.
			if (tcContainer != null)
			{
                // set proper ID here - NOTE: can't do before because WebControls.CreateControl
                // set UniqueID which is invariant when it is located within other naming containers
                string       sContainerUniqueID_Curr              = tcContainer.UniqueID;
                // Remove current NamingContainer IDs, build ID to column
                int          iUniqueIDIndex                       = sContainerUniqueID_Curr.LastIndexOf(mnuMenu.IDSeparator);
				string       sContainerHostID                     = sContainerUniqueID_Curr.Substring(iUniqueIDIndex + 1);

                tcContainer.ID               = sContainerHostID;

				hcParent.Controls.Add(tcContainer);
			}
		}

		/// <summary>
		/// Initializes <see cref="StandardPanelItemControlParts"/> instance with HtmlControl type parameter.
		/// </summary>
		/// <param name="hcpanelItem"></param>
		/// <returns></returns>
		protected override IPanelItemStructure InitPanelItemStructure(HtmlControl hcpanelItem)
		{
			StandardPanelItemControlParts	strSwp		= new StandardPanelItemControlParts();
			strSwp.hcItem								= hcpanelItem;
			return strSwp;
		}

		/// <summary>
		/// Setup HTMLMenu panel item for item look.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="iPanelItemData"></param>
		/// <param name="iPanelItemRenderingData"></param>
		/// <param name="pbPanel"></param>
		protected override void SetupItemLookInternal(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRenderingData, PanelBase pbPanel)
		{
			IStandardPanelItemRenderingData	ipirItemRendering		= iPanelItemRenderingData as IStandardPanelItemRenderingData;
			if (null != ipirItemRendering)
			{
				// Disabled items use the combined disabled look instead of the normal combined
				// look. A look that is null or not enabled leaves the item unstyled.
				ItemLook	ilLook				= (iPanelItemData.GetDisabled()) ? 
					(ipirItemRendering.CombinedLookDisabled) :
					(ipirItemRendering.CombinedLook);

				if ((null != ilLook) && ilLook.Enabled)
				{
					PanelItemControlParts	picpControlParts		= rcContext.CurrentPanelItemStructure as PanelItemControlParts;

					SetupItemLookAttributes(rcContext, picpControlParts, iPanelItemData, pbPanel, ilLook);
				}
			}
		}

		/// <summary>
		/// Sets the specified item look.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="picpControlParts"></param>
		/// <param name="iPanelItemData"></param>
		/// <param name="pbPanel"></param>
		/// <param name="ilLook"></param>
		protected override void SetupItemLookAttributes(RenderingContext rcContext,
			PanelItemControlParts picpControlParts, IPanelItemGenericData iPanelItemData,
			PanelBase pbPanel, ItemLook ilLook)
		{
			// NOTE: working for parts - image, text, arrow, item...
			if ((null != ilLook) && ilLook.Enabled)
			{
				StandardPanelItemControlParts		strPart			= picpControlParts as StandardPanelItemControlParts;

				// VALIDITY CHECK
				bool								bRootLook		= (null == iPanelItemData);
				// A null item means the look belongs to the root, and the root is never treated as
				// a separator.
				bool								bSeparator		= ((false == bRootLook) &&
					EMenuItemClass.Separator == iPanelItemData.GetItemClass());
				
				// 1. SET PARTS CSS STYLE

				// still using HTMLDIV for text - can't use standard <td>
				// HtmlTableCell			HTMLDIV - sets the DIV columns width....
				HtmlControl						hcText			= strPart.hcTextContainer;

				// Each part may be null. A separator has no arrow parts, and a text-area template
				// has no arrow cell, so every part is checked before styling.
				if (null != hcText)
				{
					StandardCSSManager.SetStyle(hcText, 
						ECSSStyle.PaddingLeft, ilLook.TextPaddingLeft.ToString());

					StandardCSSManager.SetStyle(hcText,
						ECSSStyle.PaddingRight, ilLook.TextPaddingRight.ToString());

					StandardCSSManager.SetStyle(hcText,
						ECSSStyle.PaddingTop, ilLook.TextPaddingTop.ToString());

					StandardCSSManager.SetStyle(hcText,
						ECSSStyle.PaddingBottom, ilLook.TextPaddingBottom.ToString());
				}

				HtmlControl						hcImage			= strPart.hcImage;
				if (null != hcImage)
				{
					StandardCSSManager.SetStyle(hcImage,
						ECSSStyle.Height, ilLook.LeftImageHeight.ToString());

					StandardCSSManager.SetStyle(hcImage,
						ECSSStyle.Width, ilLook.LeftImageWidth.ToString());
				}

				HtmlControl						hcArrow			= strPart.hcArrow;
				if (null != hcArrow)
				{
					StandardCSSManager.SetStyle(hcArrow,
						ECSSStyle.Height, ilLook.RightImageHeight.ToString());

					StandardCSSManager.SetStyle(hcArrow,
						ECSSStyle.Width, ilLook.RightImageWidth.ToString());
				}

				// 2. SET PARTS CSS CLASSES
				ItemLookStateData[]		ilsdStates			= 
					new ItemLookStateData[]
				{
					ilLook.StateDataDefault,
					ilLook.StateDataHover,
					ilLook.StateDataActive,
					ilLook.StateDataExpanded
				};

				EMenuItemState[]		emisStates			= 
					new EMenuItemState[]
				{
					EMenuItemState.Default,
					EMenuItemState.Hover,
					EMenuItemState.Active,
					EMenuItemState.Expanded
				};

				// external data necessary
				IPanelRenderingData		iPanelRenderingData	= pbPanel;
				string					sImagePathRoot		= iPanelRenderingData.GetImagePathRoot();
				bool					bArrowImageNeeded	= 
					((null != iPanelItemData) && IsArrowImageNeeded(rcContext, iPanelItemData));
				
				// ilsdStateDefault is read without a null check in the comparisons below. That
				// only holds if StateDataDefault is set, or if every state is null.
				ItemLookStateData		ilsdStateDefault	= ilsdStates[0];

				for (int i = 0; i < ilsdStates.Length; ++i)
				{
					ItemLookStateData	ilsdStateData			= ilsdStates[i];
					if (null != ilsdStateData)
					{
						// Index 0 is the default state. Only that state writes the real src or
						// class; the other states only write the custom attributes the client
						// reads on hover, press or expand.
						bool			bStateDefault			= (0 == i);
						EMenuItemState	emisState				= emisStates[i];
						string			sStateClassAttrPartPart			= GetStateAttributePart(emisState);

						string			sImageAttrNamePart		= c_sItemLookAttributePart_Image +
							sStateClassAttrPartPart;

						if (false == bSeparator)
						{
							// set or remove images for image and arrow
							if (null != hcImage)
							{ 
								string		sImgValue			= HtmlGenericControlEx.GetCustomAttribute(
									hcImage, sImageAttrNamePart);

								// For the root look, an image attribute is written only when the
								// URL resolves to something non-empty. Items take the look only
								// where the image part has no attribute for this state yet, so
								// item-specific images set in BuildSingleSubPanelItemImagePart win
								// over the look.
								if (bRootLook)
								{
									// A non-default state is written only when its URL differs
									// from the default state's. An identical value would only
									// repeat the default attribute, so the client keeps using the
									// default one.
									if (bStateDefault || 
										(ilsdStateDefault.LeftImageURL != ilsdStateData.LeftImageURL))
									{
										// empty/null value remove default item look
										string		sImage			= Utilities.MakeImageURL(
											sImagePathRoot, ilsdStateData.LeftImageURL);

										if (false == Utilities.IsStringEmpty(sImage))
										{
											SetItemImageSrcAttribute(hcImage, sImageAttrNamePart,
												sImage, bStateDefault);
										}
									}
								}
								else if (Utilities.IsStringEmpty(sImgValue))
								{
									// if both null or empty return
									// if none then the item will use a default item!!

									// empty/null value remove default item image
									if (bStateDefault || 
										(ilsdStateDefault.LeftImageURL != ilsdStateData.LeftImageURL))
									{
										string		sImage			= Utilities.MakeImageURL(
											sImagePathRoot, ilsdStateData.LeftImageURL);

										// replace - set this look for this state
										SetItemImageSrcAttribute(hcImage, sImageAttrNamePart,
											sImage, bStateDefault);
									}
								}
								// else leave empty value for the image - default menu image will be used
							}
	
							if (null != hcArrow)
							{
								if (bArrowImageNeeded)
								{
									if (bStateDefault || 
										(ilsdStateDefault.RightImageURL != ilsdStateData.RightImageURL))
									{
										// empty/null value remove default item look
										string		sImage			= Utilities.MakeImageURL(
											sImagePathRoot, ilsdStateData.RightImageURL);

										if (false == Utilities.IsStringEmpty(sImage))
										{
											SetItemImageSrcAttribute(hcArrow, sImageAttrNamePart,
												sImage, bStateDefault);
										}
									}
								}
							}
						}

						string			sClassAttrName			= 
							c_sItemLookAttributePart_Class + sStateClassAttrPartPart;

						// combine default look with current look
						if (bStateDefault ||
							(ilsdStateDefault.ItemCSSClass != ilsdStateData.ItemCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcItem, sClassAttrName,
								ilsdStateData.ItemCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.LeftImageCellCSSClass != ilsdStateData.LeftImageCellCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcImageCell, sClassAttrName,
								ilsdStateData.LeftImageCellCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.TextCellCSSClass != ilsdStateData.TextCellCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcTextCell, sClassAttrName,
								ilsdStateData.TextCellCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.RightImageCellCSSClass != ilsdStateData.RightImageCellCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcArrowCell, sClassAttrName,
								ilsdStateData.RightImageCellCSSClass, bStateDefault);
						}

						if (bStateDefault || 
							(ilsdStateDefault.LeftImageContainerCSSClass != ilsdStateData.LeftImageContainerCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcImageContainer, sClassAttrName,
								ilsdStateData.LeftImageContainerCSSClass, bStateDefault);
						}
						
						if (bStateDefault ||
							(ilsdStateDefault.TextContainerCSSClass != ilsdStateData.TextContainerCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcTextContainer, sClassAttrName,
								ilsdStateData.TextContainerCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.RightImageContainerCSSClass != ilsdStateData.RightImageContainerCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcArrowContainer, sClassAttrName,
								ilsdStateData.RightImageContainerCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.LeftImageCSSClass != ilsdStateData.LeftImageCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcImage, sClassAttrName,
								ilsdStateData.LeftImageCSSClass, bStateDefault);
						}

						if (bStateDefault ||
							(ilsdStateDefault.RightImageCSSClass != ilsdStateData.RightImageCSSClass))
						{
							SetItemPartClassAttribute(strPart.hcArrow, sClassAttrName,
								ilsdStateData.RightImageCSSClass, bStateDefault);
						}

						// Separators get only the default state's classes. Returning after the
						// first non-null state skips the hover, active and expanded attributes, so
						// separators never change look on the client.
						if (bSeparator)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the CSS class attribute to the specified element.
		/// </summary>
		/// <param name="hcCtrl"></param>
		/// <param name="sName"></param>
		/// <param name="sValue"></param>
		/// <param name="bSetClassName"></param>
		protected void SetItemPartClassAttribute(HtmlControl hcCtrl, string sName, string sValue,
			bool bSetClassName)
		{
			// set custom class attribute and native class attribute if specified
			if (null != hcCtrl)
			{
				if (false == Utilities.IsStringEmpty(sValue))
				{
					HtmlGenericControlEx.SetCustomAttribute(
						hcCtrl, sName, sValue);

					if (bSetClassName)
					{
						HtmlGenericControlEx.SetClassName(hcCtrl, sValue);
					}
				}
			}
		}

		/// <summary>
		/// Sets source for the specified HtmlControl which outputs image.
		/// </summary>
		/// <param name="hcCtrl"></param>
		/// <param name="sName"></param>
		/// <param name="sValue"></param>
		/// <param name="bSetSrc"></param>
		protected void SetItemImageSrcAttribute(HtmlControl hcCtrl, string sName, string sValue,
			bool bSetSrc)
		{
			// set custom class attribute and native class attribute if specified
			if (null != hcCtrl)
			{
				// With a non-empty value the custom attribute is always written, and the image is
				// registered for preloading. The src and visibility change only for the default
				// state.
				if (false == Utilities.IsStringEmpty(sValue))
				{
					HtmlGenericControlEx.SetCustomAttribute(
						hcCtrl, sName, sValue);

					// register for preloading
					ScriptManager.SetupImageRegistration(sValue);

					// if requested
					if (bSetSrc)
					{
						// When bSetSrc is true, the control must be an HtmlImage. Any other
						// control gives null here and fails on the Src assignment.
						HtmlImage	hcImage		= hcCtrl as HtmlImage;

						// src
						hcImage.Src				= sValue;

						// visibility
						HtmlGenericControlEx.ClearStyle(hcCtrl, ECSSStyle.Visibility);
					}
				}
				else
				{
					// no need to hide the control when not bSetSrc
					// client code should handle this
					if (bSetSrc)
					{
						StandardCSSManager.SetStyleVisibilityOn(hcCtrl, false);
					}
				}
			}
		}

		/// <summary>
		/// Creates Html elements and gives css class for the elements
		/// used by the HTMLMenu control.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="hcElement"></param>
		protected override void SetupStaticPanel(RenderingContext rcContext, HtmlControl hcElement,
			PanelBase pbRootPanel)
		{
			base.SetupStaticPanel(rcContext, hcElement, pbRootPanel);

			string			sCSSClassName		= MenuRenderingData.GetStaticPanelCSSClass();
			HtmlGenericControlEx.SetClassName(hcElement, sCSSClassName);
		}

		/// <summary>
		/// Creates Html elements and gives css class for the elements
		/// used by the HTMLMenu control.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="hcElement"></param>
		protected override void SetupDynamicPanel(RenderingContext rcContext, HtmlControl hcElement, PanelBase pbPanel)
		{
			base.SetupDynamicPanel(rcContext, hcElement, pbPanel);

			string			sCSSClassName		= MenuRenderingData.GetDynamicPanelCSSClass();
			HtmlGenericControlEx.SetClassName(hcElement, sCSSClassName);
		}

		/// <summary>
		/// Creates Html elements and gives css class for the elements
		/// used by the HTMLMenu control.
		/// </summary>
		/// <param name="rcContext"></param>
		/// <param name="mnNode"></param>
		protected override void SetupSingleMenuNode(RenderingContext rcContext, MenuNode mnNode)
		{
			base.SetupSingleMenuNode(rcContext, mnNode);
			
			// -- SETUP STANDARD CSS CLASSS
			HtmlControl				hcpanelItem							= rcContext.CurrentControl;

			// check if top or sub level
			EMenuItemType			emiType								= mnNode.ItemType;
			IPanelItemGenericData	ipidItemGeneric						= mnNode as IPanelItemGenericData;

			// The class depends on both the item type (top or sub level) and its combined state,
			// so the initial render matches the current state.
			string					sCSSClass							= 
				StandardCSSManager.GetMenuItemCSSCombinedClass(emiType,	ipidItemGeneric.CombinedState);

			HtmlGenericControlEx.SetClassName(hcpanelItem, sCSSClass);
		}

		/// <summary>
		/// Only parts that exist get IDs. The index comes from the item, so every item's parts get
		/// IDs the client script can find through ClientIDManager.
		/// </summary>
		private void SetupSinglePanelItemPartIDs(RenderingContext rcContext, IPanelItemGenericData iPanelItemData)
		{
			// IDManager is assumed to be the ClientIDManager made by CreateClientIDManager.
			ClientIDManager		cidmIDManager				= IDManager as ClientIDManager;
			StandardPanelItemControlParts		pPanelItemControlParts	= rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			
			// set IDs for important elements according to ClientIDManager conventions
			int					iItemIndex					= iPanelItemData.Index;

			if (null != pPanelItemControlParts.hcImageCell)
			{
				pPanelItemControlParts.hcImageCell.ID		= cidmIDManager.GetPanelItemPartID_ImageCell(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcTextCell)
			{
				pPanelItemControlParts.hcTextCell.ID		= cidmIDManager.GetPanelItemPartID_TextCell(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcArrowCell)
			{
				pPanelItemControlParts.hcArrowCell.ID		= cidmIDManager.GetPanelItemPartID_ArrowCell(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcImageContainer)
			{
				pPanelItemControlParts.hcImageContainer.ID		= cidmIDManager.GetPanelItemPartID_ImageContainer(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcTextContainer)
			{
				pPanelItemControlParts.hcTextContainer.ID		= cidmIDManager.GetPanelItemPartID_TextContainer(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcArrowContainer)
			{
				pPanelItemControlParts.hcArrowContainer.ID		= cidmIDManager.GetPanelItemPartID_ArrowContainer(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcImage)
			{
				pPanelItemControlParts.hcImage.ID				= cidmIDManager.GetPanelItemPartID_Image(iItemIndex, false);
			}

			if (null != pPanelItemControlParts.hcArrow)
			{
				pPanelItemControlParts.hcArrow.ID				= cidmIDManager.GetPanelItemPartID_Arrow(iItemIndex, false);
			}
		}

		protected override void SetupSingleRootPanelItem(RenderingContext rcContext, 
			IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			// NOTE: STANDARD renderer is based on HTML 4  -  no web standards support at all

			base.SetupSingleRootPanelItem(rcContext, iPanelItemData, iPanelItemRendering);
		}

		protected override void SetupSingleSubPanelItem(RenderingContext rcContext, 
			IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
			base.SetupSingleSubPanelItem(rcContext, iPanelItemData, iPanelItemRendering);
			
			// -- SETUP ADDITIONAL CSS CLASSES
			string				sThisHtmlPanelItemCSSClass		= null;

			EMenuItemClass		emcClass						= iPanelItemData.GetItemClass();
			// Separators get the separator class, replacing the class set by the base setup. They
			// also lose the standard event handlers, so they do not react to hover or clicks.
			if (EMenuItemClass.Separator == emcClass)
			{
				sThisHtmlPanelItemCSSClass					= StandardCSSManager.GetSeparatorItemCSSClass();
				HtmlGenericControlEx.SetClassName(rcContext.CurrentControl, sThisHtmlPanelItemCSSClass);

				// remove standard behaviours
				RemoveStandardEventHandlers(rcContext.CurrentControl);
			}
		}
		#endregion

		#region Auxullary methods #2-STANDARD
		/// <summary>
		/// Returns the state attribute part to be used to build attribute name.
		/// </summary>
		/// <param name="emisState"></param>
		/// <returns></returns>
		protected static string GetStateAttributePart(EMenuItemState emisState)
		{
			// The enum name is used as it stands, for example "Hover". Attribute names then
			// combine as "ImgHover" and "ClassHover", which the client script must match.
			string		sResult			= emisState.ToString();
			return sResult;
		}

		/// <summary>
		/// The arrow is shown only for items that have a submenu, sit in a panel whose layout is
		/// not horizontal, and are at or below the configured number of static display levels.
		/// Example: with two static levels, an item at static level 1 gets no arrow, while one at
		/// level 2 gets an arrow.
		/// </summary>
		protected bool IsArrowImageNeeded(RenderingContext rcContext, IPanelItemGenericData iPanelItemData)
		{
			PanelBase			pbPanel					= iPanelItemData.HostPanel as PanelBase;
			// This casts HostPanel with 'as', so a host that is not a PanelBase gives null here
			// and fails on the Layout access.
			bool				bResult					= (
				(iPanelItemData.HasSubmenu) && (EMenuPanelLayout.Horizontal != pbPanel.Layout) &&
				(rcContext.CurrentStaticLevel >= MenuRenderingData.GetStaticDisplayLevels()));

			return bResult;
		}

		protected void SetHtmlControlWidth100Percent(HtmlControl hcCtrl)
		{
			// This is used for text cells so they take up the remaining row width, pushing the
			// arrow cell to the right edge.
			Unit			uiFull				= Unit.Percentage(100);
			StandardCSSManager.SetStyle(hcCtrl, ECSSStyle.Width, 
				Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.ConvertUnitToString(ref uiFull));
		}

		/// <summary>
		/// Turns the first '&amp;' into an underlined access-key letter. Example: "&amp;File" gives
		/// "&lt;u&gt;F&lt;/u&gt;ile", with the '&amp;' and the 'F' replaced by the rendered
		/// underline element. Only the first '&amp;' is handled this way. A trailing '&amp;' with
		/// nothing after it goes to the else branch, where every '&amp;' is stripped, so
		/// "Save&amp;" gives "Save". An empty string gives an empty result.
		/// </summary>
		protected string GetItemTextHtml(string sText)
		{
			string		sResult		= string.Empty;

			if (sText.Length > 0)
			{
				int		iIndex		= sText.IndexOf('&');
			
				// The upper bound keeps sText[iIndex + 1] in range. Without it, a text that ends
				// in '&' would throw.
				if ((iIndex >= 0) && (iIndex < (sText.Length - 1)))
				{
					char		cChar		= sText[iIndex + 1];

					HtmlUnderlineElement		huUnderline		= new HtmlUnderlineElement();
                    huUnderline.InnerHtml       = cChar.ToString();

					string					sControlHtml		= Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.GetControlHtml(huUnderline);

					// Remove(iIndex, 2) drops both the '&' and the letter after it, and the
					// underline markup then goes in at the same position. Other '&' characters
					// later in the text are left as they are.
					sResult										= sText.Remove(iIndex, 2);
					sResult										= sResult.Insert(iIndex, sControlHtml);
				}
				else
				{
					sResult										= sText.Replace("&", "");
				}
			}

			return sResult;
		}
		#endregion
	}
}

/*
 * Supplies the tab strip item renderers for the image slots and the item body. The left, right,
 * close and main image renderers each subclass HtmlImageRenderBase. Each one only tells the base
 * which child element ids to use for its cell, container and image, and which look-state URL and
 * look width and height to read; the base does the rendering. The close and main image renderers
 * also override attribute setup for their image element. The close image adds client-side
 * attributes and takes its source from auto-format resources or a built-in fallback, while the
 * main image writes the item's own image paths for its default, hover and disabled states. The
 * template renderer moves an item's template container into the cell under its local ID.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.HTML;
using WebResourceManager = Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// Left image slot: maps to the LeftImage element ids and reads LeftImageURL plus the look's
	/// left width and height, each turned into a string with ToString.
	/// </summary>
	public class HtmlLeftImageRenderer : HtmlImageRenderBase
	{
	    protected override EHtmlChildElements HtmlCellElement
		{
			get {return EHtmlChildElements.LeftImageCell;}
		}
		protected override EHtmlChildElements HtmlContElement
		{
			get {return EHtmlChildElements.LeftImageContainer;}
		}
        protected override EHtmlChildElements HtmlCSSElement
		{
			get {return EHtmlChildElements.LeftImageCSS;}
		}
		protected override string GetLookStateImagePath(TabStripItemLookStateData iState)
		{
			return iState.LeftImageURL;
		}
		protected override string GetImageWidth(TabStripItemLookBase ilLook)
		{
			return ilLook.LeftImageWidth.ToString();
		}
		protected override string GetImageHeight(TabStripItemLookBase ilLook)
		{
			return ilLook.LeftImageHeight.ToString();
		}
	}
	
	/// <summary>
	/// Right image slot; the cell and CSS ids keep the Rigth spelling exactly as EHtmlChildElements
	/// declares them.
	/// </summary>
	public class HtmlRightImageRenderer : HtmlImageRenderBase
	{
	    protected override EHtmlChildElements HtmlCellElement
		{
			get {return EHtmlChildElements.RigthImageCell;}
		}
		protected override EHtmlChildElements HtmlContElement
		{
			get {return EHtmlChildElements.RightImageContainer;}
		}
        protected override EHtmlChildElements HtmlCSSElement
		{
			get {return EHtmlChildElements.RigthImageCSS;}
		}
		protected override string GetLookStateImagePath(TabStripItemLookStateData iState)
		{
			return iState.RightImageURL;
		}
		protected override string GetImageWidth(TabStripItemLookBase ilLook)
		{
			return ilLook.RightImageWidth.ToString();
		}
		protected override string GetImageHeight(TabStripItemLookBase ilLook)
		{
			return ilLook.RightImageHeight.ToString();
		}
	}

    /// <summary>
    /// Close-button image slot, which overrides attribute setup so its image element is marked for
    /// client script and gets a default image.
    /// </summary>
    public class HtmlCloseImageRenderer : HtmlImageRenderBase
    {
       
        protected override EHtmlChildElements HtmlCellElement
        {
            get { return EHtmlChildElements.CloseImageCell; }
        }
        protected override EHtmlChildElements HtmlContElement
        {
            get { return EHtmlChildElements.CloseImageContainer; }
        }
        protected override EHtmlChildElements HtmlCSSElement
        {
            get { return EHtmlChildElements.CloseImageCSS; }
        }
        protected override string GetLookStateImagePath(TabStripItemLookStateData iState)
        {
            return iState.CloseImageURL;
        }
        protected override string GetImageWidth(TabStripItemLookBase ilLook)
        {
            return ilLook.CloseImageWidth.ToString();
        }
        protected override string GetImageHeight(TabStripItemLookBase ilLook)
        {
            return ilLook.CloseImageHeight.ToString();
        }
        /// <summary>
        /// The base attributes are applied first. Then, for the image element only,
        /// IsCloseImg="true" and ItemID are written through the strip's ScriptDataWriter. ItemID is
        /// the client ID returned by the ClientIDManager service from the item's Host. The code
        /// casts iStripItem to TabStripItem and calls members on the result, so it expects that
        /// type.
        /// </summary>
        protected override void SetElementAttributes(HtmlControl ctrlParent, EHtmlChildElements eElement,
                                                    ITabStripItemRenderingData iStripItem)
        {
            base.SetElementAttributes(ctrlParent, eElement, iStripItem);
            if (eElement == HtmlCSSElement)
            {
                TabStrip tsTabStrip = iStripItem.TabStrip;
                TabStripItem ciCommonItem = iStripItem as TabStripItem;
                ClientScriptDataWriter sdrScriptDataWriter = tsTabStrip.ScriptDataWriter;
                sdrScriptDataWriter.SetCustomAttribute(ctrlParent, "IsCloseImg", "true");
                ClientIDManager cidClientIDManager = ciCommonItem.Host.GetService(typeof(ClientIDManager)) as ClientIDManager;
                string strItemID = cidClientIDManager.GetItemID(ciCommonItem, true);
                sdrScriptDataWriter.SetCustomAttribute(ctrlParent, "ItemID", strItemID);
            }
        }

        /// <summary>
        /// For the image element the steps run in this order. First, with auto-format on, the
        /// format supports a close button and CloseImageURL is set, that URL is resolved as a
        /// system web resource of the format's image file type and set as this state's src. Next
        /// the base setup runs. Last, without auto-format, a src that is still empty falls back to
        /// the built-in close.gif resource. Any other element goes straight to the base.
        /// </summary>
        internal override void SetupLookDataAttributtes(
            HtmlControl ctrlParent,
            EHtmlChildElements eElement,
            ITabStripItemRenderingData iStripItem,
            TabStripItemLookStateData ilState,
            TabStripItemLookStateData ilsdDefaultStateData,
            bool bPatchHtml,
            CommonItemLookAttributeManager.EItemState eItemState)
        {
            if (eElement == HtmlCSSElement)
            {
                TabStrip tsTabStrip = iStripItem.TabStrip;
                HtmlImage imgControl = ctrlParent as HtmlImage;
                string strImgPath = "";
                string strImageUrl = ilState.CloseImageURL;
                WebResourceManager wrmWebResourceManager = GetResourceManager(tsTabStrip.TabCore);
                if (UseAutoFormat(tsTabStrip))
                {
                    IAutoFormat iaAutoFormatProvider = tsTabStrip as IAutoFormat;
                    TabStripAutoFormatSettingBase afsAutoFormat = iaAutoFormatProvider.GetCurrentAutoFormat() as TabStripAutoFormatSettingBase;
                    if (afsAutoFormat.SupportCloseButton && !Utilities.IsStringEmpty(strImageUrl))
                        strImgPath = wrmWebResourceManager.GetWebResourceUrl(afsAutoFormat.ImageResourceFileType, EResourceScope.System, strImageUrl);
                }
                // strImgPath is still empty here unless the auto-format branch resolved a URL, so
                // without auto-format nothing is set before the base runs.
                if (!Utilities.IsStringEmpty(strImgPath))
                    tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgPath, bPatchHtml,
                                                                             false, null, eItemState);

                base.SetupLookDataAttributtes(ctrlParent, eElement, iStripItem, ilState, ilsdDefaultStateData, bPatchHtml,
                                              eItemState);
                // This check runs after the base setup, so the fallback only fills a src that the
                // base left empty for this item state.
                if (!UseAutoFormat(tsTabStrip))
                {
                    string strImage = tsTabStrip.LookAttributeManager.GetImageSrcAttributeValue(imgControl, eItemState);
                    if (Utilities.IsStringEmpty(strImage))
                    {
                        strImgPath = wrmWebResourceManager.GetWebResourceUrl(EResourceFileType.Image, EResourceScope.System, "close.gif");
                        tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgPath, bPatchHtml,
                                                                                 false, null, eItemState);
                    }

                }
            }
            else
            {
                base.SetupLookDataAttributtes(ctrlParent, eElement, iStripItem, ilState, ilsdDefaultStateData, bPatchHtml,
                                          eItemState);
            }
            
        }
    }

    /// <summary>
	/// The image for the TabStrip item
	/// </summary>
	public class HtmlImageRenderer : HtmlImageRenderBase
	{
        protected override EHtmlChildElements HtmlCellElement
		{
			get {return EHtmlChildElements.ImageCell;}
		}
		protected override EHtmlChildElements HtmlContElement
		{
			get {return EHtmlChildElements.ImageContainer;}
		}
        protected override EHtmlChildElements HtmlCSSElement
		{
			get {return EHtmlChildElements.ImageCSS;}
		}
		protected override string GetLookStateImagePath(TabStripItemLookStateData iState)
		{
			return iState.ImageURL;
		}
		protected override string GetImageWidth(TabStripItemLookBase ilLook)
		{
			return ilLook.ImageWidth.ToString();
		}
		protected override string GetImageHeight(TabStripItemLookBase ilLook)
		{
			return ilLook.ImageHeight.ToString();
		}
        /// <summary>
        /// Centers the main image in its table cell; the other image slots keep the base cell
        /// styling.
        /// </summary>
        protected override void SetImageTableCellStyles(HtmlTableCell htcTableCell)
        {
            htcTableCell.SetAlign(TextAlign.Center);
        }
	    /// <summary>
	    /// For the image element, a non-empty ImageFullPath becomes the img Src and the source for
	    /// the Default and DisabledDefault states. A non-empty ImageHoverFullPath becomes the
	    /// source for the Hover and DisabledHover states. Empty paths are skipped, and those states
	    /// keep whatever the base writes.
	    /// </summary>
	    internal override void SetupLookDataAttributtes(
            HtmlControl ctrlParent,
            EHtmlChildElements eElement,
            ITabStripItemRenderingData iStripItem,
            TabStripItemLookStateData ilState,
            TabStripItemLookStateData ilsdDefaultStateData,
            bool bPatchHtml,
            CommonItemLookAttributeManager.EItemState eItemState)
	    {
           if (eElement == HtmlCSSElement)
            {
                TabStrip tsTabStrip = iStripItem.TabStrip;
                HtmlImage imgControl = ctrlParent as HtmlImage;
                string strImgPath = iStripItem.ImageFullPath;
                string strImgHoverPath = iStripItem.ImageHoverFullPath;
                // set image url and state image attributes
                if (!Utilities.IsStringEmpty(strImgPath))
                {
                    imgControl.Src = strImgPath;
                    tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgPath, CommonItemLookAttributeManager.EItemState.Default);
                    tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgPath, CommonItemLookAttributeManager.EItemState.DisabledDefault);
                }
                if (!Utilities.IsStringEmpty(strImgHoverPath))
                {
                    tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgHoverPath, CommonItemLookAttributeManager.EItemState.Hover);
                    tsTabStrip.LookAttributeManager.SetItemImageSrcAttribute(imgControl, strImgHoverPath, CommonItemLookAttributeManager.EItemState.DisabledHover);
                }
            }
            // The base runs for every element, including the image after its state sources have
            // been set above.
            base.SetupLookDataAttributtes(ctrlParent, eElement, iStripItem, ilState, ilsdDefaultStateData, bPatchHtml, eItemState);
	    }
	}

	/// <summary>
	/// Adds nothing, so item content is rendered entirely by HtmlItemTypeRenderBase.
	/// </summary>
	public class HtmlItemTypeRenderer : HtmlItemTypeRenderBase
	{
	}

	/// <summary>
	/// Renderer that renders an item template into the cell
	/// </summary>
	public class HtmlTemplateItemTypeRenderer : HtmlItemTypeRenderBase
	{
		/// <summary>
		/// Looks up the item's template container on the strip; when none is found, the cell is
		/// left empty.
		/// </summary>
		protected override void RenderContents(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			TabStrip tsTabStrip = iStripItem.TabStrip;
			TabStripItemTemplateContainer tmComponent = (tsTabStrip.FindItemTemplateContainer(iStripItem as ICommonItem) as TabStripItemTemplateContainer);

			// should it render
			if (tmComponent != null)
			{
				// Update the ID to be just its local ID
				string strUniqueID = tmComponent.UniqueID;
				// Keeps only the part after the last separator; for example, UniqueID
				// "Strip1:Item3" with separator ':' gives "Item3". If the separator is absent,
				// LastIndexOf returns -1 and the whole UniqueID is kept.
				int iSep = strUniqueID.LastIndexOf(tsTabStrip.IDSeparator);
				string strLocal = strUniqueID.Substring(iSep + 1);

				// Set the id and add it to the control list
				tmComponent.ID = strLocal;
				// Adding the container here makes it a child of the item's cell, so it renders
				// inside the tab.
				ctrlParent.Controls.Add(tmComponent);
			}
		}
	}
}

/*
 * Provides helpers that group bar renderers use to write client-side attributes for each item. The
 * helpers emit client event handler attributes, element IDs and per-state CSS classes, pick image
 * URLs and read autoformat settings. For each item part, one method writes a class attribute for
 * six look states, plus an image source for left or right images. Those states are taken from the
 * item's combined look in both its collapsed and expanded form, and one shared look-attribute
 * manager on the host GroupBar is used for all of them.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	internal class HtmlGroupBarRenderBase
	{
		#region Helpers
		internal static void SetClientEvents(Control ctrlParent,IClientSideEvents icsiEvent,ClientScriptDataWriter csdwScriptDataWriter)
		{
			// A handler attribute is written only when its script string is non-empty, so handlers
			// that are not set add nothing to the output.
			if(!Utilities.IsStringEmpty(icsiEvent.ClientSideOnSelect))
				csdwScriptDataWriter.SetCustomAttribute(ctrlParent,"ClientOnItemSelect",icsiEvent.ClientSideOnSelect);

			if(!Utilities.IsStringEmpty(icsiEvent.ClientSideOnMouseOver))
				csdwScriptDataWriter.SetCustomAttribute(ctrlParent,"ClientOnItemMouseOver",icsiEvent.ClientSideOnMouseOver);

			if(!Utilities.IsStringEmpty(icsiEvent.ClientSideOnMouseOut))
				csdwScriptDataWriter.SetCustomAttribute(ctrlParent,"ClientOnItemMouseOut",icsiEvent.ClientSideOnMouseOut);

			if(!Utilities.IsStringEmpty(icsiEvent.ClientSideOnItemExpand))
				csdwScriptDataWriter.SetCustomAttribute(ctrlParent,"ClientOnItemExpand",icsiEvent.ClientSideOnItemExpand);

			if(!Utilities.IsStringEmpty(icsiEvent.ClientSideOnItemCollapsed))
				csdwScriptDataWriter.SetCustomAttribute(ctrlParent,"ClientOnItemCollapse",icsiEvent.ClientSideOnItemCollapsed);
		}

		/// <summary>
		/// The first four states use the collapsed combined look. The two disabled states use the
		/// expanded combined look.
		/// </summary>
		protected void SetItemLooksAttributes(HtmlControl ctrlParent,EGroupBarHtmlChildElements eElement,GroupBarItem gbItem)
		{
			GroupBarCore gbCore					= gbItem.Host as GroupBarCore;
			GroupBar	Host				= gbCore.HostControl as GroupBar;
			SetIDAttribute(ctrlParent,eElement,gbItem);
			GroupBarItemLookBase	gbLookNOTExpanded	= gbItem.GetCombinedItemLook(false);
			GroupBarItemLookBase	gbLookExpanded		= gbItem.GetCombinedItemLook(true);

			CommonItemLookAttributeManager.EItemState[] aeLooks = 
				new CommonItemLookAttributeManager.EItemState[]
					{
						CommonItemLookAttributeManager.EItemState.Default,
						CommonItemLookAttributeManager.EItemState.Hover,
						CommonItemLookAttributeManager.EItemState.Expanded,
						CommonItemLookAttributeManager.EItemState.Pushed,
						CommonItemLookAttributeManager.EItemState.DisabledDefault,
						CommonItemLookAttributeManager.EItemState.DisabledHover,
					};
			GroupBarItemLookStateData[] agbLookStateData = 
				new GroupBarItemLookStateData[]
					{
						gbLookNOTExpanded.StateDataDefault,
						gbLookNOTExpanded.StateDataHover,
						gbLookNOTExpanded.StateDataExpanded,
						gbLookNOTExpanded.StateDataPushed,
						gbLookExpanded.StateDataDefault,
						gbLookExpanded.StateDataHover,
					};
			// The bound 6 matches the length of both aeLooks and agbLookStateData, which are
			// paired by index.
			for(int i = 0;i<6;i++)
			{
				// Because && binds tighter than || and ?: binds loosest, this is true for i == 0,
				// for i == 2 on an expanded root item, and for i == 3 on a selected non-root item.
				// Otherwise it is true only for i == 4 on a disabled item. For example, a selected
				// non-root item that is not disabled gets true for i = 0 and 3 and false for every
				// other i.
				bool bExpanded		= i == 0 || gbItem.IsRoot && gbItem.Expanded && i == 2 || !gbItem.IsRoot && gbItem.Selected && i == 3
					?true:gbItem.Disabled?i == 4:false;
				GroupBarItemLookStateData gbCurrentLook = agbLookStateData[i];
				string sRootLook		= gbCurrentLook.GetItemCSSClass(eElement);
				CommonItemLookAttributeManager.EItemState eLook = aeLooks[i];
				// The ItemState is set before the calls below, which run on the same shared
				// manager for the state at index i.
				Host.LookAttributeManager.ItemState = eLook;
				Host.LookAttributeManager.SetItemPartClassAttribute(ctrlParent,sRootLook,bExpanded);
				if(eElement == EGroupBarHtmlChildElements.LeftImageCSS || eElement == EGroupBarHtmlChildElements.RigthImageCSS)
				{
					HtmlImage htmImageHolder	= ctrlParent as HtmlImage;
					string sImageURL = "";
					switch(eElement)
					{
						case EGroupBarHtmlChildElements.LeftImageCSS:
							sImageURL = gbCurrentLook.LeftImageURL;
							break;
						case EGroupBarHtmlChildElements.RigthImageCSS:
							sImageURL = gbCurrentLook.RightImageURL;
							break;
					}

					// The per-state image URL is combined with the host GroupBar's ImageBaseURL.
					string sMadeURL		= Utilities.MakeImageURL(Host.ImageBaseURL, sImageURL);
					Host.LookAttributeManager.SetItemImageSrcAttribute(htmImageHolder,sMadeURL,bExpanded,bExpanded,null);
				}
			}
		}

		private void SetIDAttribute(HtmlControl ctrlParent, EGroupBarHtmlChildElements eElement,GroupBarItem iStripItem)
		{
			WebControl ctrlHostForDesigner = iStripItem.Host.GetService(typeof(WebControl)) as WebControl;
			// A part whose enum value is 0 keeps its existing ID. Every other part gets the item's
			// ClientID followed by a part-specific suffix.
			if(eElement!=0)
			{
				string sID = iStripItem.ClientID + GroupBarConstants.GetPartOfClientID(eElement);
				ctrlParent.ID = sID;
			}
		}

		/// <summary>
		/// Chooses the expand image when the item is expanded and the collapse image when it is
		/// not. If the chosen URL is empty, it falls back to the other one. For example, a
		/// collapsed item with an empty CollapseImageURL gets its ExpandImageURL.
		/// </summary>
		protected string GetCenterImageURL(GroupBarItem gbItem)
		{
			string sURL = gbItem.Expanded ? gbItem.ExpandImageURL : gbItem.CollapseImageURL;
			if(Utilities.IsStringEmpty(sURL))
				sURL = !gbItem.Expanded ? gbItem.ExpandImageURL : gbItem.CollapseImageURL;
			return sURL;
		}
		#endregion

		protected enum EImage
		{
			Left	= 0,
			Center	= 1,
			Right	= 2
		}

		#region Independent Autoformat Implementation
		protected bool GetUseAutoFormat(GroupBar gbBar)
		{
			bool bResult = false;

			// first check if used autoformat
			IAutoFormat iAutoFormatable	= gbBar;

				// Any AutoFormat value other than the exact string "None" counts as autoformat
				// being in use.
				bResult = iAutoFormatable.AutoFormat != "None";
			return bResult;

		}
		protected GroupBarAutoFormatSettingBase GetCurrentAutoFormat(GroupBar gbBar)
		{
			IAutoFormat iAutoFormatable = gbBar;
			// The result is null if the current autoformat is not a GroupBarAutoFormatSettingBase.
			GroupBarAutoFormatSettingBase gbASCurrent = iAutoFormatable.GetCurrentAutoFormat() as GroupBarAutoFormatSettingBase;
			return gbASCurrent;
		}
		#endregion
	}
}

/*
 * Holds the shared helpers that toolbar HTML renderers inherit. It looks up rendering services
 * from a host service provider and writes client-side attributes onto a generated HtmlControl for
 * one child element of an item. SetClientAttributes applies three steps in order: the element ID
 * from the item's ClientIDManager, the class name from the item's look, and per-state "Class…" and
 * "Img…" custom attributes. The state choice between pushed/active and default is made in
 * GetCSSClassNameFromStateButton.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	#region ToolBarRendererBase
	public abstract class ToolBarRendererBase
	{
		#region Constructor(s) & destructor(s)
		protected ToolBarRendererBase() : base()
		{
		}
		#endregion

		#region Getters
		/// <summary>
		/// Each getter returns null when the host yields nothing or an object of another type,
		/// because it converts with "as".
		/// </summary>
		protected HtmlRendererFactory GetHtmlRendererFactory( IToolBarServiceProvider iHost )
		{
			object	objRendererFactory	= iHost.GetService( typeof( HtmlRendererFactory ) );

			return objRendererFactory as HtmlRendererFactory;
		}
		protected ToolBarResourceManager GetToolBarResourceManager( IToolBarServiceProvider iHost )
		{
			object	objToolBarResourceManager	= iHost.GetService( typeof( ToolBarResourceManager ) );

			return objToolBarResourceManager as ToolBarResourceManager;
		}
		protected ToolBarClientScriptManager GetToolBarClientScriptManager( IToolBarServiceProvider iHost )
		{
			object	objToolBarClientScriptManager	= iHost.GetService( typeof( ToolBarClientScriptManager) );

			return objToolBarClientScriptManager as ToolBarClientScriptManager;
		}
		#endregion

		#region Client attributes
		protected void SetClientAttributes( HtmlControl ctrlControl, ItemLookCSSSet.EHtmlChildElements eChildElement, IToolBarItemRendering iItem )
		{
			// client ids
			SetClientIDAttribute( ctrlControl, eChildElement, iItem );

			// class names
			SetClassNameAttribute( ctrlControl, eChildElement, iItem );

			// item looks + look css
			SetItemLooksAttributes( ctrlControl, eChildElement, iItem );
		}

		private void SetClientIDAttribute( HtmlControl ctrlControl, ItemLookCSSSet.EHtmlChildElements eChildElement, IToolBarItemRendering iItem )
		{
			IToolBarItemServiceProvider iItemServiceProvider = iItem as IToolBarItemServiceProvider;

			ClientIDManager	clientIDManager	= iItemServiceProvider.GetService( typeof( ClientIDManager ) ) as ClientIDManager;

			// The ClientIDManager is taken from the item's own service provider, so each element's
			// ID is derived per item.
			string	sClientID = clientIDManager.GetClientID( eChildElement );
			ctrlControl.ID = sClientID;
		}

		private	void SetItemLooksAttributes( HtmlControl ctrlControl, ItemLookCSSSet.EHtmlChildElements eChildElement, IToolBarItemRendering iItem )
		{
			// get the item look's item look CSS collection
			ItemLook itemLook = iItem.GetItemLook();

			// Loops over every look state from Min up to, but not including, Max, and names each
			// attribute from that state's string.
			for( EToolBarLookState iState = EToolBarLookState.Min; iState < EToolBarLookState.Max; ++iState )
			{
				// ItemLook state						
				// (state, element) -out of the ItemLook CSS set
				ItemLookCSSSet itemLookCSSSetState = itemLook.GetItemLookCSS( iState );
				string sCSSClassName = itemLookCSSSetState.GetCSSClassName( eChildElement );

				if( !Utilities.IsStringEmpty( sCSSClassName ) )
				{
					// A class attribute is written when the state's class is non-empty and either
					// differs from the default for this element or belongs to the Min state, so
					// the Min state always gets one.
					if( !itemLookCSSSetState.IsDefault( eChildElement ) || (iState == EToolBarLookState.Min) )
					{
						string	sAttributeName	= "Class" + ToolBarConstants.GetToolBarItemLookStateString( iState );
						HtmlGenericControlEx.SetCustomAttribute( ctrlControl, sAttributeName, sCSSClassName );
					}
				}

				// Image URLs are emitted only for image elements, and empty URLs are skipped.
				if( ItemLookCSSSet.IsImageCSS( eChildElement ) )
				{
					string	sAttributeName	= "Img" + ToolBarConstants.GetToolBarItemLookStateString( iState );
					string	sCSSClassImageURL	= itemLookCSSSetState.ImageURL;
					if( !Utilities.IsStringEmpty( sCSSClassImageURL ) )
					{
						HtmlGenericControlEx.SetCustomAttribute( ctrlControl, sAttributeName, sCSSClassImageURL );
					}
				}
			}
		}

		private void SetClassNameAttribute( HtmlControl ctrlControl, ItemLookCSSSet.EHtmlChildElements eChildElement, IToolBarItemRendering iItem )
		{
			// get the button look's item look CSS collection
			ItemLook itemLook			= iItem.GetItemLook();
			ItemLookCSSSet itemLookCSSSetActive	= itemLook.StateActive;
			ItemLookCSSSet itemLookCSSSetDefault	= itemLook.StateDefault;

			// get the class names
			// (state, element) -out of the state CSS set
			string sActive = itemLookCSSSetActive.GetCSSClassName( eChildElement );
			string sDefault = itemLookCSSSetDefault.GetCSSClassName( eChildElement );
			// determine clas name depending on type
			string sCSSClassName = GetCSSClassNameFromStateButton( sActive, sDefault, iItem );

			// For the item element itself, the class is chosen again with the pushed-state class
			// in place of the active one.
			if( ItemLookCSSSet.IsItem( eChildElement ) )
			{
				ItemLookCSSSet itemLookCSSSetPushed		= itemLook.StatePushed;
				string sPushed	= itemLookCSSSetPushed.GetCSSClassName( eChildElement );

				IToolBarItemRendering	itemSelected		= iItem.ToolBar.SelectedItem;

				if( (itemSelected == null) || (itemSelected != null) || (itemSelected.ID != iItem.ID) )
				{
					sCSSClassName		= GetCSSClassNameFromStateButton( sPushed, sDefault, iItem );
				}
			}

			HtmlGenericControlEx.SetClassName( ctrlControl, sCSSClassName );
		}
		#endregion

        /// <summary>
        /// Returns the first argument only for a Toggle button that is currently pushed; otherwise
        /// it returns the default. For example, a pushed toggle gets sStateActive, while a pushed
        /// ordinary button gets sStateDefault.
        /// </summary>
        protected string GetCSSClassNameFromStateButton( string sStateActive, string sStateDefault, IToolBarItemRendering iItem )
		{
			string sStateButton = string.Empty;

			if( (EButtonType.Toggle == iItem.ButtonType) && iItem.Pushed )
			{
				sStateButton = sStateActive;
			}
			else
			{
				sStateButton = sStateDefault;
			}

			return sStateButton;
		}
	}
	#endregion
}

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.HTML;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using static Syncfusion.Web.UI.CSSManager;
using HtmlControls = System.Web.UI.HtmlControls;
using TabScrollingType = Syncfusion.Web.UI.WebControls.Tools.TabStripControl.ScrollType;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The base class for most of the controllers which are designed to render html for the tabstrip controls
	/// </summary>
	public abstract class HtmlScrollRenderBase : HtmlRenderBase
	{
		/// <summary>
		/// Set only by RenderScrollPanel, so it stays null until Render has run and is replaced by
		/// the newest panel on each later call.
		/// </summary>
		private HtmlControls.HtmlControl m_hcHtmlContainer;

		/// <summary>
		/// The html container of the scroll panel which holds the various tabs
		/// </summary>
		public HtmlControls.HtmlControl HtmlContainer
		{
			get
			{
				return m_hcHtmlContainer;
			}
		}

		/// <summary>
		/// This is the method which is used to create html structure for the scroll panel. 
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		public void Render( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel )
		{
			//Set the appropriate attributes for the panel
			SetPanelAttributes( ctrlParent, tpPanel );

			//Render the left hand scroll button ...
			if ( !Utilities.IsDesignTime() )
				RenderScrollLeftButton( ctrlParent, tpPanel );

			//Render the panel which will hold the various tabs ...
			RenderScrollPanel( ctrlParent, tpPanel );

			//Rendet the right hand scroll button ...
			if ( !Utilities.IsDesignTime() )
				RenderScrollRightButton( ctrlParent, tpPanel );
		}

		/// <summary>
		/// This method is used for setting the appropriate attributes of the html container for the scroll button . 
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		protected void SetPanelAttributes( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel )
		{
			// The three client-side element IDs are written with the final argument true, while
			// the elements themselves get their server ID with false, so the two forms are kept
			// paired here and in the render methods.
			TabStrip tsStrip = tpPanel.TabStrip;

			//Get the ids for the left and right buttons and the panel
			ClientIDManager clientIDService = tpPanel.Host.GetService( typeof( ClientIDManager ) ) as ClientIDManager;

			//Set the left scroll button ID on the panel
			tsStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, "LeftScrollEl", clientIDService.GetScrollPanelLeftID( tpPanel, true ) );

			//Set the panel ID on the panel
			tsStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, "PanelScrollEl", clientIDService.GetScrollPanelID( tpPanel, true ) );

			//Set the right scroll button ID on the panel
			tsStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, "RightScrollEl", clientIDService.GetScrollPanelRightID( tpPanel, true ) );

			//Set the width of the scroll panel as property on the client side

			Unit ut = tpPanel.TabStrip.ScrollPanelWidth;

			// An empty Unit writes no OwnWidth attribute at all, rather than an empty value.
			if ( !ut.IsEmpty )
				tsStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, "OwnWidth", tpPanel.TabStrip.ScrollPanelWidth.ToString() );

			// The same variable is reused for the height; the width check above has already
			// consumed its earlier value.
			ut = tpPanel.TabStrip.ScrollPanelHeight;

			//Set the height of the scroll panel as property on the client side
			if ( !ut.IsEmpty )
				tsStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, "OwnHeight", tpPanel.TabStrip.ScrollPanelHeight.ToString() );
		}

		
		/// <summary>
		/// This is the main method which is used for creating the left scroll button and is called by render method above . 
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		protected void RenderScrollLeftButton( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel )
		{
			//One button for handling the Left side scroll 
			HtmlBlockElement blImages = new HtmlBlockElement();
			// The button is added to the parent before its attributes are set, which keeps it
			// placed before the scroll panel in child order.
			ctrlParent.Controls.Add( blImages );


			// True marks this as the left or up button; it selects the left ID, UpNotDown="True"
			// and the up look.
			SetupScrollButtonAttributes( blImages, true, tpPanel );

			//Render the image container ...
			RenderScrollButtonImageContainer( blImages, tpPanel, true /*scrollUp*/ );
		}

		/// <summary>
		/// This is the main method which is used for creating the scroll panel which holds the various tabs . 
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		protected void RenderScrollPanel( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel )
		{
			// Render calls this between the two buttons, so the panel sits between them in the
			// output.
			TabStrip tsStrip = tpPanel.TabStrip;
			HtmlBlockElement blPanel = new HtmlBlockElement();
			ctrlParent.Controls.Add( blPanel );
			ClientIDManager clientIDService = tpPanel.Host.GetService( typeof( ClientIDManager ) ) as ClientIDManager;
			blPanel.ID = clientIDService.GetScrollPanelID( tpPanel , false);

			// At design time no buttons are rendered, so the panel is left in normal flow instead
			// of being positioned absolutely.
			if ( !Utilities.IsDesignTime() )
			{
				//Setup the style Display on the panel 
				blPanel.SetStyle( CSSStyle.Position, "absolute" );
				blPanel.SetStyle( CSSStyle.Top, "0" );
			}

			// Derived renderers add the tabs into this container, so it must point at the panel
			// just created.
			m_hcHtmlContainer = blPanel;
		}

		/// <summary>
		/// This is the main method which is used for creating the right scroll button and is called by render method above . 
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		protected void RenderScrollRightButton( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel )
		{
			//One button for handling the right side scroll 
			HtmlBlockElement blImages = new HtmlBlockElement();
			// Added after the scroll panel, so it is the last child of the parent.
			ctrlParent.Controls.Add( blImages );

			// False selects the right or down ID, look and images.
			SetupScrollButtonAttributes( blImages, false, tpPanel );

			//Render the image container ...
			RenderScrollButtonImageContainer( blImages, tpPanel, false /*scrollUp*/ );
		}

		/// <summary>
		/// The main method which is used for creating the html container for exactly one scroll button image element.
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		/// <param name="bScrollUp"></param>
		protected void RenderScrollButtonImageContainer( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel, bool bScrollUp )
		{
			//Intermediate element for holding the image 
			HtmlBlockElement blImage = new HtmlBlockElement();
			ctrlParent.Controls.Add( blImage );

			// The wrapper and the image take different child-element kinds, so each gets its own
			// CSS class and ID.
			EHtmlChildElements eElement = bScrollUp ? EHtmlChildElements.ImageDivScrollUp : EHtmlChildElements.ImageDivScrollDown;
			SetScrollElementAttributes( blImage, eElement, tpPanel, bScrollUp );

			//Render the actual image for the scroll button ...
			RenderScrollButtonImage( blImage, tpPanel, bScrollUp );	
			
		}

		/// <summary>
		/// This is the main method which is used for creating exactly one scroll button image element.
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="tpPanel"></param>
		/// <param name="bScrollUp"></param>
		protected void RenderScrollButtonImage( HtmlControls.HtmlControl ctrlParent, TabPanel tpPanel, bool bScrollUp )
		{
			//The image element of the scroll button 
			HtmlControls.HtmlImage hiImage = new HtmlImageEx();
			// Added before SetScrollElementAttributes so the image sits inside the wrapper it is
			// styled within.
			ctrlParent.Controls.Add( hiImage );

			EHtmlChildElements eElement = bScrollUp ? EHtmlChildElements.ImageScrollUp : EHtmlChildElements.ImageScrollDown;
			SetScrollElementAttributes( hiImage, eElement, tpPanel, bScrollUp );

			ClientIDManager clientIDService = tpPanel.Host.GetService( typeof( ClientIDManager ) ) as ClientIDManager;

			// The left image ID serves both the left and the up case, and the right image ID
			// serves the right and down case.
			string sID = bScrollUp ? clientIDService.GetScrollLeftImageID( tpPanel , false) : clientIDService.GetScrollRightImageID( tpPanel , false);

			hiImage.ID = sID;

			//Setup the Style class name
			ctrlParent.SetClassName( "tabImgCSS" );

			SetupScrollImageAttribute( hiImage, tpPanel, bScrollUp );			
		}

		
		
		#region HtmlAttribute methods

		/// <summary>
		/// Method to setup the src attribute
		/// </summary>
		/// <param name="hiImage">The reference to the image element</param>
		/// <param name="tpPanel">The reference to the panel</param>
		protected void SetupScrollImageAttribute( HtmlControls.HtmlImage hiImage, TabPanel tpPanel, bool bScrollUp )
		{
			// The cast is not checked, so a panel that is not a TabNode makes the next call throw.
			TabNode tbNode = tpPanel;
			TabStrip tsStrip = tpPanel.TabStrip;

			//Get the url initialized from the resource manager ...
			TabStripWebResourceManager resourceManager = GetResourceManager( tbNode.Host );

			//Write out the regular image
			string regImage = this.GetImageURL( tpPanel, bScrollUp );

			//Write out the hover image
			string hoverImage = this.GetHoverImageURL( tpPanel, bScrollUp );

			//get the default image.
			string defaultImage = this.GetDefaultImageURL( bScrollUp );

			// An empty regular image URL skips both the src and the image registration; the hover
			// block below is checked on its own.
			if ( !Utilities.IsStringEmpty( regImage ) )
			{
				//Write out the regular image			
				string sResolvedPath = string.Empty;

				//Check whether the reg image is not set .
				if ( regImage == defaultImage )
				{
					// Both layouts read ScrollUpImage or ScrollDownImage here, even in horizontal
					// layout.
					sResolvedPath = resourceManager.GetWebResourceUrl( EResourceFileType.Images,
						EResourceScope.Control,
						bScrollUp ? tpPanel.ScrollUpImage : tpPanel.ScrollDownImage );

					hiImage.Src = sResolvedPath;
				}
				else
				{
					//Get the default image corresponding to the current layout
					sResolvedPath = tpPanel.GetScrollImagePath( bScrollUp , false , TabLayout.Horizontal == tpPanel.TabStrip.TabLayout );

					if ( !Utilities.IsStringEmpty( sResolvedPath ) )
					{
						//Set the image to the path 
						hiImage.Src = sResolvedPath;

						//Set the appropriate custom image data attribute ...			
						string sImgCustomAttribute = "Img" + ETabLookState.Min.ToString();
						// Recorded under the Min state so the client can restore the image after
						// hover.
						tsStrip.ScriptDataWriter.SetSrcClientDataAttributeValue( hiImage, sImgCustomAttribute, sResolvedPath );
					}
					else
					{
						// No resolvable path hides the image but still registers the empty path
						// below.
						hiImage.SetStyleVisibilityOn( false );
					}
				}
				tsStrip.ControlImpl.SetupImageRegistration( sResolvedPath );
			}

			//Write out the attribute corr to the hover image
			if ( !Utilities.IsStringEmpty( hoverImage ) )
			{
				//Write out the regular image			
				string sResolvedPath = string.Empty;

				//Check whether the reg image is not set .
				if ( regImage == defaultImage )
				{
					// Only the URL is resolved in this branch; no hover data attribute is written,
					// unlike the custom path branch.
					sResolvedPath = resourceManager.GetWebResourceUrl( EResourceFileType.Images,
						EResourceScope.Control,
						bScrollUp ? tpPanel.ScrollUpImageHover : tpPanel.ScrollDownImageHover );
				}
				else
				{
					//Get the default image corresponding to the current layout
					sResolvedPath = tpPanel.GetScrollImagePath( bScrollUp , true , TabLayout.Horizontal == tpPanel.TabStrip.TabLayout );

					if ( !Utilities.IsStringEmpty( sResolvedPath ) )
					{
						//Set the appropriate custom image data attribute ...			
						string sImgCustomAttribute = "Img" + ETabLookState.Hover.ToString();
						tsStrip.ScriptDataWriter.SetSrcClientDataAttributeValue( hiImage, sImgCustomAttribute, sResolvedPath );
					}
				}

				tsStrip.ControlImpl.SetupImageRegistration( sResolvedPath );
			}
		}



		#endregion HtmlAttribute methods		

		#region Common implementations

		/// <summary>
		/// Method to setup the common attributes for the scroll buttons
		/// </summary>
		/// <param name="hcElement">The html control for which the attribuets have to be set </param>
		/// <param name="tpPanel">The panel</param>
		/// <param name="bScrollUp">Flag to determine scroll up or down</param>
		private void SetupScrollButtonAttributes( HtmlControls.HtmlControl hcElement, bool bScrollUp, TabPanel tpPanel )
		{
			// Shared by both buttons; bScrollUp alone decides left or right for the ID, the
			// direction flag and the look.
			TabStrip tsStrip = tpPanel.TabStrip;

			ClientIDManager clientIDService = tpPanel.Host.GetService( typeof( ClientIDManager ) ) as ClientIDManager;
			//Set the ID
			hcElement.ID = bScrollUp ? clientIDService.GetScrollPanelLeftID( tpPanel, false ) : clientIDService.GetScrollPanelRightID( tpPanel, false );

			//Set the panel ID to which this button belongs ...
			tsStrip.ScriptDataWriter.SetCustomAttribute( hcElement, "RootPanelID", clientIDService.GetPanelID( tpPanel , true) );

			//Setup the Style class name
			hcElement.SetClassName( "tabItemDef" );

			//Set the direction attribute
			tsStrip.ScriptDataWriter.SetCustomAttribute( hcElement, "UpNotDown", bScrollUp.ToString() );

			//Start with Style Display = none
			hcElement.SetStyleVisibilityOn( false );

			//Setup the style Position = absolute
			hcElement.SetStyle( CSSStyle.Position, "absolute" );

			//Setup alignment
			hcElement.SetAlign( TextAlign.Center );

			//Setup the top offset
			hcElement.SetStyle( CSSStyle.Top, "1" );

			//Setoup the Event handlers on the buttons
			TabStrip tpStrip = tpPanel.TabStrip;
			IItemHost iHost = tpStrip.TabCore;

			TabClientScriptManager csManager = GetClientScriptManager( iHost );
			string sManager = csManager.ScriptObjectName;

			// StaticMouseOver scrolls while the pointer hovers, while every other scrolling type
			// scrolls on mouse down and stops on mouse up.
			if ( TabScrollingType.StaticMouseOver == tsStrip.ScrollingType )
			{
				//Setup the onmouse out to set back the style
			    string sScript = sManager + ".OnMouseOutScrollEl(this, event)";
			    hcElement.SetOnMouseOut( sScript );

			    //Setup the onmouse over to set the style
				sScript = sManager + ".OnMouseOverScrollEl(this, event)";
			    hcElement.SetOnMouseOver( sScript );	
			}
			else
			{
				string sScriptDown = sManager + ".OnMouseDownScrollEl(this, event)";
				hcElement.SetOnMouseDown( sScriptDown );

				string sScriptUp = sManager + ".OnMouseUpScrollEl(this, event)";
				hcElement.SetOnMouseUp( sScriptUp );
			}
		}

		/// <summary>
		/// Common method which is used in all the scenarios where the scroll button and other elements are used
		/// </summary>
		/// <param name="ctrlParent">The html control for which the attributes have to be set</param>
		/// <param name="eElement"></param>
		/// <param name="tpPanel"></param>
		/// <param name="bScrollUp"></param>
		internal void SetScrollElementAttributes( HtmlControls.HtmlControl ctrlParent, EHtmlChildElements eElement, TabPanel tpPanel, bool bScrollUp )
		{
			// The same combined look serves the button wrapper, the image wrapper and the image,
			// so this is called once per element.
			TabStrip tpStrip = tpPanel.TabStrip;

			//Retrieve the look of this panel
			string sScroll = bScrollUp ? tpPanel.TabStrip.ScrollUpLook : tpPanel.TabStrip.ScrollDownLook;			

			//Get the item lookes collection
			IItemHost iHost = tpPanel.TabStrip.TabCore;
			IItemLookCollection iLooks = iHost.GetService( typeof( IItemLookCollection ) ) as IItemLookCollection;
			// If the look name is not in the collection, Find's result is handed on to
			// GetCombinedScrollItemlook.
			TabStripItemLookBase tslLook = iLooks.Find( sScroll ) as TabStripItemLookBase;

			TabStripItemLookBase ilCombinedLook = tpPanel.TabStrip.GetCombinedScrollItemlook( tslLook );

			//Now setup the class attribute on the html control
			this.SetScrollClassName( ctrlParent, eElement, ilCombinedLook );

			//Set the id
			SetScrollIDAttribute( ctrlParent, eElement, tpPanel );

			//Now set these attributes as custom attributes on the html control
			//These attributes will determine the exact look for the tabs in various states
			for( ETabLookState eState = ETabLookState.Min ; eState < ETabLookState.Max ; eState  ++ )
			{
				TabStripItemLookStateData islData = ilCombinedLook.GetStateData( eState );
				
				//Retrieve the class info for the eElement
				string sClass = islData.GetItemCSS( eElement );

				// Empty classes and classes equal to the state's default are left out, so the
				// client uses the base class that SetScrollClassName set.
				if ( !Utilities.IsStringEmpty( sClass ) && !islData.IsDefault( eElement, eState ) )
				{
					string sClassTag = "Class" + TabConstants.GetToolBarItemLookStateString( eState );

                    tpStrip.ScriptDataWriter.SetCustomAttribute( ctrlParent, sClassTag , sClass );
				}				
			}
		}

		/// <summary>
		/// Method to set the class name attribute for the main control which will be used by this item.
		/// </summary>
		private void SetScrollClassName( HtmlControls.HtmlControl ctrlParent, EHtmlChildElements eElement, TabStripItemLookBase ilLook )
		{
			// The Min state gives the class the element renders with before any client-side
			// change.
			ETabLookState eState = ETabLookState.Min;
			TabStripItemLookStateData islData = ilLook.GetStateData( eState );

			//Set the style data for all the elements from the class info
			string sClass = islData.GetItemCSS( eElement );

			ctrlParent.SetClassName( sClass );
		}


		/// <summary>
		/// Method to set the id attribute for the main control which will be used by this item.
		/// </summary>
		/// <param name="ctrlParent"></param>
		/// <param name="eElement"></param>
		private void SetScrollIDAttribute( HtmlControls.HtmlControl ctrlParent, EHtmlChildElements eElement, TabPanel tpPanel )
		{
			// The container element keeps the ID it was given elsewhere; only child elements get a
			// generated scroll item ID.
			if ( eElement != EHtmlChildElements.ContainerElement )
			{
				ClientIDManager clientIDService = tpPanel.Host.GetService( typeof( ClientIDManager ) ) as ClientIDManager;
				ctrlParent.ID = clientIDService.GetScrollItemElementID( tpPanel, eElement , false );
			}
		}

		/// <summary>
		/// Main method to get the hover image url dependng on the look of the tabstrip whichidicates horizontal or vertical
		/// </summary>
		/// <param name="tpPanel">The reference to the tabstrip panel</param>
		/// <param name="bScrollUp">The flag to indiciateup or down</param>
		/// <returns>The valid hover image url</returns>
		protected abstract string GetHoverImageURL( TabPanel tpPanel, bool bScrollUp );

		/// <summary>
		/// Main method to get the image url dependng on the look of the tabstrip whichidicates horizontal or vertical
		/// </summary>
		/// <param name="tpPanel">The reference to the tabstrip panel</param>
		/// <param name="bScrollUp">The flag to indiciateup or down</param>
		/// <returns>The valid image url</returns>
		protected abstract string GetImageURL( TabPanel tpPanel, bool bScrollUp );

		/// <summary>
		/// Get the default image url depending on the orientation
		/// </summary>
		/// <param name="bScrollUp"></param>
		/// <returns></returns>
		protected abstract string  GetDefaultImageURL( bool bScrollUp );

		#endregion //Common implementations
	}
}

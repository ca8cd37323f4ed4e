using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{

    #region RichTextEditor

    #region Events

    /// <summary>
    /// Represents the method that handles the RichTextEditor events of the RichTextEditor classes.   
    /// </summary>
    public delegate void RichTextEditorEventHandler( object sender, RichTextEditorEventArg e );

    #endregion

    #endregion 

    #region Common Enumerators
    /// <summary>
    /// Defines a value specifying the channel used to communicate with the server.
    /// </summary>
    public enum ChannelMode : int
    {
        /// <summary>
        /// Indicates that the communication is done through callbacks.
        /// </summary>
        Callback = 0,
        /// <summary>
        /// Indicates that the communication is done through http handlers.
        /// </summary>
        HttpHandlers = 1
    }

    /// <summary>
    /// Defines a value specifying the type of the context menu.
    /// </summary>
    public enum ContextMenuType : int
    {
        /// <summary>
        /// Indicates that no context menu is shown.
        /// </summary>
        None = 0,
        /// <summary>
        /// Indicates a simple context menu.
        /// </summary>
        Simple = 1,
        /// <summary>
        /// Indicates a context menu specific to the control.
        /// </summary>
        ControlSpecific = 2,
        /// <summary>
        /// Indicates a custom context menu.
        /// </summary>
        Custom = 3
    }

    /// <summary>
    /// Defines a value specifying whether the right to left layout is used.
    /// </summary>
    public enum PRightToLetf : int
    {
        /// <summary>
        /// Indicates left to right layout.
        /// </summary>
        No = 0,
        /// <summary>
        /// Indicates right to left layout.
        /// </summary>
        Yes = 1
    }

    /// <summary>
	/// Defines a value specifying whether to rotate in content scroll or in slide show or smooth scroll effect.
	/// </summary>
	public enum RotationType : int
	{
        /// <summary>
        /// Indicates content scroll transition effect and its default.
        /// Default value for this enumeration.
        /// </summary>		
        [System.ComponentModel.Description("Scroll the content in normal way")]
        ContentScroll = 0,

        /// <summary>
        /// Indicates smooth scroll transition effect
        /// </summary>
        [System.ComponentModel.Description("Do smooth scroll while changing the sides")]
        SmoothScroll = 1,

        /// <summary>
        /// Indicates random slide show transition effect
        /// </summary>
        [System.ComponentModel.Description("Change the content in random effect")]
        RandomSlide = 2,

        /// <summary>
        /// Indicates slide show transition effect
        /// </summary>
        [System.ComponentModel.Description("Show the content in slide show")]
        SlideShow = 3
	}


    /// <summary>
	/// Defines a value specifying the slide show transition effect.
	/// </summary>
    public enum SlideShowEffects : int
    {
        /// <summary>
        /// Indicates None transition effect
        /// </summary>
        [System.ComponentModel.Description("No transition effect")]
        None = 0,
        /// <summary>
        /// Indicates Fade transition effect
        /// </summary>
        [System.ComponentModel.Description("Fade effect between the transition")]
        Fade = 1,
        /// <summary>
        /// Indicates Dissolve transition effect
        /// </summary>
        [System.ComponentModel.Description("Dissolve effect between the transition")]
        Dissolve = 2,
        /// <summary>
        /// Indicates Gradient Wipe transition effect
        /// </summary>
        [System.ComponentModel.Description("Show a gradient wipe effect between the transition")]
        GradientWipe = 3,
        /// <summary>
        /// Indicates Pixelate transition effect
        /// </summary>
        [System.ComponentModel.Description("Pixelate effect between the transition")]
        Pixelate = 4
    }
	

	/// <summary>
	/// Defines a value specifying the speed to smooth scroll.
	/// </summary>
	public enum SmoothScrollSpeed : int
	{
        /// <summary>
        /// Indicates slow speed
        /// </summary>
        [System.ComponentModel.Description("Slow speed")]
		Slow = 0,

        /// <summary>
        /// Indicates medium speed 
        /// </summary>
        [System.ComponentModel.Description("Medium speed")]
		Medium = 1,
        /// <summary>
        /// Indicates fast speed 
        /// </summary>
        [System.ComponentModel.Description("Fast speed")]
		Fast = 2
	}

    /// <summary>
    /// Define a value specifying the position of the next button while smooth scroll
    /// or slide show effect.
    /// </summary>
    public enum ScrollButtonPositionType
    { 
        /// <summary>
        /// Indicates the rotator control will render the scroll buttons
        /// in the center 
        /// </summary>        
		Center = 0,
        /// <summary>
        /// Indicates the rotator control will render the scroll buttons
        /// to the left of the control
        /// </summary>        
		Left = 1,
        /// <summary>
        /// Indicates the rotator control will render the scroll buttons
        /// to the right of the control
        /// </summary>
		Right = 2
    
    }
	


    #endregion Common Enumerators

        
    ///*********************************************
    ///*********************************************
    ///*** TabStrip enums Start
    ///*********************************************
    ///*********************************************
    

    #region TabStrip
    /// <summary>
	/// Defines a value specifying the layout of TabStrip child items. 
	/// </summary>
	public enum TabLayout : int
	{
		/// <summary>
		/// Indicates the the items will be horizontal aligned.
		/// </summary>
		Horizontal = 0,
		/// <summary>
		/// Indicates the the items will be vertically (top to bottom) aligned.
		/// </summary>
		Vertical,
		/// <summary>
		/// Indicates that the layout of the TabStrip child items will be inherited.
		/// </summary>
		Inherit 
	}

	/// <summary>
	/// Defines a value specifying the position of the text and image in a tab.
	/// </summary>
	public enum TabImageAndTextPosition : int
	{
		/// <summary>
		/// Indicates the image will be located above the text.
		/// </summary>
		ImageOverText = 0,
		/// <summary>
		/// Indicates the text will be located above the image.
		/// </summary>
		TextOverImage,
		/// <summary>
		/// Indicates the text will be located to the left from the image.
		/// </summary>
		TextLeftImageRight,
		/// <summary>
		/// Indicates the image will be located to the left from the text.
		/// </summary>
		ImageLeftTextRight,
		/// <summary>
		/// Indicates that the text and image position will be inherited.
		/// </summary>
		Inherit 
	}

	/// <summary>
	/// Defines a value specifying the appearance of TabStrip child items.
	/// </summary>
	public enum TabAppearanceMode : int
	{
		/// <summary>
		/// Indicates that TabStrip child items will contain only text. 
		/// Child items will not contain any images.
		/// </summary>
		TextOnly = 0,
		/// <summary>
		/// Indicates that TabStrip child items will contain only image. 
		/// Child items will not contain any text.
		/// </summary>
		ImageOnly,
		/// <summary>
		/// Indicates that TabStrip child items will contain both text and image.
		/// </summary>
		TextAndImage
	}



	/// <summary>
	/// Defines a value specifying the position of the TabStrip child
	/// tabs relatively to the scope defined by (and the margins specified in) the parent tab.
	/// </summary>
	public enum TabChildItemsPosition : int
	{
		/// <summary>
		/// Indicates that the child tabs will be located under the parent tab.
		/// </summary>
		Top = 0,
		/// <summary>
		/// Indicates that the child tabs will be located to the right of the parent tab .
		/// </summary>
		Left,
		/// <summary>
		/// Indicates that the child tabs will be located above the parent tab.
		/// </summary>
		Bottom,
		/// <summary>
		/// Indicates that the child tabs will be located to the left of the parent tab.
		/// </summary>
		Right,
		/// <summary>
		/// Indicates that the position of child TabStrip items will be inherited.
		/// </summary>
		Inherit
	}

	/// <summary>
	/// Defines a value specifying the text alignment of TabStrip child items.
	/// </summary>
	public enum TabTextAlign : int
	{
		/// <summary>
		/// Indicates left text alignment.
		/// </summary>
		Left = 0, 
		/// <summary>
		/// Indicates center text alignment.
		/// </summary>
		Center, 
		/// <summary>
		/// Indicates right text alignment.
		/// </summary>
		Right, 
		/// <summary>
		/// Indicates that the text alignment of child TabStrip Items will be inherited.
		/// </summary>
		Inherit // preferred is Default
	}

	/// <summary>
	/// Defines a value specifying the text layout of TabStrip items.
	/// </summary>
	public enum TabTextLayout : int
	{
		/// <summary>
		/// Indicates horizontal text layout.
		/// </summary>
		Horizontal = 0,
		/// <summary>
		/// Indicates vertival text layout.
		/// </summary>
		Vertical,
		/// <summary>
		/// Indicates text layout from left to right.
		/// </summary>
		LeftToRight,
		/// <summary>
		/// Indicates text layout from right to left.
		/// </summary>
		RightToLeft,
		/// <summary>
		/// Indicates that the text layout of TabStrip items will be inherited.
		/// </summary>
		Inherit
	}

	#endregion TabStrip

	///*********************************************
	///*********************************************
	///*** TabStrip enums End
	///*********************************************
	///*********************************************


	///*********************************************
	///*********************************************
	///*** GroupBar enums Start
	///*********************************************
	///*********************************************
	
	#region GroupBar
	/// <summary>
	///  Defines a value specifying the position of the text and image in a group bar item.
	/// </summary>
	public enum GroupBarTextPosition : int
	{
		/// <summary>
		/// Indicates the image will be located above the text
		/// </summary>
		ImageOverText = 0,
		/// <summary>
		/// Indicates the text will be loated above the image.
		/// </summary>
		TextOverImage,
		/// <summary>
		/// Indicates the text will be located to the left from the image.
		/// </summary>
		TextLeftImageRight,
		/// <summary>
		/// Indicates the image will be located to the left from the text.
		/// </summary>
		ImageLeftTextRight,
		/// <summary>
		/// Indicates the inheritance the text position from base level or dafault level.
		/// </summary>
		Inherit 
	}

	/// <summary>
	/// Defines which method will be used by to slide up/down when expanding 
	/// or collapsing of a GroupBar item.
	/// </summary>
	public enum GroupBarSlideType : int
	{
		/// <summary>
		/// Indicates no addtional pixels will be added duging the casscading effect.
		/// </summary>
		None = 0,		
		/// <summary>
		/// Indicates that addition pixels calculated using Exponential deccelerate method.
		/// </summary>
		ExponentialDecelerate,
		/// <summary>
		/// Indicates that addition pixels calculated using Exponential accelerate method.
		/// </summary>
		Exponentialaccelerate,
		/// <summary>
		/// Indicates that addition pixels calculated using quadratic deccelerate fromula.
		/// </summary>
		QuadraticDecelerate,
		/// <summary>
		/// Indicates that addition pixels calculated using quadratic accelerate fromula.
		/// </summary>
		QuadraticAccelerate
	}	

	#endregion GroupBar

	///*********************************************
	///*********************************************
	///*** GroupBar enums End
	///*********************************************
	///*********************************************


	///*********************************************
	///*********************************************
	///*** Menu enums Start
	///*********************************************
	///*********************************************
	#region Menu
	/// <summary>
	/// Defines a value specifying 
	/// which of the items of the Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItemBase
	/// type is being presented
	/// </summary>
	public enum MenuItemType : int
	{
		/// <summary>
		/// Indicates a panel type.
		/// </summary>
		Panel = 0,
		/// <summary>
		/// Indicates a panel item type.
		/// </summary>
		PanelItem,
		/// <summary>
		/// Delemitter for built-in items
		/// </summary>
		Max
	}

	/// <summary>
	/// Defines a value specifying 
	/// which image is being presented
	/// </summary>
	public enum MenuBuiltinImage : int
	{
		/// <summary>
		/// Very special arrow designed to point to the submenu.
		/// </summary>
		Arrow = 0,
		/// <summary>
		/// Arrow designed to point to the submenu in right to left layout.
		/// </summary>
		ArrowRTL,			
		/// <summary>
		/// Very special image designed to be shown on checked menu items.
		/// </summary>
		Check,				
		/// <summary>
		/// Very special image designed to display the scroll buttons up.
		/// </summary>
		ScrollUp,
		/// <summary>
		/// Very special image designed to display the scroll buttons down.
		/// </summary>
		ScrollDown,
		/// <summary>
		/// Delimiter for builtin images
		/// </summary>
		Max
	}

	/// <summary>
	/// Defines a value specifying 
	/// of the state the item is currently in
	/// </summary>
	[Flags]
	public enum MenuItemState : int
	{
		/// <summary>
		/// Menu and MenuItem states
		/// </summary>		
		Default  = 0x00000000,
		/// <summary>
		/// During activation.
		/// Item is being activated, the mouse button is released.
		/// </summary>
		Active = 0x00000001,
		/// <summary>
		/// Applies to an item while the mouse is over it. 
		/// </summary>
		Hover = 0x00000002,
		/// <summary>
		/// Applies to an item whose submenu is visible. 
		/// </summary>
		Expanded = 0x00000004,
		/// <summary>
		/// Special state. The item is disabled.
		/// <remarks>
		/// This state defines separation of the "declared" and the "effective" disabled states. 
		/// There is a logical controller CheckDisabledState() which is called when menu
		///	gets the ownership (activated). All items CollectionOwner.IsDisabled property 
		///	of which is FALSE just de-activate themselves.
		/// </remarks>
		/// </summary>
		Disabled = 0x00000008,
		/// <summary>
		/// Special state. The item is checked.
		/// </summary>
		Checked = 0x00000010,
		/// <summary>
		/// The PanelItem is selected.
		/// </summary>
		Selected = 0x00000020
	}			
		
	/// <summary>
	/// Defines a value specifying the fill the TemplateControl of the PanelItem.
	/// </summary>
	public enum MenuItemTemplateAreaFill : int
	{
		/// <summary>
		/// Indicates the inner block area of the PanelItem. The NavigationUrl may
		/// affect the Template by processing the clicking of the control on it.
		/// </summary>
		TextBlockArea = 0,
		/// <summary>
		/// Indicates the outer block area of the PanelItem. The NavigationUrl affects
		/// the Template by processing the clicking of the control on it. Hover versions
		/// of different components of the PanelItem are allowed on the outer block area
		/// of the PanelItem.
		/// </summary>
		WholeItemArea
	}

	/// <summary>
	/// Defines a value specifying the type of panels layouting
	/// </summary>
	public enum MenuPanelLayout : int
	{
		/// <summary>
		/// Base layouting for PanelItems - horizontal.
		/// </summary>
		Horizontal =	0,
		/// <summary>
		/// Base layouting for PanelItems - vertical.
		/// </summary>
		Vertical
	}																	

	/// <summary>
	/// Defines a value specifying the class of a menu item.
	/// </summary>
	public enum MenuItemClass : int
	{
		/// <summary>
		/// Common menu items.
		/// </summary>
		Common,
		/// <summary>
		/// A separator line.
		/// </summary>
		Separator		
	}
	#endregion Menu
	///*********************************************
	///*********************************************
	///*** Menu enums End
	///*********************************************
	///*********************************************

    /// <summary>
    /// Enum for scroll directions
    /// </summary>
    public enum ScrollDirection 
    {
        /// <summary>
        /// Scroll Up the content
        /// </summary>
        Up,
        /// <summary>
        /// Scroll down the content
        /// </summary>
        Down,
        /// <summary>
        /// Scroll Left the content
        /// </summary>
        Left,
        /// <summary>
        /// Scroll right the content
        /// </summary>
        Right
    };
}

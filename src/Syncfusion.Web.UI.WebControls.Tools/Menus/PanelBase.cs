using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
/// <summary>
/// Base class abstracting common for panels behavior and data.
/// </summary>
[Serializable]
public abstract class PanelBase : MenuNodeContainerBase, 
								  Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyDOMAccess, 
						  		  IPanelSetup, 
						  		  IPanelGenericData,
						  		  IMenuNode,
						  		  IPanelRenderingData

{
	/// <summary>
	/// Own height kept in a plain field, separate from the inheritable Height that is stored as a
	/// string through SetOwnProperty.
	/// </summary>
	private Unit m_uHeight = Unit.Empty;

	//Constructor
	internal PanelBase( IItemHost iHost ) : base( iHost )
	{
	}

	//Serialization
	public PanelBase( SerializationInfo info,
					  StreamingContext context ): base( info, context )
	{
		//default serialization for me only 
		SerializeHelper.DeserializeFieldsForType(
			this,
			typeof( PanelBase ),
			info,
			context,
			new SerializeHelper.GetDeserializedTypeDelegate(
						CoreUtilities.SerializationHelperGetDeserializedType ),
			new SerializeHelper.ConvertDeserializedObjectDelegate(
				CoreUtilities.SerializationHelperConvertDeserializedObjectDelegate ));
	}

	/// <summary>
	/// Base data is written first, then only fields declared on PanelBase; the deserializing
	/// constructor reads them back in the same split.
	/// </summary>
	public override void GetObjectData( SerializationInfo info, StreamingContext context )
	{
		base.GetObjectData(info, context);

		//default serialization for me only 
		SerializeHelper.SerializeFieldsForType(
			this,
			typeof( PanelBase ),
			info,
			context,
			new SerializeHelper.ConvertToSerializableDelegate(
							CoreUtilities.SerializationHelperConvertToSerializableDelegate ));
	}

	//////////////////////////////////////////////////////////
	#region Basic panel properies: 
	//
	//		Layout, HeightOwn, Height

	/// <summary>
	/// Menu defaults
	/// </summary>
	[Browsable( false )]
	public MenuDefaults.PanelDefaults Defaults
	{
		// Returns the shared MenuDefaults.Panel object, not a per-panel copy, so every panel sees
		// the same defaults.
		get{return MenuDefaults.Panel;}
	}

	/// <summary>
	/// Panel layout.
	/// <p><b>Default layout depends on panel level.</b> Root static panel has layout defaulted to Horizontal and subpanels' layout is defaulted to Vertical. Layout is inherited from panel to subpanel.</p>
	/// </summary>
	[Description( "Get/set panel layout. Default layout depends on panel level. Root "
				+ "static panel has layout defaulted to Horizontal and subpanels' layout "
				+ "is defaulted to Vertical. Layout is inherited from panel to subpanel. "
				+ "Property is inherited." )]
	[Browsable( true )]
	[CategoryEx( CategoryExAttribute.ECategory.Appearance )]
	[DefaultValue( EMenuPanelLayout.Horizontal )]
	[Bindable( true )]
	public EMenuPanelLayout Layout
	{
		// Read through GetProperty, so a panel with no own value gets an inherited one, or
		// Horizontal when nothing is found.
		get { return GetLayout(); }
		set { SetLayout( value ); }
	}

	///<summary>
	///ShouldSerializeLayout
	///</summary>
	private bool ShouldSerializeLayout()
	{
		// Horizontal is the getter's fallback, so only other layouts are written out.
		return Layout != EMenuPanelLayout.Horizontal;
	}

	/// <summary>
	/// Height of panel.
	/// </summary>
	[Description( "Get/set panel height." )]
	[Browsable( true )]
	[CategoryEx( CategoryExAttribute.ECategory.Appearance )]
	[DefaultValue( typeof( Unit ), "" )]
	[Bindable( true )]
	public Unit HeightOwn
	{
		get { return GetHeightOwn(); }
		set { SetHeightOwn( value ); }
	}

	///<summary>
	///ShouldSerializeHeightOwn
	///</summary>
	private bool ShouldSerializeHeightOwn()
	{
		// Compares the own field m_uHeight with its empty default, so this decision follows
		// HeightOwn.
		return this.HeightOwn != Unit.Empty;
	}

	/// <summary>
	/// Height of panel.
	/// </summary>
	[Description( "Get/set panels height." )]
	[Browsable( true )]
	[CategoryEx( CategoryExAttribute.ECategory.Appearance )]
	[DefaultValue( typeof( Unit ), "" )]
	[Bindable( true )]
	public Unit Height
	{
		// Stored as a string and converted back to a Unit on each read.
		get { return GetHeight(); }
		set { SetHeight( value ); }
	}

	///<summary>
	///ShouldSerializeHeight
	///</summary>
	private bool ShouldSerializeHeight()
	{
		return this.Height != MenuDefaults.PanelDefaults.Height;
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region Image Paths
	/// <summary>
	/// Image path root. 
	/// <p>Image path root is used for building full image path. Menu Item's property ImagePath can specify relative short file name which in conjunction with ImagePathRoot creates full image path. Property is inherited.</p>
	/// </summary>
	[CategoryEx( CategoryExAttribute.ECategory.ImageSettings )]
	[Description( "Get/set Image path root. Image path root is used for building full "
				+ "image path. Menu item's property ImagePath can specify relative short "
				+ "file name which in conjunction with ImagePathRoot creates full image "
				+ "path. Property is inherited." )]
	[DefaultValue( "images" )]
	[Browsable( true )]
	[Bindable( true )]
	public virtual string ImagePathRoot
	{
		// Inherited; "images" is returned when neither this panel nor an ancestor sets a value.
		get { return GetImagePathRoot(); }
		set { SetImagePathRoot( value );}
	}

	///<summary>
	///ShouldSerializeImagePathRoot
	///</summary>
	private bool ShouldSerializeImagePathRoot()
	{
		// "images" must match the fallback in GetImagePathRoot and the DefaultValue attribute, or
		// a default value gets written out.
		return this.ImagePathRoot != "images";
	}

	/// <summary>
	/// Arrow image filename
	/// <p>User can specify custom arrow image which in conjunction with ImagePathRoot creates full arrow image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set arrow image filename. User can specify custom arrow "
				+ "image which in conjunction with ImagePathRoot creates full "
				+ "arrow image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.ImageSettings )]
	[DefaultValue( "arr.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ImageArrow
	{
		get{return GetImageArrow();}
		set { SetImageArrow( value ); }
	}

	///<summary>
	///ShouldSerializeImageArrow
	///</summary>
	private bool ShouldSerializeImageArrow()
	{
		// "arr.gif" must match the GetImageArrow fallback and IsDefaultArrowImage; changing one
		// without the others breaks the choice of the builtin arrow.
		return this.ImageArrow != "arr.gif";
	}

	/// <summary>
	/// Up scroller image filename
	/// <p>User can specify custom up scroller image which in conjunction with ImagePathRoot creates full up scroller image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set up scroller image filename. User can specify custom up scroller "
				+ "image which in conjunction with ImagePathRoot creates full up scroller "
				+ "image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.Popup )]
	[DefaultValue( "scroll_up.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ScrollUpImage
	{
		get { return GetScrollUpImage(); }
		set { SetScrollUpImage( value ); }
	}

	///<summary>
	///ShouldSerializeScrollUp
	///</summary>
	private bool ShouldSerializeScrollUp()
	{
		return this.ScrollUpImage != "scroll_up.gif";
	}

	/// <summary>
	/// Up scroller a hover image filename
	/// <p>User can specify custom hover up scroller image which in conjunction with ImagePathRoot creates full hover up scroller image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set hover up scroller image filename. User can specify custom hover up scroller "
				+ "image which in conjunction with ImagePathRoot creates full hover up scroller "
				+ "image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.Popup )]
	[DefaultValue( "scroll_up.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ScrollUpImageHover
	{
		get { return GetScrollUpImageHover(); }
		set { SetScrollUpImageHover( value ); }
	}

	///<summary>
	///ShouldSerializeScrollUpHover
	///</summary>
	private bool ShouldSerializeScrollUpHover()
	{
		// Tests ScrollUpImage, not the hover value.
		return this.ScrollUpImage != "scroll_up.gif";
	}

	
	/// <summary>
	/// Down scroller image filename
	/// <p>User can specify custom down scroller image which in conjunction with ImagePathRoot creates full down scroller image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set down scroller image filename. User can specify custom down scroller "
				+ "image which in conjunction with ImagePathRoot creates full down scroller "
				+ "image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.Popup )]
	[DefaultValue( "scroll_down.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ScrollDownImage
	{
		get { return GetScrollDownImage(); }
		set { SetScrollDownImage( value ); }
	}

	///<summary>
	///ShouldSerializeScrollDown
	///</summary>
	private bool ShouldSerializeScrollDown()
	{
		return this.ScrollDownImage != "scroll_down.gif";
	}


	/// <summary>
	/// Down scroller a hover image filename
	/// <p>User can specify custom hover down scroller image which in conjunction with ImagePathRoot creates full hover down scroller image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set hover down scroller image filename. User can specify custom hover down scroller "
				+ "image which in conjunction with ImagePathRoot creates full hover down scroller "
				+ "image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.Popup )]
	[DefaultValue( "scroll_down.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ScrollDownImageHover
	{
		get { return GetScrollDownImageHover(); }
		set { SetScrollDownImageHover( value ); }
	}

	///<summary>
	///ShouldSerializeScrollDownHover
	///</summary>
	private bool ShouldSerializeScrollDownHover()
	{
		// Tests ScrollDownImage, not the hover value.
		return this.ScrollDownImage != "scroll_down.gif";
	}

	/// <summary>
	/// Check mark image filename
	/// <p>User can specify custom checkmark image which in conjunction with ImagePathRoot creates full checkmark image path. Property is inherited.</p>
	/// </summary>
	[Description( "Get/set chackmark image filename. User can specify custom checkmark "
				+ "image which in conjunction with ImagePathRoot creates full checkmark "
				+ "image path. Property is inherited." )]
	[CategoryEx( CategoryExAttribute.ECategory.ImageSettings )]
	[DefaultValue( "check.gif" )]
	[Browsable( true )]
	[Bindable( true )]
	public string ImageCheck
	{
		get { return GetImageCheck();}
		set { SetImageCheck( value ); }
	}

	///<summary>
	///ShouldSerializeImageCheck
	///</summary>
	private bool ShouldSerializeImageCheck()
	{
		// "check.gif" must match GetImageCheck and IsDefaultCheckImage, which decides whether the
		// builtin check image is used.
		return this.ImageCheck != "check.gif";
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region Panel Transitions

	/// <summary>
	/// Gets or sets transition effect applied to expanding.
	/// </summary>
	[Description( "The transition effect to use for the expand animation." )]
	[Browsable( true )]
	[CategoryEx( CategoryExAttribute.ECategory.ExpandSettings )]
	[DefaultValue( TransitionFilter.Inherit )]
	[Bindable( true )]
	public TransitionFilter ExpandTransition
	{
		get { return GetExpandTransition(); }
		set { SetExpandTransition( value ); }
	}

	///<summary>
	///ShouldSerializeExpandTransition
	///</summary>
	private bool ShouldSerializeExpandTransition()
	{
		// Inherit is both the getter fallback and the DefaultValue, so only explicit effects are
		// written out.
		return this.ExpandTransition != TransitionFilter.Inherit;
	}

	/// <summary>
	/// Gets or sets transition effect applied to collapsing.
	/// </summary>
	[CategoryEx( CategoryExAttribute.ECategory.CollapseSettings )]
	[DefaultValue( TransitionFilter.Inherit )]
	[Browsable( true )]
	[Description( "The transition effect to use for the collapse animation." )]
	[Bindable( true )]
	public TransitionFilter CollapseTransition
	{
		get { return GetCollapseTransition(); }
		set { SetCollapseTransition( value ); }
	}

	///<summary>
	///ShouldSerializeCollapseTransition
	///</summary>
	private bool ShouldSerializeCollapseTransition()
	{
		return this.CollapseTransition != TransitionFilter.Inherit;
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region Panel Offset
	/// <summary>
	/// Gets or sets the x-axis offset 
	/// from subgroup's normal expand position.
	/// </summary>
	[CategoryEx( CategoryExAttribute.ECategory.Behavior )]
	[Description( "Offset along x-axis from subgroup's normal expand position." )]
	[DefaultValue( 0 )]
	[Browsable( true )]
	[Bindable( true )]
	public int SubPanelOffsetX
	{
		get { return GetSubPanelOffsetX(); }
		set { SetSubPanelOffsetX( value ); }
	}

	///<summary>
	///ShouldSerializeSubPanelOffsetX
	///</summary>
	private bool ShouldSerializeSubPanelOffsetX()
	{
		// Zero means no shift from the normal expand position and is also the getter fallback.
		return this.SubPanelOffsetX != 0;
	}

	/// <summary>
	/// Gets or sets the y-axis offset 
	/// from subgroup's normal expand position.
	/// </summary>
	[CategoryEx( CategoryExAttribute.ECategory.Behavior )]
	[Description( "Offset along Y-axis from subgroup's normal expand position." )]
	[DefaultValue( 0 )]
	[Browsable( true )]
	[Bindable( true )]
	public int SubPanelOffsetY
	{
		get { return GetSubPanelOffsetY(); }
		set { SetSubPanelOffsetY( value ); }
	}

	///<summary>
	///ShouldSerializeSubPanelOffsetY
	///</summary>
	private bool ShouldSerializeSubPanelOffsetY()
	{
		return this.SubPanelOffsetY != 0;
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////
		
	//////////////////////////////////////////////////////////
	#region IHierarchyNode Members
			
	/// <summary>
	/// Enables depth-first searching by using delegate to define searching criteria.
	/// Delegate is specified as parameter to width-first GetItemBySearchCriteria method.
	/// </summary>
	/// <param name="oValue">Value against which property is compared.</param>
	/// <param name="fnCompare">Delegate comparing an item against the value.</param>
	/// <returns>Node corresponding to serching criteria.</returns>
	public IHierarchyNode GetItemBySearchCriteria( object oValue, ItemPropertyCompareDelegate fnCompare )
	{
		// Stays null if there are no children or none match, so null means not found.
		IHierarchyNode ihnRescursiveResult = null;
		foreach( MenuNode mnChild in Nodes )
		{
			// Every child is assumed to be a PanelItemBase; any other node type gives null here
			// and the next call throws.
			PanelItemBase pbChild = mnChild as PanelItemBase;
			ihnRescursiveResult = pbChild.GetItemBySearchCriteria( oValue, fnCompare );			
			if ( null != ihnRescursiveResult )
			{
				// The first match in child order wins; later children are not searched.
				break;//search job done
			}
		}
		return ihnRescursiveResult;//not found
	}
	#endregion


	#region IHierarchyDOMAccess
	public bool Contains( IHierarchyNode node )
	{
		//downwards
		//bubble up a DOM search request to node's exact container or indirect ancestor to to contents lookup 
		//the cotainer itself and possibly any tier,only down containment path is allowed 'walk'
		bool bContainsRecursiveResult = false;
		// Only looks downward through child nodes; ancestors and siblings are never checked.
		foreach( MenuNode mnChild in this.Nodes )
		{
			// Assumes every child is a PanelItemBase, as in GetItemBySearchCriteria.
			PanelItemBase pbiChildPanelOrItem = mnChild as PanelItemBase;
			bContainsRecursiveResult = pbiChildPanelOrItem.Contains( node );
			if ( bContainsRecursiveResult == true )
			{
				break;//found
			}
		}
		return bContainsRecursiveResult;	
	}
	#endregion


	///////////////////////////////////////////////////////////
	#region Accessors
	public void SetLayout( EMenuPanelLayout eValue )
	{
		// Stores an own value on this panel, which overrides any value inherited from an ancestor.
		SetOwnProperty( EInheritableProperties.Layout, eValue );
	}

	public EMenuPanelLayout GetLayout()
	{
		// Used when GetProperty finds no own or inherited value.
		EMenuPanelLayout eValue = EMenuPanelLayout.Horizontal;
    
		object oRetVal = null;
		// GetProperty returns true and fills oRetVal only when a value is found; the cast assumes
		// it was stored as this enum.
		if ( GetProperty( EInheritableProperties.Layout, ref oRetVal ) )
		{
			eValue = (EMenuPanelLayout)oRetVal;
		}

		return eValue;
	}

	public void SetHeightOwn( Unit uValue )
	{
		m_uHeight = uValue;
	}
	public Unit GetHeightOwn()
	{
		return m_uHeight;
	}


	public void SetHeight( Unit uValue )
	{
		// Converted to a string before storing, so GetHeight has to parse it back.
		string sValue = Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.ConvertUnitToString( ref uValue );
		SetOwnProperty( EInheritableProperties.Height, sValue );
	}

	public Unit GetHeight()
	{
		Unit unValue = Unit.Empty;
     
		object oRetVal = null;
		// Stays empty when no height is set anywhere, which should give Unit.Empty after
		// conversion.
		string sValue = "";
		if ( GetProperty( EInheritableProperties.Height, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}
    
		unValue = Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.ConvertStringToUnit( sValue );
 
		return unValue;
	}

	public void SetImagePathRoot( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ImagePathRoot, sValue );
	}

	public string GetImagePathRoot()
	{
		string sValue = "images";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ImagePathRoot, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}

	public void SetScrollUpImage( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ScrollUpImage, sValue );
	}

	public string GetScrollUpImage()
	{
		string sValue = "scroll_up.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ScrollUpImage, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}

	public void SetScrollDownImage( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ScrollDownImage, sValue );
	}

	public string GetScrollDownImage()
	{
		string sValue = "scroll_down.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ScrollDownImage, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}


	public void SetScrollUpImageHover( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ScrollUpImageHover, sValue );
	}

	public string GetScrollUpImageHover()
	{
		string sValue = "scroll_up.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ScrollUpImageHover, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}


	public void SetScrollDownImageHover( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ScrollDownImageHover, sValue );
	}

	public string GetScrollDownImageHover()
	{
		string sValue = "scroll_down.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ScrollDownImageHover, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}



	public void SetImageArrow( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ImageArrow, sValue );
	}

	public string GetImageArrow()
	{
		string sValue = "arr.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ImageArrow, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}

	public void SetImageCheck( string sValue )
	{
		SetOwnProperty( EInheritableProperties.ImageCheck, sValue );
	}

	public string GetImageCheck()
	{
		string sValue = "check.gif";
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ImageCheck, ref oRetVal ) )
		{
			sValue = (string)oRetVal;
		}

		return sValue;
	}


	[ Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public string ImageArrowPath
	{
		get
		{
			string sRetVal = "";

			string sImagePath = ImagePathRoot;
			string sImageFile = ImageArrow;

			//special handling
			if ( IsDefaultArrowImage )//use builtin
			{
				//or user designed
				IMenuRenderingData iMenuRendetingData = this.Host as IMenuRenderingData;
				// Builtin arrow default: the host's image folder is used only when it is non-empty
				// and exists, or at design time when the check is skipped; otherwise the embedded
				// builtin arrow is used.
				if ( iMenuRendetingData != null &&
					 !Utilities.IsStringEmpty( sImagePath = iMenuRendetingData.GetImageFilesPath() ) &&
					 ( Utilities.IsDesignTime() ||
					 Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.UrlDirectoryExists( sImagePath, this.Host ) ) )
				{
					sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
				}
				else
				{
					// No usable host folder, so fall back to the builtin resource path.
					sRetVal = Utils.GetBuiltinImagePath( EBuiltinImage.Arrow );
				}
			}
			else
			{
				// A custom arrow file is always combined with ImagePathRoot, with no existence
				// check.
				sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
 			}

			return sRetVal;
		}
	}

	[ Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public string ImageCheckPath
	{
		get
		{
			string sRetVal = "";

			string sImagePath = ImagePathRoot;
			string sImageFile = ImageCheck;

			//special handling
			if ( IsDefaultCheckImage )//use builtin
			{
				//or user designed
				IMenuRenderingData iMenuRendetingData = this.Host as IMenuRenderingData;
				// Same host folder rule as ImageArrowPath, applied to the check image.
				if ( iMenuRendetingData != null &&
					 !Utilities.IsStringEmpty( sImagePath = iMenuRendetingData.GetImageFilesPath() ) &&
					 ( Utilities.IsDesignTime() ||
					 Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.UrlDirectoryExists( sImagePath, this.Host ) ) )
				{
					sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
				}
				else
				{
					sRetVal = Utils.GetBuiltinImagePath( EBuiltinImage.Check );
				}
			}
			else
			{
				sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
			}

			return sRetVal;
		}
	}

	public string GetScrollImagePath( bool bScrollUp,
									  bool bHoverImage )
	{
		string sRetVal = "";

		string sImagePath = ImagePathRoot;

		string sImageFile = "";
		if ( bScrollUp )
		{
			// Hover and normal images are read separately, but the default test below compares
			// with the non-hover name, so a hover image is treated as default only when it matches
			// that name.
			sImageFile = ( bHoverImage == true ) ? GetScrollUpImageHover() : GetScrollUpImage();
		}
		else
		{
			sImageFile = ( bHoverImage == true ) ? GetScrollDownImageHover() : GetScrollDownImage();			
		}

		//special handling
		string sDefaultImageFile = ( bScrollUp == true ) ? "scroll_up.gif" : "scroll_down.gif";
		if ( sImageFile == sDefaultImageFile )//scroller image not changed
		{
			//use builtin
			//or user designed
			IMenuRenderingData iMenuRendetingData = this.Host as IMenuRenderingData;
			// Same host folder or builtin rule as the arrow and check images.
			if ( iMenuRendetingData != null &&
				!Utilities.IsStringEmpty( sImagePath = iMenuRendetingData.GetImageFilesPath() ) &&
				( Utilities.IsDesignTime() ||
				Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.UrlDirectoryExists( sImagePath, this.Host ) ) )
			{
				sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
			}
			else
			{
				sRetVal = Utils.GetBuiltinImagePath( ( bScrollUp == true ) ? EBuiltinImage.ScrollUp : EBuiltinImage.ScrollDown );
			}
		}
		else
		{
			sRetVal = Utilities.MakeImageURL( sImagePath, sImageFile );
		}

		return sRetVal;
	}


	public void SetExpandTransition( TransitionFilter eValue )
	{
		SetOwnProperty( EInheritableProperties.ExpandTransition, eValue );
	}

	public TransitionFilter GetExpandTransition()
	{
		TransitionFilter eValue = TransitionFilter.Inherit;
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.ExpandTransition, ref oRetVal ) )
		{
			eValue = (TransitionFilter)oRetVal;
		}

		return eValue;
	}


	public void SetCollapseTransition( TransitionFilter eValue )
	{
		SetOwnProperty( EInheritableProperties.CollapseTransition, eValue );
	}

	public TransitionFilter GetCollapseTransition()
	{
		TransitionFilter eValue = TransitionFilter.Inherit;
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.CollapseTransition, ref oRetVal ) )
		{
			eValue = (TransitionFilter)oRetVal;
		}

		return eValue;
	}


	public void SetSubPanelOffsetX( int nValue )
	{
		SetOwnProperty( EInheritableProperties.SubPanelOffsetX, nValue );
	}

	public int GetSubPanelOffsetX()
	{
		int nValue = 0;
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.SubPanelOffsetX, ref oRetVal ) )
		{
			nValue = (int)oRetVal;
		}

		return nValue;
	}


	public void SetSubPanelOffsetY( int nValue )
	{
		SetOwnProperty( EInheritableProperties.SubPanelOffsetY, nValue );
	}

	public int GetSubPanelOffsetY()
	{
		int nValue = 0;
    
		object oRetVal = null;
		if ( GetProperty( EInheritableProperties.SubPanelOffsetY, ref oRetVal ) )
		{
			nValue = (int)oRetVal;
		}

		return nValue;
	}
    #endregion
	//
	//
	///////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region EInheritableProperties enum
	protected enum EInheritableProperties : int
	{
		/// <summary>
		/// Layout is pinned to MIN = 0 and MAX counts the entries; adding a property before MAX
		/// moves MAX and may change any storage sized by it.
		/// </summary>
		MIN					= 0,
		//
		Layout				= MIN,
		ImagePathRoot,
		ImageArrow,			
		ImageCheck,
		ExpandTransition,
		CollapseTransition,
		//
		SubPanelOffsetX,
		SubPanelOffsetY,
		/// <summary>
		/// Members are stored by numeric value, so inserting in the middle renumbers the later
		/// ones.
		/// </summary>
		Height,
		ScrollUpImage,
		ScrollUpImageHover,
		ScrollDownImage,
		ScrollDownImageHover,
		//
		MAX
	};
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region Properties: IsDefaultArrowImage, IsDefaultCheckImage
	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsDefaultArrowImage
	{
		get
		{
			string sImagePath = ImagePathRoot;
			string sImageArrow = ImageArrow;

			// Only the file name is compared; a custom ImagePathRoot still counts as the default
			// arrow.
			bool bRetVal = ( "arr.gif" == sImageArrow );

			return bRetVal;		
		}
	}

	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsDefaultCheckImage
	{
		get
		{
			string sImagePath = ImagePathRoot;
			string sImageCheck = ImageCheck;

			// Only the file name decides, as for IsDefaultArrowImage.
			bool bRetVal = ( "check.gif" == sImageCheck );

			return bRetVal;		
		}
	}
   	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region Properties: ParentItem, Level
	/// <summary>
	/// Parent item
	/// </summary>
	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public PanelItemBase ParentItem
	{
		get
		{
			PanelItemBase pbRetVal = null;

			MenuNode mnPargentNode = this.ParentNode;
			if ( mnPargentNode != null )
			{
				// Null when the parent node is not a PanelItemBase, and such a panel reports level
				// 0.
				pbRetVal = mnPargentNode as PanelItemBase;
			}

			return pbRetVal;
		}
	}

	/// <summary>
	/// Level based on containment
	/// </summary>
	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public int Level
	{
		// Recursive: level is the host panel's level plus one. Example: a submenu of an item in
		// the root panel has level 1.
		get
		{
			int nRetVal = 0;

			PanelItemBase pbParentItem = ParentItem;
			if ( pbParentItem != null )
			{
				//recource
				IPanelItemGenericData iPanelItemGenericData = pbParentItem;
				// Assumes every PanelItemBase implements IPanelItemGenericData with a non-null
				// HostPanel.
				int nLevel = iPanelItemGenericData.HostPanel.Level;
				nRetVal = nLevel + 1;
			}

			return nRetVal;
		}
	}

	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsRootPanel
	{
		get
		{
			return ( 0 == this.Level );
		}		
	}

	[Browsable( false ),
	  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsStatic 
	{
		get
		{
			// Example: with 2 static levels, levels 0 and 1 are static and 2 and up are dynamic;
			// IsDynamic is the exact complement.
			bool bRetVal = ( this.Level < MenuRenderingData.GetStaticDisplayLevels() );
			return bRetVal;
		}
	}

	[Browsable( false ),
	 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsDynamic 
	{
		get
		{
			bool bRetVal = ( this.Level >= MenuRenderingData.GetStaticDisplayLevels() );
			return bRetVal;
		}
	}	

	/// <summary>
	/// Determine whether panel has any items
	/// </summary>
	[Browsable( false ),
	 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	public bool IsEmpty 
	{
		get
		{
			// Empty means there are no direct child nodes.
			return this.Count <= 0;
		}
	}

	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	internal IMenuRenderingData MenuRenderingData
	{
		get
		{
			// Null when the host does not provide the service; IsStatic and IsDynamic then throw.
			IMenuRenderingData iMenuRendetingData = Host.GetService( typeof( IMenuRenderingData ) ) as IMenuRenderingData;
			
			return iMenuRendetingData;
		}
	}

};

}//namespace

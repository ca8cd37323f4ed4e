/*
 * Holds the visual settings of a menu item. It keeps one ItemLookStateData per item state
 * (default, hover, expanded, active) in a hashtable keyed by the state's integer value, plus eight
 * image-size and text-padding values stored as strings and exposed as Unit. Construction clears
 * everything through Clear, which calls the protected Reset with a flag that picks the cleared
 * constants of ItemLookDefaults rather than the default ones. Clone and MergeIn both make sure
 * that two looks never end up holding the same state data object. The ShouldSerialize methods
 * compare each Unit with the cleared value from ItemLookDefaults, so designer serialization writes
 * only the dimensions that were changed.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
    using Utilities = Syncfusion.Web.UI.WebControls.Tools.Common.Utilities;

	/// <summary>
	/// Serializable and converted by a designer type converter; it implements ICloneable through
	/// the Clone override below, which gives the copy its own state data.
	/// </summary>
	[
    Serializable,
    TypeConverter( typeof(Syncfusion.Web.UI.WebControls.Tools.Menus.Designers.ItemLookTypeConverter)),
    ]
	public class ItemLook : 
        ItemLookBase,
        ICloneable
	{
		/// <summary>
		/// Backing field for IDOnly; construction leaves it false and Clone copies it as is.
		/// </summary>
		private bool
			m_bIDOnly;

		/// <summary>
		/// Maps (int)EMenuItemState to ItemLookStateData. Reset fills four entries: Default,
		/// Active, Hover and Expanded. SetStateData may store null, which GetStateData then returns
		/// and MergeIn skips.
		/// </summary>
		private System.Collections.Hashtable
			m_htLooks;

		/// <summary>
		/// Flags reported by HideProperties, each paired there with the name of the property it
		/// concerns.
		/// </summary>
		private 
            bool 
                m_bHideID,
                m_bHideEnabled,
                m_bHideStateDataExpanded;

		/// <summary>
		/// Dimension values are kept as strings; the Unit properties convert on every get and set
		/// through Utilities, so no Unit value is cached.
		/// </summary>
		private
            string 
                m_sLeftImageHeight = "",
                m_sLeftImageWidth = "",
                m_sRightImageHeight = "",
                m_sRightImageWidth = "",
                m_sTextPaddingLeft = "",
                m_sTextPaddingRight = "",
                m_sTextPaddingBottom = "",
                m_sTextPaddingTop = "";

		/// <summary>
		/// The table must exist before Clear runs, because Reset writes the four state entries into
		/// it.
		/// </summary>
		public ItemLook()
		{
			m_htLooks = new Hashtable();

			Clear();
		}

		/// <summary>
		///		Defines whether serialization should be only ID/name pair or complete style.
		/// </summary>
		[
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        Bindable( false ),
        Browsable( false )
        ]
		internal bool IDOnly
		{
			get
			{
				return m_bIDOnly;
			}
			set
			{
				m_bIDOnly = value;
			}
		}

		/// <summary>
		/// The getter hands out the stored instance itself, so editing its members changes this
		/// look; the setter stores the reference without copying. The same holds for the other
		/// three state properties.
		/// </summary>
		[
		    Browsable( true ),
            Bindable( true ),
		    DefaultValue( typeof(ItemLookStateData), "(Expand to edit CSS set properties)" ), 
		    PersistenceMode( PersistenceMode.InnerProperty ), 
		    Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.LookSettings )
		]
		public ItemLookStateData StateDataDefault
		{
			get
			{
				// Reads the entry under the Default state's integer key, the same key Reset and
				// SetStateData write.
				return GetStateData( EMenuItemState.Default );
			}
			set
			{
				SetStateData( EMenuItemState.Default, value );
			}
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(ItemLookStateData), "(Expand to edit CSS set properties)" ), 
		    PersistenceMode( PersistenceMode.InnerProperty ), 
		    Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.LookSettings )
		]
		public ItemLookStateData StateDataHover
		{
			get
			{
				return GetStateData( EMenuItemState.Hover );
			}
			set
			{
				SetStateData( EMenuItemState.Hover, value );
			}
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(ItemLookStateData), "(Expand to edit CSS set properties)" ), 
		    PersistenceMode( PersistenceMode.InnerProperty ), 
		    Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.LookSettings )
		]
		public ItemLookStateData StateDataExpanded
		{
			get
			{
				return GetStateData( EMenuItemState.Expanded );
			}
			set
			{
				SetStateData( EMenuItemState.Expanded, value );
			}
		}

		/// <summary>
		/// Hidden from the property grid and from designer serialization, unlike the other three
		/// states, though Reset still fills its entry.
		/// </summary>
		[
		    Browsable( false ),
		    Bindable( true ),
		    Description( "Item's active state data." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.LookSettings ),
            DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public ItemLookStateData StateDataActive
		{
			get
			{
				return GetStateData( EMenuItemState.Active );
			}
			set
			{
				SetStateData( EMenuItemState.Active, value );
			}
		}

		/// <summary>
		/// Example: setting Unit.Pixel(16) stores its string form in m_sLeftImageHeight, and
		/// reading parses that string back into a Unit, so the property round-trips through text.
		/// </summary>
		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Height in HTML units of item's image." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit LeftImageHeight
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sLeftImageHeight );
			}
			set
			{
				m_sLeftImageHeight = Utilities.ConvertUnitToString( ref value );
			}
		}

		/// <summary>
		/// Found by name under the component model's ShouldSerialize convention. It returns true,
		/// so the property is persisted, only when the height differs from the cleared unit in
		/// ItemLookDefaults.
		/// </summary>
		private bool ShouldSerializeLeftImageHeight()
		{
			return ItemLookDefaults.LeftImageHeightClearedUnit != LeftImageHeight;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Width in HTML units of item's image." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit LeftImageWidth
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sLeftImageWidth );
			}
			set
			{
				m_sLeftImageWidth = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeLeftImageWidth()
		{
			return ItemLookDefaults.LeftImageWidthClearedUnit != LeftImageWidth;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Height in HTML units of item's righ image (arrow image)." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit RightImageHeight
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sRightImageHeight );
			}
			set
			{
				m_sRightImageHeight = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeRightImageHeight()
		{
			return ItemLookDefaults.RightImageHeightClearedUnit != RightImageHeight;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Width in HTML units of item's righ image (arrow image)." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit RightImageWidth
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sRightImageWidth );
			}
			set
			{
				m_sRightImageWidth = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeRightImageWidth()
		{
			return ItemLookDefaults.RightImageWidthClearedUnit != RightImageWidth;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Text left padding in HTML units." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit TextPaddingLeft
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sTextPaddingLeft );
			}
			set
			{
				m_sTextPaddingLeft = Utilities.ConvertUnitToString( ref value );
			}
		}

		/// <summary>
		/// Same rule as for the image sizes: the padding is persisted only when it differs from its
		/// cleared unit.
		/// </summary>
		private bool ShouldSerializeTextPaddingLeft()
		{
			return ItemLookDefaults.TextPaddingLeftClearedUnit != TextPaddingLeft;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Text right padding in HTML units." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit TextPaddingRight
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sTextPaddingRight );
			}
			set
			{
				m_sTextPaddingRight = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeTextPaddingRight()
		{
			return ItemLookDefaults.TextPaddingRightClearedUnit != TextPaddingRight;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Text bottom padding in HTML units." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit TextPaddingBottom
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sTextPaddingBottom );
			}
			set
			{
				m_sTextPaddingBottom = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeTextPaddingBottom()
		{
			return ItemLookDefaults.TextPaddingBottomClearedUnit != TextPaddingBottom;
		}

		[
		    Browsable( true ),
		    Bindable( true ),
		    DefaultValue( typeof(Unit), "" ),
		    Description( "Text top padding in HTML units." ),
            Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance )
		]
		public Unit TextPaddingTop
		{
			get
			{
				return Utilities.ConvertStringToUnit( m_sTextPaddingTop );
			}
			set
			{
				m_sTextPaddingTop = Utilities.ConvertUnitToString( ref value );
			}
		}

		private bool ShouldSerializeTextPaddingTop()
		{
			return ItemLookDefaults.TextPaddingTopClearedUnit != TextPaddingTop;
		}

		/// <summary>
		/// Set only from outside this class; here it is read solely to build HideProperties.
		/// </summary>
		internal bool HideID
		{
			set
			{
				m_bHideID = value;
			}
			get
			{
				return m_bHideID;
			}
		}

		internal bool HideEnabled
		{
			set
			{
				m_bHideEnabled = value;
			}
			get
			{
				return m_bHideEnabled;
			}
		}

		internal bool HideStateDataExpanded
		{
			set
			{
				m_bHideStateDataExpanded = value;
			}
			get
			{
				return m_bHideStateDataExpanded;
			}
		}

		/// <summary>
		/// Passes false, so Reset uses the cleared constants. eItemState is given as Min but
		/// reaches ItemLookStateData.Reset only in the defaults branch, so it has no effect here.
		/// </summary>
		public override void Clear()
		{
			Reset( false, EDefaultLookItemState.Min );
		}
	
		/// <summary>
		/// Deep copy. First the table is copied, then every stored value is replaced by its own
		/// Clone. Afterwards the copy and the original share no ItemLookStateData. Every non-null
		/// value in m_htLooks is expected to implement ICloneable.
		/// </summary>
		public override object Clone()
		{
			// Calls the private MemberwiseClone below, which already gives the copy its own
			// hashtable; at this point the values in it are still shared with the original.
			ItemLook
				look = MemberwiseClone() as ItemLook;
			ICloneable
				icloneable;

			// Enumerating the original's table while writing into the copy's works because they
			// are separate Hashtable instances; writing into the table being enumerated would
			// throw.
			foreach( DictionaryEntry de in m_htLooks )
			{
				icloneable = de.Value as ICloneable;

				// A null entry fails the cast and stays null in the copy.
				if( icloneable != null )
				{
					look.m_htLooks[de.Key] = icloneable.Clone();
				}
			}

			return look;
		}

		/// <summary>
		/// Passes true, so the dimensions take the ItemLookDefaults default values and eItemState
		/// decides how each state's data is reset.
		/// </summary>
		public override void Reset( EDefaultLookItemState eItemState )
		{
			Reset( true, eItemState );
		}

		/// <summary>
		/// Copies from iSource only what it has set: state data is merged key by key, and each
		/// string dimension overrides this one only when the source value is non-empty. iSource
		/// must be an ItemLook, because its private fields are read directly.
		/// </summary>
		public override void MergeIn( IItemLook iSource )
		{
			ItemLook
				de = (object)iSource as ItemLook;
			ItemLookStateData
				dssd;
			ItemLookStateData
				issd;

			// Keys present only in this look are left untouched.
			foreach( DictionaryEntry d in de.m_htLooks )
			{
				dssd = d.Value as ItemLookStateData;

				if( dssd != null )
				{
					// When both looks hold data for a state, the source's settings are merged into
					// this look's existing object in place.
					issd = m_htLooks[d.Key] as ItemLookStateData;
					if( issd != null )
					{
						issd.MergeIn( dssd );
					}
					else
					{
						// A missing or null state here receives a clone, not the source's object,
						// so later edits to either look do not reach the other.
						SetStateData( (EMenuItemState)d.Key, (ItemLookStateData)dssd.Clone() ); 
					}
				}
			}

			// Example: if this height is "10px" and the source holds "", "10px" is kept; if the
			// source holds "5px", it replaces it. Merging therefore never clears a value.
			if( "" != de.m_sLeftImageHeight )
			{
				this.m_sLeftImageHeight = de.m_sLeftImageHeight;
			}

			if( "" != de.m_sLeftImageWidth )
			{
				this.m_sLeftImageWidth = de.m_sLeftImageWidth;
			}

			if( "" != de.m_sRightImageHeight )
			{
				this.m_sRightImageHeight = de.m_sRightImageHeight;
			}

			if( "" != de.m_sRightImageWidth )
			{
				this.m_sRightImageWidth = de.m_sRightImageWidth;
			}

			if( "" != de.m_sTextPaddingBottom )
			{
				this.m_sTextPaddingBottom = de.m_sTextPaddingBottom;
			}

			if( "" != de.m_sTextPaddingLeft )
			{
				this.m_sTextPaddingLeft = de.m_sTextPaddingLeft;
			}

			if( "" != de.m_sTextPaddingRight )
			{
				this.m_sTextPaddingRight = de.m_sTextPaddingRight;
			}

			if( "" != de.m_sTextPaddingTop )
			{
				this.m_sTextPaddingTop = de.m_sTextPaddingTop;
			}
		}

		/// <summary>
		/// Built anew on each read, so it reflects the current hide flags; each Pair holds the flag
		/// first and the property name second.
		/// </summary>
		protected override Pair[] HideProperties
		{
			get
			{
				return
					new Pair[]
						{
							new Pair( HideID, "ID" ),
							new Pair( HideEnabled, "Enabled" ),
							new Pair( HideStateDataExpanded, "StateDataExpanded" )
						}
						;
			}
		}

		/// <summary>
		/// Inside this class it takes the place of object.MemberwiseClone. The base call copies
		/// every field, including the table reference, and the next line replaces that reference
		/// with a shallow copy of the table.
		/// </summary>
		private object MemberwiseClone()
		{
			ItemLook
				look = (ItemLook)base.MemberwiseClone();

			look.m_htLooks = (Hashtable)m_htLooks.Clone();

			return look;
		}

		/// <summary>
		/// A key with no entry, or with a null entry, gives null.
		/// </summary>
		protected ItemLookStateData GetStateData( EMenuItemState emisState )
		{
			return m_htLooks[(int)emisState] as ItemLookStateData;
		}

		/// <summary>
		/// Adds or replaces the entry; the instance is stored as given, not copied.
		/// </summary>
		protected void SetStateData( EMenuItemState emisState, ItemLookStateData ilsdStateData )
		{
			m_htLooks[(int)emisState] = ilsdStateData;
		}

		/// <summary>
		/// bResetToDefaults chooses between the default and the cleared constants of
		/// ItemLookDefaults, both for the eight dimensions and for the state data; every state
		/// entry is replaced.
		/// </summary>
		protected virtual void Reset( bool bResetToDefaults, EDefaultLookItemState eItemState )
		{
			if( bResetToDefaults )
			{
				m_sLeftImageHeight = ItemLookDefaults.LeftImageHeight;
				m_sLeftImageWidth = ItemLookDefaults.LeftImageWidth;
				m_sRightImageHeight = ItemLookDefaults.RightImageHeight;
				m_sRightImageWidth = ItemLookDefaults.RightImageWidth;
				m_sTextPaddingLeft = ItemLookDefaults.TextPaddingLeft;
				m_sTextPaddingRight = ItemLookDefaults.TextPaddingRight;
				m_sTextPaddingBottom = ItemLookDefaults.TextPaddingBottom;
				m_sTextPaddingTop = ItemLookDefaults.TextPaddingTop;
			}
			else
			{
				m_sLeftImageHeight = ItemLookDefaults.LeftImageHeightCleared;
				m_sLeftImageWidth = ItemLookDefaults.LeftImageWidthCleared;
				m_sRightImageHeight = ItemLookDefaults.RightImageHeightCleared;
				m_sRightImageWidth = ItemLookDefaults.RightImageWidthCleared;
				m_sTextPaddingLeft = ItemLookDefaults.TextPaddingLeftCleared;
				m_sTextPaddingRight = ItemLookDefaults.TextPaddingRightCleared;
				m_sTextPaddingBottom = ItemLookDefaults.TextPaddingBottomCleared;
				m_sTextPaddingTop = ItemLookDefaults.TextPaddingTopCleared;
			}

			// One template is prepared and then cloned for each state, so the four entries start
			// equal yet never share an instance.
			ItemLookStateData
				issd = new ItemLookStateData();

			if( bResetToDefaults )
			{
				issd.Reset( eItemState );
			}
			else
			{
				issd.Clear();
			}

			// The entries are replaced rather than modified, so a state data object someone
			// fetched earlier no longer affects this look.
			m_htLooks[(int)EMenuItemState.Default] = issd.Clone();
			m_htLooks[(int)EMenuItemState.Active] = issd.Clone();
			m_htLooks[(int)EMenuItemState.Hover] = issd.Clone();
			m_htLooks[(int)EMenuItemState.Expanded] = issd.Clone();
		}
	}

	/// <summary>
	/// Central constants for menu item looks: CSS class names with their cleared counterparts,
	/// image URLs, dimension strings, ID and Enabled, plus the dimensions already parsed to Unit.
	/// </summary>
	public class ItemLookDefaults
	{
		public const string
			ItemCSSClass = "menuPanelItem",
			ItemCSSClassDisabled = "menuPanelItemDisabled",
			ItemCSSClassCleared = "",
			LeftImageCellCSSClass = "menuImgCell",
			LeftImageCellCSSClassCleared = "",
			TextCellCSSClass = "menuTextCell",
			TextCellCSSClassCleared = "",
			RightImageCellCSSClass = "menuArrCell",
			RightImageCellCSSClassCleared = "",
			LeftImageContainerCSSClass = "menuImgCont",
			LeftImageContainerCSSClassCleared = "",
			TextContainerCSSClass = "menuTextCont",
			TextContainerCSSClassCleared = "",
			RightImageContainerCSSClass = "menuArrCont",
			RightImageContainerCSSClassCleared = "",
			LeftImageCSSClass = "menuImg",
			LeftImageCSSClassCleared = "",
			RightImageCSSClass = "menuArr",
			RightImageCSSClassCleared = "",
			LeftImageURL = "",
			LeftImageURLCleared = "",
			RightImageURL = "",
			RightImageURLCleared = "",
			LeftImageHeight = "",
			LeftImageHeightCleared = "",
			LeftImageWidth = "",
			LeftImageWidthCleared = "",
			RightImageHeight = "",
			RightImageHeightCleared = "",
			RightImageWidth = "",
			RightImageWidthCleared = "",
			TextPaddingLeft = "",
			TextPaddingLeftCleared = "",
			TextPaddingRight = "",
			TextPaddingRightCleared = "",
			TextPaddingBottom = "",
			TextPaddingBottomCleared = "",
			TextPaddingTop = "",
			TextPaddingTopCleared = "",
			ID = "";

		public const bool
			Enabled = true;

		/// <summary>
		/// Parsed once when the type initializes, so the ShouldSerialize checks in ItemLook compare
		/// against ready Unit values instead of parsing on each call.
		/// </summary>
		private static readonly Unit
			c_uLeftImageHeight = Unit.Parse(LeftImageHeight),
			c_uLeftImageHeightCleared = Unit.Parse(LeftImageHeightCleared),
			c_uLeftImageWidth = Unit.Parse(LeftImageWidth),
			c_uLeftImageWidthCleared = Unit.Parse(LeftImageWidthCleared),
			c_uRightImageHeight = Unit.Parse(RightImageHeight),
			c_uRightImageHeightCleared = Unit.Parse(RightImageHeightCleared),
			c_uRightImageWidth = Unit.Parse(RightImageWidth),
			c_uRightImageWidthCleared = Unit.Parse(RightImageWidthCleared),
			c_uTextPaddingLeft = Unit.Parse(TextPaddingLeft),
			c_uTextPaddingLeftCleared = Unit.Parse(TextPaddingLeftCleared),
			c_uTextPaddingRight = Unit.Parse(TextPaddingRight),
			c_uTextPaddingRightCleared = Unit.Parse(TextPaddingRightCleared),
			c_uTextPaddingBottom = Unit.Parse(TextPaddingBottom),
			c_uTextPaddingBottomCleared = Unit.Parse(TextPaddingBottomCleared),
			c_uTextPaddingTop = Unit.Parse(TextPaddingTop),
			c_uTextPaddingTopCleared = Unit.Parse(TextPaddingTopCleared);

		/// <summary>
		/// Each pair of properties exposes the default and the cleared parse result for one
		/// dimension.
		/// </summary>
		public static Unit LeftImageHeightUnit
		{
			get
			{
				return c_uLeftImageHeight;
			}
		}
		public static Unit LeftImageHeightClearedUnit
		{
			get
			{
				return c_uLeftImageHeightCleared;
			}
		}

		public static Unit LeftImageWidthUnit
		{
			get
			{
				return c_uLeftImageWidth;
			}
		}
		public static Unit LeftImageWidthClearedUnit
		{
			get
			{
				return c_uLeftImageWidthCleared;
			}
		}

		public static Unit RightImageHeightUnit
		{
			get
			{
				return c_uRightImageHeight;
			}
		}
		public static Unit RightImageHeightClearedUnit
		{
			get
			{
				return c_uRightImageHeightCleared;
			}
		}

		public static Unit RightImageWidthUnit
		{
			get
			{
				return c_uRightImageWidth;
			}
		}
		public static Unit RightImageWidthClearedUnit
		{
			get
			{
				return c_uRightImageWidthCleared;
			}
		}

		public static Unit TextPaddingLeftUnit
		{
			get
			{
				return c_uTextPaddingLeft;
			}
		}
		public static Unit TextPaddingLeftClearedUnit
		{
			get
			{
				return c_uTextPaddingLeftCleared;
			}
		}

		public static Unit TextPaddingRightUnit
		{
			get
			{
				return c_uTextPaddingRight;
			}
		}
		public static Unit TextPaddingRightClearedUnit
		{
			get
			{
				return c_uTextPaddingRightCleared;
			}
		}

		public static Unit TextPaddingBottomUnit
		{
			get
			{
				return c_uTextPaddingBottom;
			}
		}
		public static Unit TextPaddingBottomClearedUnit
		{
			get
			{
				return c_uTextPaddingBottomCleared;
			}
		}

		public static Unit TextPaddingTopUnit
		{
			get
			{
				return c_uTextPaddingTop;
			}
		}
		public static Unit TextPaddingTopClearedUnit
		{
			get
			{
				return c_uTextPaddingTopCleared;
			}
		}
	}
}

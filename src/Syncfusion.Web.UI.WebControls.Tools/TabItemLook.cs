/*
 * Stores a tab item's appearance: image sizes and text paddings are kept as strings and exposed as
 * Unit properties, alongside image URLs and CSS class names. Reset(true, ...) loads the values
 * from TabItemLookDefaults. Clear goes through Reset(false, ...) and writes the Cleared markers
 * instead. MergeIn copies from another TabItemLook only those fields that differ from their
 * Cleared marker, or, for the URLs, that are not null. Every other field keeps this instance's
 * value, which lets a partly set look be layered over a fuller one.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls ;

using TLDefaults = Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles.TabItemLookDefaults;
using TICSDefaults = Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles.TabItemLookDefaults.TabItemCSSDefaults;
using GxLookCSSSet = Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	[Serializable]
	public class TabItemLook : Syncfusion.Web.UI.WebControls.Tools.Common.ItemLookBase
	{
		#region private fields
		/// <summary>
		/// Image sizes start at their defaults, while the paddings below start at their Cleared
		/// markers.
		/// </summary>
		private string leftImageHeight = TLDefaults.LeftImageHeight;
		private string rightImageHeight = TLDefaults.RightImageHeight;
		private string leftImageWidth = TLDefaults.LeftImageWidth;
		private string rightImageWidth = TLDefaults.RightImageWidth;

		/// <summary>
		/// Image URLs start null; MergeIn treats null as "not set" for these two fields rather than
		/// comparing them with a constant.
		/// </summary>
		private string rightImageURL;
		private string leftImageURL;
		
		/// <summary>
		/// A new instance therefore carries no padding until Reset(true, ...) loads "10" and "5",
		/// or a setter assigns a value.
		/// </summary>
		private string textPaddingLeft = TLDefaults.TextPaddingLeftCleared;
		private string textPaddingRight = TLDefaults.TextPaddingRightCleared;
		private string textPaddingTop = TLDefaults.TextPaddingTopCleared;
		private string textPaddingBottom = TLDefaults.TextPaddingBottomCleared;

		/// <summary>
		/// CSS class fields start null rather than at any constant, until Reset or a setter assigns
		/// them.
		/// </summary>
		private string rightImageCss;
		private string leftImageCss;		 

		private string itemSelectedCssClass;
		private string itemCssClass;
		private string itemHoverCssClass;
		private string textCellCssClass;
		
		/// <summary>
		/// Read by HideProperties, which pairs this flag with the property name "ID".
		/// </summary>
		private bool hideID;
		#endregion		

		#region Constructor
		public TabItemLook()
		{
		}
		#endregion
        		
		#region Properties
        /// <summary>
        /// Like every Unit property here, the getter parses the stored string with new
        /// Unit(string), and the setter stores Unit.ToString(). For example, setting Unit.Pixel(10)
        /// stores "10px", which parses back to 10px; a stored string that Unit cannot parse makes
        /// the getter throw.
        /// </summary>
        [Category("Appearance")]
        [Description("Height of the LeftImage")]
        public Unit LeftImageHeight
		{
			get
			{
				return ConvertStringToUnit(leftImageHeight);
			}
			set
			{
				leftImageHeight = ConvertUnitToString(ref value);
			}
		}

        [Description("Width of the LeftImage")]
        [Category("Appearance")]
        public Unit LeftImageWidth
		{
			get 
			{
				return ConvertStringToUnit(leftImageWidth);
			}
			set
			{
				this.leftImageWidth = ConvertUnitToString(ref value) ;
			}
		}

        [Description("Height of the RightImage")]
        [Category("Appearance")]
        public Unit RightImageHeight
		{
			get 
			{
				return ConvertStringToUnit(rightImageHeight);
			}
			set
			{
				this.rightImageHeight = ConvertUnitToString(ref value) ;
			}
		}

        [Description("Width of the RightImage")]
        [Category("Appearance")]
        public Unit RightImageWidth
		{
			get 
			{				
				return ConvertStringToUnit(rightImageWidth);
			}
			set
			{
				this.rightImageWidth = ConvertUnitToString(ref value) ;
			}
		}

        /// <summary>
        /// Despite the pixel wording in the descriptions, the padding setters accept any Unit type;
        /// Unit.Percentage(5), for example, is stored as "5%".
        /// </summary>
        [Category("Appearance")]
        [Description("Bottom text padding in pixel units")]
        public Unit TextPaddingBottom
		{
			get { return ConvertStringToUnit(textPaddingBottom ); }
			set
			{
				textPaddingBottom = ConvertUnitToString(ref value) ;
			}
		}

        [Description("Left text padding in pixel units")]
        [Category("Appearance")]
        public Unit TextPaddingLeft
		{
			get { return ConvertStringToUnit( textPaddingLeft ); }
			set
			{
				textPaddingLeft = ConvertUnitToString(ref value) ;
			}
		}

        [Description("Right text padding in pixel units")]
        [Category("Appearance")]
        public Unit TextPaddingRight
		{
			get { return ConvertStringToUnit( textPaddingRight ); }
			set
			{
				textPaddingRight = ConvertUnitToString(ref value) ;
			}
		}

        [Category("Appearance")]
        [Description("Top text padding in pixel units")]
        public Unit TextPaddingTop
		{
			get { return ConvertStringToUnit( textPaddingTop ); }
			set
			{
				textPaddingTop= ConvertUnitToString(ref value) ;
			}
		}
		
		/// <summary>
		/// Stored exactly as given; a null here means MergeIn will not overwrite a target's URL.
		/// </summary>
		[Description("Path of the image placed on the leftside")]
		[Category("ItemLook Settings")]
		public string LeftImageUrl
		{
			get { return this.leftImageURL ; }
			set { this.leftImageURL = value ; }
		}

		[Description("Path of the image placed on the rightside")]
		[Category("ItemLook Settings")]
		public string RightImageUrl
		{
			get { return this.rightImageURL ; }
			set { this.rightImageURL = value ; }
		}

		[Category("ItemLook Settings")]
        [Description("Styles applied to the rightImage")]
		public string RightImageCSS
		{
			get { return this.rightImageCss; }
			set { this.rightImageCss = value; }
		}

        [Description("Styles applied to the leftImage")]
        [Category("ItemLook Settings")]
		public string LeftImageCSS
		{
			get { return this.leftImageCss; }
			set { this.leftImageCss = value; }
		}

        /// <summary>
        /// MergeIn writes through these CSS setters, so the CSS setters and fields must stay in
        /// step.
        /// </summary>
        [Description("Styles applied to the Items.")]
        [Category("ItemLook Settings")]
		public string ItemCSSClass
		{
			get { return this.itemCssClass; }
			set { this.itemCssClass = value; }
		}

        [Category("ItemLook Settings")]
        [Description("Styles applied to the Selected Item.")]
		public string ItemSelectedCSSClass
		{
			get { return this.itemSelectedCssClass; }
			set { this.itemSelectedCssClass = value; }
		}

        [Description("Styles applied to the Item on MouseOver.")]
        [Category("ItemLook Settings")]
		public string ItemHoverCSSClass
		{
			get { return this.itemHoverCssClass; }
			set { this.itemHoverCssClass = value; }
		}

		[Category("ItemLook Settings")]
        [Description("Styles applied to the TextContent")]
		public string TextCellCSSClass
		{
			get { return this.textCellCssClass; }
			set { this.textCellCssClass = value; }
		}
		#endregion
		
		#region Internal Methods
		
		/// <summary>
		/// A number with no suffix is read as pixels, so the plain defaults "10" and "5" become
		/// 10px and 5px.
		/// </summary>
		protected static Unit ConvertStringToUnit( string sFld )
		{
			Unit unFld = new Unit(  sFld ) ;
			return unFld;
		}
		/// <summary>
		/// The ref parameter is only read; the result is the number plus its unit suffix.
		/// </summary>
		protected static String ConvertUnitToString(ref Unit un)
		{
			string sFld = un.ToString() ;
			return sFld ;
		}
		#endregion
		
		#region Overriden methods

		/// <summary>
		/// Clear reaches the false branch of Reset(bool, ...), which does not read the item state
		/// argument.
		/// </summary>
		public override void Clear()
		{
			this.Reset( false, GxLookCSSSet.EDefaultLookItemState.Min ) ;
		}

		public override void Reset(GxLookCSSSet.EDefaultLookItemState eItemState)
		{
			this.Reset( true, eItemState ) ;
		}

		internal bool HideID
		{
			get { return this.hideID;	}
			set { this.hideID = value; }
		}

		/// <summary>
		/// Builds a new one-element array on every read, pairing the current HideID flag with the
		/// name "ID".
		/// </summary>
		protected override Pair[] HideProperties
		{
			get
			{
				Pair[] hideProps = new Pair[1];
				hideProps[0] = new Pair( HideID, "ID" );
				return hideProps;
			}
		}

		/// <summary>
		/// With flag true, sizes, paddings and the four item CSS classes get their defaults and the
		/// method returns early. With flag false, the same fields get their Cleared markers, except
		/// the selected class, which gets ItemSelectedCSS, the same value as its marker. Neither
		/// branch touches the image URLs or the left and right image CSS.
		/// </summary>
		protected virtual void Reset(bool flag, GxLookCSSSet.EDefaultLookItemState eItemState)
		{
			if (flag)
			{
				this.leftImageHeight = TLDefaults.LeftImageHeight;
				this.rightImageHeight = TLDefaults.RightImageHeight;
				this.leftImageWidth = TLDefaults.LeftImageWidth;
				this.rightImageWidth = TLDefaults.RightImageWidth;

				this.textPaddingBottom = TLDefaults.TextPaddingBottom;
				this.textPaddingLeft = TLDefaults.TextPaddingLeft;
				this.textPaddingTop= TLDefaults.TextPaddingTop;
				this.textPaddingRight = TLDefaults.TextPaddingRight;

				this.itemCssClass = TICSDefaults.ItemCSS;
				this.itemSelectedCssClass = TICSDefaults.ItemSelectedCSS;
				this.itemHoverCssClass = TICSDefaults.ItemHoverCSS;
				this.textCellCssClass = TICSDefaults.TextCellCSS;
				return ;		
			}
			this.itemCssClass = TICSDefaults.ItemCSSCleared;
			this.itemSelectedCssClass = TICSDefaults.ItemSelectedCSS;
			this.itemHoverCssClass = TICSDefaults.ItemHoverCSSCleared;
			this.textCellCssClass = TICSDefaults.TextCellCSSCleared;

			this.textPaddingBottom = TLDefaults.TextPaddingBottomCleared;
			this.textPaddingLeft = TLDefaults.TextPaddingLeftCleared;
			this.textPaddingTop = TLDefaults.TextPaddingTopCleared;
			this.textPaddingRight = TLDefaults.TextPaddingRightCleared;

			this.leftImageHeight = TLDefaults.LeftImageHeightCleared;
			this.rightImageHeight = TLDefaults.RightImageHeightCleared;
			this.leftImageWidth = TLDefaults.LeftImageWidthCleared;
			this.rightImageWidth = TLDefaults.RightImageWidthCleared ;	

			return;
		}

		/// <summary>
		/// MemberwiseClone is a shallow copy, but every field is a string or a bool, so the clone
		/// and the original share no mutable state.
		/// </summary>
		public override object Clone()
		{
			return MemberwiseClone() as TabItemLook;
		}

		/// <summary>
		/// The source is cast with as, so a look that is not a TabItemLook becomes null and the
		/// first field access throws NullReferenceException. Size and padding values pass through
		/// ConvertStringToUnit and the Unit setters, so they are re-serialised on the way in; "10"
		/// in the source, for example, arrives here as "10px".
		/// </summary>
		public override void MergeIn(Tools.Common.IItemLook ilSource)
		{
			TabItemLook tilSource = ilSource as TabItemLook;

			if( TLDefaults.LeftImageHeightCleared != tilSource.leftImageHeight ) LeftImageHeight = ConvertStringToUnit( tilSource.leftImageHeight ) ;
			if( TLDefaults.RightImageHeightCleared != tilSource.rightImageHeight ) RightImageHeight = ConvertStringToUnit( tilSource.rightImageHeight ) ;
			if( TLDefaults.LeftImageWidthCleared != tilSource.leftImageWidth ) LeftImageWidth = ConvertStringToUnit( tilSource.leftImageWidth ) ;
			if( TLDefaults.RightImageWidthCleared != tilSource.rightImageWidth ) RightImageWidth = ConvertStringToUnit( tilSource.rightImageWidth ) ;

			if( TLDefaults.TextPaddingRightCleared != tilSource.textPaddingRight ) TextPaddingRight = ConvertStringToUnit( tilSource.textPaddingRight ) ;
			if( TLDefaults.TextPaddingLeftCleared != tilSource.textPaddingLeft ) TextPaddingLeft = ConvertStringToUnit( tilSource.textPaddingLeft ) ;
			if( TLDefaults.TextPaddingTopCleared != tilSource.textPaddingTop ) TextPaddingTop = ConvertStringToUnit( tilSource.textPaddingTop ) ;
			if( TLDefaults.TextPaddingBottomCleared != tilSource.textPaddingBottom ) TextPaddingBottom = ConvertStringToUnit( tilSource.textPaddingBottom ) ;			
			
			if( null !=  tilSource.RightImageUrl ) this.rightImageURL = tilSource.RightImageUrl ; 
			if( null != tilSource.LeftImageUrl ) this.leftImageURL = tilSource.LeftImageUrl;

			if( TICSDefaults.ItemCSSCleared != tilSource.itemCssClass ) ItemCSSClass = tilSource.itemCssClass;
			if( TICSDefaults.ItemHoverCSSCleared != tilSource.itemHoverCssClass ) ItemHoverCSSClass = tilSource.itemHoverCssClass;
			if( TICSDefaults.ItemSelectedCSSCleared != tilSource.itemSelectedCssClass ) ItemSelectedCSSClass = tilSource.itemSelectedCssClass;
			if( TICSDefaults.TextCellCSSCleared != tilSource.textCellCssClass ) TextCellCSSClass = tilSource.textCellCssClass;
		}

		#endregion	
	}
}

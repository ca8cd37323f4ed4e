using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Menus.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// A serializable structure encapsulating a set of simple CSS class names to be applied to the various HTML elements of each 
	/// item.
	///<p>
	///The composition of the various item elements is as follows:
	///</p>
	///<pre>{tag's source} [class attribute value] - [interpretation]</pre>
	///<p>
	///<table border="1" valign="top">
	///  <col valign="top"><col valign="top">
	///  <tr>
	///    <th>{tag's source} [class attribute value]</th>
	///    <th>Interpretation</th>
	///    <th>WYSIWYG</th>
	///  </tr>
	///
	///	 <tr>
	///		<td>{ItemCSSClass} [ItemCSSClass]</td>
	///		<td>Hard-coded &lt;table> tag with plain attribute ItemCSSClass</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_1.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{LeftImageCellCSSClass} [LeftImageCellCSSClass]</td>
	///		<td>Hard-coded &lt;td> tag with plain attribute LeftImageCellCSSClass</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_2.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{TextCellCSSClass} [TextCellCSSClass]</td>
	///		<td>Hard-coded &lt;td> tag with plain attribute TextCellCSSClass</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_3.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{RightImageCellCSSClass} [RightImageCellCSSClass]</td>
	///		<td>Hard-coded &lt;td> tag with plain attribute RightImageCellCSSClass</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_4.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{TextContainerCSSClass} [TextContainerCSSClass]</td>
	///		<td>Hard-coded &lt;DIV> tag with plain attribute TextContainerCSSClass, inner HTML being the text of the item</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_5.png" border="0"></td>
	///	 </tr>
	///
	///
	///	 <tr>
	///		<td>{LeftImageContainerCSSClass} [LeftImageContainerCSSClass]</td>
	///		<td>Hard-coded &lt;DIV> tag with plain attribute LeftImageContainerCSSClass, inner HTML being the &lt;IMG> tag referencing the URL specified 
	///			set using the <see cref="ItemLookStateData.LeftImageURL" /> member</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_6.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{RightImageContainerCSSClass} [RightImageContainerCSSClass]</td>
	///		<td>Hard-coded &lt;DIV> tag with plain attribute RightImageContainerCSSClass, inner HTML being the &lt;IMG> tag referencing the URL specified  
	///			using the <see cref="ItemLookStateData.RightImageURL" /> member</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_7.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{LeftImageCSSClass} [LeftImageCSSClass]</td>
	///		<td>&lt;IMG> tag with plain attribute LeftImageCSSClass and <b>SRC</b> attribute set to the URL specified  
	///			using the <see cref="ItemLookStateData.LeftImageURL" /> member</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_8.png" border="0"></td>
	///	 </tr>
	///
	///	 <tr>
	///		<td>{RightImageCSSClass} [RightImageCSSClass]</td>
	///		<td>&lt;IMG> tag with plain attribute RightImageCSSClass and <b>SRC</b> attribute set to the URL specified  
	///			using the <see cref="ItemLookStateData.RightImageURL" /> member</td>
	///		<td valign = "middle"><img src="StandardItemCSSSet_9.png" border="0"></td>
	///	 </tr>
	///</table>
	///</p>
	///<p valign="top">
	///	<img src="StandardItemCSSSetContainerHierarchy.png" border="0">
	///</p>
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class StandardItemCSSSet : IStandardItemCSSSet, System.ICloneable
	{
		/// <summary>
		/// This is the text shown in place of the instance's values by ToString.
		/// </summary>
		public const string StateDataStringRepresentation = "(Expand to edit CSS set properties)";

		#region Construction

		/// <summary>
		/// This constructor simply forwards to <see cref="Clear" />.
		/// </summary>
		public StandardItemCSSSet()
			: base()
		{
			// Reset is virtual, so for an ItemLookStateData this call reaches the derived override
			// and also empties the image URLs. The URL fields are initialised before this base
			// constructor runs, so they are already set when the override writes them.
			Clear();
		} // constructor

		#endregion Construction

		#region Public properties

		/// <summary>
		/// CSS class name for the topmost item HTML element.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Browsable(true)]
		[Bindable(true)]
		[Description("Topmost item HTML element classname (Level 0).")]
		public string ItemCSSClass { get { return m_sItemCSSClass; } set { m_sItemCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML cell holding left image.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML cell containing left image item classname (Level 1).")]
		public string LeftImageCellCSSClass { get { return m_sLeftImageCellCSSClass; } set { m_sLeftImageCellCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML cell holding item's text.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML cell containing text classname (Level 1).")]
		public string TextCellCSSClass { get { return m_sTextCellCSSClass; } set { m_sTextCellCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML cell holding right image.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML cell containing right image item classname (Level 1).")]
		public string RightImageCellCSSClass { get { return m_sRightImageCellCSSClass; } set { m_sRightImageCellCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML element holding item's text.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML element containing text classname (Level 2).")]
		public string TextContainerCSSClass { get { return m_sTextContainerCSSClass; } set { m_sTextContainerCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML element encapsulating the left image tag.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML element containing left image classname (Level 3).")]
		public string LeftImageContainerCSSClass { get { return m_sLeftImageContainerCSSClass; } set { m_sLeftImageContainerCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML element encapsulating the right image tag.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML element containing right image classname (Level 3).")]
		public string RightImageContainerCSSClass { get { return m_sRightImageContainerCSSClass; } set { m_sRightImageContainerCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML IMG element holding the left image.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML <Img> element containing left image classname (Level 3).")]
		public string LeftImageCSSClass { get { return m_sLeftImageCSSClass; } set { m_sLeftImageCSSClass = value; } }

		/// <summary>
		/// CSS class name for the HTML IMG element holding the right image.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue("")]
		[Description("HTML <Img> element containing right image classname (Level 3).")]
		public string RightImageCSSClass { get { return m_sRightImageCSSClass; } set { m_sRightImageCSSClass = value; } }

		#endregion Public properties

		#region Implementation of System.ICloneable

		/// <summary>
		/// Creates a shallow copy of all data members.
		/// </summary>
		/// <returns>The clone.</returns>
		public object Clone()
		{
			// MemberwiseClone copies every field, including the two image URLs when the runtime
			// type is ItemLookStateData, and the copy has that same runtime type. The fields are
			// strings, which cannot be changed in place, so setting a property on the clone never
			// changes the source.
			object oRetVal = MemberwiseClone();

			return oRetVal;
		} // Clone

		#endregion Implementation of System.ICloneable

		#region System.Object overrides

		/// <summary>
		/// Provides a string representation of the instance. This method simply returns <see cref="StateDataStringRepresentation" />.
		/// </summary>
		/// <returns>The identification of the instance.</returns>
		public override string ToString()
		{
			// Every instance returns this same text, for example in a property grid, whatever
			// names it holds.
			return StateDataStringRepresentation;
		} // ToString

		#endregion System.Object overrides

		#region "Reset" methods

		/// <summary>
		/// Either sets all CSS class names to the standard menu look names or empties them.
		/// </summary>
		/// <param name="bResetToDefaults">True to apply the standard names, false to empty all names.</param>
		/// <param name="eItemState">Item state to target when resetting to defaults.</param>
		protected virtual void Reset( bool bResetToDefaults, EDefaultLookItemState eItemState )
		{
			// Only the item frame name depends on the state: Disabled gets
			// "menuPanelItemDisabled", and every other state gets "menuPanelItem". The eight inner
			// names are the same for all states.
			if ( bResetToDefaults )
			{
				m_sItemCSSClass												= (EDefaultLookItemState.Disabled == eItemState) ? "menuPanelItemDisabled" : "menuPanelItem";
				m_sLeftImageCellCSSClass									= "menuImgCell";
				m_sTextCellCSSClass											= "menuTextCell";
				m_sRightImageCellCSSClass									= "menuArrCell";
				m_sTextContainerCSSClass									= "menuTextCont";
				m_sLeftImageContainerCSSClass								= "menuImgCont";
				m_sRightImageContainerCSSClass								= "menuArrCont";
				m_sLeftImageCSSClass										= "menuImg";
				m_sRightImageCSSClass										= "menuArr";
			}
			else
			{
				// Emptying writes "" rather than null, which matches the field initialisers and
				// the DefaultValue("") attributes, and makes MergeIn treat every name as "not
				// set".
				m_sItemCSSClass												= "";
				m_sLeftImageCellCSSClass									= "";
				m_sTextCellCSSClass											= "";
				m_sRightImageCellCSSClass									= "";
				m_sTextContainerCSSClass									= "";
				m_sLeftImageContainerCSSClass								= "";
				m_sRightImageContainerCSSClass								= "";
				m_sLeftImageCSSClass										= "";
				m_sRightImageCSSClass										= "";
			}
		} // Reset

		/// <summary>
		/// Sets all CSS class names to the standard menu look names for the given item state.
		///</summary>
		public void Reset( EDefaultLookItemState eItemState )
		{
			// Targets the standard names. Any state other than Disabled gives the enabled frame
			// name.
			Reset( true, eItemState );
		} // Reset

		/// <summary>
		/// Empties all CSS class names.
		///</summary>
		public void Clear()
		{
			// The state argument is not read when bResetToDefaults is false, so Min only fills the
			// parameter.
			Reset( false,  EDefaultLookItemState.Min );
		} // Clear

		#endregion "Reset" methods

		#region Implementation

		/// <summary>
		/// Merging in looks means overriding with all non empty values of the other set only.
		/// </summary>
		/// <param name="other"></param>
		public virtual void MergeIn( IStandardItemCSSSet other )
		{
			// Only a value equal to "" is skipped. A null name in the other set is not "" and is
			// copied, so a merge can put null into this set. The other set must not be null, or
			// the first property read throws.
			if ("" != other.ItemCSSClass) { ItemCSSClass = other.ItemCSSClass; }
			if ("" != other.LeftImageCellCSSClass) { LeftImageCellCSSClass = other.LeftImageCellCSSClass; }
			if ("" != other.TextCellCSSClass) { TextCellCSSClass = other.TextCellCSSClass; }
			if ("" != other.RightImageCellCSSClass) { RightImageCellCSSClass = other.RightImageCellCSSClass; }
			if ("" != other.TextContainerCSSClass) { TextContainerCSSClass = other.TextContainerCSSClass; }
			if ("" != other.LeftImageContainerCSSClass) { LeftImageContainerCSSClass = other.LeftImageContainerCSSClass; }
			if ("" != other.RightImageContainerCSSClass) { RightImageContainerCSSClass = other.RightImageContainerCSSClass; }
			if ("" != other.LeftImageCSSClass) { LeftImageCSSClass = other.LeftImageCSSClass; }
			if ("" != other.RightImageCSSClass) { RightImageCSSClass = other.RightImageCSSClass; }
		} // MergeIn

		#endregion Implementation

		#region Data Members

		/// <summary>
		/// All nine names start as "" so that a set never holds null unless a caller or MergeIn
		/// assigns one.
		/// </summary>
		private string m_sItemCSSClass = "";
		private string m_sLeftImageCellCSSClass = "";
		private string m_sTextCellCSSClass = "";
		private string m_sRightImageCellCSSClass = "";
		private string m_sTextContainerCSSClass = "";
		private string m_sLeftImageContainerCSSClass = "";
		private string m_sRightImageContainerCSSClass = "";
		private string m_sLeftImageCSSClass = "";
		private string m_sRightImageCSSClass = "";

		#endregion Data Members
	} // StandardItemCSSSet

	#region ItemLookStateData

	/// <summary>
	/// A serializable structure extending the <see cref="StandardItemCSSSet" /> class with the left and right image URLs.
	/// Also introduces Equals and GetHashCode methods.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Menus.Designers.ItemLookStateDataTypeConverter ) )]
	public class ItemLookStateData : StandardItemCSSSet, IItemLookStateData
	{
		#region construction

		/// <summary>
		/// Empty here; the base constructor forwards to <see cref="StandardItemCSSSet.Clear" />.
		/// </summary>
		public ItemLookStateData() : base() { }

		#endregion construction

		#region Public properties

		/// <summary>
		/// URL of image placed to the left of text.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[DefaultValue("")]
		[Browsable(true)]
		[Bindable(true)]
		[Description("URL of item's image placed to the left of text.")]
		public string LeftImageURL { get { return m_sLeftImageURL; } set { m_sLeftImageURL = value; } }

		/// <summary>
		/// URL of arrow image placed to the right of text.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[DefaultValue("")]
		[Browsable(true)]
		[Bindable(true)]
		[Description("URL of item's arrow image placed to the right of text.")]
		public string RightImageURL { get { return m_sRightImageURL; } set { m_sRightImageURL = value; } }

		#endregion Public properties

		#region System.Object overrides

        /// <summary>
        /// Compares each and every member of this class to those of oValue's.
        ///</summary>
        ///<param name="oValue">Other item to compare to.</param>
        ///<returns>True only if all data members are equal.</returns>
		public override bool Equals(object oValue)
		{
			bool bIs = false;
			// A subclass of ItemLookStateData passes this cast and is compared only on the eleven
			// members listed here.
			ItemLookStateData oOther = oValue as ItemLookStateData;

			// Every string is compared with ==, which is ordinal and case-sensitive, so "menuImg"
			// and "MenuImg" make two sets unequal. A null argument, or one that is not an
			// ItemLookStateData, fails the cast and gives false.
			if	(
						null != oOther
					&&	this.ItemCSSClass						== oOther.ItemCSSClass
					&&	this.LeftImageCellCSSClass				== oOther.LeftImageCellCSSClass
					&&	this.LeftImageContainerCSSClass			== oOther.LeftImageContainerCSSClass
					&&	this.LeftImageCSSClass					== oOther.LeftImageCSSClass
					&&	this.LeftImageURL						== oOther.LeftImageURL
					&&	this.RightImageCellCSSClass				== oOther.RightImageCellCSSClass
					&&	this.RightImageContainerCSSClass		== oOther.RightImageContainerCSSClass
					&&	this.RightImageCSSClass					== oOther.RightImageCSSClass
					&&	this.RightImageURL						== oOther.RightImageURL
					&&	this.TextCellCSSClass					== oOther.TextCellCSSClass
					&&	this.TextContainerCSSClass				== oOther.TextContainerCSSClass
				)
			{
				bIs = true;
			}

			return bIs;
		} // Equals

        ///<summary>
        /// Combines the hash codes of all members compared in Equals.
        ///</summary>
        ///<returns>Hash code of "this".</returns>
		public override int GetHashCode()
		{
			// The hash reads the same eleven members that Equals compares, so equal sets give
			// equal hash codes.
			string[] aValues = new string[]
			{
				ItemCSSClass, LeftImageCellCSSClass, LeftImageContainerCSSClass, LeftImageCSSClass, LeftImageURL,
				RightImageCellCSSClass, RightImageContainerCSSClass, RightImageCSSClass, RightImageURL,
				TextCellCSSClass, TextContainerCSSClass
			};
			int iHash = 17;
			unchecked
			{
				foreach (string sValue in aValues)
				{
					iHash = iHash * 31 + (null == sValue ? 0 : sValue.GetHashCode());
				}
			}
			return iHash;
		} // GetHashCode
 
		#endregion System.Object overrides

		#region Implementation

		/// <summary>
		/// Copies non empty strings in only.
		/// </summary>
		/// <param name="other"></param>
		public override void MergeIn( IStandardItemCSSSet other )
		{
			// The nine class names are merged first by the base implementation. The two image URLs
			// are only merged when the other set is also an ItemLookStateData; any other
			// IStandardItemCSSSet leaves both URLs untouched.
			base.MergeIn( other );
			ItemLookStateData oOther = other as ItemLookStateData;
			if (null != oOther)
			{
				// Same rule as the class names: an empty URL in the other set keeps this one, and
				// a null URL does not equal "" so it is copied over.
				if ("" != oOther.LeftImageURL) { LeftImageURL = oOther.LeftImageURL; }
				if ("" != oOther.RightImageURL) { RightImageURL = oOther.RightImageURL; }
			}
		} // MergeIn

		#region "Reset" methods

		/// <summary>
		/// Calls the base class implementation followed by clearing both image URLs.
		///</summary>
		/// <param name="bResetToDefaults">True to apply the standard names, false to empty all names.</param>
		/// <param name="eItemState">Item state to target when resetting to defaults.</param>
		protected override void Reset( bool bResetToDefaults, EDefaultLookItemState eItemState )
		{
			// The base call runs first so all nine class names are reset before the URLs. The
			// standard look has no images, so both branches leave the URLs empty.
			base.Reset( bResetToDefaults, eItemState );
			if ( bResetToDefaults )
			{
				m_sLeftImageURL												= "";
				m_sRightImageURL											= "";
			}
			else
			{
				m_sLeftImageURL												= "";
				m_sRightImageURL											= "";
			}
		} // Reset

		#endregion "Reset" methods

		#endregion Implementation

		#region Data members

		/// <summary>
		/// Both URLs start as "", the value that MergeIn treats as "not set".
		/// </summary>
		private string m_sLeftImageURL = "";
		private string m_sRightImageURL = "";

		#endregion Data members
	} // ItemLookStateData

	#endregion ItemLookStateData
} // namespace Syncfusion.Web.UI.WebControls.Tools.Menus

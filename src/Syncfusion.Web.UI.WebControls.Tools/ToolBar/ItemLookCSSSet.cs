using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	///		The following structure defines the CSS set for a ToolBar item. 
	/// </summary>
	[  TypeConverter(typeof(ItemLookCSSExpandableObjectConverter)) ,  ]
	public class ItemLookCSSSet : System.ICloneable
	{
		/// <summary>
		/// Each member indexes the slot arrays here and in ItemLookDefaults.CSSSetDefaults, so
		/// values must stay 0 to Max-1 in the same order as those array initializers; Max sizes the
		/// arrays and is never a valid index.
		/// </summary>
		public enum EHtmlChildElements
		{
			/// <summary>
			/// Min shares 0 with Item so loops can start at Min and still cover the item slot.
			/// </summary>
			Min			=0,
			Item		=0,					
			ImageCell	=1,
			TextCell	=2,
			ImageContainerCSS		=3,					
			ImageCSS	=4,
			TextCSS		=5,
			Max         =6
		}
		/// <summary>
		/// One slot per element, in enum order; every slot starts empty rather than null, so
		/// MergeIn and Equals compare real strings.
		/// </summary>
		private string [] m_asItemLookCSS = new string[(int) EHtmlChildElements.Max]{ 	"" // ItemCSSClass
																						, "" // ImageCellCSSClass
																						, "" // TextCellCSSClass
																						, "" // ImageContainerCSSClass
																						, "" // ImageCSSClass
			                                                                            , "" // TextCSSClass
			                                                                         };
		private string m_sImageURL = "";
		/// <devdoc>
		///    <para>Gets or sets the image URL.</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true)]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("URL of item's image.")]
			public string ImageURL
		{
			get
			{
				return m_sImageURL;
			}
			set
			{
				m_sImageURL = value;
			}
		}
		/// <devdoc>
		///    <para>Gets or sets the topmost item's HTML element classname
		///          (at Level 0).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("Topmost item's HTML element classname (Level 0).")]
		public string ItemCSSClass
		{
				// Min and Item are both 0, so this reads the same slot as Item.
				get { return GetItemCSS(EHtmlChildElements.Min); }
				set { SetItemCSS(EHtmlChildElements.Min, value);}
		}
		/// <devdoc>
		///    <para>Gets or sets the image item's containing HTML element classname
		///          (at Level 2).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("HTML <Img> element containing image classname (Level 3).")]
		public string ImageCSSClass
		{
				get { return GetItemCSS(EHtmlChildElements.ImageCSS); }
				set { SetItemCSS(EHtmlChildElements.ImageCSS,value); }
		}
		/// <devdoc>
		///    <para>Gets or sets the text item's containing HTML element row classname
		///          (Level 2).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("HTML element containing text classname (Level 2).")]
		public string TextCSSClass
		{
				get { return GetItemCSS(EHtmlChildElements.TextCSS); }
				set { SetItemCSS(EHtmlChildElements.TextCSS, value); }
		}

		/// <devdoc>
		///    <para>Gets or sets the HTML row element containing image item classname
		///          (at Level 2).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("HTML cell containing image item classname (Level 1).")]
		public string ImageContainerCSSClass
		{
				get { return GetItemCSS(EHtmlChildElements.ImageContainerCSS); }
				set { SetItemCSS(EHtmlChildElements.ImageContainerCSS, value); }
		}
		/// <devdoc>
		///    <para>Gets or sets the HTML cell containing image item classname
		///          (at Level 1).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("HTML cell containing image item classname (Level 1).")]
		public string ImageCellCSSClass
		{
				get { return GetItemCSS(EHtmlChildElements.ImageCell); }
				set { SetItemCSS(EHtmlChildElements.ImageCell, value); }
		}
		/// <devdoc>
		///    <para>Gets or sets the text item's containing HTML cell classname
		///          (Level 1).</para>
		/// </devdoc>
		[Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryEx(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("HTML cell containing text classname (Level 1).")]
		public string TextCellCSSClass
		{
				get { return GetItemCSS(EHtmlChildElements.TextCell); }
				set { SetItemCSS(EHtmlChildElements.TextCell, value); }
		}

		/// <devdoc>
		///    <para>Merges one ItemLook CSS set into another. Only conflicting set members are overwritten.</para>
		/// </devdoc>
		public virtual void MergeIn(ItemLookCSSSet ilSource)
		{
			// An empty source value means "not set" and never overwrites this set, so MergeIn
			// cannot clear a member; only non-empty source members win.
			if("" != ilSource.ItemCSSClass)
			{
				this.ItemCSSClass = ilSource.ItemCSSClass;
			}
			if("" != ilSource.ImageCellCSSClass)
			{
				this.ImageCellCSSClass = ilSource.ImageCellCSSClass;
			}
			if("" != ilSource.ImageCSSClass)
			{
				this.ImageCSSClass = ilSource.ImageCSSClass;
			}
			if("" != ilSource.TextCellCSSClass)
			{
				this.TextCellCSSClass = ilSource.TextCellCSSClass;
			}
			if("" != ilSource.ImageContainerCSSClass)
			{
				this.ImageContainerCSSClass = ilSource.ImageContainerCSSClass;
			}
			if("" != ilSource.TextCSSClass)
			{
				this.TextCSSClass = ilSource.TextCSSClass;
			}
			// ImageURL follows the same empty-means-unset rule as the CSS members.
			if("" != ilSource.ImageURL)
			{
				this.ImageURL = ilSource.ImageURL;
			}
		}

		/// <devdoc>
		///    <para>Resets all ItemLook CSS set members to their defaults.</para>
		/// </devdoc>
		public virtual void Reset
		(
			bool bResetToDefaults
			, EDefaultLookItemState eItemState
			, EToolBarLookState eToolBarLookState
		)
		{
			// Disabled always takes the disabled class, whatever the toolbar look state; other
			// item states take the class for the toolbar look state.
			if(EDefaultLookItemState.Disabled == eItemState)
			{
				this.ItemCSSClass = ItemLookDefaults.CSSSetDefaults.ItemCSSClassDisabled;
			}
			else
			{
				// eToolBarLookState indexes a four-entry array, so values outside 0 to 3 throw.
				this.ItemCSSClass = ItemLookDefaults.CSSSetDefaults.GetDefaultToolBarItemLookState
					(
						eToolBarLookState
					);
			}

			// And clear out any other CSS
			for(EHtmlChildElements em=(EHtmlChildElements.ImageCell); em < EHtmlChildElements.Max; em++)
			{
				// True fills the named toolbar classes, for example TextCell becomes
				// "toolbarTextCell"; false fills the cleared values, which are all empty.
				string sValue = bResetToDefaults
					? ItemLookDefaults.CSSSetDefaults.GetDefaultItemLookCSSSet(em)
					: ItemLookDefaults.CSSSetDefaults.GetDefaultItemLookCSSSetCleared(em);
				this.SetItemCSS(em,sValue);
			}
			if(bResetToDefaults)
			{
				// Both image defaults are empty, so the image address ends up empty either way.
				m_sImageURL = ItemLookDefaults.ImageURL;
			}
			else
			{
				m_sImageURL = ItemLookDefaults.ImageURLCleared;
			}
		}

		/// <devdoc>
		///    <para>Returns an item's CSS classname.</para>
		/// </devdoc>
		internal string GetCSSClassName
		(
			EHtmlChildElements eItemCSS
		)
		{
			string sCssClassName = this.GetItemCSS(eItemCSS);
			return sCssClassName;
		}

		/// <devdoc>
		/// <para>Returns true if the CSS set is set to the default value.</para>
		/// </devdoc>
		public bool IsDefault
		(
			EHtmlChildElements eChildElement
		)
		{
			bool bIsDefault = false;
			// Compares with the full defaults, not the cleared ones, so a cleared non-empty slot
			// reports false.
			if(this.GetItemCSS(eChildElement) == ItemLookDefaults.CSSSetDefaults.GetDefaultItemLookCSSSet
				(
				eChildElement
				)
			  )
			{
				bIsDefault = true;
			}
			return bIsDefault;
		}
		public static bool IsItem(EHtmlChildElements eChild) 
		{
			bool bIsChild= (EHtmlChildElements.Min == eChild);
			return bIsChild;
		}
		/// <devdoc>
		/// <para>Returns true if the passed-in value is the ImageCell CSS</para>
		/// </devdoc>
		public static bool IsImageCell(EHtmlChildElements eChild) 
		{
			bool bIsChild= (EHtmlChildElements.ImageCell == eChild);
			return bIsChild;
		}
		/// <devdoc>
		/// <para>Returns true if the passed-in value is the TextCell CSS</para>
		/// </devdoc>
		public static bool IsTextCell(EHtmlChildElements eChild) 
		{
			bool bIsChild= (EHtmlChildElements.TextCell == eChild);
			return bIsChild;
		}
		/// <devdoc>
		/// <para>Returns true if the passed-in value is the ImageContainerCSS</para>
		/// </devdoc>
		public static bool IsImageContainerCSS(EHtmlChildElements eChild) 
		{
			bool bIsChild = (EHtmlChildElements.ImageContainerCSS == eChild);
			return bIsChild;
		}
		/// <devdoc>
		/// <para>Returns true if the passed-in value is the ImageCSS</para>
		/// </devdoc>
		public static bool IsImageCSS(EHtmlChildElements eChild) 
		{
			bool bIsChild = (EHtmlChildElements.ImageCSS == eChild);
			return bIsChild;
		}
		/// <devdoc>
		/// <para>Returns true if the passed-in value is the TextCSS</para>
		/// </devdoc>
		public static bool IsTextCSS(EHtmlChildElements eChild) 
		{
			bool bIsChild = (EHtmlChildElements.TextCSS == eChild);
			return bIsChild;
		}
		/// <summary>
		/// Copies every slot from Min up to Max and the image address into a new set; strings are
		/// immutable, so the two sets share no state that can change.
		/// </summary>
		public object Clone() 
		{
			ItemLookCSSSet that = new ItemLookCSSSet();
			for(EHtmlChildElements em=(EHtmlChildElements.Min); 
				      em < EHtmlChildElements.Max; em++)
			{
				string sValue = this.GetItemCSS(em);
				that.SetItemCSS(em,sValue);
			}
			that.ImageURL = this.ImageURL;
			return that;

		}
		/// <devdoc>
		/// <para>Override from object class</para>
		/// </devdoc>
		public override bool Equals( object oValue )
		{
			bool bEquals = false;
			ItemLookCSSSet that = oValue as ItemLookCSSSet;
			// Compares all six classes and the image address by value.
			if(         (null != that)
			         && (this.ImageCellCSSClass             == that.ImageCellCSSClass)
			         && (this.ImageCSSClass                 == that.ImageCSSClass)
					 && (this.ItemCSSClass                  == that.ItemCSSClass)
					 && (this.TextCSSClass                  == that.TextCSSClass)
					 && (this.ImageContainerCSSClass        == that.ImageContainerCSSClass)
					 && (this.TextCellCSSClass              == that.TextCellCSSClass)
					 && (this.ImageURL                      == that.ImageURL)
				)
			{
				bEquals = true;
			}
			return bEquals;
		}
		public override int GetHashCode()
		{
			// The hash reads the same seven members that Equals compares, so equal sets give
			// equal hash codes.
			string[] aValues = new string[]
			{
				ImageCellCSSClass, ImageCSSClass, ItemCSSClass, TextCSSClass, ImageContainerCSSClass,
				TextCellCSSClass, ImageURL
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
		}
		/// <devdoc>
		/// <para>Override in derived class</para>
		/// </devdoc>
		public override string ToString()
		{
			// Matches CSSSetDefaults.ExpandCSSText; the property grid shows this text for the
			// collapsed set.
			return "(Expand to edit CSS set properties)";
		}
		/// <devdoc>
		/// <para>Gets/sets a value based on an enumeration</para>
		/// </devdoc>
		protected string GetItemCSS(EHtmlChildElements eChildElement)
		{
			// Casts the enum straight to an index, so Max or any out-of-range value throws.
			string sCSS = m_asItemLookCSS[(int)eChildElement];
			return sCSS;
		}
		protected void SetItemCSS(EHtmlChildElements eChildElement, string sValue)
		{
			m_asItemLookCSS[(int)eChildElement] = sValue;
		}
	}
}

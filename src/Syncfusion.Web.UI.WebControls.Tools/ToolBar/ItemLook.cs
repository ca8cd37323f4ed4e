using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// ToolBar item appearance and functionality properties.
	/// </summary>
	public class ItemLook:ItemLookBase
	{
		/// <summary>
		/// We don't need "ID" property of ItemLook in designer, so it's read-only
		/// If this value is not set to true,designete throws error because "ID" property cannot be read-only
		/// </summary>
		private bool m_bHideID = false;

			
		/// <summary>
		/// A string representation of an item's image width in Unit (HTML) measure.
		/// </summary>
		private string m_sImageWidth = "";

		/// <summary>
		/// A string representation of an item's image height in Unit (HTML) measure.
		/// </summary>
		private string m_sImageHeight = "";

		/// <summary>
		/// A string representation of an item's width in Unit (HTML) measure.
		/// </summary>
		private string m_sItemWidth = "";

		/// <summary>
		/// A string representation of an item's height in Unit (HTML) measure.
		/// </summary>
		private string m_sItemHeight = "";

		/// <summary>
		/// Holds CSS setings for all item's possible states as an array of ItemLookCSSSet.
		/// member[EToolBarLookState.Min] containes CSS set for the defaul item state
		/// member[EToolBarLookState.Active] containes CSS set for the active item state
		/// member[EToolBarLookState.Hover] containes CSS set for the hover item state
		/// member[EToolBarLookState.Pushed] containes CSS set for the pushed item state
		/// </summary>
		private ItemLookCSSSet[] m_ailItemLooksCSSs =
			{
				new ItemLookCSSSet()
				,
				new ItemLookCSSSet()
				,
				new ItemLookCSSSet()
				,
				new ItemLookCSSSet()
			};


		/// <summary>
		/// Gets or sets an item's image width in Unit (HTML) measure.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(Unit), "")]
		[Description("An item's image Width in HTML units.")]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit ImageWidth
		{
			get
			{
				return ConvertStringToUnit(m_sImageWidth);
			}
			set
			{
				// Convert and store
				m_sImageWidth = ConvertUnitToString(ref value);
			}
		}

		/// <summary>
		/// Gets or sets an item's image height in Unit (HTML) measure.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(Unit), "")]
		[Description("An item's image Height in HTML units.")]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit ImageHeight
		{
			get
			{
				// Convert and store
				return ConvertStringToUnit(m_sImageHeight);
			}
			set
			{
				// Convert and store
				m_sImageHeight = ConvertUnitToString(ref value);
			}
		}

		/// <summary>
		/// Gets or sets an item's width in Unit (HTML) measure.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(Unit), "")]
		[Description("An item's image Width in HTML units.")]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit ItemWidth
		{
			get
			{
				return ConvertStringToUnit(m_sItemWidth);
			}
			set
			{
				// Convert and store
				m_sItemWidth = ConvertUnitToString(ref value);
			}
		}

		/// <summary>
		/// Gets or sets an item's height in Unit (HTML) measure.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(Unit), "")]
		[Description("An item's image Height in HTML units.")]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit ItemHeight
		{
			get
			{
				// Convert and store
				return ConvertStringToUnit(m_sItemHeight);
			}
			set
			{
				// Convert and store
				m_sItemHeight = ConvertUnitToString(ref value);
			}
		}

		/// <summary>
		/// Gets or sets default state CSS settings.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(ItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Item's default state data.")]
		[CategoryEx(CategoryExAttribute.ECategory.LookSettings)]
		public ItemLookCSSSet StateDefault
		{
			get
			{
				return GetItemLookCSS(EToolBarLookState.Min);
			}
			set
			{
				// set data and catch a changes
				SetItemLookCSS(EToolBarLookState.Min,value);
			}
		}

		/// <summary>
		/// Gets or sets hover state CSS settings.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(ItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Item look hover state data. Visual properties of this object are applied to an item in it's hover state.")]
		[CategoryEx(CategoryExAttribute.ECategory.LookSettings)]
		public ItemLookCSSSet StateHover
		{
			get
			{
				return GetItemLookCSS(EToolBarLookState.Hover);
			}
			set
			{
				SetItemLookCSS(EToolBarLookState.Hover,value);
			}
		}
		
		/// <summary>
		/// Gets or sets active state CSS settings.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(ItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Item's active state data.")]
		[CategoryEx(CategoryExAttribute.ECategory.LookSettings)]
		public ItemLookCSSSet StateActive
		{
			get
			{
				return GetItemLookCSS(EToolBarLookState.Active);
			}
			set
			{
				SetItemLookCSS(EToolBarLookState.Active,value);
			}
		}

		/// <summary>
		/// Gets or sets pushed (toggle) state CSS settings.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(typeof(ItemLookCSSSet), "(Expand to edit CSS set properties)")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Item's pushed state data. Appied only for Toggle buttons.")]
		[CategoryEx(CategoryExAttribute.ECategory.LookSettings)]
		public ItemLookCSSSet StatePushed
		{
			get
			{
				return GetItemLookCSS(EToolBarLookState.Pushed);
			}
			set
			{
				SetItemLookCSS(EToolBarLookState.Pushed,value);
			}
		}

		// getter for m_bHideID
		internal bool HideID
		{
			get
			{
				return m_bHideID;
			}
			set
			{
				m_bHideID = value;
			}
		}

		/// <summary>
		/// Retrives ItemLookCSSSet form the m_ailItemLooksCSSs array
		/// </summary>
		/// <param name="eLookState">
		/// Item CSS props state which specify index in the m_ailItemLooksCSSs array.
		/// The following assignment is done
		/// Min →  0
		/// Active → 1
		/// Hover →  2
		/// Pushed → 3
		/// </param>
		/// <returns>
		/// Item look css set for the specified state (eLookState).
		/// </returns>
		/// <remarks>
		/// Use this function to avoid cases when one write
		/// if(Added)
		/// 	StateActive.AddProperty => use →
		/// if(Added)
		/// 	GetItemLookCSS(EToolBarLookState.Active).AddProperty
		/// </remarks>
		internal ItemLookCSSSet GetItemLookCSS(EToolBarLookState eLookState)
		{
			// The state value is the index, so EToolBarLookState must map Min, Active, Hover,
			// Pushed to 0 to 3 in that order.
			ItemLookCSSSet ilResult = m_ailItemLooksCSSs[(int)eLookState];

			return ilResult;
		}
		/// <summary>
		/// Sets ItemLookCSSSet to the m_ailItemLooksCSSs array.
		/// </summary>
		/// <param name="eLookState">
		/// Look state (Min,Active,Hover,Pushed).
		/// </param>
		/// <param name="ilValue">
		/// Reference to an ItemLookCSSSet object to be stored in m_ailItemLooksCSSs.
		/// </param>
		internal void SetItemLookCSS(EToolBarLookState eLookState, ItemLookCSSSet ilValue)
		{
			// Stores the reference as given; the caller's object is shared, not copied.
			m_ailItemLooksCSSs[(int)eLookState] = ilValue;
		}

		/// <summary>
		/// Clears all settings.
		/// </summary>
		public override void Clear()
		{
			this.Reset(false, EDefaultLookItemState.Min);
		}
		
		/// <summary>
		/// See ICloneable.Clone().
		/// </summary>
		/// <returns>
		/// See ICloneable.Clone().
		/// </returns>
		/// <remarks>
		/// It is useful when ItemLook needs to be deep copied.
		/// </remarks>
		public override object Clone()
		{
			// The private MemberwiseClone copies the array, but its elements are still shared
			// until they are replaced with clones below.
			ItemLook cloneItemLook = this.MemberwiseClone() as ItemLook;
			for(int i = 0; i < m_ailItemLooksCSSs.Length; i++)
			{
				ItemLookCSSSet il = m_ailItemLooksCSSs[i];
				if(null != il)
					cloneItemLook.m_ailItemLooksCSSs[i] = (ItemLookCSSSet)((ICloneable)il).Clone();
			}

			return cloneItemLook;
		}

		/// <summary>
		/// Reset all settings, overides to default values.
		/// </summary>
		public override void Reset(EDefaultLookItemState eItemState)
		{
			this.Reset(true, eItemState);
		}

		//Merge
		public override void MergeIn(IItemLook iSource)
		{
			// Assumes the source is an ItemLook; any other IItemLook gives null and fails below.
			ItemLook iOther = iSource as ItemLook;

			// First, merge in the item look css sets
			for(EToolBarLookState eLookState = EToolBarLookState.Min;
				eLookState < EToolBarLookState.Max;
				eLookState++)
			{
				ItemLookCSSSet ilThisSet = this.GetItemLookCSS(eLookState);
				ItemLookCSSSet ilOtherSet = iOther.GetItemLookCSS(eLookState);

				ilThisSet.MergeIn(ilOtherSet);	
			}

			// Now merge in alignement, locations strings
			if (string.Empty != iOther.m_sItemWidth)
			{
				this.ItemWidth = iOther.ItemWidth;
			}

			if (string.Empty != iOther.m_sItemHeight)
			{
				this.ItemHeight = iOther.ItemHeight;
			}

			if (string.Empty != iOther.m_sImageWidth)
			{
				this.ImageWidth = iOther.ImageWidth;
			}

			if (string.Empty != iOther.m_sImageHeight)
			{
				this.ImageHeight = iOther.ImageHeight;
			}

		}

		protected override Pair[] HideProperties
		{
			get
			{
				// Hides the ID property in the designer while HideID is true.
				Pair[] paResult =
					{
						new Pair(HideID,"ID")
					};
				return paResult;
			}
		}

		/// <summary>
		/// Copies members, but member[0] references same ItemLookCSSSet instance
		/// as the source members[0] does.
		/// </summary>
		/// <returns>
		/// New instance, whose members[0] references same ItemLookCSSSet instance
		/// as the source members[0] does.
		/// </returns>
		private object MemberwiseClone()
		{
			// base.MemberwiseClone is the shallow object copy; the array is then cloned so the
			// copy can replace entries without touching the source.
			ItemLook cloneItemLook = (ItemLook)base.MemberwiseClone();
			cloneItemLook.m_ailItemLooksCSSs = (ItemLookCSSSet[])m_ailItemLooksCSSs.Clone();

			return cloneItemLook;
		}

		/// <summary>
		/// Reset settings.
		/// </summary>
		protected virtual void Reset(bool bResetToDefaults, EDefaultLookItemState eItemState)
		{// Reset ToolBar global properties

			// Both branches clear the size strings the same way; bResetToDefaults matters only for
			// the per-state CSS sets.
			if(bResetToDefaults)
			{
				m_sItemHeight = String.Empty;
				m_sItemWidth = String.Empty;

				m_sImageHeight = String.Empty;
				m_sImageWidth = String.Empty;
			}
			else
			{
				m_sItemHeight = String.Empty;
				m_sItemWidth = String.Empty;
				m_sImageHeight = String.Empty;
				m_sImageWidth = String.Empty;
			}

			// Now run trough collection of item look css sets and Reset them
			for(EToolBarLookState eLookState = EToolBarLookState.Min;
				eLookState < EToolBarLookState.Max;
				eLookState++)
			{
				// get eLookState's CSS set
				ItemLookCSSSet ilItemlookCSS = GetItemLookCSS(eLookState);
				ilItemlookCSS.Reset(bResetToDefaults, eItemState, eLookState);
			}
		}

		/// <summary>
		/// Tries to instanciate a Unit object from a given sFld param
		/// </summary>
		/// <param name="sFld">the properties string representation</param>
		/// <returns>
		/// Expecting new Unit(#) where
		/// # is the values set for sFld
		/// </returns>
		static protected Unit ConvertStringToUnit(string sFld)
		{
			// An empty string gives Unit.Empty, so unset sizes read back as empty units.
			Unit unResult = new Unit(sFld);
			return unResult;
		}

		/// <summary>
		/// Gets the string representation of a unit value.
		/// </summary>
		/// <param name="un">unit instance.</param>
		static protected string ConvertUnitToString(ref Unit un)
		{
			string sResult = un.ToString();
			return sResult;
		}
	}


	/// <summary>
	/// A strongly typed collection of ItemLook objects.
	/// </summary>
	public class ItemLookCollection:ItemLookCollectionBase
	{
		// getter for most common look
		public ItemLook DefaultItemLook
		{
			get
			{
				IItemLook ilResult = base.DefaultItemLook;
				ItemLook tbilResult = ilResult as ItemLook;
				return tbilResult;
			}
		}
		
		public ItemLook DefaultItemLookDisabled
		{
			get
			{
				IItemLook ilResult = base.DefaultItemLookDisabled;
				ItemLook tbilResult = ilResult as ItemLook;
				return tbilResult;
			}
		}

		/// <summary>
		/// Initializes a default item look data.
		/// </summary>
		/// <param name="eItemState">
		/// 	Item state (active, inactive). If active you will never use Disabled properties.
		/// </param>
		protected override void InitDefaultLook(IItemLook ilLoook, EDefaultLookItemState eItemState)
		{
			ItemLook injLook = ilLoook as ItemLook;
			injLook.HideID = true;
			// The default look state value indexes c_asDefaultLookItemStates, which gives the ID
			// used when none is set.
			string sBaseID = c_asDefaultLookItemStates[(int)eItemState];
			// An existing ID is kept; only an empty one is replaced by the base ID.
			if(Utilities.IsStringEmpty(injLook.ID))
				injLook.ID = sBaseID;
		}

		/// <summary>
		/// Returns no item; this collection is not used for creating items.
		/// </summary>
		public override IObjectWithID CreateItem()
		{
			//
			// This object isn't used for creating items.
			return null;
		}

		/// <summary>
		/// Creates a new item look.
		/// </summary>
		public override IItemLook CreateItemLook()
		{
			return new ItemLook();
		}

		/// <summary>
		/// Creates a new item look collection.
		/// </summary>
		public override IItemLookCollection CreateItemLookCollection()
		{
			return new ItemLookCollection();
		}
	}
}

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles
{
	using System;
	using System.Web;
	using System.Web.UI;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.Menus;

	/// <summary>
	/// This is the definition of the TabItemLook collection.
	/// </summary>
	[Serializable]
	public class TabItemLookCollection : ItemLookCollection
	{
		/// <summary>
		/// Gets the DefaultItemLook as TabItemLook object.
		/// </summary>
		/// <value>Gets the DefaultItemLook as TabItemLook object.</value>
		public new TabItemLook DefaultItemLook
		{
			get
			{
				IItemLook ilLook = base.DefaultItemLook;
				TabItemLook rLook = ilLook as TabItemLook;
				// This is null if the base default look is not a TabItemLook.
				return rLook;
			}
		}
		
		/// <summary>
		/// Gets the DefaultItemLookDisabled as TabItemLook object.
		/// </summary>
		/// <value>Gets the DefaultItemLookDisabled as TabItemLook object.</value>
		public new TabItemLook DefaultItemLookDisabled
		{
			get
			{
				IItemLook ilLook = base.DefaultItemLookDisabled;
				TabItemLook rLook = ilLook as TabItemLook;
				return rLook;
			}
		}

		/// <summary>
		/// Exposes the default lookes to the user. (Abstract in Base)
		/// </summary>
		/// <param name="ilLook">ItemLook parameter.</param>
		/// <param name="eItemState">EDefaultLookItemState parameter.</param>
		protected override void InitDefaultLook(
			IItemLook ilLook, EDefaultLookItemState eItemState)
		{
			TabItemLook look = ilLook as TabItemLook;

			// Default looks hide their ID, and they get a state-based ID only when none has been
			// assigned, so an existing ID is kept.
			look.HideID = true;
			// The enum value is used as an index into the base table of state IDs, so the enum
			// order and the table order must match.
			string sDefID = c_asDefaultLookItemStates[(int) eItemState];
            if (Syncfusion.Web.UI.Utilities.IsStringEmpty(look.ID))
			{
				look.ID = sDefID;
			}
		}
		/// <summary>
		/// No item is created by this collection.
		/// </summary>
		public override IObjectWithID CreateItem()
		{
			// The collection only holds looks, so item creation always returns null.
			return null;
		}
		/// <summary>
		/// Creates a TabItemLook.
		/// </summary>
		public override IItemLook CreateItemLook()
		{
			// Creates TabItemLook so that InitDefaultLook's cast succeeds.
			return new TabItemLook();
		}
		/// <summary>
		/// Creates ItemLookCollection.
		/// </summary>
		public override IItemLookCollection CreateItemLookCollection()
		{
			return new TabItemLookCollection();
		}
	}
}

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles
{
	/// <summary>
	/// A collection of <see cref="GroupBarItemLook"/> objects.
	/// </summary>
	[Serializable]
	public class GroupBarItemLookCollection : ItemLookCollection
	{
        /// <summary>
		/// The default <see cref="GroupBarItemLook"/> for enabled items.
		/// </summary>
		/// <remarks>
		/// This property can be used by the parent (tab) to get the enabled look.
		/// </remarks>
		new public GroupBarItemLook DefaultItemLook
		{
			// Returns null when the base default look is not a GroupBarItemLook, because "as"
			// gives null instead of throwing.
			get
			{	
				return base.DefaultItemLook as GroupBarItemLook;
			}
		}

		/// <summary>
		/// The default <see cref="GroupBarItemLook"/> for disabled items.
		/// </summary>
		/// <remarks>
		/// This property can be used by the parent (tab) to get the disabled look.
		/// </remarks>
		new public GroupBarItemLook DefaultItemLookDisabled
		{
			get
			{	
				// Returns null when the base disabled look is not a GroupBarItemLook.
				return base.DefaultItemLookDisabled as GroupBarItemLook; 
			}
		}

        //-------------------------------------------------------------------------------
		/// <summary>
		/// Initialize the default values dependent upon state.
		/// </summary>
		/// <param name="ilLook">A <see cref="IItemLook"/> object to be initialized.</param>
		/// <param name="eItemState">Indicates its state.</param>
		protected override void InitDefaultLook(IItemLook ilLook, EDefaultLookItemState eItemState)
		{
			// If the look is not a GroupBarItemLook this is null, and the next line throws
			// NullReferenceException.
			GroupBarItemLook TabItemLook = ilLook as GroupBarItemLook;

			TabItemLook.GroupID = true;
			
			// The state's integer value indexes the table of default IDs, so the enum order must
			// match the table order.
			String szDefaultID = c_asDefaultLookItemStates[(int)eItemState];
			// The default ID is applied only when the ID is empty, so an ID that is already set is
			// kept.
			if (Utilities.IsStringEmpty(TabItemLook.ID))
				TabItemLook.ID = szDefaultID;
		}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// The <see cref="GroupBarItemLook"/> object for this collection.
        /// </summary>
        public override IItemLook CreateItemLook()
		{
			return new GroupBarItemLook();
		}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// The newly created <see cref="GroupBarItemLookCollection"/>.
        /// </summary>
        public override IItemLookCollection CreateItemLookCollection()
        {
            return new GroupBarItemLookCollection();
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Returns a null object
        /// </summary>
        public override IObjectWithID CreateItem()
        {
            // This collection never creates items; callers must handle a null result.
            return null;
        }
	}
}

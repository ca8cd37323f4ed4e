/*
 * Sets up default looks for an item-look collection built through the given factory. Each default
 * look gets its state stored on it and, if it has no ID yet, takes the string the base class lists
 * for that state.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
using System;
using System.Web.UI;
using System.Drawing.Design;    

using Syncfusion.Web.UI.WebControls.Shared;

    [System.Serializable]
	public class CommonItemLookCollection : ItemLookCollectionBase
	{
        #region Construtors

        public CommonItemLookCollection(  IFactory iFactory): base( iFactory)
            {}
        #endregion        

        #region ItemLookCollectionBase Implementation

        protected override  void InitDefaultLook( IItemLook ilLook, DefaultLookItemState eItemState)
            {
            // The enum value is used directly as an array index, so the base table must have an
            // entry at every state's integer position.
            string sID = ItemLookCollectionBase.c_asDefaultLookItemStates[ (int)eItemState];
            ItemLookBase ilLookBase = ilLook as ItemLookBase;
            // Looks that are not ItemLookBase are left unchanged.
            if( ilLookBase != null)
                {
                ilLookBase.LookType =  eItemState;
                // An ID that is already set is kept; only an empty one is replaced.
                if( Utilities.IsStringEmpty( ilLookBase.ID))
                    {
                    ilLookBase.ID = sID;
                    }
                }
            }
        #endregion        
    }
}

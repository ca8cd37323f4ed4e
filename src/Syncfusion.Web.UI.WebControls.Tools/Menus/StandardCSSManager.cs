/*
 * Maps the parts of a standard popup menu to fixed CSS class names. An item's base class comes
 * from a two-entry array indexed by the numeric value of its item type. The combined form adds one
 * state-suffixed copy of that base class for each set state flag, highest flag first, each joined
 * with the separator from the shared CSS manager. Every other getter returns one constant and
 * keeps no state.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Defines the CSS style classes that are used by a standard popup menu, and supports
    /// building CSS class names for specific menus and menu items.
	/// </summary>
    internal class StandardCSSManager : MenuCSSManager
    {
        public static string GetMenuItemCSSClass(EMenuItemType eItemType)
        {
            string[] eItemClasses = c_asStandardMenuItemCSSClasses;
            // The enum value is used directly as the array index, so only values 0 and 1 find a
            // class; any other value throws IndexOutOfRangeException.
            return eItemClasses[(int)eItemType];
        }


        public static string GetMenuItemCSSCombinedClass(EMenuItemType eItemType,
            EMenuItemState eStates)
        {
            string sBaseClass = GetMenuItemCSSClass(eItemType);
            string sCombinedClass = sBaseClass;
            int nStates = (int)eStates;
            // With no flags set, the result is just the base class, with no separator.
            if (nStates > 0)
            {
                int nStateCount = CountBitMaskBits(nStates);
                // Subtraction binds tighter than shift, so this starts at the highest set bit. For
                // example, states 5 (binary 101) give a count of 3 and a start of 4, so the loop
                // visits 4, 2 and 1 and appends parts for 4 and 1 only.
                for (int nStateBit = 1 << nStateCount - 1; nStateBit != 0;
                    nStateBit >>= 1)
                {
                    if ((nStates & nStateBit) != 0)
                    {
                        string sMenuItemStateClass =
                            GetMenuItemStatePart(nStateBit);
                        // Each state class is the base class with the state part appended, so
                        // rules for a state stay tied to the item type.
                        string sCurrentClass = sBaseClass + sMenuItemStateClass;
                        sCombinedClass += Syncfusion.Web.UI.CSSManager.GetCombinedClassSeparator();
                        sCombinedClass += sCurrentClass;
                    } // End if we're here because we have a flag.
                } // End for each flag
            } // End if we have any flags.

            return sCombinedClass;
        } // End GetMenuItemCSSCombinedClass()

        /// <summary>
        /// Returns the bit length, not the number of set bits: 5 (101) gives 3 and 8 (1000) gives
        /// 4. The caller only passes positive masks.
        /// </summary>
        private static int CountBitMaskBits(int nBitMask)
        {
            int nCount = 0;
            while (nBitMask != 0)
            {
                nBitMask >>= 1;
                ++nCount;
            }

            return nCount;
        }

        public static string GetSeparatorItemCSSClass()
        {
            return c_sSeparatorItemCSSClass;
        }

        public static string GetSeparatorImageCSSClass()
        {
            return c_sSeparatorImageCSSClass;
        }

        public static string GetImageCellCSSClass()
        {
            return c_sImageCellCSSClass;
        }

        public static string GetImageContainerCSSClass()
        {
            return c_sImageContainerCSSClass;
        }

        public static string GetImageCSSClass()
        {
            return c_sImageCSSClass;
        }

        public static string GetTextCellCSSClass()
        {
            return c_sTextCellCSSClass;
        }

        public static string GetTextContainerCSSClass()
        {
            return c_sTextContainerCSSClass;
        }

        public static string GetArrowCellCSSClass()
        {
            return c_sArrowCellCSSClass;
        }

        public static string GetArrowContainerCSSClass()
        {
            return c_sArrowContainerCSSClass;
        }

        public static string GetArrowImageCSSClass()
        {
            return c_sArrowImageCSSClass;
        }

        /// <summary>
        /// The order must match the numeric values of EMenuItemType, because GetMenuItemCSSClass
        /// indexes this array by those values.
        /// </summary>
        private static readonly string[] c_asStandardMenuItemCSSClasses =
            new string[] { "menuPanel", "menuPanelItem", };

        private const string c_sSeparatorItemCSSClass    = "menuSep";
        private const string c_sSeparatorImageCSSClass   = "menuSepImg";
        private const string c_sImageCellCSSClass        = "menuImgCell";
        private const string c_sImageContainerCSSClass   = "menuImgCont";
        private const string c_sImageCSSClass            = "menuImg";
        private const string c_sTextCellCSSClass         = "menuTextCell";
        private const string c_sTextContainerCSSClass    = "menuTextCont";
        private const string c_sArrowCellCSSClass        = "menuArrCell";
        private const string c_sArrowContainerCSSClass   = "menuArrCont";
        private const string c_sArrowImageCSSClass       = "menuArrImg";
    }
}

using System.Web;
using System.Drawing.Design;
using System.Drawing;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles
{
    /// <summary>
    /// An object containing all the standard default values for a <see cref="GroupBarItemLook"/>.
    /// </summary>
    public class GroupItemLookDefaults
    {
        /// <summary>Id</summary>
        public const string ID = "";

        /// <summary>LeftImageWidth</summary>
        public const string LeftImageWidth = "";

        /// <summary>LeftImageWidth</summary>
        public const string LeftImageWidthCleared = "";

        /// <summary>LeftImageHeight</summary>
        public const string LeftImageHeight = "";

        /// <summary>LeftImageHeight</summary>
        public const string LeftImageHeightCleared = "";

        /// <summary>RightImageWidth</summary>
        public const string RightImageWidth = "";

        /// <summary>RightImageWidth</summary>
        public const string RightImageWidthCleared = "";

        /// <summary>RightImageHeight</summary>
        public const string RightImageHeight = "";

        /// <summary>RightImageHeight</summary>
        public const string RightImageHeightCleared = "";

        /// <summary>TextPaddingLeft</summary>
        public const string TextPaddingLeft = "5";

        /// <summary>TextPaddingLeft</summary>
        public const string TextPaddingLeftCleared = "";

        /// <summary>TextPaddingRight</summary>
        public const string TextPaddingRight = "";

        /// <summary>TextPaddingRight</summary>
        public const string TextPaddingRightCleared = "";

        /// <summary>TextPaddingTop</summary>
        public const string TextPaddingTop = "";

        /// <summary>TextPaddingTop</summary>
        public const string TextPaddingTopCleared = "";

        /// <summary>TextPaddingBottom</summary>
        public const string TextPaddingBottom = "";

        /// <summary>TextPaddingBottom</summary>
        public const string TextPaddingBottomCleared = "";
        
        /// <summary>CSS defaults</summary>
        public class GroupCSSDefaults
        {
            /// <summary>Item CSS</summary>
            public const string ItemCSS = "TopItemClass";

            /// <summary>Cleared  Item CSS</summary>
            public const string ItemCSSCleared = "";

            /// <summary>Item Hover CSS</summary>
            public const string ItemHoverCSS = "TopItemHoverClass";

            /// <summary>Cleared Item Hover CSS</summary>
            public const string ItemHoverCSSCleared = "";

            /// <summary>Item Expanded CSS</summary>
            public const string ItemExpandedCSS = "";

            /// <summary>Cleared  Item Expanded CSS</summary>
            public const string ItemExpandedCSSCleared = "";

            /// <summary>Text Cell Css Class</summary>
            public const string TextCellCssClass = "TextCell";

            /// <summary>Cleared Text Cell Css Class</summary>
            public const string TextCellCssCleared = "";

            /// <summary>Left Image CSS</summary>
            public const string LeftImageCSS = "";

            /// <summary>Cleared Left Image CSS</summary>
            public const string LeftImageCSSCleared = "";

            /// <summary>Right Image CSS</summary>
            public const string RightImageCSS = "";
            
            /// <summary>Cleared Right Image CSS</summary>
            public const string RightImageCSSCleared = ""; 
        }
    }
}

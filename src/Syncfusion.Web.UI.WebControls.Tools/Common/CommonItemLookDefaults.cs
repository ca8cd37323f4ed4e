/*
 * Holds static default and "Cleared" values for an item look's images, cells, containers and text
 * padding. String constants hold the raw values. The size and padding strings are also parsed
 * once, when the class is first used, into read-only Unit fields that the Unit properties return.
 * Sizes, paddings and image URLs come as pairs of a plain value and a Cleared value. CSS classes
 * have only a Cleared value, and ID and Enabled have no pair.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Shared;


    #region CommonItemLookDefaults
    /// <summary>
    /// Read through the type name only: every member is static or const, so an instance adds
    /// nothing.
    /// </summary>
    public class CommonItemLookDefaults
        {
        #region CommonItemLook
        /// <summary>
        /// Each Unit property returns a field that was parsed once when the type was initialized.
        /// Every caller gets the same value, and the string is not parsed again on each call.
        /// </summary>
        public static Unit LeftImageHeightUnit      { get { return cr_uLeftImageHeight; } }
        public static Unit LeftImageHeightClearedUnit { get { return cr_uLeftImageHeightCleared; } }

        public static Unit LeftImageWidthUnit       { get { return cr_uLeftImageWidth; } }
        public static Unit LeftImageWidthClearedUnit  { get { return cr_uLeftImageWidthCleared; } }

        public static Unit RightImageHeightUnit     { get { return cr_uRightImageHeight; } }
        public static Unit RightImageHeightClearedUnit{ get { return cr_uRightImageHeightCleared; } }

        public static Unit RightImageWidthUnit      { get { return cr_uRightImageWidth; } }
        public static Unit RightImageWidthClearedUnit{ get { return cr_uRightImageWidthCleared; } }

        public static Unit TextPaddingLeftUnit      { get { return cr_uTextPaddingLeft; } }
        public static Unit TextPaddingLeftClearedUnit { get { return cr_uTextPaddingLeftCleared; } }

        public static Unit TextPaddingRightUnit     { get { return cr_uTextPaddingRight; } }
        public static Unit TextPaddingRightClearedUnit{ get { return cr_uTextPaddingRightCleared; } }

        public static Unit TextPaddingBottomUnit    { get { return cr_uTextPaddingBottom; } }
        public static Unit TextPaddingBottomClearedUnit{ get { return cr_uTextPaddingBottomCleared; } }

        public static Unit TextPaddingTopUnit       { get { return cr_uTextPaddingTop; } }
        public static Unit TextPaddingTopClearedUnit{ get { return cr_uTextPaddingTopCleared; } }

        /// <summary>
        /// Public const strings are copied into calling assemblies at compile time. A change here
        /// reaches another assembly only after that assembly is rebuilt. The Unit properties above
        /// are read at run time, so they do not have this limit.
        /// </summary>
        public const     string ItemCSSClassCleared               = "";

        public const     string LeftImageCellCSSClassCleared      = "";
        public const     string TextCellCSSClassCleared           = "";
        public const     string RightImageCellCSSClassCleared     = "";

        public const     string LeftImageContainerCSSClassCleared     = "";
        public const     string TextContainerCSSClassCleared          = "";
        public const     string RightImageContainerCSSClassCleared    = "";

        public const     string LeftImageCSSClassCleared          = "";
        public const     string RightImageCSSClassCleared         = "";

        /// <summary>
        /// Image URL defaults are kept only as text; unlike the size strings below, they are never
        /// turned into Unit values.
        /// </summary>
        public const     string LeftImageURL                      = "";
        public const     string LeftImageURLCleared               = "";
        public const     string RightImageURL                     = "";
        public const     string RightImageURLCleared              = "";

        /// <summary>
        /// These size and padding strings are the source text for the cr_u fields below. An edited
        /// value must be in a form Unit.Parse accepts, such as "12px", or the first use of the
        /// class fails.
        /// </summary>
        public const     string LeftImageHeight                   = "";
        public const     string LeftImageHeightCleared            = "";
        public const     string LeftImageWidth                    = "";
        public const     string LeftImageWidthCleared             = "";

        public const     string RightImageHeight                  = "";
        public const     string RightImageHeightCleared           = "";
        public const     string RightImageWidth                   = "";
        public const     string RightImageWidthCleared            = "";

        public const     string TextPaddingLeft                   = "";
        public const     string TextPaddingLeftCleared            = "";
        public const     string TextPaddingRight                  = "";
        public const     string TextPaddingRightCleared           = "";
        public const     string TextPaddingBottom                 = "";
        public const     string TextPaddingBottomCleared          = "";
        public const     string TextPaddingTop                    = "";
        public const     string TextPaddingTopCleared             = "";


        /// <summary>
        /// The defaults for a look's ID and enabled flag.
        /// </summary>
        public const     string ID                        = "";
        public const     bool   Enabled                   = true;
        #endregion    
        
        #region private members
        /// <summary>
        /// Static readonly initializers run before any static member is first read, so the
        /// properties above never return a field that has not been parsed. If a Unit.Parse call
        /// throws here, the error surfaces as a TypeInitializationException. After that, the class
        /// cannot be used for the rest of the application domain.
        /// </summary>
        private static readonly  System.Web.UI.WebControls.Unit cr_uLeftImageHeight              = Unit.Parse( CommonItemLookDefaults.LeftImageHeight);
        private static readonly  System.Web.UI.WebControls.Unit cr_uLeftImageHeightCleared       = Unit.Parse( CommonItemLookDefaults.LeftImageHeightCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uLeftImageWidth               = Unit.Parse( CommonItemLookDefaults.LeftImageWidth);
        private static readonly  System.Web.UI.WebControls.Unit cr_uLeftImageWidthCleared        = Unit.Parse( CommonItemLookDefaults.LeftImageWidthCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uRightImageHeight             = Unit.Parse( CommonItemLookDefaults.RightImageHeight);
        private static readonly  System.Web.UI.WebControls.Unit cr_uRightImageHeightCleared      = Unit.Parse( CommonItemLookDefaults.RightImageHeightCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uRightImageWidth              = Unit.Parse( CommonItemLookDefaults.RightImageWidth);
        private static readonly  System.Web.UI.WebControls.Unit cr_uRightImageWidthCleared       = Unit.Parse( CommonItemLookDefaults.RightImageWidthCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingLeft              = Unit.Parse( CommonItemLookDefaults.TextPaddingLeft);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingLeftCleared       = Unit.Parse( CommonItemLookDefaults.TextPaddingLeftCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingRight             = Unit.Parse( CommonItemLookDefaults.TextPaddingRight);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingRightCleared      = Unit.Parse( CommonItemLookDefaults.TextPaddingRightCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingBottom            = Unit.Parse( CommonItemLookDefaults.TextPaddingBottom);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingBottomCleared     = Unit.Parse( CommonItemLookDefaults.TextPaddingBottomCleared);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingTop               = Unit.Parse( CommonItemLookDefaults.TextPaddingTop);
        private static readonly  System.Web.UI.WebControls.Unit cr_uTextPaddingTopCleared        = Unit.Parse( CommonItemLookDefaults.TextPaddingTopCleared);
        #endregion

        } // end class CommonItemLookDefaults
    #endregion


} // end namespace Syncfusion.Web.UI.WebControls.Tools.Common

/*
 * Gathers fixed string names for the button's markup parts in a CSSManager subclass, so code
 * reaching them through this class also reaches CSSManager's static style helpers.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    internal class ButtonAdvCSSManager : CSSManager
    {
        public const string ButtonRootDiv = "oub";
        public const string MenuContentDiv = "contentDivMenu";
        public const string ButtonContentDiv = "contentDiv";
        public const string ImageButton = "btnImage";
        public const string ButtonRoot = "btnRoot";
        /// <summary>
        /// Ends with an underscore, so it reads as a prefix to be followed by more text.
        /// </summary>
        public const string ButtonImageDiv = "image_";
        public const string DropDownImage = "dropDownImage_";
        public const string Item = "btnItem";
        public const string ItemMenu = "btnItemMenu";
        public const string TextElement = "btnText";
        public const string ExtraTextContent = "extraText";
        public const string MenuTable = "officeUIButton_menu";
    }
}

using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl
{
    /// <summary>
    /// This class provides all the default values for the GenericDropDown.
    /// </summary>
    public class GenericDropDownDefaults
    {
        /// <summary>
        /// This is the empty custom CSS - just a placeholder.
        /// </summary>
        public const string        CustomCSS                     = "";

        /// <summary>
        /// Default CSS link.
        /// </summary>
        public const string        DefaultCSSLink                = "default.css";

        /// <summary>
        /// Default linked folder for script files.
        /// </summary>
        public const string        ScriptFilesPath               = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Scripts";

        /// <summary>
        /// Default image file link for all the images in Resources.
        /// </summary>
        public const string        ImageFilesPath                = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Images";

        /// <summary>
        /// Default script file for GenericDropDown scripts.
        /// </summary>
        public const string        ScriptGenericDropDownControlLink    = "genericdropdown.js";

        /// <summary>
        /// Default script file for PopupControlScripts.
        /// </summary>
        public const string        ScriptPopupControlContainerLink  ="popupcont.js";

        /// <summary>
        /// Default image file for the drop down button.
        /// </summary>
        public const string        ButtonDownImageLink         = "btndown.gif";
     
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PositionHorizontal"/>
        /// </summary>
        public const PopupPositionHorizontal PositionHorizontal = PopupPositionHorizontal.Near;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PositionVertical"/>
        /// </summary>
        public const PopupPositionVertical PositionVertical = PopupPositionVertical.Bottom;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.CloseTimeOut"/>
        /// </summary>
        public const Int32              CloseTimeOut = 0;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.Alignment"/>
        /// </summary>
        public const PopupAlignType     Alignment = PopupAlignType.TopLeft;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.OnTimeOut"/>
        /// </summary>
        public const string             OnTimeOut = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.OnBeforePopup"/>
        /// </summary>
        public const string             OnBeforePopup = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.OnPopup"/>
        /// </summary>
        public const string             OnPopup = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.OnCloseUp"/>
        /// </summary>
        public const string             OnCloseUp = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.InitiallyShown"/>
        /// </summary>
        public const Boolean            InitiallyShown = false;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientObjectId"/>
        /// </summary>
        public const string             ClientObjectId = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.Text"/>
        /// </summary>
        public const string             Text = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.AllowTextEditing"/>
        /// </summary>
        public const Boolean            AllowTextEditing = true;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PopupHeight"/>
        /// </summary>
        public static readonly Unit     PopupHeight = Unit.Parse(GenericDropDownDefaults.PopupHeightString);
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PopupWidth"/>
        /// </summary>
        public static readonly Unit     PopupWidth = Unit.Parse(GenericDropDownDefaults.PopupWidthString);
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ButtonCssClass"/>
        /// </summary>
        public const string             ButtonCssClass = "ddcButton";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.TextBoxCssClass"/>
        /// </summary>
        public const string             TextBoxCssClass = "ddcText";
        
        ///<summary>
        ///Default value for <see cref="GenericDropDown.TextBoxCellCssClass"/>
        ///</summary>
        public const string             TextBoxCellCssClass = "ddcTextCell";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ContainerCssClass"/>
        /// </summary>
        public const string             ContainerCssClass = "ddcContainer";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PopupCssClass"/>
        /// </summary>
        public const string             PopupCssClass = "ddcPopup";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ButtonHoverCssClass"/>
        /// </summary>
        public const string             ButtonHoverCssClass = "ddcButton";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ContainerHoverCSSClass"/>
        /// </summary>
        public const string             ContainerHoverCSSClass = "ddcContainer";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.TextBoxHoverCssClass"/>
        /// </summary>
        public const string             TextBoxHoverCssClass = "ddcText";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ButtonImageSrc"/>
        /// </summary>
        public const string             ButtonImageSrc = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnTextChanged"/>
        /// </summary>
        public const string             ClientSideOnTextChanged = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnBeforePopupShow"/>
        /// </summary>
        public const string             ClientSideOnBeforePopupShow = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnPopupShown"/>
        /// </summary>
        public const string             ClientSideOnPopupShown = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnMouseOver"/>
        /// </summary>
        public const string             ClientSideOnMouseOver = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnMouseOut"/>
        /// </summary>
        public const string             ClientSideOnMouseOut = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnClick"/>
        /// </summary>
        public const string             ClientSideOnClick = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.ClientSideOnClosePopup"/>
        /// </summary>
        public const string             ClientSideOnClosePopup = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.AutoPostBackOnTextChanged"/>
        /// </summary>
        public const Boolean            AutoPostBackOnTextChanged = false;
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.PopupHorizontalAlign"/>
        /// </summary>
        public const HorizontalAlign    PopupHorizontalAlign = HorizontalAlign.NotSet;
        
        /// <summary>
        /// Default root CSS class of the control.
        /// </summary>
        public const string             ControlRootCSSClass = "ddcDefault";

        /// <summary>
        /// Default text of the popup height.
        /// </summary>
        public const string             PopupHeightString = "";

        /// <summary>
        /// Default text of the popup width.
        /// </summary>
        public const string             PopupWidthString = "";
        
        /// <summary>
        /// Default value for <see cref="GenericDropDown.RightToLeft"/>
        /// </summary>
        public const RightToLeft        RightToLeft_Default = RightToLeft.No;
    }
}

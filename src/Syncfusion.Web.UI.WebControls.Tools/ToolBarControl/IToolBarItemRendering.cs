using System;
using System.Web.UI;
using System.Web;
using System.Drawing.Design;
using System.Resources;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Web.Handlers;
using Syncfusion.Web.UI.WebControls.Tools.Common; 
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Provides the rendering data of a toolbar item.
    /// </summary>
    public interface IToolBarItemRendering : IObjectWithID
    {
        /// <summary>
        /// Gets the instance of the hosting node.
        /// </summary>
        IItemHost Host{get;}

        /// <summary>
        /// Gets the url associated with the item.
        /// </summary>
        string NavigateUrl{get;}
        
        /// <summary>
        /// Gets the index of the button.
        /// </summary>
        int Index{get;}

        /// <summary>
        /// Gets the button type of the toolbar item.
        /// </summary>
        ToolBarButtonType ButtonType{get;}

        /// <summary>
        /// Gets the appearance mode of the toolbar item.
        /// </summary>
        AppearanceMode AppearanceMode{get;}

        /// <summary>
        /// Gets the text to apply to the button.
        /// </summary>
        string Text{get;}
        
        /// <summary>
        /// Gets the tooltip of the toolbar item.
        /// </summary>
        string ToolTip{get;}

        /// <summary>
        /// Gets the visible property of the item.
        /// </summary>
        bool Visible{get;}

        /// <summary>
        /// Gets the horizontal alignment of the contents of the toolbar item.
        /// </summary>
        HorizontalAlign HorizontalAlign{get;}

        /// <summary>
        /// Gets the vertical alignment of the contents of the toolbar item.
        /// </summary>
        VerticalAlign VerticalAlign{get;}

        /// <summary>
        /// Gets the text position  to apply to the button.
        /// </summary>
        TextPosition TextPosition{get;}

        /// <summary>
        /// Gets the template ID to be applied to the button.
        /// </summary>
        string TemplateID{get;}

        /// <summary>
        /// Gets the instance of the toolbar.
        /// </summary>
        ToolBar ToolBar{get;}

        /// <summary>
        /// Gets the image path of the toolbar item.
        /// </summary>
        string ImagePath{get;}

        /// <summary>
        /// Gets the image hover path of the toolbar item.
        /// </summary>
        string ImageHoverPath{get;}

        /// <summary>
        /// Gets the designated look to apply to the button.
        /// </summary>
        string Look{get;}

        /// <summary>
        /// Gets the designated look to apply to the disabled button.
        /// </summary>
        string LookDisabled{get;}

        /// <summary>
        /// Get the keyboard shortcut of the toolbar item.
        /// </summary>
        string KeyboardShortcut{get;}

        /// <summary>
        /// Gets a value indicating whether the toolbar item is pushed or not.
        /// </summary>
        bool Pushed{get;}

        /// <summary>
        /// Gets a value indicating whether to show ellipsis or not for the toolbar item.
        /// </summary>
        bool ShowEllipsis{get;}
        
        /// <summary>
        /// Gets a value indicating whether to enable the text wrap of the item or not.
        /// </summary>
        bool TextWrap{get;}

        /// <summary>
        /// Gets a value indicating whether to disable the toolbar item or not.
        /// </summary>
        bool Disabled{get;}

        /// <summary>
        /// Gets the client OnItemSelect script.
        /// </summary>
        string ClientOnItemSelect{get;}

        /// <summary>
        /// Gets the client OnItemDropDown script.
        /// </summary>
        string ClientOnItemDropDown{get;}

        /// <summary>
        /// Gets the combined look of the toolbar item.
        /// </summary>
        ToolBarItemLookBase CombinedLook{get;}

        /// <summary>
        /// Gets the combined look of the toolbar item in a disabled state.
        /// </summary>
        ToolBarItemLookBase CombinedLookDisabled{get;}

        /// <summary>
        /// Returns the item look for the item.
        /// </summary>
        ToolBarItemLookBase GetItemLook();

        /// <summary>
        /// Returns the item look for the item based on whether
        /// it is disabled or not.
        /// </summary>
        ToolBarItemLookBase GetItemLook(bool bIsDisabled);

        /// <summary>
        /// Gets the image full path of the toolbar item.
        /// </summary>
        string ImageFullPath
        { get; }
        
        /// <summary>
        /// Gets  the image hover full path of the toolbar item.
        /// </summary>
        string ImageHoverFullPath 
        { get; }
        
        
        
    }
}

using System;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents an interface for the application menu items helper methods.
    /// </summary>
    public interface IApplicationMenuItemBuilder
    {
        /// <summary>
        /// Returns the menu item instance of application menu with text assigned to the text property.
        /// </summary>
        /// <param name="text">text value of the menu items.</param>  
        IApplicationMenuItemBuilder Text(string text);

        /// <summary>
        /// Returns the menu item instance of application menu with text assigned to the image url property.
        /// </summary>
        /// <param name="url">image url of the menu items.</param>  
        IApplicationMenuItemBuilder ImageUrl(string url);

        /// <summary>
        /// Returns the menu item instance of application menu with text assigned to the url mapping property.
        /// </summary>
        /// <param name="urlmapper">url mapping for the menu items.</param>  
        IApplicationMenuItemBuilder UrlMapper(string urlmapper);
        
        /// <summary>
        /// Returns the menu item instance of application menu with text assigned to the sub child menu items property.
        /// </summary>
        /// <param name="items">menu items under the application menu.</param>  
        IApplicationMenuItemBuilder Items(Action<IRootApplicationMenuItemBuilder> items);
    }
}

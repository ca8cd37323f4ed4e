using System;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents an interface for the application menu helper methods.
    /// </summary>
    public interface IApplicationMenuBuilder
    {
        /// <summary>
        /// Returns the application menu instance with text assigned to the text property.
        /// </summary>
        /// <param name="text"> text value of the menu item.</param>        
        IApplicationMenuBuilder Text(string text);

        /// <summary>
        /// Returns the application menu instance with text assigned to the image url property.
        /// </summary>
        /// <param name="url">image url of the menu item.</param>        
        IApplicationMenuBuilder ImageUrl(string url);

        /// <summary>
        /// Returns the application menu instance with text assigned to the url mapping property.
        /// </summary>
        /// <param name="urlmapper"> url mapping for the menu item.</param>     
        IApplicationMenuBuilder UrlMapper(string urlmapper);

        /// <summary>
        ///  Returns the application menu instance with text assigned to the menu items property.
        /// </summary>
        /// <param name="items">menu items under the application menu.</param>         
        IApplicationMenuBuilder Items(Action<BaseItemAdder> items);

    }
}

namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using System.Collections;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using System.Web.UI;

    /// <summary>
    /// Handles conversions between a string and MenuItemTemplate, using the current item hierarchy.
    /// User need to select an existing MenuItemTemplate from an app specifed MenuItemTemplateCollection instance or create a new one instance instead of specify any ID.
    /// This is optimized for using with nodes of a standard menu. 
    /// </summary>
    internal class TemplateAsStringTypeConverter : StringTypeConverterBase
    {
        /// <summary>
        /// Gets a collection holding a string types to us as list of stadard values.
        /// </summary>
        /// <param name="oInstance">An instance for which the list of the standard characters is requested.</param>
        /// <returns>Collection of string values.</returns>
        protected override ICollection GetCollectionService(object oInstance)
        {
            // first, assume there is no collection
            ICollection collValues = null;

			// Unlike the ItemLook version, this returns null rather than an empty collection when
			// the instance is not a MenuNode or no provider exists.
			MenuNode PanelItemBase = oInstance as MenuNode;

			// if this node has a service host thn it can have a collection
            // assign from item's service provider
            if (PanelItemBase != null)
            {
                IServiceProvider host = PanelItemBase.Host;
                // Offers the IDs of the registered templates as the standard values.
                ITemplateCollection provider = (host != null) ? host.GetService(typeof(ITemplateCollection)) as ITemplateCollection : null;

                // process if got any service host
                if (provider != null)
                {
                    collValues = provider.GetIDs();
                }
            }

            return collValues;
        }
    }
}

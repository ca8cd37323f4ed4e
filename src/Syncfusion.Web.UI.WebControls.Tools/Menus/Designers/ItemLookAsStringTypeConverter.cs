namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using System.Collections;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using System.Web.UI;

    /// <summary>
    /// Handles conversions between a string and ItemLook, using the current item hierarchy.
    /// User need to select an existing ItemLook from an app specifed ItemLookCollection instance or create a new one instance instead of specify any ID.
    /// This is optimized for using with nodes of a standard menu. 
    /// </summary>
    internal class ItemLookAsStringTypeConverter : StringTypeConverterBase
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

            // take specific steps depending on whose service are we asking... item node or the menu core?
            IServiceProvider host = null;
            // item?
            if (oInstance is MenuNode)
            {
                // For a menu node, services come from the node's host.
                MenuNode PanelItemBase = oInstance as MenuNode;
                // assign from item's service provider
                host = PanelItemBase.Host;
            }
            // core?
            else if (oInstance is MenuCore)
            {
                // assign the core itself
                host = oInstance as IServiceProvider;
            }
            // process if got any service host
            if (host != null)
            {
                // Offers the IDs of the existing looks as the standard values.
                IItemLookCollection provider = host.GetService(typeof(IItemLookCollection)) as IItemLookCollection;

                if (provider != null)
                {
                    string[] astrValues = provider.GetIDs();
                    collValues = astrValues;
                }
            }

            // by default, return empty collection
            if (collValues == null)
            {
                // Callers always receive a collection, empty when there is no host or provider.
                collValues = new string[0];
            }

            return collValues;
        }
    }
}

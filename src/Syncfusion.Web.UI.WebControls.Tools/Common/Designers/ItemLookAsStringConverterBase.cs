/*
 * Supplies the look IDs offered by the shared object-as-string converter base, along with helpers
 * that reach the designer services behind an edited object. GetServiceProvider chooses the
 * provider from the instance: the Host of an IHostedNode, or the ControlCore itself.
 * GetObjectListIDs and GetFactoryService both go through it, so a subclass that overrides it
 * changes where the IDs and new looks come from.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared;
using StringConverter = Syncfusion.Web.UI.WebControls.Shared.Common.CommonObjectAsStringConverterBase;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
internal class ItemLookAsStringConverterBase : StringConverter
{

        #region Base class override members

        /// <summary>
        /// Reads the IDs from the provider's IItemLookCollection service; when the provider or the
        /// service is missing, an empty array is returned instead of null.
        /// </summary>
        protected override string[] GetObjectListIDs( object oInstance )
        {
            string[] resultIDs = null;

            IServiceProvider serviceProvider = GetServiceProvider( oInstance );
            if ( serviceProvider != null )
            {
                IItemLookCollection itemLooks = serviceProvider.GetService( typeof( IItemLookCollection ) ) as IItemLookCollection;
                if ( itemLooks != null )
                {
                    string[] itemIDs = itemLooks.GetIDs();
                    resultIDs = itemIDs;
                }
            }
            if ( resultIDs == null )
    			resultIDs = new string[]{};
            
            return resultIDs;
        }


        #endregion Base class override members

        #region Object helpers 


		/// <summary>
		/// Expects an instance that GetServiceProvider can resolve, since the provider is used
		/// without a null check; the result is null when the provider has no IFactory service.
		/// </summary>
		protected IFactory GetFactoryService( object oInstance )
		{
			IServiceProvider serviceProvider = GetServiceProvider( oInstance );
			IFactory factory = serviceProvider.GetService( typeof(IFactory) ) as IFactory;
			return factory;
		}

        /// <summary>
        /// Returns null for any other instance type, including null.
        /// </summary>
        protected virtual IServiceProvider GetServiceProvider(object oInstance )
        {
            IServiceProvider serviceProvider = null;
            // The IHostedNode test comes first, so an object that is both kinds uses its Host.
            if ( oInstance is IHostedNode )
            {
                IHostedNode hostedNode = oInstance as IHostedNode;
                serviceProvider = hostedNode.Host;            
            }
            else if ( oInstance is ControlCore )
            {
                serviceProvider = oInstance as IServiceProvider;
            }
            return serviceProvider;
        }
        #endregion Object helpers 
}

}

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
    using System;
    using System.ComponentModel.Design.Serialization;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Shared.Common;
    #region TemplateAsStringTypeConverter

    /// <summary>
    /// Convert a list of IDs to a CSV string or a list of string to a CSV string 
    /// </summary>
    internal class TemplateAsStringTypeConverter : Syncfusion.Web.UI.WebControls.Tools.Common.CommonObjectAsStringConverterBase // qualified: Shared.Common has a class of the same name
    {
        #region TemplateAsStringTypeConverter::CommonObjectAsStringConverterBase overrides

        /// <summary>
        ///  Retrieves the collection of IDs.
        /// </summary>
        /// <param name="oInstance">Instance with the collection of ID</param>
        /// <returns>IDs of the templates, or null if they are not available.</returns>
        protected override string[] GetObjectListIDs(object oInstance)
        {
            // The result is null when the instance is not an IHostedNode or when its host provides
            // no ITemplateCollection.
            IHostedNode il_nodeInstance = oInstance as IHostedNode;
            string[] sIDs = null;
            if (il_nodeInstance != null)
            {

                // Retrieve host services
                IServiceProvider spServices = il_nodeInstance.Host;

                // Retrieve item list
                ITemplateCollection itemList = (spServices != null) ? spServices.GetService(typeof(ITemplateCollection)) as ITemplateCollection : null;
                if (itemList != null)
                {
                    sIDs = itemList.GetIDs();
                }

            }
            return sIDs;
        }
        #endregion
    }

    #endregion
}

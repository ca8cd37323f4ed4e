namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

    /// <summary>
    /// Summary description for ItemLookStateDataTypeConverter.
    /// </summary>
    internal class ItemLookStateDataTypeConverter : ExpandableObjectConverterBase
    {
        /// <summary>
        /// Gets the type of object this converter can handle.
        /// </summary>
        protected override Type Type
        {
            get
            {
                // The base converter uses this type to expand ItemLookStateData properties in the
                // property grid.
                return typeof(ItemLookStateData);
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ItemLookStateDataTypeConverter()
        {
        }
    }
}

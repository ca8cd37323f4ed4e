using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Shared;

    internal class TabStripDataBindingImpl : CommonDataBindingImpl
    {
        public TabStripDataBindingImpl(HierarchyControl hcHost)
          : base( hcHost )
        {
        }

        /// <summary>
        /// Runs the common binding first, then applies tab-specific fields. For each one, a
        /// non-empty data field value wins over the binding's fixed value.
        /// </summary>
        public override void SetupItemBindingData(HostedNode hnNode, CommonItemBinding cibBinding, object oEnumerableItem)
        {
            base.SetupItemBindingData(hnNode, cibBinding, oEnumerableItem);

            // Access "child" node for TabStripItem
            TabStripItemBinding tsbBinding = cibBinding as TabStripItemBinding;
            // Bindings that are not TabStripItemBinding get only the common setup.
            if (tsbBinding != null)
            {
                // The code assumes the node is a TabStripItem. If it is not, the property
                // assignments below throw NullReferenceException.
                TabStripItem stripItem = hnNode as TabStripItem;
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(oEnumerableItem);

                // TabStripItem.ChildLayout - can be overridden from with a property in a data source object.
                string sChildLayoutFieldName = tsbBinding.ChildLayoutField;
                string sChildLayoutFieldValue = GetFieldPropertyValue(sChildLayoutFieldName, properties, oEnumerableItem);
                // Enum.Parse is case-sensitive here and throws on a name that is not a member, so
                // a value such as "horizontal" fails the whole bind. A numeric string is accepted
                // even when it matches no defined member.
                stripItem.ChildLayout = Utilities.IsStringEmpty(sChildLayoutFieldValue) ? tsbBinding.ChildLayout :
                  (TabLayout) System.Enum.Parse(typeof(TabLayout), sChildLayoutFieldValue);

                // TabStripItem.ImageAndTextPosition - can be overridden from with a property in a data source object.
                string sImageAndTextPositionFieldName = tsbBinding.ImageAndTextPositionField;
                string sImageAndTextPositionFieldValue = GetFieldPropertyValue(sImageAndTextPositionFieldName,
                    properties, oEnumerableItem);
                stripItem.ImageAndTextPosition = Utilities.IsStringEmpty(sImageAndTextPositionFieldValue) ? tsbBinding.ImageAndTextPosition :
                  (TabImageAndTextPosition) System.Enum.Parse(typeof(TabImageAndTextPosition), sImageAndTextPositionFieldValue);

                // TabStripItem.TextAlign - can be overridden from with a property in a data source object.
                string sTextAlignFieldName = tsbBinding.TextAlignField;
                string sTextAlignFieldValue = GetFieldPropertyValue(sTextAlignFieldName, properties, oEnumerableItem);
                stripItem.TextAlign = Utilities.IsStringEmpty(sTextAlignFieldValue) ? tsbBinding.TextAlign :
                  (TabTextAlign)System.Enum.Parse(typeof(TabTextAlign), sTextAlignFieldValue);

                // TabStripItem.TextLayout - can be overridden from with a property in a data source object.
                string sTextLayoutFieldName = tsbBinding.TextLayoutField;
                string sTextLayoutFieldValue = GetFieldPropertyValue(sTextLayoutFieldName, properties, oEnumerableItem);
                stripItem.TextLayout = Utilities.IsStringEmpty(sTextLayoutFieldValue) ? tsbBinding.TextLayout :
                 (TabTextLayout) System.Enum.Parse(typeof(TabTextLayout), sTextLayoutFieldValue);

                // TabStripItem.Selected - can be overridden from with a property in a data source object.
                string sSelectedFieldName = tsbBinding.SelectedField;
                string sSelectedFieldValue = GetFieldPropertyValue(sSelectedFieldName, properties, oEnumerableItem);
                // Unlike the enum fields, an empty Selected value leaves the item's current
                // selection unchanged. No binding-level default is applied.
                if (!Utilities.IsStringEmpty(sSelectedFieldValue))
                {
                    stripItem.Selected = Utilities.IsBooleanValueTrue(sSelectedFieldValue);
                }
            }
        }
    }
}

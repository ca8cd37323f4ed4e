/*
 * Turns a cross-platform treemap item, with its whole child tree, into Android treemap items and
 * forwards later item property changes. The mapping class derives from the native item, so each
 * mapping instance is itself the native item it returns and keeps a link back to its form item.
 * Selection handling elsewhere uses that link to reach the item's data. Child items are built
 * recursively, with one new mapping per child.
 */
using System.Collections.Generic;
using Com.Syncfusion.Treemap;
using System.ComponentModel;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// Defines the tremap item mapping
    /// </summary>
    public class TreeMapItemMapping:Com.Syncfusion.Treemap.TreeMapItem
    {
        /// <summary>
        /// Holds the Form TreeMapItem
        /// </summary>
        internal TreeMapItem formItem;

        /// <summary>
        /// Performs the native treemap item 
        /// </summary>
        public Com.Syncfusion.Treemap.TreeMapItem GetNativeTreeMapitem(TreeMapItem item)
        {
             // The mapping object is the native item, so one instance maps one form item; reusing
             // it for another item would overwrite formItem.
             Com.Syncfusion.Treemap.TreeMapItem nativeItem=this;
            formItem = item;
            // Each returned property name is applied through OnTreeMapItemPropertiesChanged, so
            // initial values and later edits share one path.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapItem), item);
            foreach (string PropertyName in changedProperties)
            {
                OnTreeMapItemPropertiesChanged(PropertyName, item, nativeItem);
            }
            item.NativeObject = nativeItem;
            changedProperties.Clear();
            // Removing before adding leaves a single handler per form item if this method runs
            // again.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;
            return nativeItem;
        }

        /// <summary>
        /// PropertyChanged events of TreeMapItem is handled here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var nativeItem = (sender as TreeMapItem).NativeObject as Com.Syncfusion.Treemap.TreeMapItem;
            if (nativeItem == null)
                return;
            OnTreeMapItemPropertiesChanged(e.PropertyName, sender as TreeMapItem, nativeItem);
        }

        /// <summary>
        /// OnTreeMapItemPropertiesChanged is done here.
        /// </summary>
        public void OnTreeMapItemPropertiesChanged(string propertyName, TreeMapItem formItem, Com.Syncfusion.Treemap.TreeMapItem nativeItem)
        {
            // The formItem parameter shadows the field of the same name, and this method writes
            // only to the nativeItem passed in. Unmatched names change nothing.
            if (propertyName == TreeMapItem.WeightProperty.PropertyName)
            {
                nativeItem.Weight = (double)((float)formItem.Weight);
            }
            else if (propertyName == TreeMapItem.ColorWeightProperty.PropertyName)
            {
                nativeItem.ColorWeight = (double)((float)formItem.ColorWeight);
            }
            else if (propertyName == TreeMapItem.ChildItemsProperty.PropertyName)
            {
                // The native list is cleared first, so raising this change again replaces the
                // children rather than adding them twice.
                nativeItem.ChildItems.Clear();
                foreach(TreeMapItem item in formItem.ChildItems)
                {
                    // Each child gets its own mapping, and GetNativeTreeMapitem maps that child's
                    // children in turn, so a three-level item tree yields three levels of native
                    // items.
                    TreeMapItemMapping map = new TreeMapItemMapping();
                    nativeItem.ChildItems.Add(map.GetNativeTreeMapitem(item));
                }
            }
            else if (propertyName == TreeMapItem.LabelProperty.PropertyName)
            {
                nativeItem.Label = formItem.Label;
            }
            else if (propertyName == TreeMapItem.HeaderProperty.PropertyName)
            {
                nativeItem.Header = formItem.Header;
            }
            else if (propertyName == TreeMapItem.DataProperty.PropertyName)
            {
                ObviTroRenderer.SetNativeObject(typeof(Com.Syncfusion.Treemap.TreeMapItem), nativeItem, formItem.Data);
            }
        }
    }
}

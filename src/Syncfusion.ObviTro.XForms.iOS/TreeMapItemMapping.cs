/*
 * Converts a Forms tree map item, and recursively its children, into a native item and keeps the
 * two in step afterwards. Each mapping object is itself the native item it returns. It copies
 * every property named in the renderer's change list, registers itself as the Forms item's
 * NativeObject, and subscribes to PropertyChanged so later edits go through the same per-property
 * switch. Child items are rebuilt as fresh mappings, and each one repeats this cycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Foundation;
using Syncfusion.ObviTro.iOS;

namespace Syncfusion.ObviTro.XForms.iOS
{
    public class TreeMapItemMapping : ObviTroItem
    {
        #region private field
        internal TreeMapItem FormItem;
        #endregion

        #region method declaration
        public ObviTroItem GetNativeTreeMapitem(TreeMapItem item)
        {
            var nativeItem = this;
            FormItem = item;

            List<string> lst = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapItem), item);

            foreach (string properties in lst)
            {
                OnTreeMapItemPropertiesChanged(properties, item, nativeItem);
            }

            item.NativeObject = nativeItem;

            lst.Clear();

            // Removing the handler first only matches one added by this same mapping instance, so
            // reusing an instance does not subscribe it twice.
            item.PropertyChanged -= Item_PropertyChanged;
            item.PropertyChanged += Item_PropertyChanged;

            return nativeItem;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The target comes from the sender's NativeObject, so edits reach whichever native
            // item was most recently registered for that Forms item.
            ObviTroItem nativeItem = (sender as TreeMapItem).NativeObject as ObviTroItem;

            if (nativeItem == null)
                return;

            OnTreeMapItemPropertiesChanged(e.PropertyName, (sender as TreeMapItem), nativeItem);
        }

        public void OnTreeMapItemPropertiesChanged(string propertyName, TreeMapItem formItem, ObviTroItem nativeItem)
        {
            if (propertyName == TreeMapItem.WeightProperty.PropertyName)
            {
                nativeItem.Weight = (nfloat)formItem.Weight;
            }
            else if (propertyName == TreeMapItem.ColorWeightProperty.PropertyName)
            {
                nativeItem.ColorWeight = (nfloat)formItem.ColorWeight;
            }
            else if (propertyName == TreeMapItem.ChildItemsProperty.PropertyName)
            {
                // Any change to the children rebuilds the whole native child array rather than
                // patching it.
                nativeItem.ChildItems = new NSMutableArray();
                foreach (var item in formItem.ChildItems)
                {
                    TreeMapItemMapping itemMapping = new TreeMapItemMapping();
                    nativeItem.ChildItems.Add(itemMapping.GetNativeTreeMapitem(item));
                    itemMapping = null;
                }
            }
            else if (propertyName == TreeMapItem.LabelProperty.PropertyName)
            {
                nativeItem.Label = (NSString)formItem.Label;
            }
            else if (propertyName == TreeMapItem.HeaderProperty.PropertyName)
            {
                nativeItem.Header = (NSString)formItem.Header;
            }

        }
        #endregion
    }
}

/*
 * Keeps a single selection as a pair of dependency properties, an index and an item, that update
 * each other through their property-changed callbacks. A private syncing flag is set by Sync
 * around the write to the other property. It stops the second callback from writing back, so one
 * change never loops. Whichever property the caller sets, the item callback runs once and calls
 * OnSelectionChanged. That method builds the one-element removed and added lists and raises
 * SelectionChanged; subclasses override it to react first.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Primitives
{
    /// <summary>
    /// Items control that keeps one selected item; SelectedIndex and SelectedItem follow each
    /// other, and every change raises SelectionChanged with the item left and the item taken.
    /// </summary>
    public class Selector : ItemsControl
    {
        /// <summary>
        /// Defaults to -1, meaning no selection, which matches the null default of SelectedItem.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, OnSelectedIndexChanged));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null, OnSelectedItemChanged));

        /// <summary>
        /// True only while Sync writes the paired property, so the callback triggered by that write
        /// skips its own sync.
        /// </summary>
        private bool syncing;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Called after the selection moved from oldItem to newItem.
        /// </summary>
        protected virtual void OnSelectionChanged(object oldItem, object newItem)
        {
            // A null old or new item yields an empty list rather than a list holding null, so the
            // first selection reports nothing removed.
            var removed = new List<object>();
            var added = new List<object>();
            if (oldItem != null)
            {
                removed.Add(oldItem);
            }

            if (newItem != null)
            {
                added.Add(newItem);
            }

            var handler = this.SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs(removed, added));
            }
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = (Selector)d;
            if (selector.syncing)
            {
                return;
            }

            int index = (int)e.NewValue;
            // Out-of-range indexes map to null: with three items, index 7 or -1 clears
            // SelectedItem, while SelectedIndex keeps the value that was written.
            object item = index >= 0 && index < selector.Items.Count ? selector.Items[index] : null;
            // Setting the item under the flag raises the item callback, which skips writing the
            // index back but still raises SelectionChanged.
            selector.Sync(() => selector.SelectedItem = item);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = (Selector)d;
            if (!selector.syncing)
            {
                // IndexOf gives the first match, so a duplicated item always maps to its first
                // occurrence; an item not in Items gives -1.
                selector.Sync(() => selector.SelectedIndex = e.NewValue == null ? -1 : selector.Items.IndexOf(e.NewValue));
            }

            // Runs both for direct item changes and for changes driven by an index change, so
            // SelectionChanged fires once per change either way.
            selector.OnSelectionChanged(e.OldValue, e.NewValue);
        }

        private void Sync(System.Action action)
        {
            this.syncing = true;
            // The finally resets the flag even if the write throws; a stuck flag would make every
            // later change skip syncing.
            try
            {
                action();
            }
            finally
            {
                this.syncing = false;
            }
        }
    }
}

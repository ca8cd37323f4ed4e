/*
 * Hosts the native treemap inside a Xamarin.Forms page and keeps it in step with the Forms ObviTro
 * element. When an element is attached, the renderer creates the native control and a delegate
 * that draws item templates and reports selection. It then replays every public property name
 * through TreeMapMapping and subscribes to size and refresh events. Later property changes,
 * refresh requests and size changes flow one way, from Forms to native. The mapper classes call
 * the static GetPropertiesChanged helper to seed each new native object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using CoreGraphics;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Keeps one native ObviTro per Forms ObviTro and pushes Forms property changes into it
    /// through TreeMapMapping.
    /// </summary>
    public class ObviTroRenderer : ViewRenderer<ObviTro, Syncfusion.ObviTro.iOS.ObviTro>
    {
        #region private
        /// <summary>
        /// The Forms element currently attached; set in OnElementChanged and read by the event
        /// handlers and Dispose.
        /// </summary>
        private ObviTro tree;
        private TreeMapMapping treeMapping;
        /// <summary>
        /// The native control created for tree; the same object is stored in tree.NativeObject and
        /// passed to SetNativeControl.
        /// </summary>
        private Syncfusion.ObviTro.iOS.ObviTro nativetree;
        #region public ObviTroRenderer()

        public ObviTroRenderer()
        {
            treeMapping = new TreeMapMapping();
        }
        #endregion

        #region private Methods

        protected override void OnElementChanged(ElementChangedEventArgs<ObviTro> e)
        {
            // Returns before calling the base when no event args are given.
            if (e == null)
            {
                return;
            }
            base.OnElementChanged(e);
            // The previous native control is detached and disposed before a new one is made for
            // the new element.
            if (e.OldElement != null && Control != null)
            {
                Control.RemoveFromSuperview();
                Control.Dispose();
            }
            if (e.NewElement != null)
            {
                this.tree = e.NewElement;
                this.tree.SizeChanged += this.tree_SizeChanged;
                this.tree.RefreshTreeMap += this.tree_RefreshTreeMap;
                // The delegate is given the item template and the Forms element so native drawing
                // and selection callbacks can reach back to Forms.
                CustomTreeMapDelegate customView = new CustomTreeMapDelegate();
                this.nativetree = new Syncfusion.ObviTro.iOS.ObviTro();
                customView.CustomView = this.tree.ItemTemplate;
                customView.FormTreeMap = this.tree;
                this.nativetree.Delegate = customView;
                // Every public property name of ObviTro is replayed so the new native chart
                // starts in the same state as the Forms element.
                var list = GetPropertiesChanged(typeof(ObviTro), this.tree);
                for (int i = 0; i < list.Count; i++)
                {
                    treeMapping.OnTreeMapPropertiesChanged(list[i], this.tree, this.nativetree);
                }
                // NativeObject is set only after the replay, and then the native view becomes this
                // renderer's Control.
                tree.NativeObject = nativetree;
                this.SetNativeControl(this.nativetree);
                list.Clear();

            }


        }

        public static void Init()
        {
            // Builds one renderer and discards it; nothing is kept.
            new ObviTroRenderer();
        }

        private void tree_SizeChanged(object sender, EventArgs e)
        {
            // The native layer is sized to the element's new width and height at origin 0,0, so a
            // 320 x 480 element gives a frame of (0, 0, 320, 480).
            this.nativetree.Layer.Frame = new System.Drawing.RectangleF(0, 0, (float)(sender as ObviTro).Width, (float)(sender as ObviTro).Height);
        }

        public override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
            // Stops refresh requests from reaching this renderer once its view is detached.
            this.tree.RefreshTreeMap -= this.tree_RefreshTreeMap;
        }

        private void tree_RefreshTreeMap(object sender)
        {
            if (this.nativetree != null)
            {
                // A refresh replays every public ObviTro property name, so all mapped values are
                // copied again before the native control redraws.
                var list = GetPropertiesChanged(typeof(ObviTro), sender as ObviTro);
                for (int i = 0; i < list.Count; i++)
                {
                    treeMapping.OnTreeMapPropertiesChanged(list[i], sender as ObviTro, this.nativetree);
                }
            }
            this.nativetree.Refresh();
        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handles the common view properties; the mapped property is then pushed.
            base.OnElementPropertyChanged(sender, e);
            // Changes from other senders are ignored; the mapping always writes from the stored
            // tree into the stored native control.
            if (sender is ObviTro)
                this.treeMapping.OnTreeMapPropertiesChanged(e.PropertyName, this.tree, this.nativetree);
        }

        #endregion

        #region public Methods

        internal static object GetNativeObject(Type type, object value)
        {
            if (type == null)
                return null;
            // Looks up a non-public instance property named NativeObject; null is returned for a
            // null type or when no such property exists.
            var p = type.GetProperty("NativeObject", BindingFlags.NonPublic | BindingFlags.Instance);
            return p?.GetValue(value);
        }

        public static List<string> GetPropertiesChanged(Type type, object obj)
        {
            // The names depend only on type, not on obj. GetProperties does not fix the order it
            // returns them in, so a mapper must not rely on one property being copied before
            // another.
            PropertyInfo[] properties = type.GetProperties();
            List<string> list = new List<string>();
            foreach (PropertyInfo info in properties)
            {
                list.Add(info.Name);
            }
            return list;
        }

        internal static object InvokeInternalMethod(Type type, object obj, string methodName, params object[] args)
        {
            try
            {
                // Only non-public instance methods are found. The invoked method's return value is
                // discarded, and the MethodInfo is returned to signal that the call was made.
                MethodInfo info = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                {
                    info.Invoke(obj, args);
                    return info;
                }
                return null;
            }
            catch
            {
                // Any exception, including one thrown inside the invoked method, ends here as a
                // null result.
                return null;
            }
        }

        /// <summary>
        /// Builds an item's view from the template, bound to the Forms item and laid out at the item's frame
        /// size, and returns its native view.
        /// </summary>
        internal static UIView ConvertFormsToNative(DataTemplate template, CGRect frame, TreeMapItem formItem)
        {
            var view = template.CreateContent() as View;
            // A template whose content is not a View yields no native view.
            if (view == null)
            {
                return null;
            }

            view.BindingContext = formItem;
            view.WidthRequest = frame.Width;
            view.HeightRequest = frame.Height;
            var renderer = Xamarin.Forms.Platform.iOS.Platform.CreateRenderer(view);
            // The Forms layout runs at the item's size before the native frame is set. For an item
            // frame of 100 x 50 at (20, 30), both use (0, 0, 100, 50), leaving placement to the
            // caller.
            view.Layout(new Rectangle(0, 0, frame.Width, frame.Height));
            renderer.NativeView.Frame = new CGRect(0, 0, frame.Width, frame.Height);
            return renderer.NativeView;
        }

        protected override void Dispose(bool disposing)
        {
            // This cleanup runs whether disposing is true or false.
            if (tree != null)
            {
                // The child lists of each top-level item are emptied before the item list itself
                // is cleared.
                for (int i = 0; i < tree.Items.Count; i++)
                {
                    TreeMapItem m = tree.Items[i];
                    for (int j = 0; j < m.ChildItems.Count; j++)
                    {
                        m.ChildItems.Clear();
                    }
                }
                this.tree.Items.Clear();
                // SelectedItems is emptied and then set to null, but only when it is present.
                if (this.tree.SelectedItems != null)
                {
                    this.tree.SelectedItems.Clear();
                    this.tree.SelectedItems = null;
                }
                // The handler is removed here as well as in RemoveFromSuperview, so whichever runs
                // first detaches it.
                this.tree.RefreshTreeMap -= this.tree_RefreshTreeMap;
                Disposer.Dispose(this.tree);
            }
            base.Dispose(disposing);

        }
        #endregion

        #endregion
    }

    #region internal

    /// <summary>
    /// Native delegate that draws each item from the Forms item template and forwards item
    /// selection to the Forms element.
    /// </summary>
    internal class CustomTreeMapDelegate : Syncfusion.ObviTro.iOS.ObviTroDelegate
    {
        #region internal variable

        /// <summary>
        /// Item template used to draw each item; when it is null, DrawTreeMapItem returns null.
        /// </summary>
        internal DataTemplate CustomView;

        /// <summary>
        /// Forms element that receives selection callbacks; it must be set before any item is
        /// selected.
        /// </summary>
        internal ObviTro FormTreeMap;

        #endregion

        #region public method

        public override UIView DrawTreeMapItem(Syncfusion.ObviTro.iOS.ObviTro treemap, Foundation.NSObject data)
        {
            if (CustomView != null)
            {
                // data is expected to be a TreeMapItemMapping carrying the item's frame and its
                // Forms item.
                TreeMapItemMapping item = data as TreeMapItemMapping;

                return ObviTroRenderer.ConvertFormsToNative(CustomView, item.Frame, item.FormItem);
            }
            return null;
        }

        public override void DidSelectItem(Syncfusion.ObviTro.iOS.ObviTro treemap, Foundation.NSObject data)
        {
            TreeMapItemMapping item = data as TreeMapItemMapping;

            // Selecting anything that is not a TreeMapItemMapping reports null to the Forms
            // element.
            if (item != null)
            {
                FormTreeMap.OnTreeMapItemSelected(item.FormItem.Data);
            }
            else
                FormTreeMap.OnTreeMapItemSelected(null);
        }
        #endregion
    }

    #endregion
}

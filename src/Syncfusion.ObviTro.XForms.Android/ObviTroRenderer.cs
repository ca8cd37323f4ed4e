/*
 * Connects a Xamarin.Forms ObviTro element to a native Android Com.Syncfusion.Treemap.ObviTro
 * view. When an element is attached, OnElementChanged builds the native view and a TreeMapMapping.
 * It then sends every public property name of ObviTro through that mapping before handing the
 * native view to the base renderer and refreshing it. Later, single property changes and the
 * element's RefreshTreeMap event follow the same mapping path, and OnViewRemoved and Dispose
 * detach the handlers. When an ItemTemplate is set, CustomTreeMapAdapter asks ConvertFormsToNative
 * to turn each item's template into a sized Android ViewGroup.
 */
using System;
using Android.Content;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Com.Syncfusion.Treemap;
using Android.OS;
using Android.Runtime;
using Syncfusion.ObviTro.XForms;
using System.Collections.ObjectModel;
using System.Linq;
using JColor = Android.Graphics.Color;
using ViewGroup = Android.Views.ViewGroup;
using System.Reflection;

namespace Syncfusion.ObviTro.XForms.Android
{
    /// <summary>
    /// A RenderClass for ObviTro.
    /// </summary>
    public class ObviTroRenderer : ViewRenderer<ObviTro, Com.Syncfusion.Treemap.ObviTro>
    {
        #region internal variables

        /// <summary>
        /// The Forms element being rendered; it is set in OnElementChanged and read by the event
        /// handlers and Dispose.
        /// </summary>
        private ObviTro tree;

        /// <summary>
        /// Translates Forms property names into settings on nativetree; OnElementPropertyChanged
        /// relies on OnElementChanged having created it first.
        /// </summary>
        private TreeMapMapping treeMapMapping;

        private Com.Syncfusion.Treemap.ObviTro nativetree;

        /// <summary>
        /// Keeps the cleanup in Dispose from running more than once when Dispose(true) is called
        /// repeatedly.
        /// </summary>
        private bool isDisposed;

        private Context context;

        /// <summary>
        /// Cache for the reflection lookup in RendererProperty; it stays null until that getter
        /// first succeeds.
        /// </summary>
        private static BindableProperty androidRendererProperty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ObviTroRenderer"/> class.
        /// </summary>
        /// <param name="context">Instance of the <see cref="Context"/> class.</param>
        public ObviTroRenderer(Context context) : base(context)
        {
            this.isDisposed = false;
        }

        #endregion

        #region methods

        /// <summary>
        /// Method that is overridden to control the element.
        /// </summary>
        /// <param name="e">Provides the event data</param>
        protected override void OnElementChanged(ElementChangedEventArgs<ObviTro> e)
        {
            base.OnElementChanged(e);
            // Only a new element is handled here; when NewElement is null, nothing is torn down in
            // this method.
            if (e.NewElement != null)
            {
                tree = e.NewElement;
                context = Context;
                nativetree = new Com.Syncfusion.Treemap.ObviTro(context);
                // The mapping needs both the Forms element and the native view before any property
                // can be forwarded.
                treeMapMapping = new TreeMapMapping(tree, nativetree);
                tree.RefreshTreeMap += tree_RefreshTreeMap;

                if (tree.ItemTemplate != null)
                {
                    // The adapter is assigned before properties are applied, so item views built
                    // during the first Refresh come from the template.
                    nativetree.Adapter = new CustomTreeMapAdapter(tree.ItemTemplate);
                }

                // Every public property name is returned, not only changed ones, so the loop
                // copies the whole element state onto the new native view.
                var propertiesChanged = GetPropertiesChanged(typeof(ObviTro), tree);

                foreach (var item in propertiesChanged)
                {
                    treeMapMapping.OnTreeMapPropertiesChanged(item, tree, nativetree);
                }

                tree.NativeObject = nativetree;
                SetNativeControl(nativetree);
                // Refresh runs after SetNativeControl so the native view draws with all mapped
                // properties already applied.
                nativetree.Refresh();
                propertiesChanged.Clear();
            }
        }

        /// <summary>
        /// Handles the element's RefreshTreeMap event by reapplying all property names to the
        /// native view and redrawing it; it does nothing until a native view exists.
        /// </summary>
        void tree_RefreshTreeMap(object sender)
        {
            if (nativetree != null)
            {
                var propertiesChanged = GetPropertiesChanged(typeof(ObviTro), sender as ObviTro);

                foreach (var item in propertiesChanged)
                {
                    treeMapMapping.OnTreeMapPropertiesChanged(item, sender as ObviTro, nativetree);
                }

                nativetree.Refresh();
            }
        }

        /// <summary>
        /// Method that occurs when the element property is changed.
        /// </summary>
        /// <param name="sender">Object where the event handler is attached.</param>
        /// <param name="e">Property has been changed.</param>
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The base handles the common view properties; the single changed property is then
            // forwarded.
            base.OnElementPropertyChanged(sender, e);
            // The mapping is called with the stored tree rather than sender, passing the one
            // changed property name.
            if (sender is ObviTro)
            {
                treeMapMapping.OnTreeMapPropertiesChanged(e.PropertyName, tree, nativetree);
            }
        }

        /// <summary>
        /// The result depends only on type and lists one name per public property, for example
        /// every public property of ObviTro when called from this renderer.
        /// </summary>
        public static List<string> GetPropertiesChanged(Type type, object obj)
        {
            var info = type.GetProperties();
            List<string> changedProperties = new List<string>();

            foreach (var property in info)
            {
                changedProperties.Add(property.Name);
            }

            return changedProperties;
        }

        /// <summary>
        /// Forms color channels range from 0 to 1 and are scaled to 0–255 with truncation; for
        /// example, R = 0.5 gives 127, because 127.5 is truncated.
        /// </summary>
        public static JColor GetAndroidColor(global::Xamarin.Forms.Color xColor)
        {
            Int32 a = (Int32)(xColor.A * 255);
            Int32 r = (Int32)(xColor.R * 255);
            Int32 g = (Int32)(xColor.G * 255);
            Int32 b = (Int32)(xColor.B * 255);
            return JColor.Argb(a, r, g, b);
        }

        /// <summary>
        /// Method used to remove all child views from a parent begins the process of disposing of a ViewGroup
        /// </summary>
        /// <param name="child">Child view from the parent.</param>
        public override void OnViewRemoved(global::Android.Views.View child)
        {
            // Only the native tree map child triggers unsubscribing from both selection
            // collections and from the refresh event; other children go straight to the base.
            var nativeCh = child as Com.Syncfusion.Treemap.ObviTro;
            if (nativeCh != null)
            {
                (child as Com.Syncfusion.Treemap.ObviTro).SelectedItems.CollectionChanged -= treeMapMapping.SelectedItems_CollectionChanged;
                tree.SelectedItems.CollectionChanged -= treeMapMapping.formsCollectionChanged;
                tree.RefreshTreeMap -= tree_RefreshTreeMap;
            }

            base.OnViewRemoved(child);
        }

        /// <summary>
        /// Reads a non-public instance property named NativeObject from value by reflection; it
        /// returns null when type is null or has no such property.
        /// </summary>
        internal static object GetNativeObject(Type type, object value)
        {
            if (type == null)
            {
                return null;
            }

            const BindingFlags propertyBindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;

            var nativeProperty = type.GetProperty("NativeObject", propertyBindingFlags);

            if (nativeProperty != null)
            {
                return nativeProperty.GetValue(value);
            }

            return null;
        }

        /// <summary>
        /// GetDeclaredProperty finds ItemDataSource only when it is declared on type itself; if it
        /// is not there, nothing is assigned.
        /// </summary>
        internal static void SetNativeObject(Type type, object obj, object formObject)
        {
            var Property = type.GetTypeInfo().GetDeclaredProperty("ItemDataSource");
            if (Property != null)
            {
                Property.SetValue(obj, formObject);
            }
        }

        /// <summary>
        /// Releases all resources used by this renderer.
        /// </summary>
        /// <param name="disposing">A value indicating whether or not the class is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only on explicit disposal with an element attached and not yet
            // disposed; base.Dispose runs in every case.
            if (tree != null && disposing && !this.isDisposed)
            {
                tree.Items.Clear();
                if (tree.SelectedItems != null)
                {
                    // The handler is removed before Clear so clearing the Forms selection is not
                    // pushed back through the mapping.
                    tree.SelectedItems.CollectionChanged -= treeMapMapping.formsCollectionChanged;
                    tree.SelectedItems.Clear();
                }

                if (nativetree != null && nativetree.SelectedItems != null)
                {
                    // The native selection is likewise detached from its own handler before it is
                    // cleared.
                    nativetree.SelectedItems.CollectionChanged -= nativetree.SelectedItems_CollectionChanged;
                    nativetree.SelectedItems.Clear();
                }

                tree.RefreshTreeMap -= tree_RefreshTreeMap;
                this.isDisposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Returns the renderer already stored on source under RendererProperty, or creates one
        /// with the given context and parents source under valid.
        /// </summary>
        internal static IVisualElementRenderer Convert(View source, VisualElement valid, Context context)
        {
            var renderer = (IVisualElementRenderer)source.GetValue(RendererProperty);
            if (renderer == null)
            {
                renderer = global::Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(source, context);
                source.Parent = valid;
            }
            return renderer;
        }

        /// <summary>
        /// The true argument makes the lookup throw during static initialization if this platform
        /// type cannot be loaded.
        /// </summary>
        static readonly Type androidPlatform = Type.GetType("Xamarin.Forms.Platform.Android.Platform, Xamarin.Forms.Platform.Android", true);

        internal static BindableProperty RendererProperty
        {
            get
            {
                // Reads the static RendererProperty field of the Android Platform class once,
                // searching public and non-public members; if the field is missing, the cache
                // stays null and the lookup repeats on the next read.
                return androidRendererProperty ?? (androidRendererProperty =
                    (BindableProperty)androidPlatform.GetField("RendererProperty",
                    BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)?.GetValue(null));
            }
        }

        /// <summary>
        /// Item bounds are in pixels while Forms sizes are density-independent; for example, a
        /// 300-pixel-wide item at density 2 gets WidthRequest 150. The binding context comes from
        /// item's formItem, so item must be a TreeMapItemMapping.
        /// </summary>
        public static ViewGroup ConvertFormsToNative(DataTemplate template, Com.Syncfusion.Treemap.TreeMapItem item)
        {
            var density = global::Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density;
            var item1 = item as TreeMapItemMapping;
            var view = template.CreateContent() as View;
            var width = item.Bounds.Width();
            view.WidthRequest = item.Bounds.Width() / density;
            view.HeightRequest = item.Bounds.Height() / density;
            view.BindingContext = item1.formItem;

            var renderer = global::Xamarin.Forms.Platform.Android.Platform.CreateRenderer(view);
            var viewGroup = renderer.ViewGroup;
            // The Forms view is laid out in density-independent units, while the native ViewGroup
            // is measured and laid out in pixels from the same bounds.
            renderer.Tracker.UpdateLayout();
            ViewGroup.LayoutParams param = new ViewGroup.LayoutParams((int)item.Bounds.Width(), (int)item.Bounds.Height());
            viewGroup.LayoutParameters = param;
            view.Layout(new Rectangle(0, 0, view.WidthRequest, view.HeightRequest));
            viewGroup.Layout(0, 0, (int)item.Bounds.Width(), (int)item.Bounds.Height());
            // Clipping is turned off so template content that extends past the item bounds is
            // still drawn.
            viewGroup.SetClipChildren(false);
            viewGroup.SetClipToPadding(false);
            return viewGroup;
        }
    }

    /// <summary>
    /// Supplies the native tree map with one view per item, built from the Forms ItemTemplate.
    /// </summary>
    internal class CustomTreeMapAdapter : Com.Syncfusion.Treemap.TreeMapAdapter
    {
        DataTemplate ItemTemplate;

        public CustomTreeMapAdapter(DataTemplate template)
        {
            this.ItemTemplate = template;
        }

        public override global::Android.Views.View GetTreeMapItemView(Com.Syncfusion.Treemap.TreeMapItem p0)
        {
            // A new native view is built on every call; none are cached here.
            global::Android.Views.View view = ObviTroRenderer.ConvertFormsToNative(ItemTemplate, p0);
            return view;
        }
    }
}

/*
 * Renders the Forms tree map on UWP by creating a native tree map and a TreeMapMapping for each
 * new Forms element. On attach, and again on every RefreshTreeMap event, it sends every property
 * name of the Forms type through the mapping so that the full state is copied across, while single
 * property changes are forwarded as they happen. It also copies the Forms size onto the native
 * control. ConvertToNative lets the mapping turn Forms template views into native elements, using
 * the static ParentView to supply a platform.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.UWP;
using Syncfusion.UI.Xaml;
using Syncfusion.UI.Xaml.TreeMap;

namespace Syncfusion.ObviTro.XForms.UWP
{
    /// <summary>
    /// ObviTro renderer for UWP
    /// </summary>
    public class ObviTroRenderer : ViewRenderer<ObviTro, Syncfusion.UI.Xaml.TreeMap.ObviTro>
    {
        private ObviTro tree;
        private Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree;
        private TreeMapMapping treeMapping;
        /// <summary>
        /// Static, so it holds the parent of the most recently attached tree map, for every
        /// renderer instance.
        /// </summary>
        private static Element ParentView;

        public ObviTroRenderer()
        { 

        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.UWP.ElementChangedEventArgs<ObviTro> e)
        {
            // The selection handlers are wired in the mapping's constructor before the property
            // replay, so a replayed selection state is already tracked.
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                this.tree = e.NewElement;
                ParentView = this.tree.Parent;
                this.nativetree = new Syncfusion.UI.Xaml.TreeMap.ObviTro();
                this.treeMapping = new TreeMapMapping(this.tree, this.nativetree);
                this.tree.SizeChanged += tree_SizeChanged;
                this.tree.RefreshTreeMap += Tree_RefreshTreeMap;
                // Every property name is replayed, so the native control starts with the Forms
                // element's complete state, not just the properties set so far.
                List<string> propertiesChanged = ObviTroRenderer.GetPropertiesChanged(typeof(ObviTro), this.tree);
                foreach (string property in propertiesChanged)
                {
                    this.treeMapping.OnTreeMapPropertiesChanged(property, this.tree, this.nativetree);
                }
                // Exposes the native control on the Forms element before it becomes this
                // renderer's control.
                this.tree.NativeObject = this.nativetree;
                this.SetNativeControl(this.nativetree);
                propertiesChanged.Clear();
            }
        }

        /// <summary>
        /// Re-applies every property, then forces a native layout pass so the changes are drawn.
        /// </summary>
        private void Tree_RefreshTreeMap(object sender)
        {
            foreach (string property in ObviTroRenderer.GetPropertiesChanged(typeof(ObviTro), this.tree))
            {
                this.treeMapping.OnTreeMapPropertiesChanged(property, this.tree, this.nativetree);
            }
            this.nativetree.UpdateLayout();
        }

        /// <summary>
        /// Copies the Forms element's laid-out size onto the native control.
        /// </summary>
        void tree_SizeChanged(object sender, EventArgs e)
        {
            this.nativetree.Height = (sender as ObviTro).Height;
            this.nativetree.Width = (sender as ObviTro).Width;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only changes raised by the Forms tree map itself are forwarded to the mapping.
            if (sender is ObviTro)
            {
                    this.treeMapping.OnTreeMapPropertiesChanged(e.PropertyName, this.tree, this.nativetree);
            }
        }

        public static void Init()
        {
            var _ = new ObviTroRenderer();
        }

        /// <summary>
        /// Returns the name of every property that reflection reports for the type, including
        /// inherited ones; the object argument does not affect the result.
        /// </summary>
        public static List<string> GetPropertiesChanged(Type type, object obj)
        {
            var pis = type.GetRuntimeProperties();
            List<string> propertyName = new List<string>();
            foreach (var pi in pis)
            {
                propertyName.Add(pi.Name);
            }
            return propertyName;
        }

        /// <summary>
        /// Gets or creates the Forms renderer for a template view and sets the view up as if it
        /// were hosted in a page.
        /// </summary>
        internal static Xamarin.Forms.Platform.UWP.IVisualElementRenderer ConvertToNative(Xamarin.Forms.View source)
        {
            Xamarin.Forms.Platform.UWP.IVisualElementRenderer formUI = source.GetOrCreateRenderer();
            PropertyInfo[] propertyInfo = typeof(Xamarin.Forms.VisualElement).GetRuntimeProperties().ToArray();
            foreach (PropertyInfo info in propertyInfo)
            {
                // IsPlatformEnabled is set through reflection because it is not public, and Forms
                // views expect it before they lay out.
                if (info.Name == "IsPlatformEnabled")
                {
                    info.SetValue(source, true);
                }
            }
            PropertyInfo[] elementProperty = typeof(Xamarin.Forms.Element).GetRuntimeProperties().ToArray();
            foreach (PropertyInfo info in elementProperty)
            {
                // The Platform value is copied from ParentView, so ParentView must already have
                // been set by OnElementChanged.
                if (info.Name == "Platform")
                {
                    object parentPlatform = info.GetValue(ParentView);
                    info.SetValue(source, parentPlatform);
                }
            }
            return formUI;
        }
    }
}

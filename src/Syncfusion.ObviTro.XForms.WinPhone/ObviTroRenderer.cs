/*
 * Hosts the native tree map control inside a Xamarin.Forms page on Windows Phone. When an ObviTro
 * element is attached, it builds the native control and a TreeMapMapping and pushes every public
 * property through that mapping once. After that, later property changes, refresh requests and
 * size changes are forwarded to the mapping or copied to the control. The static ParentView holds
 * the most recently attached element, and ConvertToNative copies its Platform value onto template
 * views so they can be rendered.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xamarin.Forms.Platform.WinPhone;
using Xamarin.Forms;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.UI.Xaml.TreeMap;
using Syncfusion.ObviTro.XForms;
using System.Collections.Generic;
using Syncfusion.ObviTro.XForms.WinPhone;

namespace Syncfusion.ObviTro.XForms.WinPhone
{
    public class ObviTroRenderer : ViewRenderer<ObviTro, Syncfusion.UI.Xaml.TreeMap.ObviTro>
    {
        ObviTro tree;

        Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree;

        TreeMapMapping treeMapping;

        

        /// <summary>
        /// Static, so every renderer shares it and each attach overwrites it. ConvertToNative reads
        /// it.
        /// </summary>
        static Element ParentView;

        public ObviTroRenderer()
        {
            
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ObviTro> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                tree = e.NewElement;
                ParentView = tree;
                nativetree = new Syncfusion.UI.Xaml.TreeMap.ObviTro();

                // Created before the events are hooked, because Tree_RefreshTreeMap and
                // OnElementPropertyChanged both call through it.
                treeMapping = new TreeMapMapping(tree, nativetree);
                tree.SizeChanged += tree_SizeChanged;
                tree.RefreshTreeMap += Tree_RefreshTreeMap;
                // Every public property name is replayed, so the native control starts with all
                // current values. Names the mapping does not recognise fall through its if-chain
                // and change nothing.
                List<string> properties = GetPropertiesChanged(typeof(ObviTro), tree);
                foreach (string property in properties)
                {
                    treeMapping.OnTreeMapPropertiesChanged(property, tree, nativetree);
                }

                this.SetNativeControl(nativetree);
                properties.Clear();
            }
        }

        /// <summary>
        /// Replays every property name as the initial attach does, then forces a layout pass so the
        /// native control redraws with the new values.
        /// </summary>
        void Tree_RefreshTreeMap(object sender)
        {
            var properties = GetPropertiesChanged(typeof(ObviTro), tree);
            foreach (string property in properties)
            {
                treeMapping.OnTreeMapPropertiesChanged(property, tree, nativetree);
            }
            nativetree.UpdateLayout();
        }

        /// <summary>
        /// Keeps the native control the same size as the Forms element, using the sender's current
        /// Height and Width.
        /// </summary>
        private void tree_SizeChanged(object sender, EventArgs e)
        {
            nativetree.Height = (sender as ObviTro).Height;
            nativetree.Width = (sender as ObviTro).Width;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (sender is ObviTro)
                treeMapping.OnTreeMapPropertiesChanged(e.PropertyName, tree, nativetree);
        }
       

        #region Methods

        /// <summary>
        /// Returns the names of all public properties of type, not only those that changed. Callers
        /// feed each name to OnTreeMapPropertiesChanged.
        /// </summary>
        public static List<string> GetPropertiesChanged(Type type, object obj)
        {
            System.Reflection.PropertyInfo[] propertyInfos = type.GetProperties();
            List<string> infos = new List<string>();
            foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfos)
            {
                infos.Add(propertyInfo.Name);
            }
            return infos;
        }

        /// <summary>
        /// Creates the platform renderer for a Forms view built outside any page. It then uses
        /// reflection to set the view's IsPlatformEnabled flag to true and to copy the Platform
        /// value from ParentView, the last attached ObviTro.
        /// </summary>
        internal static Xamarin.Forms.Platform.WinPhone.IVisualElementRenderer ConvertToNative(View source)
        {
            var renderer = Platform.CreateRenderer(source);
            foreach (System.Reflection.PropertyInfo item in typeof(VisualElement).GetRuntimeProperties())
            {
                if (item.Name == "IsPlatformEnabled")
                {
                    item.SetValue(source, true);
                }
            }
            foreach (System.Reflection.PropertyInfo item in typeof(Element).GetRuntimeProperties())
            {
                if (item.Name == "Platform")
                {
                    var platform = item.GetValue(ParentView);
                    item.SetValue(source, platform);
                }
            }
            return renderer;
        }

        
        /// <summary>
        /// Sets the non-public instance property NativeObject on obj when the type declares one. A
        /// null obj, or a type without that property, is left untouched.
        /// </summary>
        public static void SetNativeObject(Type type, object obj, object nativeObject)
        {
            if (obj == null)
                return;
            var prop = type.GetProperty("NativeObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (prop != null)
                prop.SetValue(obj, nativeObject);
        }
        #endregion
    }
}

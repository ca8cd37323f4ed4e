/*
 * Renders the Forms SfTabView as the native iOS SfTabView. When an element is attached, the
 * renderer builds a native tab view, pushes a fixed list of property names into it through
 * UpdateTabViewProperties, and only then installs it as the native control. After that, a single
 * property change forwards just that property's name, while a size change replays the whole list.
 * The renderer's own fields hold the current Forms element and the native view, and they are
 * cleared or replaced when the element changes or the renderer is disposed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CoreGraphics;
using Syncfusion.iOS.TabView;
using Syncfusion.XForms.TabView;
using SfTabView = Syncfusion.XForms.TabView.SfTabView;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

namespace Syncfusion.XForms.iOS.TabView
{
	public class SfTabViewRenderer : ViewRenderer<SfTabView, Syncfusion.iOS.TabView.SfTabView>
	{
		private Syncfusion.iOS.TabView.SfTabView nativeTabView;
		private SfTabView formsTabView;

        /// <summary>
        /// On a size change, every property in the list is applied again with the current Forms
        /// element, so values that depend on size are recalculated from scratch.
        /// </summary>
        private void FormsTabView_SizeChanged(object sender, EventArgs e)
        {
            foreach (var property in GetPropertyList())
            {
                this.nativeTabView.UpdateTabViewProperties(property, this.formsTabView,this);
            }
        }

        /// <summary>
        /// Builds a new list on each call; properties are applied in the order they are added, so
        /// Items reaches the native view before SelectedIndex and the other settings.
        /// </summary>
        List<string> GetPropertyList()
        {
            List<string> propertyList = new List<string>();
            propertyList.Add("Items");
            propertyList.Add("SelectionIndicatorSettings");
            propertyList.Add("SelectedIndex");
            propertyList.Add("TabHeaderPosition");
            propertyList.Add("BackgroundColor");
            propertyList.Add("VisibleHeaderCount");
            propertyList.Add("OverflowMode");
            propertyList.Add("DisplayMode");
            propertyList.Add("OverflowButtonSettings");
            propertyList.Add("CenterButtonSettings");
            propertyList.Add("TabHeight");
            propertyList.Add("CenterButtonView");
            propertyList.Add("TabWidth");
            propertyList.Add("EnableSwiping");
            propertyList.Add("TabHeaderBackgroundColor");

            return propertyList;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SfTabView> e)
        {
            base.OnElementChanged(e);

            // The old element's size handler is removed and its control is taken out of the view
            // tree before anything new is attached.
            if (e.OldElement != null)
            {
                e.OldElement.SizeChanged -= FormsTabView_SizeChanged;
                if (this.Control != null)
                {
                    Control.RemoveFromSuperview();
                }
            }

            // Any native view left from an earlier element is dropped, so each Forms element gets
            // its own native tab view.
            if (nativeTabView != null)
            {
                this.nativeTabView.RemoveFromSuperview();
                this.nativeTabView = null;
            }

            if (e.NewElement != null)
			{
			    this.formsTabView = e.NewElement;
			    // Unsubscribed when the element is replaced or in Dispose; the handler assumes
			    // nativeTabView is set, which holds while it is subscribed.
			    this.formsTabView.SizeChanged += FormsTabView_SizeChanged;

                this.nativeTabView = new Syncfusion.iOS.TabView.SfTabView();

                // All properties are applied before SetNativeControl, so the native view is fully
                // set up at the moment it becomes the control.
                foreach (var property in GetPropertyList())
                {
                    this.nativeTabView.UpdateTabViewProperties(property, formsTabView,this);
                }

                this.SetNativeControl(nativeTabView);
                this.nativeTabView.UpdateFlowDirection();
            }
		}

        internal static object InvokeInternalMethod(Type type, object obj, string methodName, params object[] args)
        {
            // GetDeclaredMethod finds only methods declared on that exact type, not inherited
            // ones; when no method has that name, the null-conditional returns null without
            // invoking anything.
            return type.GetTypeInfo().GetDeclaredMethod(methodName)?.Invoke(obj, args);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property changes that arrive before a native view exists, or after it has been
            // disposed, are ignored.
            if (nativeTabView != null)
            {
                this.nativeTabView.UpdateTabViewProperties(e.PropertyName, this.formsTabView,this);
            }
        }

        public static void Init()
		{
			var x = new SfTabViewRenderer();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
            // Managed cleanup runs only when disposing is true; the native view is detached and
            // the size handler is removed, so later size changes do not reach this renderer.
            if (disposing)
            {
                if (nativeTabView != null)
                {
                    this.nativeTabView.RemoveFromSuperview();
                    this.nativeTabView = null;
                }

                if (formsTabView != null)
                    this.formsTabView.SizeChanged -= FormsTabView_SizeChanged;
            }
        }
    }
}

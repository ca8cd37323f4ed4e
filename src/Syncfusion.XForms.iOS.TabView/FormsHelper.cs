/*
 * Connects Xamarin.Forms content to UIKit for the tab view: it converts colors in both directions,
 * builds UIFont instances from Forms font settings, and turns Forms views into sized native views.
 * Turning a view into a native one goes through Convert, which relies on members of the Forms iOS
 * platform that are not public and are reached by reflection. Each reflected member is looked up
 * once on first use and kept in a static field. The platform type itself is resolved with
 * throwOnError set, so if it cannot be loaded, the first use of the class fails with a type
 * initialization error.
 */
using System;
using System.Reflection;
using CoreGraphics;
using Syncfusion.XForms.iOS.TabView;
using Syncfusion.XForms.TabView;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

namespace Syncfusion.XForms.iOS.TabView
{
    internal static class FormsHelper
    {
        static Type _platformType = Type.GetType("Xamarin.Forms.Platform.iOS.Platform, Xamarin.Forms.Platform.iOS", true);
        private static BindableProperty _rendererProperty;
        private static PropertyInfo _isplatformenabledprop;
        private static PropertyInfo _platform;

        internal static UIColor ConvertToNativeColor(this Xamarin.Forms.Color color)
        {
            // Forms color channels are doubles in the 0 to 1 range and are narrowed to float one
            // by one, so a Forms color of (1, 0.5, 0, 1) becomes an opaque orange UIColor.
            return UIColor.FromRGBA((float)color.R, (float)color.G, (float)color.B, (float)color.A);
        }

        internal static Xamarin.Forms.Color NativeColorToFormsColor(this UIColor nativeColor)
        {
            nfloat red, green, blue, opacity;
            nativeColor.GetRGBA(out red, out green, out blue, out opacity);
            return Xamarin.Forms.Color.FromRgba(red, green, blue, opacity);
        }

        /// <summary>
        /// Returns null when the view is null, and also when either side of the size is zero or
        /// negative, and in that case no renderer is created.
        /// </summary>
        internal static UIView ConvertFormsToNativeView(View view, CGRect size, SfTabView formsTabView)
        {
            if (view == null)
                return null;

            VisualElement parent;

            // The view's own parent is used when it has one, otherwise the tab view's parent is
            // used; either one is cast to VisualElement, and that cast throws if the parent is
            // some other kind of element.
            if (view.Parent != null)
                parent = (VisualElement) view.Parent;

            else
                parent = (VisualElement) formsTabView.Parent;

            if (size.Width > 0 && size.Height > 0)
            {
                // The view takes the tab view's binding context only when it has none of its own,
                // so a context set directly on the view is kept.
                if (formsTabView.BindingContext != null && view.BindingContext == null)
                {
                    view.BindingContext = formsTabView.BindingContext;
                }

                var renderer = Convert(view, parent) as UIView;

                if (renderer != null)
                {
                {
                    var request = view.Measure(double.PositiveInfinity, double.PositiveInfinity);

                    double width = request.Request.Width;
                    double height = request.Request.Height;
                    // Lays the Forms view out at the full target size, so a size of 320 by 50
                    // gives a rectangle of (0, 0, 320, 50), the same rectangle the native frame
                    // gets below.
                    view.Layout(new Rectangle(0, 0, size.Width, size.Height));
                }

                renderer.Frame = new CGRect(0, 0, size.Width, size.Height);
                }

                return renderer;
            }

            return null;
        }

        internal static UIFont ConvertToNativeFont(string fontFamily, FontAttributes fontAttribute, double fontSize)
        {
            UIFont iosFont;
            // The integer size starts at the system font size and is replaced by the requested
            // size, truncated, only when that is positive; for example, 14.7 becomes 14.
            int size = (int) UIFont.SystemFontSize;

            if (fontSize > 0)
                size = (int) fontSize;

            if (fontFamily == null || string.IsNullOrEmpty(fontFamily))
                iosFont = UIFont.SystemFontOfSize((float)fontSize);
            else
                iosFont = UIFont.FromName(fontFamily, size);

            // UIFont.FromName returns null for a family that is not installed, so the font falls
            // back to the system font at the integer size.
            if (iosFont == null)
                iosFont = UIFont.SystemFontOfSize(size);

            // Only exact matches are handled: Bold alone, Italic alone, or both together; None
            // leaves the font unchanged.
            if (fontAttribute ==FontAttributes.Bold)
            {
                var newDescriptor = iosFont.FontDescriptor.CreateWithTraits(UIFontDescriptorSymbolicTraits.Bold);

                if (newDescriptor != null)
                    iosFont = UIFont.FromDescriptor(newDescriptor, 0);
            }

            else if (fontAttribute ==FontAttributes.Italic)
            {
                var newDescriptor = iosFont.FontDescriptor.CreateWithTraits(UIFontDescriptorSymbolicTraits.Italic);

                if (newDescriptor != null)
                    iosFont = UIFont.FromDescriptor(newDescriptor, 0);
            }

            else if (fontAttribute == (FontAttributes.Bold | FontAttributes.Italic))
            {
                var newDescriptor = iosFont.FontDescriptor.CreateWithTraits(UIFontDescriptorSymbolicTraits.Italic | UIFontDescriptorSymbolicTraits.Bold);

                if (newDescriptor != null)
                    iosFont = UIFont.FromDescriptor(newDescriptor, 0);
            }

            return iosFont;
        }

        internal static BindableProperty RendererProperty
        {
            get
            {
                // Reads the static RendererProperty field of the Forms iOS Platform type by
                // reflection and caches it; this attached property is where each view's renderer
                // is stored.
                return _rendererProperty ?? (_rendererProperty = (BindableProperty) _platformType.GetField("RendererProperty", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public).GetValue(null));
            }
        }

        internal static PropertyInfo IsPlatformEnabledProperty
        {
            get { return _isplatformenabledprop ?? (_isplatformenabledprop = typeof (VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Public | BindingFlags.Instance)); }
        }

        internal static PropertyInfo PlatformProperty
        {
            get { return _platform ?? (_platform = typeof (VisualElement).GetProperty("Platform", BindingFlags.Public | BindingFlags.Instance)); }
        }

        internal static IVisualElementRenderer Convert(View source, VisualElement valid)
        {
            // A renderer already stored on the view is reused, so converting the same view twice
            // gives back the same native renderer.
            var target = (IVisualElementRenderer) source.GetValue(RendererProperty);

            if (target == null)
            {
                target = Xamarin.Forms.Platform.iOS.Platform.CreateRenderer(source);
                source.SetValue(RendererProperty, target);
           
                // The new renderer is tied to the platform of the reference element only when that
                // element already has one; the view then gets that Platform value and
                // IsPlatformEnabled is set to true.
                if (valid != null)
                {
                    var s = PlatformProperty.GetValue(valid);
                    if (s != null)
                    {
                        PlatformProperty.SetValue(source, s);
                        IsPlatformEnabledProperty.SetValue(source, true);
                    }
                }
            }

            return target;
        }
    }
}

/*
 * Declares an internal renderer subclass that adds nothing to SfTabViewRenderer; its empty
 * constructor only runs the base constructor.
 */
using Syncfusion.iOS.TabView;
using Syncfusion.XForms.TabView;
using UIKit;
using CoreGraphics;
using Color = Xamarin.Forms.Color;
using Xamarin.Forms.Platform.iOS;

namespace Syncfusion.XForms.iOS.TabView
{
    internal class MaterialSfTabViewRenderer : SfTabViewRenderer
    {
        public MaterialSfTabViewRenderer()
        {

        }
    }
}

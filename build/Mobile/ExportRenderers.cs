// Build file: the renderers of the parts' Forms views, exported as their assembly info (not among the parts) would
// export them; each platform's Forms.Init registers those of its own ExportRenderer attribute.
using Xamarin.Forms;
using FormsTabView = Syncfusion.XForms.TabView.SfTabView;
using FormsTreeMap = Syncfusion.ObviTro.XForms.ObviTro;

[assembly: ExportRenderer(typeof(FormsTreeMap), typeof(Syncfusion.ObviTro.XForms.Android.ObviTroRenderer))]
[assembly: Xamarin.Forms.Platform.iOS.ExportRenderer(typeof(FormsTreeMap), typeof(Syncfusion.ObviTro.XForms.iOS.ObviTroRenderer))]
[assembly: Xamarin.Forms.Platform.iOS.ExportRenderer(typeof(FormsTabView), typeof(Syncfusion.XForms.iOS.TabView.SfTabViewRenderer))]
[assembly: Xamarin.Forms.Platform.UWP.ExportRenderer(typeof(FormsTreeMap), typeof(Syncfusion.ObviTro.XForms.UWP.ObviTroRenderer))]
[assembly: Xamarin.Forms.Platform.WinRT.ExportRenderer(typeof(FormsTreeMap), typeof(Syncfusion.ObviTro.XForms.WinRT.ObviTroRenderer))]

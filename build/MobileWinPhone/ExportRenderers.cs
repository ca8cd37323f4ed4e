// Build file: 018's Windows Phone renderer, exported as its assembly info (not among the parts) would export it;
// the platform's Forms.Init registers it.
[assembly: Xamarin.Forms.Platform.WinPhone.ExportRenderer(typeof(Syncfusion.ObviTro.XForms.ObviTro), typeof(Syncfusion.ObviTro.XForms.WinPhone.ObviTroRenderer))]

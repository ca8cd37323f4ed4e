/*
 * Calls each platform's Forms.Init in turn, then checks which renderer the shared registrar
 * returns for the Forms tree map and tab view. Each call replaces the previous platform's mapping,
 * so the order of the calls decides what every assertion sees.
 */
using Android.Content;
using Xamarin.Forms.Internals;
using Xunit;
using FormsTabView = Syncfusion.XForms.TabView.SfTabView;
using FormsTreeMap = Syncfusion.ObviTro.XForms.ObviTro;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class RendererRegistrationTests
    {
        [Fact]
        public void EachPlatformsFormsInitRegistersTheRenderersItsPlatformExports()
        {
            // Android's Init needs a context; the second argument is passed as null.
            Xamarin.Forms.Forms.Init(new Context(), null);
            Assert.Equal(typeof(Syncfusion.ObviTro.XForms.Android.ObviTroRenderer), Registrar.Registered.GetHandlerType(typeof(FormsTreeMap)));

            Xamarin.Forms.Platform.iOS.Forms.Init();
            Assert.Equal(typeof(Syncfusion.ObviTro.XForms.iOS.ObviTroRenderer), Registrar.Registered.GetHandlerType(typeof(FormsTreeMap)));
            // The tab view mapping is checked only after the iOS Init.
            Assert.Equal(typeof(Syncfusion.XForms.iOS.TabView.SfTabViewRenderer), Registrar.Registered.GetHandlerType(typeof(FormsTabView)));

            Xamarin.Forms.Platform.UWP.Forms.Init();
            Assert.Equal(typeof(Syncfusion.ObviTro.XForms.UWP.ObviTroRenderer), Registrar.Registered.GetHandlerType(typeof(FormsTreeMap)));

            Xamarin.Forms.Platform.WinRT.Forms.Init();
            Assert.Equal(typeof(Syncfusion.ObviTro.XForms.WinRT.ObviTroRenderer), Registrar.Registered.GetHandlerType(typeof(FormsTreeMap)));
        }
    }
}

/*
 * Starts Forms with a new Android Context and merges the style dictionaries of ObviTro and SyvaBex
 * into an application's resources. It then overrides theme color keys in those resources. Both
 * controls are put on the main page, and the asserts check that each key reached its property.
 * This includes SyvaBex's StrokeColor, which takes the SyvaBex background key, and the selection
 * settings, which reach the key through their Parent.
 */
using Android.Content;
using Syncfusion.ObviTro.XForms;
using Syncfusion.SyvaBex.XForms;
using Xamarin.Forms;
using Xunit;

namespace XForms.Tests
{
    public class ThemeTests
    {
        [Fact]
        public void StylesXamlGivesTheControlsAndTheirSettingsTheThemeColors()
        {
            Forms.Init(new Context(), null);
            var app = new Application();
            app.Resources.MergedDictionaries.Add(new ObviTroStyles());
            app.Resources.MergedDictionaries.Add(new SyvaBexStyles());
            app.Resources["ObviTroBackgroundColor"] = Color.Navy;
            app.Resources["ObviTroLeafItemBorderColor"] = Color.Red;
            app.Resources["ObviTroTooltipTextColor"] = Color.Yellow;
            app.Resources["SyvaBexBackgroundColor"] = Color.Green;
            app.Resources["SfSunburstSelectionColor"] = Color.Orange;

            var tree = new ObviTro();
            var sunburst = new SyvaBex();
            var selection = new SelectionSettings { Parent = sunburst };
            // The asserts come after MainPage is set, when the controls sit under the application
            // whose resources hold the overridden keys.
            app.MainPage = new ContentPage { Content = new StackLayout { Children = { tree, sunburst } } };

            Assert.Equal(Color.Navy, tree.BackgroundColor);
            Assert.Equal(Color.Red, tree.LeafItemSettings.BorderColor);
            Assert.Equal(Color.Yellow, tree.TooltipSettings.TextColor);
            Assert.Equal(Color.Green, sunburst.BackgroundColor);
            Assert.Equal(Color.Green, sunburst.StrokeColor);
            Assert.Equal(Color.Orange, selection.SelectionBrush);
        }
    }
}

using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using Syncfusion.XForms.iOS.TabView;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using FormsTabItem = Syncfusion.XForms.TabView.SfTabItem;
using FormsTabView = Syncfusion.XForms.TabView.SfTabView;
using IOSPlatform = Xamarin.Forms.Platform.iOS.Platform;

namespace Mobile.Tests
{
    [Collection("Forms platform")]
    public class IOSTabViewTests
    {
        [Fact]
        public void TappingAnIOSTabHeaderSelectsItsTabOnTheFormsTabView()
        {
            Xamarin.Forms.Platform.iOS.Forms.Init();
            Registrar.Registered.Register(typeof(FormsTabView), typeof(SfTabViewRenderer));
            var tabView = new FormsTabView();
            var contents = new[] { new Label { Text = "Content1" }, new Label { Text = "Content2" }, new Label { Text = "Content3" } };
            tabView.Items.Add(new FormsTabItem { Title = "Calls", Content = contents[0] });
            tabView.Items.Add(new FormsTabItem { Title = "Favorites", Content = contents[1] });
            tabView.Items.Add(new FormsTabItem { Title = "Contacts", Content = contents[2] });
            var changed = new List<int>();
            tabView.SelectionChanged += (sender, e) => changed.Add(e.Index);

            var renderer = (SfTabViewRenderer)IOSPlatform.CreateRenderer(tabView);
            tabView.Layout(new Rectangle(0, 0, 375, 600));
            renderer.LayoutIfNeeded();
            var header = renderer.HitTest(new CGPoint(120, 30), new UIEvent());
            header.TouchesBegan(new NSSet(), new UIEvent());
            header.TouchesEnded(new NSSet(), new UIEvent());

            Assert.Equal(1, tabView.SelectedIndex);
            Assert.Equal(new[] { 1 }, changed);
            var page = IOSPlatform.GetRenderer(contents[1]).NativeView;
            Assert.NotNull(page.Superview);
            Assert.Equal(0, (double)page.Superview.Frame.X);
        }
    }
}

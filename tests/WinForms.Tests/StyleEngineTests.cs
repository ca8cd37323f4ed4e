/*
 * Checks how a control style resolves a property through the style engine. The style's own value
 * wins. Failing that, the base styles that its identity returns are consulted nearest first, and
 * then the style's DefaultStyle. HasValue and ResetValue track only the style's own values, while
 * a nested style marks its owner's property as set once one of its own values is set. Changes
 * travel through the identity to the control, which then repaints and raises Changed.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The rules of the style engine, through the styles of the controls.
    /// </summary>
    public class StyleEngineTests
    {
        [Fact]
        public void UnsetValueComesFromDefaultStyleAndResetRestoresIt()
        {
            var style = new ButtonAdv().ThemeStyle;

            Assert.False(style.HasValue(ButtonAdvStyleInfoStore.BorderColorProperty));
            // With nothing set, the value falls back to the default style.
            Assert.Equal(ButtonAdvVisualStyle.DefaultStyle.BorderColor, style.BorderColor);

            style.BorderColor = Color.Red;
            Assert.True(style.HasValue(ButtonAdvStyleInfoStore.BorderColorProperty));
            Assert.Equal(Color.Red, style.BorderColor);
            // Setting a value on one style must leave the shared default style unchanged.
            Assert.NotEqual(Color.Red, ButtonAdvVisualStyle.DefaultStyle.BorderColor);

            style.ResetValue(ButtonAdvStyleInfoStore.BorderColorProperty);
            Assert.False(style.HasValue(ButtonAdvStyleInfoStore.BorderColorProperty));
            // After ResetValue the property reads from the default style again.
            Assert.Equal(ButtonAdvVisualStyle.DefaultStyle.BorderColor, style.BorderColor);
        }

        [Fact]
        public void BaseStylesComeBeforeDefaultStyleInOrder()
        {
            var near = new ButtonAdvVisualStyle();
            var far = new ButtonAdvVisualStyle();
            near.BorderColor = Color.Green;
            far.BorderColor = Color.Blue;
            far.HoverBackColor = Color.Yellow;
            // near comes before far, so near's border color wins; the hover color comes from far,
            // which is the only style to set it.
            var style = new ButtonAdvVisualStyle(new BaseStylesIdentity(near, far));

            Assert.Equal(Color.Green, style.BorderColor);
            Assert.Equal(Color.Yellow, style.HoverBackColor);
            // A value that neither base style sets falls through to the default style.
            Assert.Equal(ButtonAdvVisualStyle.DefaultStyle.PressedBackColor, style.PressedBackColor);
            // IsEmpty counts only the style's own values, so inherited values leave it true.
            Assert.True(style.IsEmpty);

            style.BorderColor = Color.Black;
            Assert.Equal(Color.Black, style.BorderColor);
            // Writing to the derived style never writes into its base style.
            Assert.Equal(Color.Green, near.BorderColor);
        }

        [Fact]
        public void NestedStyleInheritsFromOwnersDefaultAndKeepsItsOwnValues()
        {
            var style = new ScrollerVisualStyle();
            ScrollBarStyleInfo vertical = style.VerticalScrollBarStyle;

            // The getter returns the same nested instance each time, so a change made through the
            // reference stays on the style.
            Assert.Same(vertical, style.VerticalScrollBarStyle);
            Assert.Equal(ScrollerVisualStyle.DefaultStyle.VerticalScrollBarStyle.ThumbColor, vertical.ThumbColor);
            // Reading the nested style does not mark it as set.
            Assert.False(style.HasValue(ScrollerVisualStyleInfoStore.VerticalScrollBarStyleProperty));

            vertical.ThumbColor = Color.Orange;
            // Setting one value inside the nested style marks the owner's property as set.
            Assert.True(style.HasValue(ScrollerVisualStyleInfoStore.VerticalScrollBarStyleProperty));
            Assert.Equal(Color.Orange, style.VerticalScrollBarStyle.ThumbColor);
            // The vertical and horizontal scroll bar styles keep their values apart.
            Assert.NotEqual(Color.Orange, style.HorizontalScrollBarStyle.ThumbColor);
            Assert.NotEqual(Color.Orange, ScrollerVisualStyle.DefaultStyle.VerticalScrollBarStyle.ThumbColor);

            // A nested style set from elsewhere is copied: later changes to the source stay there.
            var source = new ScrollBarStyleInfo { ThumbColor = Color.Purple };
            style.HorizontalScrollBarStyle = source;
            source.ThumbColor = Color.Pink;
            Assert.Equal(Color.Purple, style.HorizontalScrollBarStyle.ThumbColor);
        }

        [Fact]
        public void ChangesReachTheControlThroughTheIdentityAlsoFromNestedStyles()
        {
            using (var button = new ButtonAdv())
            using (var panel = new Panel())
            {
                button.CreateControl();
                panel.CreateControl();
                // These counters record how many repaints and Changed events each step causes.
                int buttonRepaints = 0, panelRepaints = 0, changed = 0;
                button.Invalidated += (sender, e) => buttonRepaints++;
                panel.Invalidated += (sender, e) => panelRepaints++;

                button.ThemeStyle.Changed += (sender, e) => changed++;
                button.ThemeStyle.HoverBackColor = Color.Red;
                Assert.True(buttonRepaints > 0);
                // One property change raises Changed exactly once.
                Assert.Equal(1, changed);

                buttonRepaints = 0;
                // Resetting a value that is set is itself a change: it repaints the button and
                // raises Changed a second time.
                button.ThemeStyle.ResetValue(ButtonAdvStyleInfoStore.HoverBackColorProperty);
                Assert.True(buttonRepaints > 0);
                Assert.Equal(2, changed);

                // Resetting what is not set changes nothing.
                button.ThemeStyle.ResetValue(ButtonAdvStyleInfoStore.HoverBackColorProperty);
                Assert.Equal(2, changed);

                // The style is given the panel, so a change inside one of its nested styles must
                // reach the panel and repaint it.
                var scroller = new ScrollerVisualStyle(panel);
                scroller.VerticalScrollBarStyle.ThumbHoverColor = Color.Red;
                Assert.True(panelRepaints > 0);
            }
        }

        /// <summary>
        /// An identity that names fixed base styles, nearest first.
        /// </summary>
        private sealed class BaseStylesIdentity : ButtonAdvStyleInfoIdentity
        {
            /// <summary>
            /// The array is returned in its given order; an earlier entry overrides a later one.
            /// </summary>
            private readonly IStyleInfo[] baseStyles;

            public BaseStylesIdentity(params IStyleInfo[] baseStyles)
                : base(null)
            {
                this.baseStyles = baseStyles;
            }

            /// <summary>
            /// The same bases are returned whatever style asks for them.
            /// </summary>
            public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
            {
                return baseStyles;
            }
        }
    }
}

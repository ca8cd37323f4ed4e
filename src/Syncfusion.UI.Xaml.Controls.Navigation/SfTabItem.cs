/*
 * Defines one tab of the tab control as a content control. Its header, header templates, selection
 * brushes and close and pin options are dependency properties. The tab control sets Owner when it
 * prepares the tab. After that, turning IsSelected on writes the matching item to the owner's
 * SelectedItem, so selection flows from the tab up to its control.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    /// <summary>
    /// One tab of an <see cref="SfTabControl"/>: a header and the content shown while it is selected.
    /// </summary>
    public class SfTabItem : ContentControl
    {
        /// <summary>
        /// Null by default; SelectedForeground and SelectedBackground are only stored here, and
        /// this class registers no change callback for them.
        /// </summary>
        public static readonly DependencyProperty SelectedForegroundProperty =
            DependencyProperty.Register("SelectedForeground", typeof(Brush), typeof(SfTabItem), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedBackgroundProperty =
            DependencyProperty.Register("SelectedBackground", typeof(Brush), typeof(SfTabItem), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(SfTabItem), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(SfTabItem), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateSelectorProperty =
            DependencyProperty.Register("HeaderTemplateSelector", typeof(DataTemplateSelector), typeof(SfTabItem), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to false, and OnIsSelectedChanged runs each time the value actually changes;
        /// setting the same value again raises no callback.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(SfTabItem), new PropertyMetadata(false, OnIsSelectedChanged));

        /// <summary>
        /// Defaults to true, so every tab is closable unless turned off, while ShowPinnableButton
        /// below defaults to false.
        /// </summary>
        public static readonly DependencyProperty CanCloseProperty =
            DependencyProperty.Register("CanClose", typeof(bool), typeof(SfTabItem), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowPinnableButtonProperty =
            DependencyProperty.Register("ShowPinnableButton", typeof(bool), typeof(SfTabItem), new PropertyMetadata(false));

        public SfTabItem()
        {
            // Makes the platform look up the default style keyed to SfTabItem, which supplies this
            // control's template.
            this.DefaultStyleKey = typeof(SfTabItem);
        }

        public Brush SelectedForeground
        {
            get { return (Brush)GetValue(SelectedForegroundProperty); }
            set { SetValue(SelectedForegroundProperty, value); }
        }

        public Brush SelectedBackground
        {
            get { return (Brush)GetValue(SelectedBackgroundProperty); }
            set { SetValue(SelectedBackgroundProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public DataTemplateSelector HeaderTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(HeaderTemplateSelectorProperty); }
            set { SetValue(HeaderTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Setting it to true selects this tab in its tab control.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool CanClose
        {
            get { return (bool)GetValue(CanCloseProperty); }
            set { SetValue(CanCloseProperty, value); }
        }

        public bool ShowPinnableButton
        {
            get { return (bool)GetValue(ShowPinnableButtonProperty); }
            set { SetValue(ShowPinnableButtonProperty, value); }
        }

        /// <summary>
        /// The tab control that hosts this tab, set when the tab control prepares it.
        /// </summary>
        internal SfTabControl Owner { get; set; }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because the callback is registered only for SfTabItem's IsSelected
            // property.
            var item = (SfTabItem)d;
            // Only a change to true is acted on. Setting false leaves the owner's selection as it
            // is, and a tab without an Owner keeps IsSelected without informing any control.
            if ((bool)e.NewValue && item.Owner != null)
            {
                // SelectedItem receives what Owner.ItemFromContainer returns for this tab, not the
                // tab instance itself.
                item.Owner.SelectedItem = item.Owner.ItemFromContainer(item);
            }
        }
    }
}

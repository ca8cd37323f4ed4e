/*
 * Builds a tab control on the single-selection base. Every item is shown through an SfTabItem
 * container, and the selection is mirrored onto the containers' IsSelected flags. Container
 * preparation links each tab to this control and picks the initial selection. The
 * OnSelectionChanged override clears the old tab and marks the new one before the base raises
 * SelectionChanged. The two strip templates and the strip placement share one callback that
 * chooses which template becomes the control's Template; the other properties are plain dependency
 * properties with defaults.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Syncfusion.UI.Xaml.Primitives;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    /// <summary>
    /// Tab control: shows a strip of <see cref="SfTabItem"/> headers and the content of the
    /// selected tab. Left and right strips use the vertical template, top and bottom strips
    /// the horizontal one.
    /// </summary>
    public class SfTabControl : Selector
    {
        /// <summary>
        /// ContentTransitions, and every property below that is registered without a callback, only
        /// stores its value; nothing in this class reacts when it changes.
        /// </summary>
        public static readonly DependencyProperty ContentTransitionsProperty =
            DependencyProperty.Register("ContentTransitions", typeof(TransitionCollection), typeof(SfTabControl), new PropertyMetadata(null));

        /// <summary>
        /// A change to either strip template or to the placement re-runs OnTemplateChanged, which
        /// reads all three current values, so they may be set in any order.
        /// </summary>
        public static readonly DependencyProperty TabControlHorizontalTemplateProperty =
            DependencyProperty.Register("TabControlHorizontalTemplate", typeof(ControlTemplate), typeof(SfTabControl), new PropertyMetadata(null, OnTemplateChanged));

        public static readonly DependencyProperty TabControlVerticalTemplateProperty =
            DependencyProperty.Register("TabControlVerticalTemplate", typeof(ControlTemplate), typeof(SfTabControl), new PropertyMetadata(null, OnTemplateChanged));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(SfTabControl), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateSelectorProperty =
            DependencyProperty.Register("HeaderTemplateSelector", typeof(DataTemplateSelector), typeof(SfTabControl), new PropertyMetadata(null));

        /// <summary>
        /// Placement starts at Top, so the horizontal template is the one chosen until placement
        /// becomes Left or Right.
        /// </summary>
        public static readonly DependencyProperty TabStripPlacementProperty =
            DependencyProperty.Register("TabStripPlacement", typeof(TabStripPlacement), typeof(SfTabControl), new PropertyMetadata(TabStripPlacement.Top, OnTemplateChanged));

        public static readonly DependencyProperty ContentTemplateProperty =
            DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(SfTabControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ContentTemplateSelectorProperty =
            DependencyProperty.Register("ContentTemplateSelector", typeof(DataTemplateSelector), typeof(SfTabControl), new PropertyMetadata(null));

        public static readonly DependencyProperty TabScrollButtonVisibilityProperty =
            DependencyProperty.Register("TabScrollButtonVisibility", typeof(TabScrollButtonVisibility), typeof(SfTabControl), new PropertyMetadata(TabScrollButtonVisibility.Auto));

        public static readonly DependencyProperty PinnedTabScrollButtonVisibilityProperty =
            DependencyProperty.Register("PinnedTabScrollButtonVisibility", typeof(TabScrollButtonVisibility), typeof(SfTabControl), new PropertyMetadata(TabScrollButtonVisibility.Auto));

        /// <summary>
        /// Close buttons default to Hide, the selection style to HeaderText, and the strip menu
        /// (below) to off.
        /// </summary>
        public static readonly DependencyProperty CloseButtonTypeProperty =
            DependencyProperty.Register("CloseButtonType", typeof(CloseButtonType), typeof(SfTabControl), new PropertyMetadata(CloseButtonType.Hide));

        public static readonly DependencyProperty SelectionStyleProperty =
            DependencyProperty.Register("SelectionStyle", typeof(SelectionStyle), typeof(SfTabControl), new PropertyMetadata(SelectionStyle.HeaderText));

        public static readonly DependencyProperty ShowTabstripMenuProperty =
            DependencyProperty.Register("ShowTabstripMenu", typeof(bool), typeof(SfTabControl), new PropertyMetadata(false));

        /// <summary>
        /// Starts null and holds the list by reference, so adding to or removing from the list
        /// raises no property change; only assigning a new list does.
        /// </summary>
        public static readonly DependencyProperty TabstripMenuItemsProperty =
            DependencyProperty.Register("TabstripMenuItems", typeof(List<object>), typeof(SfTabControl), new PropertyMetadata(null));

        public static readonly DependencyProperty TabstripMenuItemTemplateProperty =
            DependencyProperty.Register("TabstripMenuItemTemplate", typeof(DataTemplate), typeof(SfTabControl), new PropertyMetadata(null));

        public SfTabControl()
        {
            // Points the default style lookup at this type, so its theme style and template apply.
            this.DefaultStyleKey = typeof(SfTabControl);
        }

        public TransitionCollection ContentTransitions
        {
            get { return (TransitionCollection)GetValue(ContentTransitionsProperty); }
            set { SetValue(ContentTransitionsProperty, value); }
        }

        public ControlTemplate TabControlHorizontalTemplate
        {
            get { return (ControlTemplate)GetValue(TabControlHorizontalTemplateProperty); }
            set { SetValue(TabControlHorizontalTemplateProperty, value); }
        }

        public ControlTemplate TabControlVerticalTemplate
        {
            get { return (ControlTemplate)GetValue(TabControlVerticalTemplateProperty); }
            set { SetValue(TabControlVerticalTemplateProperty, value); }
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

        public TabStripPlacement TabStripPlacement
        {
            get { return (TabStripPlacement)GetValue(TabStripPlacementProperty); }
            set { SetValue(TabStripPlacementProperty, value); }
        }

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public DataTemplateSelector ContentTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }

        public TabScrollButtonVisibility TabScrollButtonVisibility
        {
            get { return (TabScrollButtonVisibility)GetValue(TabScrollButtonVisibilityProperty); }
            set { SetValue(TabScrollButtonVisibilityProperty, value); }
        }

        public TabScrollButtonVisibility PinnedTabScrollButtonVisibility
        {
            get { return (TabScrollButtonVisibility)GetValue(PinnedTabScrollButtonVisibilityProperty); }
            set { SetValue(PinnedTabScrollButtonVisibilityProperty, value); }
        }

        public CloseButtonType CloseButtonType
        {
            get { return (CloseButtonType)GetValue(CloseButtonTypeProperty); }
            set { SetValue(CloseButtonTypeProperty, value); }
        }

        public SelectionStyle SelectionStyle
        {
            get { return (SelectionStyle)GetValue(SelectionStyleProperty); }
            set { SetValue(SelectionStyleProperty, value); }
        }

        public bool ShowTabstripMenu
        {
            get { return (bool)GetValue(ShowTabstripMenuProperty); }
            set { SetValue(ShowTabstripMenuProperty, value); }
        }

        public List<object> TabstripMenuItems
        {
            get { return (List<object>)GetValue(TabstripMenuItemsProperty); }
            set { SetValue(TabstripMenuItemsProperty, value); }
        }

        public DataTemplate TabstripMenuItemTemplate
        {
            get { return (DataTemplate)GetValue(TabstripMenuItemTemplateProperty); }
            set { SetValue(TabstripMenuItemTemplateProperty, value); }
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Items that are already tabs serve as their own containers; every other item gets a
            // fresh SfTabItem from GetContainerForItemOverride.
            return item is SfTabItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new SfTabItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            // The base prepares the container first, before the owner and selection are set.
            base.PrepareContainerForItemOverride(element, item);
            var tabItem = element as SfTabItem;
            if (tabItem != null)
            {
                // Owner links the tab back to this control.
                tabItem.Owner = this;
                // A tab that arrives selected becomes SelectedItem, so when several do, the last
                // one prepared is left as SelectedItem. A tab that is not selected is marked
                // selected only while SelectedItem is still null; this sets the container's flag,
                // not SelectedItem. With untouched items A then B, A is marked when it is
                // prepared.
                if (tabItem.IsSelected)
                {
                    this.SelectedItem = item;
                }
                else if (this.SelectedItem == null)
                {
                    tabItem.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Marks the tab being left as not selected and the tab taken as selected.
        /// </summary>
        protected override void OnSelectionChanged(object oldItem, object newItem)
        {
            // ContainerFromItem returns null when no container exists for the item, so both
            // lookups are null-checked and a missing container is simply skipped.
            var oldTab = oldItem == null ? null : this.ContainerFromItem(oldItem) as SfTabItem;
            if (oldTab != null)
            {
                // The old tab is cleared before the new one is set, so the two are never marked at
                // the same time.
                oldTab.IsSelected = false;
            }

            var newTab = newItem == null ? null : this.ContainerFromItem(newItem) as SfTabItem;
            if (newTab != null)
            {
                newTab.IsSelected = true;
            }

            // The base runs last, so SelectionChanged handlers see the containers already updated.
            base.OnSelectionChanged(oldItem, newItem);
        }

        private static void OnTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tabControl = (SfTabControl)d;
            var placement = tabControl.TabStripPlacement;
            // Left and Right take the vertical template, Top and Bottom the horizontal one. With
            // placement Left and a vertical template set, Template becomes the vertical template.
            var template = placement == TabStripPlacement.Left || placement == TabStripPlacement.Right
                ? tabControl.TabControlVerticalTemplate
                : tabControl.TabControlHorizontalTemplate;
            // A null template for the current placement leaves Template unchanged, so switching
            // from Top to Left while no vertical template is set keeps the horizontal one.
            if (template != null)
            {
                tabControl.Template = template;
            }
        }
    }
}

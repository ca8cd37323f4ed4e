using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// TreeMapLevel class holds the all properties which are common for the all levels.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class TreeMapLevel : Element, IThemeElement
    {
        /// <summary>
        /// Stores properties that have been changed afterwards added to the native control.
        /// </summary>
        #region Internal Properties

        internal List<string> PropertiesChanged { get; set; }

        /// <summary>
        /// Initializes a new instance of the TreeMapLevel class.
        /// </summary>
        public TreeMapLevel()
        {
            // The list starts with one entry because later changes are only recorded while it is
            // non-empty. It must exist before HeaderStyle is assigned below, since that assignment
            // runs the change callback, which reads this list.
            PropertiesChanged = new List<string>();
            // This marker makes the count non-zero, so changes from here on, including the
            // HeaderStyle assignment below, are appended. If the list is ever emptied, recording
            // stops until an entry is added again.
            PropertiesChanged.Add("Initialized");                                    
            // Assigning a new instance replaces the registered default and runs
            // OnHeaderStyleChangedChanged. That gives the style this level's binding context and
            // the "HeaderLabelStyle" dynamic resource, parents it to this level, and records
            // "HeaderStyle".
            HeaderStyle = new Style();         
            LabelStyle = new Style();
            // Theme resources are set up after the header style exists, so the style is already
            // attached when the theme is applied.
            Syncfusion.XForms.Themes.ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }

        /// <summary>
        /// Gets or sets the reference to the native object of TreeMap.
        /// </summary>
        internal object NativeObject { get; set; }
        #endregion

        /// <summary>
        /// Method that raised when Levels properties are changed.
        /// </summary>
        /// <param name="propertyName">Name of the particular property.</param>
        internal void OnTreeMapLevelPropertyChanged(string propertyName)
        {
            // The change notification is always raised, even when the name is not recorded for the
            // native control.
            OnPropertyChanged(propertyName);

            // Recording depends only on the list being non-empty. A name changed several times is
            // appended each time, so duplicates are kept in order.
            if (PropertiesChanged.Count > 0)
            {
                // Callbacks only run when a bindable value actually changes, so setting an equal
                // value adds nothing here.
                PropertiesChanged.Add(propertyName);
            }
        }

        #region BindableProperty

        #region Label Style

        /// <summary>
        /// List of settings to control the appearance of the label.
        /// </summary>
        public static readonly BindableProperty LabelStyleProperty =
          BindableProperty.Create<TreeMapLevel, Style>(p => p.LabelStyle, new Style(), propertyChanged: OnLabelStyleChangedChanged);

        /// <summary>
        /// Method that raised when label style property is changed.
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel LabelStyle property.</param>
        /// <param name="newValue">The new value of TreemapLevel LabelStyle property.</param>
        private static void OnLabelStyleChangedChanged(BindableObject bindable, Style oldValue, Style newValue)
        {
            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.LabelStyleProperty.PropertyName);
            (bindable as TreeMapLevel).OnLabelStyleChanged(oldValue, newValue);
        }

        /// <summary>
        /// This event raised when label style property is changed.
        /// </summary>
        /// <param name="oldValue">The old value of LabelStyle property.</param>
        /// <param name="newValue">The new value of LabelStyle property.</param>
        private void OnLabelStyleChanged(Style oldValue, Style newValue)
        {
            // When a style is replaced, the old one is detached so it no longer refers to this
            // level. A null old value occurs when the property was previously cleared.
            if (oldValue != null)
            {
                oldValue.Parent = null;
            }

            // Assigning null leaves the level with no parented style; only a non-null style is
            // attached.
            if (newValue != null)
            {
                newValue.Parent = this;
            }
        }

        /// <summary>
        /// Gets or sets the label style.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Style LabelStyle
        {
            get
            {
                return (Style)GetValue(LabelStyleProperty);
            }

            set
            {
                // Setting the same value again does not run the callback or record a change.
                SetValue(LabelStyleProperty, value);
            }
        }
        #endregion

        #region Header Style

        /// <summary>
        /// List of settings to control the appearance of the header.
        /// </summary>
        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create<TreeMapLevel, Style>(p => p.HeaderStyle, new Style(), propertyChanged: OnHeaderStyleChangedChanged);

        /// <summary>
        /// Method that raised when header style property is changed
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel header style property.</param>
        /// <param name="newValue">The new value of TreemapLevel header style property.</param>
        private static void OnHeaderStyleChangedChanged(BindableObject bindable, Style oldValue, Style newValue)
        {
            // The cast yields null for any other bindable type, so this callback assumes it only
            // runs for TreeMapLevel instances.
            TreeMapLevel level = bindable as TreeMapLevel;
            // The binding context and dynamic resource are applied only once, to a style without
            // its own binding context. A style that already has a context keeps it and gets no
            // theme resource here. A null header style skips this step.
            if (level.HeaderStyle != null && level.HeaderStyle.BindingContext == null)
            {
                level.HeaderStyle.BindingContext = bindable.BindingContext;
                // This links the header style to the theme resource key, so theme changes restyle
                // headers.
                level.HeaderStyle.InitializeDynamicResource("HeaderLabelStyle");
            }

            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.HeaderStyleProperty.PropertyName);
            // Header styles are parented and detached the same way as label styles.
            level.OnLabelStyleChanged(oldValue, newValue);
        }

        /// <summary>
        /// This event raised when header style property is changed.
        /// </summary>
        /// <param name="oldValue">The old value of header style property.</param>
        /// <param name="newValue">The new value of header style property.</param>
        private void OnLableStyleChangedChanged(Style oldValue, Style newValue)
        {
            if (oldValue != null)
            {
                oldValue.Parent = null;
            }

            if (newValue != null)
            {
                newValue.Parent = this;
            }
        }

        /// <summary>
        /// Gets or sets the header label style.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Style HeaderStyle
        {
            get
            {
                return (Style)GetValue(HeaderStyleProperty);
            }

            set
            {
                SetValue(HeaderStyleProperty, value);
            }
        }
        #endregion

        #region LabelPath

        /// <summary>
        /// To indicate which label values should be shown. In data source give the particular property name to show corresponding values as label.
        /// </summary>
        public static readonly BindableProperty LabelPathProperty =
            BindableProperty.Create<TreeMapLevel, string>(p => p.LabelPath, "", propertyChanged: OnLabelPathChanged);

        /// <summary>
        /// Method that raised when Label path property is changed.
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel LabelPath property.</param>
        /// <param name="newValue">The new value of TreemapLevel LabelPath property.</param>
        private static void OnLabelPathChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.LabelPathProperty.PropertyName);
        }
       
        /// <summary>
        /// Gets or sets the label path value to obtain the specific label.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string LabelPath
        {
            get
            {
                return (string)GetValue(LabelPathProperty);
            }

            set
            {
                // The value names the data field used as label text; it is stored as given and
                // recorded.
                SetValue(LabelPathProperty, value);
            }
        }
        #endregion

        #region HeaderHeight

        /// <summary>
        /// The header height for a leaf node, which is used to draw the level for grouped item when grouping is enabled and shown header for particular level.
        /// </summary>
        public static readonly BindableProperty HeaderHeightProperty =
            BindableProperty.Create<TreeMapLevel, double>(p => p.HeaderHeight, 20d, propertyChanged: OnHeaderHeightChanged);

        /// <summary>
        /// Method that raised when header height property is changed.
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel header height property.</param>
        /// <param name="newValue">The new value of TreemapLevel header height property.</param>
        private static void OnHeaderHeightChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.HeaderHeightProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the header height.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double HeaderHeight
        {
            get
            {
                return (double)GetValue(HeaderHeightProperty);
            }

            set
            {
                // Any double is stored as given and recorded; the default is 20. This height is
                // used for a level's header when headers are shown.
                SetValue(HeaderHeightProperty, value);
            }
        }
        #endregion

        #region ShowHeader

        /// <summary>
        /// ShowHeader property is used to enable or disable header for current TreeMapLeve1 (Drill down level).
        /// </summary>
        public static readonly BindableProperty ShowHeaderProperty =
            BindableProperty.Create<TreeMapLevel, bool>(p => p.ShowHeader, true,
        propertyChanged: OnShowHeaderChanged);

        /// <summary>
        /// Method that raised when show header property is changed.
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel show header property.</param>
        /// <param name="newValue">The new value of TreemapLevel show header property.</param>
        private static void OnShowHeaderChanged(BindableObject bindable, bool oldValue, bool newValue)
        {
            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.ShowHeaderProperty.PropertyName);
        }

        /// <summary>
        ///  Gets or sets a value indicating whether to show the header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowHeader
        {
            get
            {
                return (bool)GetValue(ShowHeaderProperty);
            }

            set
            {
                // The default is true, so headers show unless this is turned off for the level.
                SetValue(ShowHeaderProperty, value);
            }
        }
        #endregion

        #region ShowLabel

        /// <summary>
        ///  ShowLabel property is used to enable or disable the labels for the sub nodes inside the current TreeMapLevel.
        /// </summary>
        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create<TreeMapLevel, bool>(p => p.ShowLabels, false, propertyChanged: OnShowLabelsChanged);

        /// <summary>
        /// Method that raised when Show labels property is changed.
        /// </summary>
        /// <param name="bindable">Current TreemapLevel instance.</param>
        /// <param name="oldValue">The old value of TreemapLevel Show labels property.</param>
        /// <param name="newValue">The new value of TreemapLevel Show labels property.</param>
        private static void OnShowLabelsChanged(BindableObject bindable, bool oldValue, bool newValue)
        {
            (bindable as TreeMapLevel).OnTreeMapLevelPropertyChanged(TreeMapLevel.ShowLabelsProperty.PropertyName);
        }

        /// <summary>
        ///  Gets or sets a value indicating whether to show the label of the items present in each level.
        /// </summary>       
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowLabels
        {
            get
            {
                return (bool)GetValue(ShowLabelsProperty);
            }

            set
            {
                // The default is false, so labels stay hidden until this is enabled.
                SetValue(ShowLabelsProperty, value);
            }
        }

        #endregion
        #endregion        

        /// <summary>
        /// This event is not used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// This event is not used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
    }
}

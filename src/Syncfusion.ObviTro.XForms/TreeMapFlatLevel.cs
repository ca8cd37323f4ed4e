using Syncfusion.XForms.Themes;
using System.Collections.Generic;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Specifying levels to group the data based on property path type as Flat.
    /// </summary>
    public class TreeMapFlatLevel : TreeMapLevel
    {
        /// <summary>
        /// Define the properties to identify the Flat level properties are changed after it is rendered in the view.
        /// </summary>
        internal object NativeObject { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapFlatLevel"/> class.
        /// </summary>
        public TreeMapFlatLevel()
        {
            // The list is created per instance, so change records are never shared between levels.
            PropertiesChanged = new List<string>();
            // This seed leaves the list non-empty from the start, so a level that has never had a
            // property set still holds one entry.
            PropertiesChanged.Add("Initialized");
            // This call comes after the list exists, so any change callback raised while theme
            // resources are applied runs against a fully built level. The hierarchical level's
            // constructor makes no such call.
            ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }

        #endregion

        #region Dependency Properties

        #region GroupPath

        /// <summary>
        /// Identifies the <see cref="GroupPath"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupPathProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, string>(p => p.GroupPath, "", BindingMode.Default, null, OnGroupPathChanged);

        /// <summary>
        /// Executes when <see cref="GroupPath"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupPath before changed.</param>
        /// <param name="newValue">Represents changed GroupPath value.</param>
        static void OnGroupPathChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupPathProperty.PropertyName);
        }
        /// <summary>
        /// Used to configures the property name of the values to give the TreeMap's.
        /// </summary>
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupPath"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupPath = "Continent";
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public string GroupPath
        {
            // The default is the empty string, not null. No validator is passed to Create, so null
            // or any other string is stored as given.
            get { return (string)GetValue(GroupPathProperty); }
            // Assigning a value equal to the current one raises no change callback, so "GroupPath"
            // is only forwarded to OnTreeMapLevelPropertyChanged when the path actually differs.
            set { SetValue(GroupPathProperty, value); }
        }

        #endregion
        #region GroupGap

        /// <summary>
        /// Identifies the <see cref="GroupGap"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupGapProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, double>(p => p.GroupGap, 4d, BindingMode.Default, null, OnGroupGapChanged);

        /// <summary>
        /// Executes when <see cref="GroupGap"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupGap before changed.</param>
        /// <param name="newValue">Represents changed GroupGap value.</param>
        static void OnGroupGapChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupGapProperty.PropertyName);
        }
        /// <summary>
        /// Used to configures the space value between groups in the tree map.
        /// </summary>        
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupGap"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupGap = 2.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double GroupGap
        {
            // The default is 4. No validateValue or coerceValue is passed to Create, so zero,
            // negative or NaN gaps are stored unchanged and still reported.
            get { return (double)GetValue(GroupGapProperty); }
            // Each real change forwards "GroupGap"; writing the same value again, for example 4
            // over the default 4, forwards nothing.
            set { SetValue(GroupGapProperty, value); }
        }

        #endregion

        #region GroupBorderColor

        /// <summary>
        /// Identifies the <see cref="GroupBorderColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupBorderColorProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, Color>(p => p.GroupBorderColor, Color.Gray, BindingMode.Default, null, OnGroupBorderColorChanged);

        /// <summary>
        /// Executes when <see cref="GroupBorderColor"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupBorderColor before changed.</param>
        /// <param name="newValue">Represents changed GroupBorderColor value.</param>
        static void OnGroupBorderColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupBorderColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> that is applied to border around group in the tree map.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupBorderColor"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupBorderColor = Color.FromHex("#646464");
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public Color GroupBorderColor
        {
            // The default is Gray. Color compares by value, so assigning a different instance with
            // the same components counts as no change and reports nothing.
            get { return (Color)GetValue(GroupBorderColorProperty); }
            set { SetValue(GroupBorderColorProperty, value); }
        }

        #endregion

        #region GroupBackground

        /// <summary>
        /// Identifies the <see cref="GroupBackground"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupBackgroundProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, Color>(p => p.GroupBackground, Color.Transparent, BindingMode.Default, null, OnGroupBackgroundChanged);

        /// <summary>
        /// Executes when <see cref="GroupBackground"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupBackground before changed.</param>
        /// <param name="newValue">Represents changed GroupBackground value.</param>
        static void OnGroupBackgroundChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupBackgroundProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> that is used to fills the background area of the group. 
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupBackground"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupBackground = Color.FromHex("#C2C2C2");
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public Color GroupBackground
        {
            // The default is Transparent, so a group's background stays unfilled until a colour is
            // set.
            get { return (Color)GetValue(GroupBackgroundProperty); }
            // Each real change forwards "GroupBackground" to OnTreeMapLevelPropertyChanged.
            set { SetValue(GroupBackgroundProperty, value); }
        }

        #endregion

        #region GroupPadding

        /// <summary>
        /// Identifies the <see cref="GroupPadding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupPaddingProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, double>(p => p.GroupPadding, 4d, BindingMode.Default, null, OnGroupPaddingChanged);

        /// <summary>
        /// Executes when <see cref="GroupPadding"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupPadding before changed.</param>
        /// <param name="newValue">Represents changed GroupPadding value.</param>
        static void OnGroupPaddingChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupPaddingProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the space value inside the groups.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupPadding"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupPadding = 4.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double GroupPadding
        {
            // The default is 4, the same as GroupGap. No range check is made, so the value is
            // stored and reported exactly as given.
            get { return (double)GetValue(GroupPaddingProperty); }
            set { SetValue(GroupPaddingProperty, value); }
        }

        #endregion

        #region GroupBorderThickness

        /// <summary>
        /// Identifies the <see cref="GroupBorderThickness"/> bindable property.
        /// </summary>
        public static readonly BindableProperty GroupBorderThicknessProperty =
                                        BindableProperty.Create<TreeMapFlatLevel, double>(p => p.GroupBorderThickness, 1d, BindingMode.Default, null, OnGroupBorderThicknessChanged);

        /// <summary>
        /// Executes when <see cref="GroupBorderThickness"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapFlatLevel view instance.</param>
        /// <param name="oldValue">Represents GroupBorderThickness before changed.</param>
        /// <param name="newValue">Represents changed GroupBorderThickness value.</param>
        static void OnGroupBorderThicknessChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapFlatLevel).OnTreeMapLevelPropertyChanged(TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the thickness value of a border that is applied around the group.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="GroupBorderThickness"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
        /// treeMapLevel1.GroupBorderThickness = 1.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double GroupBorderThickness
        {
            // The default is 1. A value of zero or below is accepted as is, because Create is
            // given no validator.
            get { return (double)GetValue(GroupBorderThicknessProperty); }
            // Each real change forwards "GroupBorderThickness"; an equal value forwards nothing.
            set { SetValue(GroupBorderThicknessProperty, value); }
        }
        #endregion
        #endregion

    }
}

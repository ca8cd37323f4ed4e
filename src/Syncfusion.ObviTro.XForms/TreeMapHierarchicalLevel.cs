using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Specifies the levels to group the data based on property path type as Hierarchical.
    /// </summary>
    public class TreeMapHierarchicalLevel : TreeMapLevel
    {
        /// <summary>
        /// Defines the properties to identify the hierarchical level properties are changed after it is rendered in the view.
        /// </summary>
        internal object NativeObject { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapHierarchicalLevel"/> class.
        /// </summary>
        public TreeMapHierarchicalLevel()
        {
            // Each level gets its own list, so change records are never shared. Unlike
            // TreeMapFlatLevel, this constructor does not call
            // ThemeElement.InitializeThemeResources.
            PropertiesChanged = new List<string>();
            // This seed leaves the list non-empty from the start, so a level whose properties were
            // never set still holds one entry.
            PropertiesChanged.Add("Initialized");
        }

        #endregion

        #region Dependency Properties

        #region ChildPath

        /// <summary>
        /// Identifies the <see cref="ChildPath"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildPathProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, string>(p => p.ChildPath, "", BindingMode.Default, null, OnChildPathChanged);

        /// <summary>
        /// Executes when <see cref="ChildPath"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildPath before changed.</param>
        /// <param name="newValue">Represents changed ChildPath value.</param>
        static void OnChildPathChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildPathProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the property path of the children of a group.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildPath"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildPath = "Continent";
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public string ChildPath
        {
            // The default is the empty string, not null. No validator is passed to Create, so null
            // or any other path is stored unchanged.
            get { return (string)GetValue(ChildPathProperty); }
            // Assigning the current value again raises no change callback, so "ChildPath" is only
            // forwarded when the path really differs.
            set { SetValue(ChildPathProperty, value); }
        }

        #endregion

        #region HeaderPath

        /// <summary>
        /// Identifies the <see cref="HeaderPath"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderPathProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, string>(p => p.HeaderPath, "", BindingMode.Default, null, OnHeaderPathChanged);

        /// <summary>
        /// Executes when <see cref="HeaderPath"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents HeaderPath before changed.</param>
        /// <param name="newValue">Represents changed HeaderPath value.</param>
        static void OnHeaderPathChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.HeaderPathProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the property path of the header text that is rendered at the top of the group.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="HeaderPath"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.HeaderPath = "Continent";
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public string HeaderPath
        {
            // The default is the empty string. Like ChildPath, any string including null is
            // accepted without checking.
            get { return (string)GetValue(HeaderPathProperty); }
            // Each real change forwards "HeaderPath" to OnTreeMapLevelPropertyChanged; an equal
            // value forwards nothing.
            set { SetValue(HeaderPathProperty, value); }
        }

        #endregion

        #region ChildGap

        /// <summary>
        /// Identifies the <see cref="ChildGap"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildGapProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, double>(p => p.ChildGap, 4d, BindingMode.Default, null, OnChildGapChanged);

        /// <summary>
        /// Executes when <see cref="ChildGap"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildGap before changed.</param>
        /// <param name="newValue">Represents changed ChildGap value.</param>
        static void OnChildGapChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildGapProperty.PropertyName);
        }
        /// <summary>
        /// Gets or sets the space value between child groups in the tree map.
        /// </summary>        
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildGap"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildGap = 2.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double ChildGap
        {
            // The default is 4. No validateValue or coerceValue is passed to Create, so zero,
            // negative or NaN gaps are kept as given.
            get { return (double)GetValue(ChildGapProperty); }
            // Each real change forwards "ChildGap"; writing 4 over the default 4 forwards nothing.
            set { SetValue(ChildGapProperty, value); }
        }

        #endregion

        #region ChildBorderColor

        /// <summary>
        /// Identifies the <see cref="ChildBorderColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildBorderColorProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, Color>(p => p.ChildBorderColor, Color.Gray, BindingMode.Default, null, OnChildBorderColorChanged);

        /// <summary>
        /// Executes when <see cref="ChildBorderColor"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildBorderColor before changed.</param>
        /// <param name="newValue">Represents changed ChildBorderColor value.</param>
        static void OnChildBorderColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> that is applied to border around a child group in the tree map.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildBorderColor"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildBorderColor = Color.FromHex("#646464");
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public Color ChildBorderColor
        {
            // The default is Gray. Color compares by value, so an equal colour built from the same
            // components counts as no change.
            get { return (Color)GetValue(ChildBorderColorProperty); }
            // Each real change forwards "ChildBorderColor" to OnTreeMapLevelPropertyChanged.
            set { SetValue(ChildBorderColorProperty, value); }
        }

        #endregion

        #region ChildBackground

        /// <summary>
        /// Identifies the <see cref="ChildBackground"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildBackgroundProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, Color>(p => p.ChildBackground, Color.Transparent, BindingMode.Default, null, OnChildBackgroundChanged);

        /// <summary>
        /// Executes when <see cref="ChildBackground"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildBackground before changed.</param>
        /// <param name="newValue">Represents changed ChildBackground value.</param>
        static void OnChildBackgroundChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> that is used to fills the background area of the child group. 
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildBackground"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildBackground = Color.FromHex("#C2C2C2");
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public Color ChildBackground
        {
            // The default is Transparent, so a child group's background stays unfilled until a
            // colour is set.
            get { return (Color)GetValue(ChildBackgroundProperty); }
            // Each real change forwards "ChildBackground"; an equal colour forwards nothing.
            set { SetValue(ChildBackgroundProperty, value); }
        }

        #endregion

        #region ChildPadding

        /// <summary>
        /// Identifies the <see cref="ChildPadding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildPaddingProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, double>(p => p.ChildPadding, 4d, BindingMode.Default, null, OnChildPaddingChanged);

        /// <summary>
        /// Executes when <see cref="ChildPadding"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildPadding before changed.</param>
        /// <param name="newValue">Represents changed ChildPadding value.</param>
        static void OnChildPaddingChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildPaddingProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the space value inside the child groups.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildPadding"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildPadding = 4.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double ChildPadding
        {
            // The default is 4, the same as ChildGap. No range check is made, so the value is
            // stored exactly as given.
            get { return (double)GetValue(ChildPaddingProperty); }
            // Each real change forwards "ChildPadding" to OnTreeMapLevelPropertyChanged.
            set { SetValue(ChildPaddingProperty, value); }
        }

        #endregion

        #region ChildBorderThickness

        /// <summary>
        /// Identifies the <see cref="ChildBorderThickness"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildBorderThicknessProperty =
                                        BindableProperty.Create<TreeMapHierarchicalLevel, double>(p => p.ChildBorderThickness, 1d, BindingMode.Default, null, OnChildBorderThicknessChanged);

        /// <summary>
        /// Executes when <see cref="ChildBorderThickness"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapHierarchicalLevel view instance.</param>
        /// <param name="oldValue">Represents ChildBorderThickness before changed.</param>
        /// <param name="newValue">Represents changed ChildBorderThickness value.</param>
        static void OnChildBorderThicknessChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapHierarchicalLevel).OnTreeMapLevelPropertyChanged(TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the thickness value of a border that is applied around the child groups.
        /// </summary>    
        /// <example>
        /// This example demonstrates how to set the <see cref="ChildBorderThickness"/>.
        /// <code>
        /// TreeMap treeMap = new TreeMap();
        /// TreeMapHierarchicalLevel treeMapLevel1 = new TreeMapHierarchicalLevel();
        /// treeMapLevel1.ChildBorderThickness = 1.0;
        /// treeMap.Levels.Add(treeMapFlatLevel1);
        /// </code>
        /// return treeMap;
        /// </example>
        public double ChildBorderThickness
        {
            // The default is 1. Zero or negative thickness is accepted, because Create is given no
            // validator.
            get { return (double)GetValue(ChildBorderThicknessProperty); }
            // Each real change forwards "ChildBorderThickness"; an equal value forwards nothing.
            set { SetValue(ChildBorderThicknessProperty, value); }
        }
        #endregion
        #endregion

    }
}

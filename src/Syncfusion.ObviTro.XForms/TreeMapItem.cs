using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Describes the properties to define the item for defining the item source when GroupPathType is flat.
    /// </summary>
    /// <example>
    /// This example demonstrates how to define the item source for TreeMapFlatLevel.
    /// <code>
    /// TreeMap treeMap = new TreeMap();
    /// TreeMapFlatLevel treeMapLevel1 = new TreeMapFlatLevel();
    /// treeMapLevel1.GroupPath = "ContinentName";
    /// treeMap.Levels.Add(treeMapFlatLevel1);
    /// treeMap.ItemsSource = this.SalesDetails;
    /// treeMap.WeightValuePath = "Sales/Max";
    /// treeMap.ColorValuePath = "Growth";
    /// 
    /// private IList<TreeMapItem> SalesDetails;
    /// 
    /// SalesDetails = new ObservableCollection<TreeMapItem>();
    /// TreeMapItem continent1 = new TreeMapItem();
    /// continent1.Data = new CdWorldSales { ContinentName = "Asia" };
    /// SalesDetails.Add(continent1);
    /// 
    /// continent2.Data = new CdWorldSales { ContinentName = "Africa" };
    /// SalesDetails.Add(continent2);
    /// 
    /// continent3.Data = new CdWorldSales { ContinentName = "Europe" };
    /// SalesDetails.Add(continent3);
    /// 
    /// public class CdWorldSales
    /// {
    ///         public string ContinentName
    ///         {
    ///             get;
    ///             set;
    ///         }
    ///         public ObservableCollection<CdArea> Countries
    ///         {
    ///             get;
    ///             set;
    ///         }
    ///     }
    /// 
    /// public class CdArea
    /// {
    ///        public string Country
    ///        {
    ///            get;
    ///            set;
    ///        }
    ///       
    ///        public ObservableCollection<CdSales> NationSales
    ///        {
    ///            get;
    ///            set;
    ///        }
    ///    }
    /// 
    /// public class CdSales
    /// {
    ///        public int Max
    ///        {
    ///            get;
    ///            set;
    ///        }
    ///       
    ///        public int Min
    ///        {
    ///            get;
    ///            set;
    ///        }
    ///    }
    ///    
    /// </code>
    /// return treeMap;
    /// </example>
    public class TreeMapItem : BindableObject
    {
        internal IEnumerable SubItemsList;
        /// <summary>
        /// This list holds the names of changed properties in the order they changed, duplicates
        /// included. Names are only appended while it is non-empty.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapItem" /> class.
        /// </summary>
        public TreeMapItem()
        {
            // This runs before PropertiesChanged exists. Label already defaults to "", and an
            // equal value raises no callback, so OnTreeMapItemPropertyChanged is not reached here.
            // Any value that differed would reach it while the list is still null and throw. Keep
            // changing assignments below the list's creation.
            Label = string.Empty;
            PropertiesChanged = new List<string>();
            // This seed makes Count greater than 0, which turns on recording in
            // OnTreeMapItemPropertyChanged.
            PropertiesChanged.Add("Initialized");
            // This gives each item its own collection instead of the one instance created once as
            // ChildItemsProperty's default and shared by every item. Because the reference differs
            // from that default, OnSubItemsChanged fires and records "ChildItems", so a new item
            // starts with ["Initialized", "ChildItems"].
            ChildItems = new ObservableCollection<TreeMapItem>();
        }

        /// <summary>
        /// Defines the properties to identify when the item properties are changed after it is rendered in the view.
        /// </summary>    
        internal object NativeObject { get; set; }

        /// <summary>
        /// Listeners are notified first, then the name is recorded. Recording is skipped once the
        /// list is empty, until it is seeded again. Each change appends, so setting Weight twice
        /// adds "Weight" twice.
        /// </summary>
        void OnTreeMapItemPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (this.PropertiesChanged.Count > 0)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }

        #region Dependency Properties

        #region Weight

        /// <summary>
        /// Identifies the <see cref="Weight"/> bindable property.
        /// </summary>
        public static readonly BindableProperty WeightProperty =
                                        BindableProperty.Create<TreeMapItem, double>(p => p.Weight, 0, BindingMode.Default, propertyChanged: OnWeightChanged);

        /// <summary>
        /// Executes when <see cref="Weight"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents Weight before changed.</param>
        /// <param name="newValue">Represents changed Weight value.</param>
        static void OnWeightChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.WeightProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the weight for each item in flat.
        /// </summary>            
        /// <example>
        /// This example demonstrates how to set the <see cref="Weight"/> property for TreeMapItem.
        /// <code>
        /// TreeMapItem continent = new TreeMapItem();
        /// continent.Weight = 200;
        /// continent.ColorWeight = 100;
        /// continent.Label = "Label1";
        /// data.Add(continent);
        /// </code>
        /// return treeMap;
        /// </example>
        public double Weight
        {
            // The default is 0. No validator is passed to Create, so negative or NaN weights are
            // stored as given.
            get { return (double)GetValue(WeightProperty); }
            set { SetValue(WeightProperty, value); }
        }

        #endregion

        #region ColorWeight

        /// <summary>
        /// Identifies the <see cref="ColorWeight"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColorWeightProperty =
                                        BindableProperty.Create<TreeMapItem, double>(p => p.ColorWeight, 0, BindingMode.Default, propertyChanged: OnColorWeightChanged);

        /// <summary>
        /// Executes when <see cref="ColorWeight"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents ColorWeight before changed.</param>
        /// <param name="newValue">Represents changed ColorWeight value.</param>
        static void OnColorWeightChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.ColorWeightProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the color weight for each item in flat.
        /// </summary>            
        /// <example>
        /// This example demonstrates how to set the <see cref="ColorWeight"/> property for TreeMapItem.
        /// <code>
        /// TreeMapItem continent = new TreeMapItem();
        /// continent.Weight = 200;
        /// continent.ColorWeight = 100;
        /// continent.Label = "Label1";
        /// data.Add(continent);
        /// </code>
        /// return treeMap;
        /// </example>
        public double ColorWeight
        {
            // The default is 0. Like Weight, this is kept apart from it and is not range-checked.
            get { return (double)GetValue(ColorWeightProperty); }
            set { SetValue(ColorWeightProperty, value); }
        }

        #endregion

        #region ChildItems

        /// <summary>
        /// Identifies the <see cref="ChildItems"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildItemsProperty =
                                        BindableProperty.Create<TreeMapItem, ObservableCollection<TreeMapItem>>(p => p.ChildItems, new ObservableCollection<TreeMapItem>(), BindingMode.Default, propertyChanged: OnSubItemsChanged);

        /// <summary>
        /// Executes when <see cref="ChildItems"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents ChildItems before changed.</param>
        /// <param name="newValue">Represents changed ChildItems value.</param>
        static void OnSubItemsChanged(BindableObject bindable, ObservableCollection<TreeMapItem> oldValue, ObservableCollection<TreeMapItem> newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.ChildItemsProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the collection of TreeMapItem.
        /// </summary>
        /// <example>
        /// This example demonstrates how to return treemap with sub item property of TreeMapItem.
        /// <code>
        /// TreeMapItem item = new TreeMapItem();
        /// TreeMapItem item1 = new TreeMapItem();
        /// item1.Label = "USA";
        /// TreeMapItem item2 = new TreeMapItem();
        /// item2.Label = "UK";
        /// item.ChildItems = new ObservableCollection<TreeMapItem>() { item1, item2 };
        /// data.Add(item);
        /// </code>
        /// return treeMap;
        /// </example>
        public ObservableCollection<TreeMapItem> ChildItems
        {
            // Only replacing the whole collection raises OnSubItemsChanged. Adding or removing
            // items inside it records nothing. Null is accepted, which OnBindingContextChanged
            // guards against.
            get { return (ObservableCollection<TreeMapItem>)GetValue(ChildItemsProperty); }
            set { SetValue(ChildItemsProperty, value); }
        }

        #endregion
        #region Header

        /// <summary>
        /// Identifies the <see cref="Header"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderProperty =
                                        BindableProperty.Create<TreeMapItem, string>(p => p.Header, "", BindingMode.Default, propertyChanged: OnHeaderChanged);

        /// <summary>
        /// Executes when <see cref="Header"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents Header before changed.</param>
        /// <param name="newValue">Represents changed Header value.</param>
        static void OnHeaderChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.HeaderProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the header text for each parent in hierarchical.
        /// </summary>
        /// <example>
        /// This example demonstrates how to set the <see cref="Header"/> property for TreeMapItem.
        /// <code>
        /// TreeMapItem continent1 = new TreeMapItem();
        /// continent1.Header = "Asia";
        /// continent1.ChildItems = new ObservableCollection<TreeMapItem>() { item1, item2 };
        /// data.Add(continent1);
        /// </code>
        /// return treeMap;
        /// </example>
        public string Header
        {
            // The default is the empty string. Each real change records "Header".
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        #endregion
        #region Data

        /// <summary>
        /// Identifies the <see cref="Data"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DataProperty =
                                        BindableProperty.Create<TreeMapItem, object>(p => p.Data, null, BindingMode.Default, propertyChanged: OnDataChanged);

        /// <summary>
        /// Executes when <see cref="Data"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents Data before changed.</param>
        /// <param name="newValue">Represents changed Data value.</param>
        static void OnDataChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.DataProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the object that is bound for the data point.
        /// </summary>
        /// <example>
        /// This example demonstrates how to set the <see cref="Data"/> property for TreeMapItem.
        /// <code>
        /// TreeMapItem continent = new TreeMapItem();
        /// continent.Data = new CdWorldSales { ContinentName = "Asia" };
        /// data.Add(continent);
        /// </code>
        /// return treeMap;
        /// </example>
        public object Data
        {
            // The default is null. Only assigning a different object records "Data"; changes made
            // inside the assigned object are not observed here.
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
        #endregion
        #region Label

        /// <summary>
        /// Identifies the <see cref="Label"/> bindable property.
        /// </summary>
        public static readonly BindableProperty LabelProperty =
                                        BindableProperty.Create<TreeMapItem, string>(p => p.Label, "", BindingMode.Default, propertyChanged: OnLabelChanged);

        /// <summary>
        /// Executes when <see cref="Label"/> is changed.
        /// </summary>
        /// <param name="bindable">Represents TreeMapItem view instance.</param>
        /// <param name="oldValue">Represents Label before changed.</param>
        /// <param name="newValue">Represents changed Label value.</param>
        static void OnLabelChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as TreeMapItem).OnTreeMapItemPropertyChanged(TreeMapItem.LabelProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value that indicates the label content.
        /// </summary>
        /// <example>
        /// This example demonstrates how to display the label in tree map.
        /// <code>
        /// TreeMapItem data = new TreeMapItem();
        /// data.Weight = 200;
        /// data.ColorWeight = 100;
        /// data.Label = "Label1";
        /// TreeMap treeMap = new TreeMap();
        /// treeMap.itemSource = data;
        /// </code>
        /// return treeMap;
        /// </example>
        public string Label
        {
            // The default is the empty string, the same value the constructor assigns.
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
        #endregion

        #endregion

        #region  Internal Methods

        /// <summary>
        /// TreeMapItem is a BindableObject, not an Element, so child items do not inherit a binding
        /// context on their own. This override pushes it down one level, and each child's override
        /// carries it further down. Children added later keep their own context until the next
        /// change here.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            // The ChildItems setter accepts null.
            if (ChildItems != null)
            {
                foreach (var item in ChildItems)
                {
                    item.BindingContext = base.BindingContext;
                }
            }
            // The base call comes last, so every child already has the new context when this
            // item's BindingContextChanged event is raised.
            base.OnBindingContextChanged();
        }


        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using System.Linq.Expressions;
namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class for PaletteColorMapping of the <see cref="Syncfusion.ObviTro.XForms"/>.
    /// </summary>
    /// <example>
    /// # [XAML](#tab/tabid-1)
    /// <![CDATA[
    ///            <ContentPage  xmlns:obvitro="clr-namespace:Syncfusion.ObviTro.XForms;assembly=Syncfusion.ObviTro.XForms">
    ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
    ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
    ///             <obvitro:ObviTro.ColorMappings>
    ///                 <obvitro:PaletteColorMapping>
    ///                      <obvitro:PaletteColorMapping.Colors>
    ///					          <x:Array Type="{x:Type Color}">
    ///						              <Color>#778899</Color>
    ///						              <Color>#BC8F8F</Color>
    ///						              <Color>#C0C0C0</Color>
    ///						              <Color>#C71585</Color>
    ///						              <Color>#CD5C5C</Color>
    ///					          </x:Array>
    ///                       </obvitro:PaletteColorMapping.Colors>
    ///                   </obvitro:PaletteColorMapping>
    ///                   </obvitro:ObviTro.ColorMappings>
    ///           </obvitro:ObviTro>
    ///           </ContentPage>
    ///   ]]>
    ///   </code>
    /// 
    ///  #[C#](#tab/tabid-2)
    /// <![CDATA[
    ///     using Syncfusion.ObviTro.XForms;
	///     using Xamarin.Forms;
    ///     public partial class MainPage : ContentPage
    ///     {
    ///         ObviTro treemap;
    ///         public MainPage()
    ///         {
    ///             treemap = new ObviTro();
    ///             treemap.LeafItemsPath = "SubItems";
    ///             treemap.LeafItemPath = "Countries";
	///             treemap.WeightValuePath="GdpYear2011";
    ///             treemap.ColorValuePath="Unemploy_res";
    ///             treemap.ItemsSource = new TreeMapDataModel().Countries;
    ///             treemap.ColorMappings= = new PaletteColorMapping() {
    ///                 Colors=new ObservableCollection<Color>()
    ///                 {
    ///                    Color.FromHex("#778899"),Color.FromHex("#BC8F8F"),Color.FromHex("#C0C0C0"),
    ///                     Color.FromHex("#C71585"),Color.FromHex("#CD5C5C")
    ///                 }};
    ///             Content = treemap;
    ///         }
    ///     }
    ///   ]]>
    ///   <seealso cref="PaletteColorMapping"/>
    /// </example>
    public class PaletteColorMapping : ColorMapping
    {
#pragma warning disable
        /// <summary>
        /// Ordered log of changed property names. It starts empty and each changed property name is
        /// appended.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
#pragma warning restore
        /// <summary>
        /// Initializes a new instance of the <see cref="PaletteColorMapping"/> class.
        /// </summary>
        public PaletteColorMapping()
        {
            this.PropertiesChanged = new List<string>();
            // The ColorsProperty default is one collection shared by every instance that never
            // sets Colors, so each mapping gets its own here. This fires OnColorsChanged, which
            // needs PropertiesChanged to exist already; the list is cleared afterwards, so "Colors"
            // is not recorded.
            Colors = new ObservableCollection<Color>();
            this.PropertiesChanged.Clear();
        }
#pragma warning disable
        internal object NativeObject { get; set; }
#pragma warning restore
        private void OnPaletteColorMappingPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (this.PropertiesChanged != null)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }


        /// <summary>
        /// Identifies the <see cref="Colors"/> bindable property. 
        /// </summary>
        public static readonly BindableProperty ColorsProperty = BindableProperty.Create<PaletteColorMapping, ObservableCollection<Color>>(
           p => p.Colors,
            defaultValue: new ObservableCollection<Color>(),
           defaultBindingMode: BindingMode.Default, 
           validateValue: null, 
           propertyChanged: OnColorsChanged);

        /// <summary>
        /// Runs only when the Colors collection is replaced, not when colours are added to or
        /// removed from it.
        /// </summary>
        private static void OnColorsChanged(BindableObject bindable, ObservableCollection<Color> oldValue, ObservableCollection<Color> newValue)
        {
            
            (bindable as PaletteColorMapping).OnPaletteColorMappingPropertyChanged(PaletteColorMapping.ColorsProperty.PropertyName);
        }


        /// <summary>
        /// Gets or sets the Colors property of the PaletteColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts ObservableCollection of <c>Color</c> value.
        /// The default value is '<c>ObservableCollection<Color></c>'.
        /// </value>
        /// /// <remarks>
        /// By default, the value of the <see cref="Colors"/> property will be '<c>ObservableCollection<Color></c>'.
        /// </remarks>
        /// <example>
        /// # [XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:PaletteColorMapping>
        ///                      <obvitro:PaletteColorMapping.Colors>
        ///					          <x:Array Type="{x:Type Color}">
        ///						              <Color>#778899</Color>
        ///						              <Color>#BC8F8F</Color>
        ///						              <Color>#C0C0C0</Color>
        ///						              <Color>#C71585</Color>
        ///						              <Color>#CD5C5C</Color>
        ///					          </x:Array>
        ///                       </obvitro:PaletteColorMapping.Colors>
        ///                   </obvitro:PaletteColorMapping>
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  # [C#](#tab/tabid-4)
        /// <![CDATA[
        ///     using Syncfusion.ObviTro.XForms;
        ///     using Xamarin.Forms;
        ///     public partial class MainPage : ContentPage
        ///     {
        ///         ObviTro treemap;
        ///         public MainPage()
        ///         {
        ///             treemap = new ObviTro();
        ///             treemap.LeafItemsPath = "SubItems";
        ///             treemap.LeafItemPath = "Countries";
        ///             treemap.WeightValuePath="GdpYear2011";
        ///             treemap.ColorValuePath="Unemploy_res";
        ///             treemap.ItemsSource = new TreeMapDataModel().Countries;
        ///             treemap.ColorMappings= = new PaletteColorMapping() {
        ///                 Colors=new ObservableCollection<Color>()
        ///                 {
        ///                    Color.FromHex("#778899"),Color.FromHex("#BC8F8F"),Color.FromHex("#C0C0C0"),
        ///                     Color.FromHex("#C71585"),Color.FromHex("#CD5C5C")
        ///                 }};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   ]]>
        ///   </code>
        /// <seealso cref="PaletteColorMapping"/>
        /// </example>
        public ObservableCollection<Color> Colors
        {
            get { return (ObservableCollection<Color>) GetValue(ColorsProperty); }
            set { SetValue(ColorsProperty,value); }
        }


      


    }

    /// <summary>
    /// List kept in ascending CompareTo order. BinarySearch only gives correct results on a sorted
    /// list, so each insert below uses the position it returns.
    /// </summary>
    internal class BinaryList : List<IComparable>
    {

        /// <summary>
        /// Add the item value to stack if item not present.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int AddIfUnique(IComparable item)
        {
            int binarySearchResult = -1;

            if (item != null)
            {
                // A negative result is the bitwise complement of the insertion index. Searching
                // [1, 3, 5] for 4 returns ~2 = -3, and -(-3) - 1 = 2 puts 4 between 3 and 5.
                binarySearchResult = BinarySearch(item);
                if (binarySearchResult < 0)
                {
                    Insert(-binarySearchResult - 1, item);
                }
            }

            // Returns the negative search result when the item is inserted, the existing index
            // when it is a duplicate (nothing is added), or -1 for null. -1 is also what an insert
            // at index 0 returns.
            return binarySearchResult;
        }

        /// <summary>
        /// To find the unique key.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IsUniqueKey(IComparable item)
        {
            var binarySearchResult = -1;

            if (item != null)
            {
                binarySearchResult = BinarySearch(item);
                // An absent key and a null item both give -1; a present key gives its index.
                if (binarySearchResult < 0)
                    return -1;
            }

            return binarySearchResult;
        }

        /// <summary>
        /// Adds a key and its corresponding value to stack.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int AddKeyValue(IComparable item)
        {
            var binarySearchResult = -1;

            if (item != null)
            {
                binarySearchResult = BinarySearch(item);
                if (binarySearchResult < 0)
                {
                    binarySearchResult = -binarySearchResult - 1;
                    Insert(binarySearchResult, item);
                }
                else
                {
                    // Every element and the item are cast to KeysCalculationValues, so a list
                    // holding any other IComparable throws InvalidCastException here. Matching
                    // uses Equals, while BinarySearch matched on CompareTo.
                    var items = this.Where(key => ((KeysCalculationValues)key).Equals((KeysCalculationValues)item)).ToList();
                    if (items.Any())
                        binarySearchResult = IndexOf(items.Last()) + 1;
                    Insert(binarySearchResult, item);
                }
            }

            // Unlike AddIfUnique, this returns the index where the item was inserted, or -1 for
            // null.
            return binarySearchResult;
        }
    }
}

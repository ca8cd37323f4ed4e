using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class for RangeColorMapping for the <see cref="Syncfusion.ObviTro.XForms"/>.
    /// </summary>
    /// <example>
    /// # [Xaml](#tab/tabid-1)
    /// <![CDATA[
    ///            <ContentPage  xmlns:obvitro="clr-namespace:Syncfusion.ObviTro.XForms;assembly=Syncfusion.ObviTro.XForms">
    ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
    ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
    ///             <obvitro:ObviTro.ColorMappings>
    ///                 <obvitro:RangeColorMapping>
    ///                      <obvitro:RangeColorMapping.Ranges>
    ///                           <obvitro:Range Color="#793F49" From="0" To="2"/>
    ///                           <obvitro:Range Color="#BE4754" From="2" To="4.5"/>
    ///                           <obvitro:Range Color="#E35665" From="4.6" To="12"/>
    ///                       </obvitro:RangeColorMapping.Ranges>
    ///                   </obvitro:RangeColorMapping>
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
    ///             treemap.ColorMappings= new ObservableCollection<ColorMapping>() { new RangeColorMapping() {
    ///             Ranges = new ObservableCollection<Range>()
    ///             {
    ///                 new Range(){Color=Color.FromHex("#793F49"), To=2.0},
    ///                 new Range(){Color=Color.FromHex("#BE4754"), From=2.0, To=4.5},
    ////                 new Range(){Color=Color.FromHex("#E35665"), From=4.5}
    ///             }}};
    ///             Content = treemap;
    ///         }
    ///     }
    ///   ]]>
    ///   <seealso cref="RangeColorMapping"/>
    /// </example>
    public class RangeColorMapping : ColorMapping
    {
#pragma warning disable
        /// <summary>
        /// Holds an "Initialized" entry after construction, so OnRangeColorMappingPropertyChanged
        /// records changes from then on.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
#pragma warning restore
        /// <summary>
        /// Initializes a new instance of the <see cref="RangeColorMapping"/> class.
        /// </summary>
        public RangeColorMapping()
        {
            this.PropertiesChanged=new List<string>();
            // The RangesProperty default is a single collection created once and shared by every
            // instance that never sets Ranges, so each mapping gets its own here. This assignment
            // fires OnRangesChanged, so PropertiesChanged must already exist or the handler would
            // throw on a null list. Because that list is still empty, "Ranges" is not recorded.
            this.Ranges=new ObservableCollection<Range>();
            // The seed entry comes after, so later changes are recorded past the Count > 0 check.
            this.PropertiesChanged.Add("Initialized");
        }

#pragma warning disable
        internal object NativeObject { get; set; }
#pragma warning restore
        private void OnRangeColorMappingPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (this.PropertiesChanged.Count > 0)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Identifies the <see cref="Ranges"/> bindable property. 
        /// </summary>
        public static readonly BindableProperty RangesProperty = BindableProperty.Create<RangeColorMapping, ObservableCollection<Range>>(
            p => p.Ranges,
            defaultValue: new ObservableCollection<Range>(),
            defaultBindingMode: BindingMode.Default, 
            validateValue: null, 
            propertyChanged: OnRangesChanged);

        /// <summary>
        /// Runs only when the Ranges collection itself is replaced; adding or removing Range items
        /// inside it does not come through here.
        /// </summary>
        private static void OnRangesChanged(BindableObject bindable, ObservableCollection<Range> oldValue, ObservableCollection<Range> newValue)
        {

            (bindable as RangeColorMapping).OnRangeColorMappingPropertyChanged(RangeColorMapping.RangesProperty.PropertyName);
        }


        /// <summary>
        /// Gets or sets the Ranges property of the RangeColorMapping  class.
        /// </summary>
        /// <value>
        /// It accepts ObservableCollection of  <see cref="Range"/>.
        /// </value>
        /// <example>
        /// 
        /// # [XMAL](#tab/tabid-3)
        /// <![CDATA[ 
        ///      <obvitro:ObviTro.ColorMappings>
        ///          <obvitro:RangeColorMapping>
        ///               <obvitro:RangeColorMapping.Ranges>
        ///                   <obvitro:Range Color="#793F49" From="0" To="2"/>
        ///                   <obvitro:Range Color="#BE4754" From="2" To="4.5"/>
        ///                   <obvitro:Range Color="#E35665" From="4.6" To="12"/>
        ///               </obvitro:RangeColorMapping.Ranges>
        ///           </obvitro:RangeColorMapping>
        ///           </obvitro:ObviTro.ColorMappings>
        ///   ]]>
        ///   </code>
        /// #[C#](#tab/tabid-4)
        /// <![CDATA[
        ///        treemap.ColorMappings= new ObservableCollection<ColorMapping>() { new RangeColorMapping() {
        ///             Ranges = new ObservableCollection<Range>()
        ///             {
        ///                 new Range(){Color=Color.FromHex("#793F49"), To=2.0},
        ///                 new Range(){Color=Color.FromHex("#BE4754"), From=2.0, To=4.5},
        ///                 new Range(){Color=Color.FromHex("#E35665"), From=4.5}
        ///             }}}
        ///   ]]>
        ///   </code>
        /// <seealso cref="RangeColorMapping"/>
        /// </example>

        public ObservableCollection<Range> Ranges
        {
            get { return (ObservableCollection<Range>)GetValue(RangesProperty); }
            set { SetValue(RangesProperty, value); }
        }

        /// <summary>
        /// Method to implement when binding context was changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            // Ranges can be assigned null, so it is checked before iterating.
            if (this.Ranges != null)
            {
                foreach (var range in this.Ranges)
                {
                    // Range objects sit in a collection rather than the visual tree, so they
                    // inherit no binding context. Each one gets this mapping's context so that
                    // bindings on From, To, Color and LegendLabel resolve. Ranges added later
                    // receive it only when the context changes again.
                    range.BindingContext = this.BindingContext;
                }
            }
            // The ranges are updated before the base call raises BindingContextChanged, so
            // handlers of that event already see them holding the new context.
            base.OnBindingContextChanged();
        }
    }
}

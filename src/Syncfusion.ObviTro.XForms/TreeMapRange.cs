using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Xamarin.Forms;
using System.Collections.ObjectModel;
namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class for Range of the <see cref="Syncfusion.ObviTro.XForms"/>.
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
    /// 
    public class Range : BindableObject
    {
#pragma warning disable
        /// <summary>
        /// Ordered log of the names of properties changed on this range. A name appears once per
        /// change, so a property set twice to different values is listed twice.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
#pragma warning restore

        /// <summary>
        /// Initializes a new instance of the <see cref="Range"/> class.
        /// </summary>
        public Range()
        {
            this.PropertiesChanged = new List<string>();
            // This seed makes the Count > 0 check in OnRangeBrushPropertyChanged pass, so every
            // change after construction is logged. The mapping classes leave their lists empty at
            // construction, so they log nothing until some entry exists.
            this.PropertiesChanged.Add("Initialized");
        }

#pragma warning disable
        internal object NativeObject { get; set; }
#pragma warning restore
        /// <summary>
        /// Shared handler for every property of this range. It raises the standard PropertyChanged
        /// notification first, then records the name.
        /// </summary>
        private void OnRangeBrushPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            // Only a list that already holds an entry is extended. If the list is cleared, it
            // stays empty and later changes go unrecorded.
            if (this.PropertiesChanged.Count > 0)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }


        /// <summary>
        /// Identifies the <see cref="From"/> bindable property. 
        /// </summary>
        public static readonly BindableProperty FromProperty = BindableProperty.Create<Range, double>(
            p => p.From,
            defaultValue: double.NaN,
            defaultBindingMode: BindingMode.Default, validateValue: null, 
            propertyChanged: OnFromChanged);

        /// <summary>
        /// From is registered with Range as its declaring type, so the cast is expected to yield a
        /// Range; any other object would give a null reference here. Xamarin.Forms calls this only
        /// when the stored value actually changes, so reassigning the same value logs nothing.
        /// </summary>
        private static void OnFromChanged(BindableObject bindable, double oldValue, double newValue)
        {

            (bindable as Range).OnRangeBrushPropertyChanged(Range.FromProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the <see cref="From"/> propety of the Range class.
        /// </summary>
        /// <value>
        /// It accepts the double value.
        /// </value>
        /// <example>
        /// # [XMAL](#tab/tabid-3)
        /// <![CDATA[
        ///        <obvitro:RangeColorMapping.Ranges>
        ///             <obvitro:Range Color="#793F49" From="0" To="2"/>
        ///             <obvitro:Range Color="#BE4754" From="2" To="4.5"/>
        ///             <obvitro:Range Color="#E35665" From="4.6" To="12"/>
        ///       </obvitro:RangeColorMapping.Ranges>
        ///   ]]>
        ///   </code>
        ///  # [C#](#tab/tabid-4)
        /// <![CDATA[
        ///       treemap.ColorMappings= new ObservableCollection<ColorMapping>() { new RangeColorMapping() {
        ///             Ranges = new ObservableCollection<Range>()
        ///             {
        ///                 new Range(){Color=Color.FromHex("#793F49"), To=2.0},
        ///                 new Range(){Color=Color.FromHex("#BE4754"), From=2.0, To=4.5},
        ///                 new Range(){Color=Color.FromHex("#E35665"), From=4.5}
        ///             }}};
        ///   ]]>
        ///   </code>
        /// </example>
        public double From
        {
            // From and To default to double.NaN rather than 0, so an unset bound can be told apart
            // from an explicit 0. Test for it with double.IsNaN, because NaN compares false with
            // every number, itself included. In the sample, the first range sets only To = 2.0 and
            // the last sets only From = 4.5.
            get { return (double)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="To"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ToProperty = BindableProperty.Create<Range, double>(
       p => p.To,
       defaultValue: double.NaN,
       defaultBindingMode: BindingMode.Default, validateValue: null, 
       propertyChanged:  OnToChanged);

        private static void OnToChanged(BindableObject bindable, double oldValue, double newValue)
        {

            (bindable as Range).OnRangeBrushPropertyChanged(Range.ToProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the To property of the Range class.
        /// </summary>
        /// <value>
        /// It accepts the double value.
        /// </value>
        /// <example>
        /// # [XMAL](#tab/tabid-3)
        /// <![CDATA[
        ///       <obvitro:RangeColorMapping.Ranges>
        ///            <obvitro:Range Color="#793F49" From="0" To="2"/>
        ///            <obvitro:Range Color="#BE4754" From="2" To="4.5"/>
        ///            <obvitro:Range Color="#E35665" From="4.6" To="12"/>
        ///      </obvitro:RangeColorMapping.Ranges>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
        /// <![CDATA[
        ///       treemap.ColorMappings= new ObservableCollection<ColorMapping>() { new RangeColorMapping() {
        ///             Ranges = new ObservableCollection<Range>()
        ///             {
        ///                 new Range(){Color=Color.FromHex("#793F49"), To=2.0},
        ///                 new Range(){Color=Color.FromHex("#BE4754"), From=2.0, To=4.5},
        ///                 new Range(){Color=Color.FromHex("#E35665"), From=4.5}
        ///             }}};
        ///   ]]>
        ///   </code>
        /// </example>
        public double To
        {
            // Shares the NaN default with From, so a range that sets only From keeps To as NaN.
            get { return (double)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="LegendLabel"/> bindable property.
        /// </summary>
        public static readonly BindableProperty LegendLabelProperty = BindableProperty.Create<Range, string>(
        p => p.LegendLabel,
        defaultValue: string.Empty,
        defaultBindingMode: BindingMode.Default, validateValue: null, 
        propertyChanged: OnLegendLabelChanged);

        /// <summary>
        /// Same pattern as the From callback: the property name is raised, then logged if the list
        /// is non-empty.
        /// </summary>
        private static void OnLegendLabelChanged(BindableObject bindable, string oldValue, string newValue)
        {

            (bindable as Range).OnRangeBrushPropertyChanged(Range.LegendLabelProperty.PropertyName);

        }

        /// <summary>
        /// Gets or sets the Legend Label property of the Range class.
        /// </summary>
        /// <value>
        /// It accepts string value.
        /// </value>
        public string LegendLabel
        {
            get { return (string)GetValue(LegendLabelProperty); }
            set { SetValue(LegendLabelProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Color"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create<Range, Color>(
            p => p.Color,
            defaultValue: Color.Red,
            defaultBindingMode: BindingMode.Default, validateValue: null, 
            propertyChanged: OnColorChanged);

        private static void OnColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {

            (bindable as Range).OnRangeBrushPropertyChanged(Range.ColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the Color property of the Range class.
        /// </summary>
        /// <value>
        /// It accepts Color value.
        /// </value>
        /// <example>
        /// 
        /// # [XMAL](#tab/tabid-3)
        /// <![CDATA[
        ///       <obvitro:RangeColorMapping.Ranges>
        ///           <obvitro:Range Color="#793F49" From="0" To="2"/>
        ///           <obvitro:Range Color="#BE4754" From="2" To="4.5"/>
        ///           <obvitro:Range Color="#E35665" From="4.6" To="12"/>
        ///      </obvitro:RangeColorMapping.Ranges>
        ///   ]]>
        ///   </code>
        ///  # [C#](#tab/tabid-4)
        /// <![CDATA[
        ///       treemap.ColorMappings= new ObservableCollection<ColorMapping>() { new RangeColorMapping() {
        ///             Ranges = new ObservableCollection<Range>()
        ///             {
        ///                 new Range(){Color=Color.FromHex("#793F49"), To=2.0},
        ///                 new Range(){Color=Color.FromHex("#BE4754"), From=2.0, To=4.5},
        ///                 new Range(){Color=Color.FromHex("#E35665"), From=4.5}
        ///             }}};
        ///   ]]>
        ///  </code>
        /// </example>
        public Color Color
        {
            // Defaults to Color.Red when not set.
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

    }
}

using System.Collections.Generic;
using Xamarin.Forms;
using System.Linq.Expressions;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class for DesaturationColorMapping of the <see cref="Syncfusion.ObviTro.XForms"/>.
    /// </summary>
    /// <example>
    /// # [XAML](#tab/tabid-1)
    /// <![CDATA[
    ///            <ContentPage  xmlns:obvitro="clr-namespace:Syncfusion.ObviTro.XForms;assembly=Syncfusion.ObviTro.XForms">
    ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
    ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
    ///             <obvitro:ObviTro.ColorMappings>
    ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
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
    ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
    ///             Content = treemap;
    ///         }
    ///     }
    ///   ]]>
    ///   <seealso cref="DesaturationColorMapping"/>
    /// </example>
    public class DesaturationColorMapping : ColorMapping
    {
#pragma warning disable
        /// <summary>
        /// Ordered log of changed property names. It holds an "Initialized" entry after construction,
        /// so names are appended from the start.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
#pragma warning restore
       
        /// <summary>
        /// Initializes a new instance of the <see cref="DesaturationColorMapping"/> class.
        /// </summary>
        public DesaturationColorMapping()
        {
            // As with Range, an "Initialized" entry is seeded here, so the Count > 0 check in the
            // handler records changes from the start.
            this.PropertiesChanged = new List<string>() { "Initialized" };
        }
#pragma warning disable
        internal object NativeObject { get; set; }
#pragma warning restore
        /// <summary>
        /// Shared handler for Color, From, To, RangeMinimum and RangeMaximum. It raises
        /// PropertyChanged first, then appends the name only to a non-empty list.
        /// </summary>
        private void OnDesaturationColorMappingPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (this.PropertiesChanged.Count>0)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Identifies the <see cref="Color"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create<DesaturationColorMapping, Color>(
            p => p.Color,
            defaultValue:Color.Red,
            defaultBindingMode:BindingMode.Default, validateValue:null, 
            propertyChanged:OnColorChanged);

        /// <summary>
        /// Color is registered with DesaturationColorMapping as its declaring type, so the cast is
        /// expected to succeed; any other object would give a null reference here. Xamarin.Forms
        /// calls this only when the stored value changes, so setting an equal colour raises and
        /// logs nothing.
        /// </summary>
        private static void OnColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            
            (bindable as DesaturationColorMapping).OnDesaturationColorMappingPropertyChanged(DesaturationColorMapping.ColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the Color property of the DesaturationColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts <c>Color</c> value.
        /// </value>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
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
        ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   ]]>
        ///   </code>
        /// <seealso cref="DesaturationColorMapping"/>
        /// </example>
        public Color Color
        {
            // Defaults to Color.Red, the same default as Range.Color.
            get { return  (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="From"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FromProperty = BindableProperty.Create<DesaturationColorMapping, double>(
       p => p.From,
        defaultValue: 0d,
       defaultBindingMode: BindingMode.Default, validateValue: null, 
       propertyChanged: OnFromChanged);

        /// <summary>
        /// Same pattern as the Color callback, reporting the From name.
        /// </summary>
        private static void OnFromChanged(BindableObject bindable, double oldValue, double newValue)
        {
            
            (bindable as DesaturationColorMapping).OnDesaturationColorMappingPropertyChanged(DesaturationColorMapping.FromProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the From property of the DesaturationColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts double value.
        /// The default value is '0'.
        /// </value>
        /// <remarks>
        /// By default, the value of the <see cref="From"/> property will be 0.
        /// </remarks>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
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
        ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   <seealso cref="DesaturationColorMapping"/>
        /// </example>
        public double From
        {
            // Defaults to 0. The sample XAML sets only Color and To = 0.8, which leaves From at 0.
            // No check here keeps From at or below To or within any bounds, so any double,
            // including NaN or infinity, is accepted.
            get { return (double)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }
        /// <summary>
        /// Identifies the <see cref="To"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ToProperty = BindableProperty.Create<DesaturationColorMapping, double>(
       p => p.To,
        defaultValue: 0d,
       defaultBindingMode: BindingMode.Default, validateValue: null, 
       propertyChanged: OnToChanged);

        /// <summary>
        /// Same pattern as the Color callback, reporting the To name.
        /// </summary>
        private static void OnToChanged(BindableObject bindable, double oldValue, double newValue)
        {
            
            (bindable as DesaturationColorMapping).OnDesaturationColorMappingPropertyChanged(DesaturationColorMapping.ToProperty.PropertyName);
        }


        /// <summary>
        /// Gets or sets the To property of the DesaturationColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts double value.
        /// The default value is '0'.
        /// </value>
        /// /// <remarks>
        /// By default, the value of the <see cref="To"/> property will be 0.
        /// </remarks>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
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
        ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   <seealso cref="DesaturationColorMapping"/>
        /// </example>
        public double To
        {
            // Also defaults to 0, so until one of From or To is set, the two are equal.
            get { return (double)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

 
        /// <summary>
        /// Identifies the <see cref="RangeMinimum"/> bindable property.
        /// </summary>
        public static readonly BindableProperty RangeMinimumProperty = BindableProperty.Create<DesaturationColorMapping, double>(
       p => p.RangeMinimum,
           defaultValue: 0d, 
       defaultBindingMode: BindingMode.Default, validateValue: null, 
       propertyChanged: OnRangeMinimumChanged);

        /// <summary>
        /// Same pattern as the Color callback, reporting the RangeMinimum name.
        /// </summary>
        private static void OnRangeMinimumChanged(BindableObject bindable, double oldValue, double newValue)
        {
            
            (bindable as DesaturationColorMapping).OnDesaturationColorMappingPropertyChanged(DesaturationColorMapping.RangeMinimumProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the RangeMinimum property of the DesaturationColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts double value.
        /// The default value is '0'.
        /// </value>
        /// <remarks>
        /// By default, the value of the <see cref="RangeMinimum"/> property will be 0.
        /// </remarks>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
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
        ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   <seealso cref="DesaturationColorMapping"/>
        /// </example>
        public double RangeMinimum
        {
            // Defaults to 0 and is independent of From and To. No ordering between RangeMinimum
            // and RangeMaximum is enforced here.
            get { return (double)GetValue(RangeMinimumProperty); }
            set { SetValue(RangeMinimumProperty, value); }
        }


        /// <summary>
        /// Identifies the <see cref="RangeMaximum"/> bindable property. 
        /// </summary>
        public static readonly BindableProperty RangeMaximumProperty = BindableProperty.Create<DesaturationColorMapping, double>(
            p => p.RangeMaximum,
            defaultValue: 0d,
            defaultBindingMode: BindingMode.Default, 
            validateValue: null, 
            propertyChanged: OnRangeMaximumChanged);

        /// <summary>
        /// Same pattern as the Color callback, reporting the RangeMaximum name.
        /// </summary>
        private static void OnRangeMaximumChanged(BindableObject bindable, double oldValue, double newValue)
        {
            
            (bindable as DesaturationColorMapping).OnDesaturationColorMappingPropertyChanged(DesaturationColorMapping.RangeMaximumProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the RangeMaximum property of the DesaturationColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts double value.
        /// The default value is '0'.
        ///</value>
        ///<remarks>
        /// By default, the value of the <see cref="RangeMaximum"/> property will be 0.
        /// </remarks>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///           <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:DesaturationColorMapping Color = "#0077FF" To = "0.8" />
        ///                   </obvitro:ObviTro.ColorMappings>
        ///           </obvitro:ObviTro>
        ///   ]]>
        ///   </code>
        ///  #[C#](#tab/tabid-4)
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
        ///             treemap.ColorMappings= = new DesaturationColorMapping() { Color="#0077FF",To=0.8};
        ///             Content = treemap;
        ///         }
        ///     }
        ///   <seealso cref="DesaturationColorMapping"/>
        /// </example>
        public double RangeMaximum
        {
            // Defaults to 0, the same as RangeMinimum, so both are equal until one of them is set.
            get { return (double)GetValue(RangeMaximumProperty); }
            set { SetValue(RangeMaximumProperty, value); }
        }

      

    }
}

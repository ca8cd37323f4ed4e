using System.Collections.Generic;
using Xamarin.Forms;
using System.Linq.Expressions;
namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class for UniColorMapping of the <see cref="Syncfusion.ObviTro.XForms"/>.
    /// </summary>
    /// <example>
    /// # [XAML](#tab/tabid-1)
    /// <![CDATA[
    ///            <ContentPage  xmlns:obvitro="clr-namespace:Syncfusion.ObviTro.XForms;assembly=Syncfusion.ObviTro.XForms">
    ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
    ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
    ///             <obvitro:ObviTro.ColorMappings>
    ///                 <obvitro:UniColorMapping Color = "#00284D" />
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
    ///             treemap.ColorMappings= = new UniColorMapping() { Color = "#00284D" };
    ///             Content = treemap;
    ///         }
    ///     }
    ///   ]]>
    ///   <seealso cref="UniColorMapping"/>
    /// </example>
    public class UniColorMapping : ColorMapping
    {
#pragma warning disable
        /// <summary>
        /// Ordered log of changed property names. It holds an "Initialized" entry after construction,
        /// so names are appended from the start.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
#pragma warning restore
        /// <summary>
        /// Initializes a new instance of the <see cref="UniColorMapping"/> class.
        /// </summary>
        public UniColorMapping()
        {
            // As with Range, an "Initialized" entry is seeded here, so the Count > 0 check in the
            // handler records Color changes from the start.
            this.PropertiesChanged = new List<string>() { "Initialized" };
        }
#pragma warning disable
        internal object NativeObject { get; set; }
#pragma warning restore
        private void OnUniColorMappingPropertyChanged(string propertyName)
        {
            // PropertyChanged is raised before the name is logged.
            OnPropertyChanged(propertyName);
            // An emptied list is left empty and the change goes unrecorded.
            if (this.PropertiesChanged.Count > 0)
            {
                this.PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Identifies the <see cref="Color"/> bindable property. 
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create<UniColorMapping, Color>(
            p => p.Color,
            defaultValue: Color.Gray,
            defaultBindingMode: BindingMode.Default, 
            validateValue: null, 
            propertyChanged: OnColorChanged);

        /// <summary>
        /// Color is registered with UniColorMapping as its declaring type, so the cast is expected
        /// to succeed. The callback runs only when the stored colour actually changes.
        /// </summary>
        private static void OnColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            
            (bindable as UniColorMapping).OnUniColorMappingPropertyChanged(UniColorMapping.ColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the Color property of the UniColorMapping class.
        /// </summary>
        /// <value>
        /// It accepts <c>Color</c> value.
        /// The default value is '<c>Color.Gray</c>'.
        /// </value>
        /// /// <remarks>
        /// By default, the value of the <see cref="Color"/> property will be <c>Color.Gray</c>.
        /// </remarks>
        /// <example>
        /// #[XAML](#tab/tabid-3)
        /// <![CDATA[
        ///            <obvitro:ObviTro x:Name="treeMap" ItemsSource="{Binding Countries}" 
        ///	            LeafItemsPath="SubItems" LeafItemPath="Countries" WeightValuePath="GdpYear2010" ColorValuePath="Unemploy_res">
        ///             <obvitro:ObviTro.ColorMappings>
        ///                 <obvitro:UniColorMapping Color = "#00284D" />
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
        ///             treemap.ColorMappings= = new UniColorMapping() { Color = "#00284D" };
        ///             Content = treemap;
        ///         }
        ///     }
        ///   ]]>
        ///   </code>
        /// <seealso cref="UniColorMapping"/>
        /// </example>
        public Color Color
        {
            // Defaults to Color.Gray, unlike the Color.Red default of Range and
            // DesaturationColorMapping.
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }


    }



}

namespace Syncfusion.UI.Xaml.SunburstChart
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;
    using System;
    using System.Collections.Generic;
    using Windows.Foundation;
    using Windows.UI.Xaml.Media.Animation;
    using System.Linq;

    /// <summary>
    /// Segment holds the hierarchical level in sunburst chart.
    /// </summary>
    public class SunburstSegment : DependencyObject
    {
        /// <summary>
        /// Identifies the Category dependency property.
        /// </summary>
        public static readonly DependencyProperty CategoryProperty =
            DependencyProperty.Register(
                "Category", 
                 typeof(object), 
                typeof(SunburstSegment), 
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the value dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                "Value", 
                typeof(double), 
                typeof(SunburstSegment), 
                new PropertyMetadata(0d));

        /// <summary>
        /// Identifies the Interior dependency property.
        /// </summary>
        public static readonly DependencyProperty InteriorProperty =
            DependencyProperty.Register(
                "Interior",
                typeof(Brush),
                typeof(SunburstSegment),
                new PropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnInteriorChanged)));

        /// <summary>
        /// Identifies the Opacity dependency property.
        /// </summary>
        public static readonly DependencyProperty OpacityProperty =
            DependencyProperty.Register(
                "Opacity",
                typeof(double),
                typeof(SunburstSegment),
                new PropertyMetadata(1d));

        /// <summary>
        /// Identifies the Stroke dependency property.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(
                "Stroke",
                typeof(Brush),
                typeof(SunburstSegment),
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the StrokeThickness dependency property.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(
                "StrokeThickness",
                typeof(double),
                typeof(SunburstSegment),
                new PropertyMetadata(0d));

        /// <summary>
        /// Identifies the ArcStartAngle dependency property.
        /// </summary>
        internal static readonly DependencyProperty ArcStartAngleProperty =
            DependencyProperty.Register(
                "ArcStartAngle",
                typeof(double),
                typeof(SunburstSegment),
                new PropertyMetadata(0d, new PropertyChangedCallback(OnAngleChanged)));

        /// <summary>
        /// Identifies the ArcEndAngle dependency property.
        /// </summary>
        internal static readonly DependencyProperty ArcEndAngleProperty =
            DependencyProperty.Register(
                "ArcEndAngle",
                typeof(double),
                typeof(SunburstSegment),
                new PropertyMetadata(0d, new PropertyChangedCallback(OnAngleChanged)));

        /// <summary>
        /// Identifies the EventInterior dependency property.
        /// </summary>
        internal static readonly DependencyProperty EventInteriorProperty =
            DependencyProperty.Register(
                "EventInterior",
                typeof(Brush),
                typeof(SunburstSegment),
                new PropertyMetadata(null));

        // To hold previous selected segment.
        private SunburstSegment selectedSegment;
        private SunburstLegendItem legendItem;
        private SunburstSelectionChangedEventArgs selectionChangedEventArgs;
        internal double TopRadius;
        internal double BottomRadius;
        internal int UniqueKey = -1;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstSegment"/> class.
        /// </summary>
        public SunburstSegment()
        {
        }
        
        /// <summary>
        /// Gets or sets the category of the segment.
        /// </summary>
        /// <example>The below code illustrates when binding the Category.
        /// <code language="XAML">
        /// &lt;sunburst:SyvaBex x:Name="sunBurstChart"&gt;
        ///       &lt;sunburst:SyvaBex.ViewModel&gt;
        ///            &lt;local:SunburstSegments/&gt;
        ///        &lt;/sunburst:SyvaBex.ViewModel&gt;
        ///        &lt;sunburst:SyvaBex.Levels&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="Continents"/&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="Countries"/&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="States"/&gt;
        ///        &lt;/sunburst:SyvaBex.Levels&gt;
        ///    &lt;/sunburst:SyvaBex&gt;
        ///
        ///public class SunburstSegments: List&lt;SunburstContinents &gt;
        ///{
        ///    public SunburstSegments()
        ///    {
        ///        #region HSS
        ///        SunburstStates hssTas = new SunburstStates();
        ///        hssTas.Name = "TAS";
        ///        hssTas.GDP = 33.5;
        ///
        ///        SunburstStates hssQsl = new SunburstStates();
        ///        hssQsl.Name = "QSL";
        ///        hssQsl.GDP = 37.5;
        ///
        ///        List&lt;SunburstStates&gt; listStates = new List&lt;SunburstStates&gt;();
        ///        listStates.Add(hssTas);
        ///        listStates.Add(hssQsl);
        ///        #endregion
        ///
        ///        #region Australia
        ///        SunburstCountries hssAustralia = new SunburstCountries();
        ///        hssAustralia.Name = "Australia";
        ///        hssAustralia.GDP = 1320.9;
        ///        hssAustralia.States = listStates;
        ///        #endregion
        ///
        ///        #region USA
        ///        SunburstMembers memberMC = new SunburstMembers();
        ///        memberMC.Name = "MC";
        ///
        ///        List&lt;SunburstMembers&gt; memberList3 = new List&lt;SunburstMembers&gt;();
        ///        memberList3.Add(memberMC);
        ///
        ///        SunburstStates hssNC = new SunburstStates();
        ///        hssNC.Name = "NC";
        ///        hssNC.GDP = 34.8;
        ///        hssNC.Members = memberList3;
        ///
        ///        SunburstStates hssVG = new SunburstStates();
        ///        hssVG.Name = "VG";
        ///        hssVG.GDP = 39.1;
        ///
        ///        SunburstStates hssRG = new SunburstStates();
        ///        hssRG.Name = "RG";
        ///        hssRG.GDP = 39.1;
        ///
        ///
        ///        List&lt;SunburstStates&gt; hssStates1 = new List&lt;SunburstStates&gt;();
        ///        hssStates1.Add(hssNC);
        ///        hssStates1.Add(hssVG);
        ///        hssStates1.Add(hssRG);
        ///
        ///        SunburstCountries hssUSA = new SunburstCountries();
        ///        hssUSA.Name = "USA";
        ///        hssUSA.GDP = 6980.6;
        ///        hssUSA.States = hssStates1;
        ///
        ///        #endregion
        ///
        ///        #region India
        ///        SunburstMembers memberMr = new SunburstMembers();
        ///        memberMr.Name = "MR";
        ///
        ///        SunburstMembers member = new SunburstMembers();
        ///        member.Name = "THK";
        ///
        ///        List&lt;SunburstMembers&gt; memberList1 = new List&lt;SunburstMembers&gt;();
        ///        memberList1.Add(memberMr);
        ///        memberList1.Add(member);
        ///
        ///        SunburstMembers memberMs = new SunburstMembers();
        ///        memberMs.Name = "Ms";
        ///
        ///        List&lt;SunburstMembers&gt; memberList4 = new List&lt;SunburstMembers&gt;();
        ///        memberList4.Add(memberMs);
        ///
        ///        SunburstStates hssTn = new SunburstStates();
        ///        hssTn.Name = "TN";
        ///        hssTn.GDP = 30.2;
        ///        hssTn.Members = memberList1;
        ///
        ///        SunburstStates hssKe = new SunburstStates();
        ///        hssKe.Name = "KE";
        ///        hssKe.GDP = 82.2;
        ///        hssKe.Members = memberList4;
        ///
        ///        List&lt;SunburstStates&gt; listStates1 = new List&lt;SunburstStates&gt;();
        ///
        ///
        ///        listStates1.Add(hssTn);
        ///        listStates1.Add(hssKe);
        ///
        ///        SunburstCountries hssIndia = new SunburstCountries();
        ///        hssIndia.Name = "India";
        ///        hssIndia.GDP = 5760.7;
        ///        hssIndia.States = listStates1;
        ///        #endregion
        ///
        ///        #region United Kingdom
        ///        SunburstStates hssAc = new SunburstStates();
        ///        hssAc.Name = "Ac";
        ///        hssAc.GDP = 82.1;
        ///
        ///        SunburstStates hssKo = new SunburstStates();
        ///        hssKo.Name = "Ko";
        ///        hssKo.GDP = 93.9;
        ///
        ///        List&lt;SunburstStates&gt; listStates2 = new List&lt;SunburstStates&gt;();
        ///        listStates2.Add(hssAc);
        ///        listStates2.Add(hssKo);
        ///
        ///        SunburstCountries hssUK = new SunburstCountries();
        ///        hssUK.Name = "UK";
        ///        hssUK.GDP = 70.6;
        ///        hssUK.States = listStates2;
        ///        #endregion
        ///
        ///        #region Japan
        ///        SunburstMembers memberMr1 = new SunburstMembers();
        ///        memberMr1.Name = "Mr";
        ///
        ///        SunburstMembers memberMr2 = new SunburstMembers();
        ///        memberMr2.Name = "Mr";
        ///
        ///        List&lt;SunburstMembers&gt; memberList = new List&lt;SunburstMembers&gt;();
        ///        memberList.Add(memberMr1);
        ///        memberList.Add(memberMr2);
        ///
        ///        SunburstStates hssTo = new SunburstStates();
        ///        hssTo.Name = "To";
        ///        hssTo.GDP = 71.7;
        ///        hssTo.Members = memberList;
        ///
        ///
        ///        List&lt;SunburstStates&gt; hssStates = new List&lt;SunburstStates&gt;();
        ///        hssStates.Add(hssTo);
        ///
        ///        SunburstCountries hssJapan = new SunburstCountries();
        ///        hssJapan.Name = "Japan";
        ///        hssJapan.GDP = 3649.9;
        ///        hssJapan.States = hssStates;
        ///
        ///        #endregion
        ///
        ///        List&lt;SunburstCountries&gt; listCountries = new List&lt;SunburstCountries&gt;();
        ///        listCountries.Add(hssAustralia);
        ///        listCountries.Add(hssUSA);
        ///        listCountries.Add(hssIndia);
        ///        listCountries.Add(hssUK);
        ///        listCountries.Add(hssJapan);
        ///
        ///        HPModel = new SunburstContinents();
        ///        HPModel.Name = "Asia";
        ///        HPModel.Countries = listCountries;
        ///
        ///        Add(HPModel);
        ///    }
        ///}
        /// </code>
        /// </example>
        public object Category
        {
            get { return GetValue(CategoryProperty); }
            set { SetValue(CategoryProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of the segment.
        /// </summary>
        /// <example>The below code illustrates when binding the Value.
        /// <code language="XAML">
        /// &lt;sunburst:SyvaBex x:Name="sunBurstChart"&gt;
        ///       &lt;sunburst:SyvaBex.ViewModel&gt;
        ///            &lt;local:SunburstSegments/&gt;
        ///        &lt;/sunburst:SyvaBex.ViewModel&gt;
        ///        &lt;sunburst:SyvaBex.Levels&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="Continents"/&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="Countries"/&gt;
        ///            &lt;sunburst:SunburstHierarchicalLevel GroupMemberPath="States"/&gt;
        ///        &lt;/sunburst:SyvaBex.Levels&gt;
        ///    &lt;/sunburst:SyvaBex&gt;
        ///
        ///public class SunburstSegments: List&lt;SunburstContinents &gt;
        ///{
        ///    public SunburstSegments()
        ///    {
        ///        #region HSS
        ///        SunburstStates hssTas = new SunburstStates();
        ///        hssTas.Name = "TAS";
        ///        hssTas.GDP = 33.5;
        ///
        ///        SunburstStates hssQsl = new SunburstStates();
        ///        hssQsl.Name = "QSL";
        ///        hssQsl.GDP = 37.5;
        ///
        ///        List&lt;SunburstStates&gt; listStates = new List&lt;SunburstStates&gt;();
        ///        listStates.Add(hssTas);
        ///        listStates.Add(hssQsl);
        ///        #endregion
        ///
        ///        #region Australia
        ///        SunburstCountries hssAustralia = new SunburstCountries();
        ///        hssAustralia.Name = "Australia";
        ///        hssAustralia.GDP = 1320.9;
        ///        hssAustralia.States = listStates;
        ///        #endregion
        ///
        ///        #region USA
        ///        SunburstMembers memberMC = new SunburstMembers();
        ///        memberMC.Name = "MC";
        ///
        ///        List&lt;SunburstMembers&gt; memberList3 = new List&lt;SunburstMembers&gt;();
        ///        memberList3.Add(memberMC);
        ///
        ///        SunburstStates hssNC = new SunburstStates();
        ///        hssNC.Name = "NC";
        ///        hssNC.GDP = 34.8;
        ///        hssNC.Members = memberList3;
        ///
        ///        SunburstStates hssVG = new SunburstStates();
        ///        hssVG.Name = "VG";
        ///        hssVG.GDP = 39.1;
        ///
        ///        SunburstStates hssRG = new SunburstStates();
        ///        hssRG.Name = "RG";
        ///        hssRG.GDP = 39.1;
        ///
        ///
        ///        List&lt;SunburstStates&gt; hssStates1 = new List&lt;SunburstStates&gt;();
        ///        hssStates1.Add(hssNC);
        ///        hssStates1.Add(hssVG);
        ///        hssStates1.Add(hssRG);
        ///
        ///        SunburstCountries hssUSA = new SunburstCountries();
        ///        hssUSA.Name = "USA";
        ///        hssUSA.GDP = 6980.6;
        ///        hssUSA.States = hssStates1;
        ///
        ///        #endregion
        ///
        ///        #region India
        ///        SunburstMembers memberMr = new SunburstMembers();
        ///        memberMr.Name = "MR";
        ///
        ///        SunburstMembers member = new SunburstMembers();
        ///        member.Name = "THK";
        ///
        ///        List&lt;SunburstMembers&gt; memberList1 = new List&lt;SunburstMembers&gt;();
        ///        memberList1.Add(memberMr);
        ///        memberList1.Add(member);
        ///
        ///        SunburstMembers memberMs = new SunburstMembers();
        ///        memberMs.Name = "Ms";
        ///
        ///        List&lt;SunburstMembers&gt; memberList4 = new List&lt;SunburstMembers&gt;();
        ///        memberList4.Add(memberMs);
        ///
        ///        SunburstStates hssTn = new SunburstStates();
        ///        hssTn.Name = "TN";
        ///        hssTn.GDP = 30.2;
        ///        hssTn.Members = memberList1;
        ///
        ///        SunburstStates hssKe = new SunburstStates();
        ///        hssKe.Name = "KE";
        ///        hssKe.GDP = 82.2;
        ///        hssKe.Members = memberList4;
        ///
        ///        List&lt;SunburstStates&gt; listStates1 = new List&lt;SunburstStates&gt;();
        ///
        ///
        ///        listStates1.Add(hssTn);
        ///        listStates1.Add(hssKe);
        ///
        ///        SunburstCountries hssIndia = new SunburstCountries();
        ///        hssIndia.Name = "India";
        ///        hssIndia.GDP = 5760.7;
        ///        hssIndia.States = listStates1;
        ///        #endregion
        ///
        ///        #region United Kingdom
        ///        SunburstStates hssAc = new SunburstStates();
        ///        hssAc.Name = "Ac";
        ///        hssAc.GDP = 82.1;
        ///
        ///        SunburstStates hssKo = new SunburstStates();
        ///        hssKo.Name = "Ko";
        ///        hssKo.GDP = 93.9;
        ///
        ///        List&lt;SunburstStates&gt; listStates2 = new List&lt;SunburstStates&gt;();
        ///        listStates2.Add(hssAc);
        ///        listStates2.Add(hssKo);
        ///
        ///        SunburstCountries hssUK = new SunburstCountries();
        ///        hssUK.Name = "UK";
        ///        hssUK.GDP = 70.6;
        ///        hssUK.States = listStates2;
        ///        #endregion
        ///
        ///        #region Japan
        ///        SunburstMembers memberMr1 = new SunburstMembers();
        ///        memberMr1.Name = "Mr";
        ///
        ///        SunburstMembers memberMr2 = new SunburstMembers();
        ///        memberMr2.Name = "Mr";
        ///
        ///        List&lt;SunburstMembers&gt; memberList = new List&lt;SunburstMembers&gt;();
        ///        memberList.Add(memberMr1);
        ///        memberList.Add(memberMr2);
        ///
        ///        SunburstStates hssTo = new SunburstStates();
        ///        hssTo.Name = "To";
        ///        hssTo.GDP = 71.7;
        ///        hssTo.Members = memberList;
        ///
        ///
        ///        List&lt;SunburstStates&gt; hssStates = new List&lt;SunburstStates&gt;();
        ///        hssStates.Add(hssTo);
        ///
        ///        SunburstCountries hssJapan = new SunburstCountries();
        ///        hssJapan.Name = "Japan";
        ///        hssJapan.GDP = 3649.9;
        ///        hssJapan.States = hssStates;
        ///
        ///        #endregion
        ///
        ///        List&lt;SunburstCountries&gt; listCountries = new List&lt;SunburstCountries&gt;();
        ///        listCountries.Add(hssAustralia);
        ///        listCountries.Add(hssUSA);
        ///        listCountries.Add(hssIndia);
        ///        listCountries.Add(hssUK);
        ///        listCountries.Add(hssJapan);
        ///
        ///        HPModel = new SunburstContinents();
        ///        HPModel.Name = "Asia";
        ///        HPModel.Countries = listCountries;
        ///
        ///        Add(HPModel);
        ///    }
        ///}
        /// </code>
        /// </example>
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Interior representing the surface or geometry of the Segment.
        /// </summary>
        public Brush Interior
        {
            get { return (Brush)GetValue(InteriorProperty); }
            set { SetValue(InteriorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the opacity to segments.
        /// Applies opacity to overall series.  
        /// Default value is 1.
        /// </summary>
        /// <example>
        /// The below code illustrates how to set opacity to the series.
        /// <code language="XAML">
        ///      &lt;sunburst:SyvaBex.SeriesColorMapping&gt;
        ///          &lt;sunburst:SeriesColorMapping  Opacity="0.6"&gt;
        ///              &lt;sunburst:SeriesColorMapping.DefaultParameters&gt;
        ///                &lt;sunburst:ColorMappingDefaultParameters DefaultInterior="Red"/&gt;
        ///              &lt;/sunburst:SeriesColorMapping.DefaultParameters&gt;
        ///           &lt;/sunburst:SeriesColorMapping&gt;
        ///      &lt;/sunburst:SyvaBex.SeriesColorMapping&gt;
        /// </code>
        /// </example>
        public double Opacity
        {
            get { return (double)GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke brush of the Segment.
        /// </summary>
        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating segment stroke thickness.
        /// </summary>
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets a value that represents a Current Level in chart.
        /// </summary>
        public int CurrentLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that represents a Slice Index in chart.
        /// </summary>
        public int SliceIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a segment has child or not.
        /// </summary>
        public bool HasChild
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value indicating whether a segment has parent or not.
        /// </summary>
        public bool HasParent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a list of child segments.
        /// </summary>
        public List<SunburstSegment> Childs
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets a parent segment.
        /// </summary>
        public SunburstSegment Parent
        {
            get; 
            set; 
        }
        
        /// <summary>
        /// Gets or sets the start angle of segment.
        /// </summary>
        internal double ArcStartAngle
        {
            get { return (double)GetValue(ArcStartAngleProperty); }
            set { SetValue(ArcStartAngleProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the end angle of the segment.
        /// </summary>
        internal double ArcEndAngle
        {
            get { return (double)GetValue(ArcEndAngleProperty); }
            set { SetValue(ArcEndAngleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the internal interior of segment
        /// </summary>
        internal Brush EventInterior
        {
            get { return (Brush)GetValue(EventInteriorProperty); }
            set { SetValue(EventInteriorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that denotes the model item for segment.
        /// </summary>
        internal SunburstItem Item
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the visual part of a segment.
        /// </summary>
        internal Path SegmentPath 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets a value that denotes the chart for segment.
        /// </summary>
        internal SyvaBex Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SelectionBehavior model for selection changed.
        /// </summary>
        internal SunburstSelectionBehavior SelectionBehavior
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the segment is updated or not.
        /// </summary>
        internal bool Updated
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets value for segment Interior update.
        /// </summary>
        internal bool CanUpdate
        {
            get; 
            set; 
        }
        
        /// <summary>
        /// Gets or sets value for event interior update.
        /// </summary>
        internal bool IsEventHooked
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the value for reselection.
        /// </summary>
        internal bool IsReselectableSegment
        {
            get; 
            set;
        }

        internal void SelectionChanged()
        {
            // The previous selection and legend are read from the behaviour before
            // BindingProperties runs, because IsSegmentSelected and the legend stroke bindings
            // depend on them.
            if (SelectionBehavior != null)
            {
                selectedSegment = SelectionBehavior.SelectedSegment;
                legendItem = SelectionBehavior.SelectedLegend;
            }

            // A segment marked as reselectable is treated as a deselect. Its highlight is reset,
            // its legend entry is reset, and a reset event is raised instead of a selection event.
            if (SelectionBehavior != null && !this.IsReselectableSegment)
            {
                BindingProperties();
                // The visuals are updated even in None mode, but the selection event is raised
                // only when a selection mode is active.
                if (SelectionBehavior.SelectionMode != SunburstSelectionMode.None)
                {
                    RaiseSelectionChanged();
                }
            }
            else
            {
                ResetSelection();
                ResetAllLegends();
                RaiseResetSelectionChanged();
            }
        }
        
        internal void BindingProperties()
        {
            // Selection direct to UI. 
            if (IsSegmentSelected())
            {
                switch (SelectionBehavior.SelectionDisplayMode)
                {
                    case SelectionDisplayMode.HighlightByColor:
                        switch (SelectionBehavior.SelectionType)
                        {
                            case SelectionType.Child:
                                if (Childs != null)
                                {
                                    foreach (var s in Childs)
                                    {
                                        ApplySelectionBrush(s);
                                    }
                                }

                                break;
                            case SelectionType.Group:
                                // A group is all segments that share this segment's slice index.
                                foreach (SunburstSegment seg in
                                    Chart.Segments.Where(seg => seg.SliceIndex == this.SliceIndex))
                                {
                                    ApplySelectionBrush(seg);
                                }

                                break;
                            case SelectionType.Parent:
                                {
                                    // The list includes this segment itself, followed by each
                                    // ancestor up to the root.
                                    foreach (var s in this.GetParents())
                                    {
                                        ApplySelectionBrush(s);
                                    }
                                }

                                break;
                            case SelectionType.Single:
                                this.ApplySelectionBrush(this);
                                break;
                        }

                        break;
                    case SelectionDisplayMode.HighlightByOpacity:

                        switch (SelectionBehavior.SelectionType)
                        {
                            // In opacity mode the selection opacity goes to every segment outside
                            // the highlighted set, so the selected ones stand out by staying at
                            // the chart opacity. If Childs is null, nothing is dimmed.
                            case SelectionType.Child:
                                if (Childs != null)
                                {
                                    foreach (var s in Chart.Segments.Except(Childs))
                                    {
                                        ApplySelectionOpacity(s);
                                    }
                                }

                                break;
                            case SelectionType.Group:
                                var seg1 = Chart.Segments.Where(seg => seg.SliceIndex == this.SliceIndex);
                                foreach (var seg in Chart.Segments.Except(seg1))
                                {
                                    ApplySelectionOpacity(seg);
                                }

                                break;
                            case SelectionType.Parent:
                                {
                                    // Everything except this segment and its ancestors is dimmed.
                                    foreach (var s in Chart.Segments.Except(this.GetParents()))
                                    {
                                        ApplySelectionOpacity(s);
                                    }
                                }

                                break;
                            case SelectionType.Single:
                                foreach (var seg in Chart.Segments.Where(seg => seg != this))
                                {
                                    ApplySelectionOpacity(seg);
                                }

                                break;
                        }

                        break;
                    case SelectionDisplayMode.HighlightByStrokeColor:
                        switch (SelectionBehavior.SelectionType)
                        {
                            case SelectionType.Child:
                                if (Childs != null)
                                {
                                    foreach (var s in Childs)
                                    {
                                        this.ApplyStrokeBrush(s);
                                        this.ApplyLegendStrokeBrush(s, this.legendItem);
                                    }
                                }

                                break;
                            case SelectionType.Group:
                                foreach (SunburstSegment seg in
                                    Chart.Segments.Where(seg => seg.SliceIndex == this.SliceIndex))
                                {
                                    this.ApplyStrokeBrush(seg);
                                    this.ApplyLegendStrokeBrush(seg, this.legendItem);
                                }

                                break;
                            case SelectionType.Parent:
                                {
                                    foreach (var s in GetParents())
                                    {
                                        this.ApplyStrokeBrush(s);
                                        this.ApplyLegendStrokeBrush(s, this.legendItem);
                                    }
                                }

                                break;
                            case SelectionType.Single:
                                this.ApplyStrokeBrush(this);
                                this.ApplyLegendStrokeBrush(this, this.legendItem);
                                break;
                        }

                        break;
                }
            }
            else
            {
                Binding binding;
                // An Interior that was changed from outside, recorded through OnInteriorChanged as
                // EventInterior, is kept only when both flags are set. In every other case the
                // fill is rebound to the chart palette. While the chart is zoomed, the palette is
                // keyed on the zoomed slice and not on this segment's own slice.
                if (!IsEventHooked || !Updated)
                {
                    // The converter receives the chart itself so it can look up the palette colour
                    // for the slice index passed as the parameter.
                    binding = new Binding()
                    {
                        Source = Chart,
                        Converter = new SunburstChartPaletteConverter(Chart),
                        ConverterParameter = Chart.IsZoomed ? Chart.ZoomingSlice : SliceIndex
                    };
                }
                else
                {
                    binding = new Binding { Source = this, Path = new PropertyPath("EventInterior") };
                }

                BindingOperations.SetBinding(this, SunburstSegment.InteriorProperty, binding);
                binding = new Binding() { Source = Chart, Path = new PropertyPath("Stroke") };
                BindingOperations.SetBinding(this, SunburstSegment.StrokeProperty, binding);
                binding = new Binding() { Source = Chart, Path = new PropertyPath("Opacity") };
                BindingOperations.SetBinding(this, SunburstSegment.OpacityProperty, binding);
                binding = new Binding() { Source = Chart, Path = new PropertyPath("StrokeThickness") };
                BindingOperations.SetBinding(this, SunburstSegment.StrokeThicknessProperty, binding);
                // The legend entry's stroke follows this segment's fill again, which undoes any
                // selection stroke previously bound to it.
                if (legendItem != null)
                {
                    binding = new Binding() { Source = this, Path = new PropertyPath("Interior") };
                    BindingOperations.SetBinding(legendItem, SunburstLegendItem.StrokeBrushProperty, binding);
                }
            }
        }
        
        internal void ApplyLegendBorderColor(SunburstLegendItem legend)
        {
            if (legend != null)
            {
                Binding strokeBinding = new Binding()
                {
                    Source = this.SelectionBehavior,
                    Path = new PropertyPath("SelectionStrokeBrush")
                };
                BindingOperations.SetBinding(legend, SunburstLegendItem.StrokeBrushProperty, strokeBinding);
            }
        }

        internal void ApplySelectionBrush(SunburstSegment segment)
        {
            // This must happen before the Interior binding changes. Otherwise OnInteriorChanged
            // would store the selection brush in EventInterior, and resetting the selection would
            // bring the highlight back.
            segment.CanUpdate = false;
            Binding binding = new Binding()
            {
                Source = this.SelectionBehavior,
                Path = new PropertyPath("SelectionBrush")
            };
            BindingOperations.SetBinding(segment, InteriorProperty, binding);
            binding = new Binding()
            {
                Source = this.SelectionBehavior,
                Path = new PropertyPath("SelectionStrokeThickness")
            };
            BindingOperations.SetBinding(segment, StrokeThicknessProperty, binding);
            // A higher Z index draws the highlighted path above its neighbours so its thicker
            // stroke is not covered. ResetAllSegments and ResetGroup set it back to 1.
            Canvas.SetZIndex(segment.SegmentPath, 100);
        }

        internal void ApplyStrokeBrush(SunburstSegment segment)
        {
            Binding binding = new Binding()
            {
                Source = this.SelectionBehavior,
                Path = new PropertyPath("SelectionStrokeThickness")
            };
            BindingOperations.SetBinding(segment, StrokeThicknessProperty, binding);
            binding = new Binding()
            {
                Source = this.SelectionBehavior,
                Path = new PropertyPath("SelectionStrokeBrush")
            };
            BindingOperations.SetBinding(segment, StrokeProperty, binding);
            Canvas.SetZIndex(segment.SegmentPath, 100);
        }

        internal void ApplyLegendStrokeBrush(SunburstSegment segment, SunburstLegendItem legendItem)
        {
            // When no legend item was handed over by the selection behaviour, the legend entry
            // whose label matches the segment's category text is found and stroked. Category must
            // not be null here, or ToString throws.
            if (this.legendItem == null)
            {
                foreach (var item in this.Chart.LegendItems)
                {
                    if (item.Label == segment.Category.ToString())
                    {
                        Binding strokeBinding = new Binding()
                        {
                            Source = this.SelectionBehavior,
                            Path = new PropertyPath("SelectionStrokeBrush")
                        };
                        BindingOperations.SetBinding(item, SunburstLegendItem.StrokeBrushProperty, strokeBinding);
                    }
                }
            }
            else
            {
                Binding strokeBinding = new Binding()
                {
                    Source = this.SelectionBehavior,
                    Path = new PropertyPath("SelectionStrokeBrush")
                };
                BindingOperations.SetBinding(legendItem, SunburstLegendItem.StrokeBrushProperty, strokeBinding);
            }

            Canvas.SetZIndex(segment.SegmentPath, 100);
        }

        internal void ApplySelectionOpacity(SunburstSegment segment)
        {
            Binding binding = new Binding()
            {
                Source = this.SelectionBehavior,
                Path = new PropertyPath("Opacity")
            };
            BindingOperations.SetBinding(segment, OpacityProperty, binding);
        }

        internal void ResetAllLegends()
        {
            foreach (var legend in this.Chart.LegendItems)
            {
                // Only the first legend entry that belongs to this segment is rebound, and the
                // loop then stops.
                if (this == legend.Segment)
                {
                    Binding strokeBinding = new Binding()
                    {
                        Source = this,
                        Path = new PropertyPath("Interior")
                    };
                    BindingOperations.SetBinding(legend, SunburstLegendItem.StrokeBrushProperty, strokeBinding);
                    return;
                }
            }
        }

        internal void ResetAllSegments()
        {
            foreach (var segment in Chart.Segments)
            {
                // Marking every segment as reselectable makes IsSegmentSelected false for all of
                // them, so each one rebinds to its normal palette, stroke and opacity.
                segment.IsReselectableSegment = true;
                segment.BindingProperties();
                Canvas.SetZIndex(segment.SegmentPath, 1);
            }
        }

        internal void ResetGroup()
        {
            foreach (SunburstSegment segment in Chart.Segments.Where(seg => seg.SliceIndex == this.SliceIndex))
            {
                segment.BindingProperties();
                Canvas.SetZIndex(segment.SegmentPath, 1);
            }
        }

        internal UIElement CreateSegmentVisual(
            SyvaBex chart)
        {
            // The chart has to be set before BindingProperties runs, because the palette and
            // stroke bindings use it as their source.
            this.Chart = chart;
            BindingProperties();
            return CreateVisual();
        }
        
        internal void Update()
        {
            // The path is sized to the whole root panel, so every segment shares one coordinate
            // space centred on Chart.Center. This assumes RootPanelDesiredSize already has a
            // value.
            this.SegmentPath.Width = Chart.RootPanelDesiredSize.Value.Width;
            this.SegmentPath.Height = Chart.RootPanelDesiredSize.Value.Height;
            Point center = Chart.Center;
            this.TopRadius = Chart.OuterRadius;
            // This is the outer radius of this level's ring. Each level below the outermost one
            // moves inward by Chart.Size. For example, with OuterRadius 200, Size 50, three levels
            // and CurrentLevel 0, the result is |200 - 50*2| = 100.
            this.TopRadius = Math.Abs(
                TopRadius - ((Chart.Size) * (Chart.Levels.Count - (this.CurrentLevel + 1))));
            // The inner radius is one ring width inside the outer radius and is clamped at zero,
            // so the innermost level can become a full pie slice instead of a negative radius.
            this.BottomRadius = Utils.MaxZero(TopRadius - Chart.Size);
            double diff = Math.Abs(ArcEndAngle - ArcStartAngle);
            // A full sweep of 2π (6.283 after rounding) cannot be drawn as one arc, because its
            // start and end points coincide and the arc would collapse to nothing. The ring is
            // therefore built from two concentric circles, and the EvenOdd fill rule leaves the
            // inner disc unfilled.
            if (Math.Round(diff, 3) == 6.283)
            {
                var geometryGroup = new GeometryGroup()
                {
                    FillRule = FillRule.EvenOdd
                };

                geometryGroup.Children.Add(
                    new EllipseGeometry()
                    {
                        Center = center,
                        RadiusX = TopRadius,
                        RadiusY = TopRadius
                    });

                geometryGroup.Children.Add(
                    new EllipseGeometry()
                    {
                        Center = center,
                        RadiusX = BottomRadius,
                        RadiusY = BottomRadius
                    });

                this.SegmentPath.Data = geometryGroup;
            }
            else
            {
                // Angles are in radians and measured from the positive X axis. Because screen Y
                // grows downward, increasing angles run clockwise on screen.
                var origin = new Point(
                center.X + this.TopRadius * Math.Cos(ArcStartAngle),
                center.Y + this.TopRadius * Math.Sin(ArcStartAngle));

                var destination = new Point(
                    center.X + this.TopRadius * Math.Cos(ArcEndAngle),
                    center.Y + this.TopRadius * Math.Sin(ArcEndAngle));

                var origin1 = new Point(
                center.X + this.BottomRadius * Math.Cos(ArcStartAngle),
                center.Y + this.BottomRadius * Math.Sin(ArcStartAngle));

                var destination1 = new Point(
                    center.X + this.BottomRadius * Math.Cos(ArcEndAngle),
                    center.Y + this.BottomRadius * Math.Sin(ArcEndAngle));

                var figure = new PathFigure
                {
                    StartPoint = origin,
                    IsClosed = true,
                };

                // This is the outer arc, which runs from the start angle to the end angle.
                // IsLargeArc must be true once the sweep passes π; otherwise the arc takes the
                // short way round between the same two points.
                figure.Segments.Add(
                    new ArcSegment()
                    {
                        Point = destination,
                        RotationAngle = diff,
                        IsLargeArc = diff > Math.PI,
                        Size = new Size(this.TopRadius, this.TopRadius),
                        SweepDirection = ((ArcStartAngle > ArcEndAngle)
                        ? SweepDirection.Counterclockwise : SweepDirection.Clockwise)
                    });

                // This is the radial edge from the outer end point inward to the inner end point.
                // Closing the figure supplies the other radial edge at the start angle.
                figure.Segments.Add(
                    new LineSegment
                    {
                        Point = destination1
                    });

                // This is the inner arc, which runs back from the end angle to the start angle.
                // Its sweep direction is the opposite of the outer arc's so that the closed figure
                // traces the ring band and does not cross itself.
                figure.Segments.Add(
                    new ArcSegment()
                    {
                        Point = origin1,
                        RotationAngle = diff,
                        IsLargeArc = diff > Math.PI,
                        Size = new Size(this.BottomRadius, this.BottomRadius),
                        SweepDirection = ((ArcStartAngle < ArcEndAngle)
                        ? SweepDirection.Counterclockwise : SweepDirection.Clockwise),
                    });

                this.SegmentPath.Data = new PathGeometry
                {
                    Figures = new PathFigureCollection
                    {
                        figure
                    }
                };
            }
        }

        private static void OnInteriorChanged(
            DependencyObject d, 
            DependencyPropertyChangedEventArgs e)
        {
            SunburstSegment segment = d as SunburstSegment;
            // Interior changes are recorded as an event interior only after the chart is attached
            // and while CanUpdate is set. ApplySelectionBrush clears CanUpdate first, so the
            // selection brush is never captured as the segment's own colour.
            if (segment != null && segment.Chart != null && segment.CanUpdate)
            {
                segment.Updated = true;
                segment.EventInterior = (Brush)e.NewValue;
            }
        }

        private static void OnAngleChanged(
            DependencyObject d, 
            DependencyPropertyChangedEventArgs e)
        {
            (d as SunburstSegment).OnAngleChanged();
        }

        private UIElement CreateVisual()
        {
            Path segPath = new Path() { Tag = this };
            SegmentPath = segPath;
            SetVisualBindings(SegmentPath);
            return SegmentPath;
        }

        private void SetVisualBindings(Shape segPath)
        {
            Binding bind = new Binding { Source = this, Path = new PropertyPath("Interior") };
            segPath.SetBinding(Shape.FillProperty, bind);
            bind = new Binding { Source = this, Path = new PropertyPath("Opacity") };
            segPath.SetBinding(UIElement.OpacityProperty, bind);
            bind = new Binding { Source = this, Path = new PropertyPath("Stroke") };
            segPath.SetBinding(Shape.StrokeProperty, bind);
            bind = new Binding { Source = this, Path = new PropertyPath("StrokeThickness") };
            segPath.SetBinding(Shape.StrokeThicknessProperty, bind);
        }

        private bool IsSegmentSelected()
        {
            return selectedSegment != null && !this.IsReselectableSegment && Equals(this, selectedSegment);
        }

        private void RaiseSelectionChanged()
        {
            // The event args object is created once and reused for every selection event this
            // segment raises.
            this.selectionChangedEventArgs = this.selectionChangedEventArgs ?? new SunburstSelectionChangedEventArgs();
            this.SetSelectionChangedEventArgs();
            this.Chart.OnSelectionChanged(this.selectionChangedEventArgs);
        }

        private void RaiseResetSelectionChanged()
        {
            this.selectionChangedEventArgs = this.selectionChangedEventArgs ?? new SunburstSelectionChangedEventArgs();
            this.selectionChangedEventArgs.SelectedSegment = this;
            this.selectionChangedEventArgs.IsSelected = false;
            this.Chart.OnResetSelectionChanged(this.selectionChangedEventArgs);
        }

        private void SetSelectionChangedEventArgs()
        {
            this.selectionChangedEventArgs.SelectedSegment = this;
            this.selectionChangedEventArgs.IsSelected = true;
        }

        private void ResetSelection()
        {
            switch (SelectionBehavior.SelectionType)
            {
                case SelectionType.Child:
                    // In opacity mode many segments were dimmed, so all of them must be restored.
                    // In the other modes only the group and the children were changed.
                    if (SelectionBehavior.SelectionMode != SunburstSelectionMode.None &&
                        SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByOpacity)
                    {
                        ResetAllSegments();
                    }
                    else
                    {
                        ResetGroup();
                        if (Childs != null)
                        {
                            foreach (SunburstSegment s in Childs)
                            {
                                s.BindingProperties();
                            }
                        }
                    }

                    break;
                case SelectionType.Group:
                    if (SelectionBehavior.SelectionMode != SunburstSelectionMode.None &&
                        SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByOpacity)
                    {
                        ResetAllSegments();
                    }
                    else
                    {
                        ResetGroup();
                    }

                    break;
                case SelectionType.Single:
                    // In Single mode, a full reset also happens when the previous selection type
                    // was something else, because that earlier highlight may have touched segments
                    // other than this one.
                    if (SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByOpacity &&
                        SelectionBehavior.SelectionMode != SunburstSelectionMode.None || SelectionBehavior.PrevSelectionType != SelectionType.Single)
                    {
                        ResetAllSegments();
                    }
                    else
                    {
                        BindingProperties();
                    }

                    break;
                case SelectionType.Parent:
                    // In Parent mode, all segments are reset once the behaviour reports nothing
                    // selected. Otherwise only this slice's group is rebound.
                    if (SelectionBehavior.SelectionDisplayMode == SelectionDisplayMode.HighlightByOpacity &&
                        SelectionBehavior.SelectionMode != SunburstSelectionMode.None || !SelectionBehavior.IsSelected)
                    {
                        ResetAllSegments();
                    }
                    else
                    {
                        ResetGroup();
                    }

                    break;
            }
        }

        private IEnumerable<SunburstSegment> GetParents()
        {
            SunburstSegment start = this;
            var list = new List<SunburstSegment> { this };
            // The walk follows HasParent and not Parent alone, so a segment with a Parent set but
            // HasParent false stops the walk.
            while (start.HasParent)
            {
                list.Add(start.Parent);
                start = start.Parent;
            }

            return list;
        }

        private void OnAngleChanged()
        {
            // While the chart animates, each change to an angle redraws the path immediately. At
            // other times, geometry is updated only by explicit Update calls.
            if (Chart != null && this.Chart.IsAnimating)
            {
                Update();
            }
        }

        /// <summary>
        /// This drops references to the chart, the path and the parent. It clears the Childs list
        /// in place, which also empties that list for any other holder.
        /// </summary>
        internal void Dispose()
        {
            if (this.SegmentPath != null)
            {
                this.SegmentPath = null;
            }

            if (this.Chart != null)
            {
                this.Chart = null;
            }

            if (this.Childs != null)
            {
                this.Childs.Clear();
            }

            if (this.Parent != null)
            {
                this.Parent = null;
            }
        }
    }
}

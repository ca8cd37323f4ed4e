using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// Use this class to enable drill down feature in View and sets  the drill down toolbar alignment.
    /// </summary>
    public class DrilldownSettings : BindableObject
    {
        #region properties

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="Enable"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty EnableProperty = BindableProperty.Create(
            "Enable",
            typeof(bool),
            typeof(DrilldownSettings),
            false,
            propertyChanged: OnDrillDownEnableChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="ToolbarHorizontalAlignment"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty ToolbarHorizontalAlignmentProperty = BindableProperty.Create(
            "ToolbarHorizontalAlignment",
            typeof(ToolbarAlignment),
            typeof(DrilldownSettings),
            ToolbarAlignment.End,
            propertyChanged: OnToolbarHorizontalAlignmentChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="ToolbarVerticalAlignment"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty ToolbarVerticalAlignmentProperty = BindableProperty.Create(
           "ToolbarVerticalAlignment",
           typeof(ToolbarAlignment),
           typeof(DrilldownSettings),
           ToolbarAlignment.Start,
           propertyChanged: OnToolbarVerticalAlignmentChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="OffsetX"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty OffsetXProperty = BindableProperty.Create(
           "OffsetX",
           typeof(double),
           typeof(DrilldownSettings),
           0.97,
           propertyChanged: OnToolbarOffsetXChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="OffsetY"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty OffsetYProperty = BindableProperty.Create(
          "OffsetY",
          typeof(double),
          typeof(DrilldownSettings),
          0.0,
          propertyChanged: OnToolbarOffsetYChanged);

        /// <summary>
        /// Names of properties to apply, each present at most once, in order of first entry. It
        /// starts with "Initialized" followed by both alignment names.
        /// </summary>
        private List<string> PropertiesChanged { get; set; }

        internal object NativeObject { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Intializes new instance of DrilldownSettings class.
        /// </summary>
        public DrilldownSettings()
        {
            // Seeding at least one entry keeps the Count > 0 test in OnDrillDownSettingsChanged
            // passing for every later change.
            PropertiesChanged = new List<string>();
            PropertiesChanged.Add("Initialized");
            // Both alignment names are recorded up front, so they count as changed even when left
            // at End and Start. A later change to either adds no duplicate, and their order in the
            // list stays fixed ahead of any other setting.
            PropertiesChanged.Add("ToolbarHorizontalAlignment");
            PropertiesChanged.Add("ToolbarVerticalAlignment");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets a value that represents whether drilldown is enabled or not.
        /// </summary>
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set
            {
                SetValue(EnableProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of back button in the drill down toolbar.
        /// </summary>
        /// <remarks>The default value is <see cref="ToolbarAlignment.End"/>.</remarks>
        public ToolbarAlignment ToolbarHorizontalAlignment
        {
            get { return (ToolbarAlignment)GetValue(ToolbarHorizontalAlignmentProperty); }
            set
            {
                SetValue(ToolbarHorizontalAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the vertical alignment of back button in the drill down toolbar.
        /// </summary>
        /// <remarks>The default value is <see cref="ToolbarAlignment.Start"/>.</remarks>
        public ToolbarAlignment ToolbarVerticalAlignment
        {
            get { return (ToolbarAlignment)GetValue(ToolbarVerticalAlignmentProperty); }
            set
            {
                SetValue(ToolbarVerticalAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets offset value to back button in drilldown toolbar alignment in horizontal direction.
        /// </summary>
        /// <remarks>The default value is 0.97.</remarks>
        public double OffsetX
        {
            get { return (double)GetValue(OffsetXProperty); }
            set
            {
                SetValue(OffsetXProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets offset value to back button in drilldown toolbar alignment in vertical direction.
        /// </summary>
        /// <remarks>The default value is 0.</remarks>
        public double OffsetY
        {
            get { return (double)GetValue(OffsetYProperty); }
            set
            {
                SetValue(OffsetYProperty, value);
            }
        }
      
        /// <summary>
        /// invokes when drilldown settings properties is changed.
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        private  void OnDrillDownSettingsChanged(string propertyName)
        {
            // Runs only when Xamarin.Forms sees an actual value change. Enable, OffsetX and
            // OffsetY are therefore listed only after being set to something other than their
            // current value, e.g. setting OffsetY to 0.0 on a fresh instance records nothing.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
            {
                PropertiesChanged.Add(propertyName);
            }
        }

        #endregion

        #region Bindable Property handlers
        /// <summary>
        /// Each bindable property here is registered with a string literal, and PropertyName is
        /// what gets recorded, so each literal must stay equal to its property name.
        /// </summary>
        private static void OnDrillDownEnableChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DrilldownSettings).OnDrillDownSettingsChanged(EnableProperty.PropertyName);
        }

        private static void OnToolbarHorizontalAlignmentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DrilldownSettings).OnDrillDownSettingsChanged(ToolbarHorizontalAlignmentProperty.PropertyName);
        }

        private static void OnToolbarVerticalAlignmentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DrilldownSettings).OnDrillDownSettingsChanged(ToolbarVerticalAlignmentProperty.PropertyName);
        }

        private static void OnToolbarOffsetXChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DrilldownSettings).OnDrillDownSettingsChanged(OffsetXProperty.PropertyName);
        }

        private static void OnToolbarOffsetYChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DrilldownSettings).OnDrillDownSettingsChanged(OffsetYProperty.PropertyName);
        }
       
        #endregion
    }
}

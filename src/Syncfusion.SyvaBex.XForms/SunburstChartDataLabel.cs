using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// Define the SunburstDataLabel.
    /// </summary>
    public class SunburstChartDataLabel : BindableObject
    {
        #region Properties

        /// <summary>
        /// Platform-side counterpart of this label; within this class only Dispose writes it,
        /// setting it to null once released.
        /// </summary>
        internal object NativeObject { get; set; }

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="ShowLabel"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty ShowLabelProperty = BindableProperty.Create(
            "ShowLabel",
            typeof(bool),
            typeof(SunburstChartDataLabel),
            true,
            propertyChanged: OnShowLabelChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="TextColor"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            nameof(TextColor),
            typeof(Color),
            typeof(SunburstChartDataLabel),
            Color.Default,
            propertyChanged: OnTextColorChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="FontFamily"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(
            nameof(FontFamily),
            typeof(string),
            typeof(SunburstChartDataLabel),
            string.Empty,
            propertyChanged: OnFontFamilyChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="FontSize"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize),
            typeof(double),
            typeof(SunburstChartDataLabel),
            11.0,
            propertyChanged: OnFontSizeChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="FontAttributes"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(
            nameof(FontAttributes),
            typeof(FontAttributes),
            typeof(SunburstChartDataLabel),
            default(FontAttributes),
            propertyChanged: OnFontAttributesChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="RotationMode"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty RotationModeProperty = BindableProperty.Create(
            nameof(RotationMode),
            typeof(SunburstLabelRotationMode),
            typeof(SunburstChartDataLabel),
            SunburstLabelRotationMode.Angle,
            propertyChanged: OnRotationModePropertyChanged);

        /// <summary>
        /// Identifies the Xamarin.Forms <see cref="T:Xamarin.Forms.BindableProperty"/> of the
        /// <see cref="OverflowMode"/> property.
        /// </summary>
        /// <remarks>This is a bindable property.</remarks>
        public static readonly BindableProperty OverflowModeProperty = BindableProperty.Create(
            nameof(OverflowMode),
            typeof(SunburstLabelOverflowMode),
            typeof(SunburstChartDataLabel),
            SunburstLabelOverflowMode.Trim,
            propertyChanged: OnOverflowModePropertyChanged);

        #endregion

        #region Constructor
        /// <summary>
        /// The list is seeded with an "Initialized" marker, so it is never empty and the Count &gt;
        /// 0 test in OnDataLabelStyleChanged passes on every change. Nothing in this class removes
        /// entries.
        /// </summary>
        public SunburstChartDataLabel()
        {
            PropertiesChanged = new List<string>();
            PropertiesChanged.Add("Initialized");
        }
        #endregion

        #region  Private Properties
        private object FormObject { get; set; }

        /// <summary>
        /// Names of changed properties in order of first change, with "Initialized" always first.
        /// </summary>
        private List<string> PropertiesChanged { get; set; }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Dispose the DataLabel Instatnces
        /// </summary>
        internal void Dispose()
        {
            // Only a native object that implements IDisposable is disposed and cleared; any other
            // object stays assigned. After clearing, a repeated call does nothing.
            if (this.NativeObject != null && this.NativeObject is IDisposable)
            {
                (this.NativeObject as IDisposable).Dispose();
                this.NativeObject = null;
            }
        }

        #endregion

        #region Styles

        /// <summary>
        /// Records a property name the first time its value changes, keeping first-change order.
        /// Later changes to the same property add nothing, and setting it back to its default still
        /// leaves its name in the list.
        /// </summary>
        private void OnDataLabelStyleChanged(string propertyName)
        {
            // Contains is a linear search, but the list holds at most eight names: the marker plus
            // one per bindable property.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
            {
                PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Xamarin.Forms calls this only when the new value differs from the current one, so a
        /// property left at its default, or set to the value it already holds, is never recorded.
        /// ShowLabelProperty is created with the literal "ShowLabel" rather than nameof, so
        /// renaming the property would not change the recorded name.
        /// </summary>
        private static void OnShowLabelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(ShowLabelProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show data label.
        /// </summary>
        public bool ShowLabel
        {
            get
            {
                return ((bool)(GetValue(ShowLabelProperty)));
            }

            set
            {
                SetValue(ShowLabelProperty, value);
            }
        }

        private static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(TextColorProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a valueTextColor.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return ((Color)(GetValue(TextColorProperty)));
            }

            set
            {
                SetValue(TextColorProperty, value);
            }
        }

        private static void OnFontFamilyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(FontFamilyProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value of FontFamily.
        /// </summary>
        public string FontFamily
        {
            get
            {
                return ((string)(GetValue(FontFamilyProperty)));
            }

            set
            {
                SetValue(FontFamilyProperty, value);
            }
        }

        private static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(FontSizeProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value of FontSize.
        /// </summary>
        public double FontSize
        {
            get
            {
                return ((double)(GetValue(FontSizeProperty)));
            }

            set
            {
                SetValue(FontSizeProperty, value);
            }
        }

        private static void OnFontAttributesChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(FontAttributesProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets a value of FontAttributes.
        /// </summary>
        public FontAttributes FontAttributes
        {
            get
            {
                return ((FontAttributes)(GetValue(FontAttributesProperty)));
            }

            set
            {
                SetValue(FontAttributesProperty, value);
            }
        }

        private static void OnRotationModePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(RotationModeProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the rotation mode of the angle.
        /// </summary>
        public SunburstLabelRotationMode RotationMode
        {
            get
            {
                return ((SunburstLabelRotationMode)(GetValue(RotationModeProperty)));
            }

            set
            {
                SetValue(RotationModeProperty, value);
            }
        }

        private static void OnOverflowModePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartDataLabel).OnDataLabelStyleChanged(OverflowModeProperty.PropertyName);
        }

        /// <summary>
        /// Gets or sets the overflow mode of a data label.
        /// </summary>
        public SunburstLabelOverflowMode OverflowMode
        {
            get
            {
                return ((SunburstLabelOverflowMode)(GetValue(OverflowModeProperty)));
            }

            set
            {
                SetValue(OverflowModeProperty, value);
            }
        }

        #endregion
    }
}

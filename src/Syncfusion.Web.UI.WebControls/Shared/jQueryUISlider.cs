using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.jQueryUISliderControl;
using Syncfusion.jQuery;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    [Serializable]
    [ToolboxData("<{0}:jQueryUISlider id=jQueryUISlider runat=\"server\"></{0}:jQueryUISlider>")]
    [Designer(typeof(jQueryUISliderDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.jQueryUISlider.bmp")]
    public class jQueryUISlider : ScriptControl, ISerializable
    {
        
        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="jQueryUISlider"/> class.
        /// </summary>
        public jQueryUISlider()
            : base()
        {
            InitProps();
        }
        /// <summary>
        /// Initial step applied by InitProps; the current step is kept in view state so that it
        /// survives a postback.
        /// </summary>
        private int step=1;
        private void InitProps()
        {
            Animate = jQueryUISliderDefaults.Animate;
            this.Max = jQueryUISliderDefaults.Max;
            this.Min = jQueryUISliderDefaults.Min;
            this.Value = jQueryUISliderDefaults.Value;
            // Values begins as null, so "values" is not sent to the client until a caller assigns
            // an array.
            RangeValues = null;
            // Max must already be set when this runs, because the Step setter checks against Max
            // at design time.
            this.Step = step;
            this.Orientation = jQueryUISliderDefaults.Orientation;
            this.Range = jQueryUISliderDefaults.Range;
            this.OnClientSlide = jQueryUISliderDefaults.SliderEvent;
            this.OnClientSlideStart = jQueryUISliderDefaults.SliderEvent;
            this.OnClientSlideStop = jQueryUISliderDefaults.SliderEvent;
            this.OnClientValueChange = jQueryUISliderDefaults.SliderEvent;
        }


        /// <summary>
        /// Only Animate is restored here. Every other property keeps the value it gets from its
        /// view state default or its field initializer.
        /// </summary>
        public jQueryUISlider(SerializationInfo info, StreamingContext context)
            : base()
        {
            Animate = info.GetBoolean("Animate");
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to slide handle smoothly when user click outside handle on the bar.
        /// </summary>
        /// <value>
        ///     <c>true</c> if “animate” is enabled; otherwise, <c>false</c>.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Appearance)]
        [Description("Gets/Sets whether to slide handle smoothly when user click outside handle on the bar.")]
        [DefaultValue(jQueryUISliderDefaults.Animate)]
        [Browsable(true), Bindable(true)]
        public bool Animate
        {
            get { return (bool)GetViewState("Animate", jQueryUISliderDefaults.Animate); }
            // SetViewState clears the entry when the value equals the default, so default settings
            // add nothing to view state.
            set { SetViewState("Animate", value, jQueryUISliderDefaults.Animate); }
        }

        /// <summary>
        /// Gets or sets maximum value for the slider. 
        /// </summary>
        /// <value>
        /// The max value must be greater than the min value.
        /// By default, it is set to 100.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets maximum value for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Max)]
        [Browsable(true), Bindable(true)]
        public int Max
        {
            get { return (int)GetViewState("Max", jQueryUISliderDefaults.Max); }
            set { SetViewState("Max", value, jQueryUISliderDefaults.Max); }
        }

        /// <summary>
        /// Gets or sets minimum value for the slider. 
        /// </summary>
        /// <value>
        /// The min value must be less than the max value.
        /// By default, it is set to 0.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets minimum value for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Min)]
        [Browsable(true), Bindable(true)]
        public int Min
        {
            get { return (int)GetViewState("Min", jQueryUISliderDefaults.Min); }
            set { SetViewState("Min", value, jQueryUISliderDefaults.Min); }
        }

        /// <summary>
        /// Gets or sets step value for the slider.
        /// </summary>
        /// <value>
        /// Step value should be less than the max value.
        /// By default, it is set to 1.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets step value for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Step)]
        [Browsable(true), Bindable(true)]
        public int Step
        {
            get
            {
                int stored = (int)GetViewState("Step", jQueryUISliderDefaults.Step);
                return stored > Max ? Max : stored;
            }
            set
            {
                // At design time, a Step larger than Max throws an exception. At runtime it is
                // clamped to Max when read; for example, with Max 100 and Step 250, the returned
                // step is 100.
                if (value > Max && Utilities.IsDesignTime())
                    throw new ArgumentOutOfRangeException("The Step value must be less than or equal to the Max value");
                SetViewState("Step", value, jQueryUISliderDefaults.Step);
            }
        }

        /// <summary>
        /// Gets or sets value for the slider.
        /// </summary>
        /// <value>
        /// value should be less than the max value and greater than the min value.
        /// By default, it is set to 0.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets value for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Value)]
        [Browsable(true), Bindable(true)]
        public int Value
        {
            get { return (int)GetViewState("Value", jQueryUISliderDefaults.Value); }
            set { SetViewState("Value", value, jQueryUISliderDefaults.Value); }
        }

        /// <summary>
        /// Gets or sets orentiation for the slider.
        /// </summary>
        /// <value>
        /// By default, set to “Auto”. To specify, use “Horizontal” or “Vertical”.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets orentiation for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Orientation)]
        [Browsable(true), Bindable(true)]
        public SliderOrientation Orientation
        {
            get { return (SliderOrientation)GetViewState("Orientation", jQueryUISliderDefaults.Orientation); }
            set { SetViewState("Orientation", value, jQueryUISliderDefaults.Orientation); }
        }
        
        /// <summary>
        /// Gets or sets the range for the slider.
        /// </summary>
        /// <value>
        /// Range name must be “NoRange”, “Min”, “Max”, or “Range”.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the range for the slider.")]
        [DefaultValue(jQueryUISliderDefaults.Range)]
        [Browsable(true), Bindable(true)]
        public SliderRange Range
        {
            get { return (SliderRange)GetViewState("Range", jQueryUISliderDefaults.Range); }
            set { SetViewState("Range", value, jQueryUISliderDefaults.Range); }
        }
        /// <summary>
        /// The constructor overwrites this two-element array with null. It is not stored in view
        /// state, so the values must be assigned again on each request.
        /// </summary>
        private int[] RangeValues = new int[2];
        /// <summary>
        /// Gets or sets Ranges for the slider.
        /// </summary>
        /// <value>
        /// The handle values, used when a range is set.
        /// </value>
        public int[] Values
        {
            get { return RangeValues; }
            set
            { 
              RangeValues = value; 
            }
        }
        /// <summary>
        /// Gets or sets the callback function for the slider when it starts sliding.
        /// </summary>
        /// <value>
        /// By default, it is set to null.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.ClientEvents)]
        [Description("Gets/Sets the callback function for the slider when it starts sliding.")]
        [DefaultValue(jQueryUISliderDefaults.SliderEvent)]
        [Browsable(true), Bindable(true)]
        public String OnClientSlideStart
        {
            get { return (String)GetViewState("OnClientSlideStart", jQueryUISliderDefaults.SliderEvent); }
            set { SetViewState("OnClientSlideStart", value, jQueryUISliderDefaults.SliderEvent); }
        }

        /// <summary>
        /// Gets or sets the callback function for the slider on each mouse move.
        /// </summary>
        /// <value>
        /// By default, it is set to null.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.ClientEvents)]
        [Description("Gets/Sets the callback function for the slider on each mouse move.")]
        [DefaultValue(jQueryUISliderDefaults.SliderEvent)]
        [Browsable(true), Bindable(true)]
        public String OnClientSlide
        {
            get { return (String)GetViewState("OnClientSlide", jQueryUISliderDefaults.SliderEvent); }
            set { SetViewState("OnClientSlide", value, jQueryUISliderDefaults.SliderEvent); }
        }

        /// <summary>
        /// Gets or sets the callback function for the slider when it stops sliding.
        /// </summary>
        /// <value>
        /// By default, it is set to null.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.ClientEvents)]
        [Description("Gets/Sets the callback function for the slider when it stops sliding.")]
        [DefaultValue(jQueryUISliderDefaults.SliderEvent)]
        [Browsable(true), Bindable(true)]
        public String OnClientSlideStop
        {
            get { return (String)GetViewState("OnClientSlideStop", jQueryUISliderDefaults.SliderEvent); }
            set { SetViewState("OnClientSlideStop", value, jQueryUISliderDefaults.SliderEvent); }
        }

        /// <summary>
        /// Gets or sets the callback function for the slider when the value of slider changes.
        /// </summary>
        /// <value>
        /// By default, it is set to null.
        /// </value>
        [Common.Designers.CategoryEx(Common.Designers.CategoryExAttribute.ECategory.ClientEvents)]
        [Description("Gets/Sets the callback function for the slider when the value of slider changes.")]
        [DefaultValue(jQueryUISliderDefaults.SliderEvent)]
        [Browsable(true), Bindable(true)]
        public String OnClientValueChange
        {
            get { return (String)GetViewState("OnClientValueChange", jQueryUISliderDefaults.SliderEvent); }
            set { SetViewState("OnClientValueChange", value, jQueryUISliderDefaults.SliderEvent); }
        }
        #endregion

        #region override

        /// <summary>
        /// Specify the markup tag type of the control
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
        /// <summary>
        /// Override the method, OnPreRender, as jQueryUISlider control defines the scripts to be need.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            WebResourceManager webResManager = new WebResourceManager(this.Page);
            //These scripts should be loaded
            webResManager.RegisterJQueryScriptSet();
            // jQuery UI depends on jQuery, so the jQuery set is registered first. Both must be
            // registered before base.OnPreRender runs.
            webResManager.RegisterJQueryUIScriptSet();
            base.OnPreRender(e);
        }

        /// <summary>
        /// overridden to save the view state as a compressed file
        /// </summary>
        /// <returns>savedstate as an object[]</returns>
        protected override object SaveViewState()
        {
            // When view state is enabled, the saved state is a two-element array holding the base
            // state and a compressed copy of the control. LoadViewState expects this same shape.
            if (EnableViewState)
            {
                return new object[] {
                    base.SaveViewState(),
                    ViewStateCompressor.SerializeObject<jQueryUISlider>(this)
                };
            }
            else
                return base.SaveViewState();
        }

        /// <summary>
        /// This is used to get the value of the control's property from the view state.
        /// If the view state does not contain the specified property state, return the default value.
        /// </summary>
        /// <param name="name">The name of the property in view state.</param>
        /// <param name="defValue">The default value of the state.</param>
        protected object GetViewState(string name, object defValue)
        {
            object state = ViewState[name];
            // A missing key and a null entry both fall back to the default value.
            if (null == state)
            {
                return defValue;
            }
            return state;
        }

        /// <summary>
        /// This is used to save the current state as the view state, when the value of the 
        /// current state is the same as the default state, the viewstate is cleared.
        /// </summary>
        /// <param name="name">The name of the property in view state.</param>
        /// <param name="oValue">The value of the current state.</param>
        /// <param name="defValue">The default value.</param>
        protected void SetViewState(string name, object oValue, object defValue)
        {
            if (oValue != null)
            {
                bool equal = oValue.Equals(defValue);
                // Storing null removes the key, so GetViewState falls back to the default.
                // Assigning null has no effect at all, which means a string property cannot be
                // reset to null once it has been set.
                ViewState[name] = equal ? null : oValue;
            }
        }

        /// <summary>
        /// overridden to decompress the saved view state
        /// </summary>
        /// <param name="savedState">Viewstate to be loaded</param>
        protected override void LoadViewState(object savedState)
        {
            if (EnableViewState)
            {
                // State that is not an object[] is ignored when view state is enabled, and nothing
                // is loaded.
                if (savedState != null && savedState is object[])
                {
                    object[] viewState = (object[])savedState;
                    base.LoadViewState(viewState[0]);
                    // The deserialized object is not assigned anywhere, so only the base view
                    // state changes this control.
                    ViewStateCompressor.DeserializeObject<jQueryUISlider>(viewState[1].ToString());
                }
            }
            else
                base.LoadViewState(savedState);
        }
        /// <summary>
        /// Create child controls and initialize the default appearance of the control in desginview.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Outside design mode, no child controls are created. The div is filled on the client
            // by the jQuery UI slider.
            if (DesignMode)
            {
                this.Controls.Clear();
                Label designerLabel = new Label();
                designerLabel.ID = "Designer";
                designerLabel.Width = 35;
                designerLabel.Height = 20;
                designerLabel.Text = "jQueryUISlider";
                this.Controls.Add(designerLabel);
            }
        } 
        #endregion 
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This must stay in step with the serialization constructor, which reads back only
            // "Animate".
            info.AddValue("Animate", Animate);
        }


        /// <summary>
        /// Returns a collection defining the client components that should be initialized. 
        /// Each element in the collection is associated with a JavaScript object class, such as Sys.UI.HoverBehavior, Sys.UI.Label, or Sys.UI.Button.
        /// </summary>
        /// <returns> An iterator method that describes client script components.</returns>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            var descriptor = new jQueryComponentDescriptor("slider", this.ClientID);

            // Animate is always sent. The other options are sent only when they differ from the
            // defaults, which leaves the jQuery UI defaults in effect on the client.
            descriptor.AddProperty("animate", this.Animate);
            if (this.Max != jQueryUISliderDefaults.Max)
                descriptor.AddProperty("max", this.Max);
            if (this.Min != jQueryUISliderDefaults.Min)
                descriptor.AddProperty("min", this.Min);
            // Auto adds no option, so jQuery UI applies its own orientation. Horizontal and
            // Vertical are sent in lowercase, for example "vertical".
            if (this.Orientation != jQueryUISliderControl.SliderOrientation.Auto)
                descriptor.AddProperty("orientation", this.Orientation.ToString().ToLower());
            if (this.Range != jQueryUISliderDefaults.Range)
            {
                // The Range member is sent as boolean true, which asks for two handles. Other
                // values are sent as lowercase names, for example Min becomes "min".
                if (this.Range == jQueryUISliderControl.SliderRange.Range)
                    descriptor.AddProperty("range", true);
                else
                    descriptor.AddProperty("range", this.Range.ToString().ToLower());
            }
            if (this.Value != jQueryUISliderDefaults.Value)
                descriptor.AddProperty("value", this.Value);
            if (this.Step != jQueryUISliderDefaults.Step)
                descriptor.AddProperty("step", this.Step);
            // Values are sent only when a range mode is chosen and the array is not null.
            if (Values != null && this.Range != jQueryUISliderDefaults.Range)
                descriptor.AddProperty("values", Values);
            // Each handler string is passed as the name of a client event, and null handlers are
            // skipped.
            if (OnClientSlide != null)
                descriptor.AddEvent("slide", this.OnClientSlide);
            if (OnClientSlideStart != null)
                descriptor.AddEvent("start", this.OnClientSlideStart);
            if (OnClientSlideStop != null)
                descriptor.AddEvent("stop", this.OnClientSlideStop);
            if (OnClientValueChange != null)
                descriptor.AddEvent("change", this.OnClientValueChange);
            descriptor.AddClass(this.CssClass);
            yield return descriptor;
        }


        /// <summary>
        /// Returns a collection containing Global JavaScript objects.  
        /// It registers the JS files with the control
        /// </summary>
        /// <returns>Return object as a enumerable type of script reference</returns>
        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // No script file is referenced from here (none at all: the page's script manager takes no
            // empty reference); OnPreRender registers jQuery and jQuery UI instead.
            yield break;
        }
    }
}

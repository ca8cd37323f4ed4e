/*
 * Renders a rating widget as server HTML plus a client-side script descriptor. RatingBuilder
 * collects settings into a RatingModel, then Render or ToString creates a Rating. The Rating
 * constructor sets Name and ID, lets an "id" attribute override the ID, and validates the model,
 * which can also change it. RenderControl registers theme CSS and may write a stylesheet link. It
 * then rounds CurrentValue to the chosen precision and emits either a canvas wrapper or a star
 * list, followed by a hidden input. Last, it registers the descriptor built from the final model.
 * RatingParams holds posted values and reduces a string-array custom value to a single entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Reflection;
using System.Configuration;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Html;
using Syncfusion.Mvc.Tools;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Rendering writes back into the Model passed in (CurrentValue, AllowReset), so the caller's
    /// model object is changed by constructing and rendering a Rating.
    /// </summary>
    public class Rating
    {        
        protected HtmlHelper htmlHelper;
        protected IDictionary<string, object> htmlAttributes;

        private string _name = String.Empty;
        
        public Rating(string name, RatingModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper) 
        {
            // Name is assigned first because its setter derives ID; an "id" html attribute handled
            // next can then replace that ID.
            if (!String.IsNullOrEmpty(name))
            {
                Name = name;
            }
            else
            {
                throw (new ArgumentNullException("Rating Name cannot be null or empty"));
            }
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> key in htmlAttributes)
                {
                    string htmlKey = Convert.ToString(key.Key, System.Globalization.CultureInfo.InvariantCulture);
                    string htmlValue = Convert.ToString(key.Value, System.Globalization.CultureInfo.InvariantCulture);
                    // The key match ignores case, so "ID" or "Id" also override. The value goes
                    // through GenerateIdFromName, so for example "my.rating" becomes "my_rating".
                    if (htmlKey.ToLower() == "id")
                        ID = HtmlHelper.GenerateIdFromName(htmlValue);
                }
            }
            // Model must be set before Validate, which reads and adjusts it.
            Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
            Validate();	
        }
        /// <summary>
        /// Gets and Sets the Name of the Rating Control
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Setting Name always regenerates ID, so assigning Name after the constructor
                // discards any id attribute override.
                _name = value;
                ID = HtmlHelper.GenerateIdFromName(Name);
            }
        }
        /// <summary>
        /// Gets and Sets the ID of the Rating Control
        /// </summary>
        public string ID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets and Sets the Type of Rating Control
        /// </summary>
        public RatingModel Model
        {
            get;
            set;
        }
        /// <summary>
        /// Gets and Sets the Index of the Star to be Selected in the Rating RenderControl() Method
        /// </summary>
        private int CurrentIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Renders the Tag Builder and HTML fo Rating Control
        /// </summary>
        public string RenderControl()
        {           
            // Both calls run before any markup is built. RenderStyleSheet writes its link element
            // straight to the view output instead of into the returned string.
            RegisterCSSResource();
            RenderStyleSheet();                     
            string innerTags = "";           
            // Rounding runs in both modes because it changes Model.CurrentValue, which the hidden
            // input and the descriptor emit later, and because it sets CurrentIndex.
            double curValue = roundOffCurrValue();
            TagBuilder div = new TagBuilder("div");           
            div.Attributes.Add("id", ID);            
            // The HTML5 path emits only the canvas wrapper plus the hidden input, so html
            // attributes other than id are not applied to the div.
            if (Model.EnableHTML5)
            {
                div.AddCssClass("ratingwrpper");
                div.InnerHtml += RenderRatingControlInHTML5();
            }
            else
            {
                string cssProperty;
                // The custom class replaces the skin name only when AutoFormat is Custom and
                // CustomCSS is non-empty. For example, Custom with an empty CustomCSS still yields
                // " sf-rating Custom horizontal".
                if (Model.AutoFormat != Mvc.Shared.Skins.Custom || String.IsNullOrEmpty(Model.CustomCSS))
                {
                    if (Model.Orientation == RatingOrientation.Horizontal)
                        cssProperty = " sf-rating " + Model.AutoFormat.ToString() + " horizontal";
                    else
                        cssProperty = " sf-rating " + Model.AutoFormat.ToString() + " vertical";
                }
                else
                {
                    if (Model.Orientation == RatingOrientation.Horizontal)
                        cssProperty = " sf-rating " + Model.CustomCSS + " horizontal";
                    else
                        cssProperty = " sf-rating " + Model.CustomCSS + " vertical";
                }
                // The outer div always gets this style, either merged after a caller's style or on
                // its own.
                string inlineStyle = "visibility:hidden";
                if (htmlAttributes != null)
                {
                    foreach (KeyValuePair<string, object> key in htmlAttributes)
                    {
                        string htmlKey = Convert.ToString(key.Key, System.Globalization.CultureInfo.InvariantCulture);
                        string htmlValue = Convert.ToString(key.Value, System.Globalization.CultureInfo.InvariantCulture);
                        // Matching of "style" and "class" is case-sensitive, unlike the id check.
                        // Any other key except id is copied unchanged.
                        if (htmlKey == "style")
                            div.MergeAttribute(htmlKey, htmlValue + ";" + inlineStyle);
                        else if (htmlKey == "class")
                            div.MergeAttribute(htmlKey, htmlValue + " " + cssProperty);
                        else
                            if (htmlKey.ToLower() != "id")
                                div.Attributes.Add(htmlKey, htmlValue);
                    }
                }
                // MergeAttribute without replace keeps an existing value, so these apply only when
                // no caller style or class was merged above.
                div.MergeAttribute("class", cssProperty);
                div.MergeAttribute("style", inlineStyle);                
                // Validate clears AllowReset when EditMode is off, so the reset element appears
                // only in edit mode.
                if (Model.AllowReset)
                {
                    TagBuilder resetDiv = new TagBuilder("div");
                    resetDiv.Attributes.Add("class", "reset");
                    div.InnerHtml += resetDiv.ToString();
                }
                TagBuilder ul = new TagBuilder("ul");
                ul.Attributes.Add("class", "star-container");
                // One star per step, using integer division and not offset by MinimumValue. For
                // example, min 0, max 5 and step 2 give 2 stars, titled 2 and 4.
                int count = (Model.MaximumValue - Model.MinimumValue) / Model.IncrementStep;
                for (int k = 1; k <= count; k++)
                {
                    TagBuilder li = new TagBuilder("li");
                    li.Attributes.Add("class", "star-list");
                    TagBuilder star = new TagBuilder("div");
                    // A star is selected when its step value is at or below the rounded value.
                    // With curValue 3 and step 1, stars 1 to 3 are selected and 4 to 5 are
                    // inactive.
                    if (k * Model.IncrementStep > curValue)
                        star.Attributes.Add("class", "stars inactive");
                    else
                        star.Attributes.Add("class", "stars selected");
                    star.Attributes.Add("title", (k * Model.IncrementStep).ToString());
                    li.InnerHtml += star.ToString();
                    innerTags += li.ToString();
                }
                ul.InnerHtml += innerTags;
                div.InnerHtml += ul.ToString();
            }
            // Posts under Name with the rounded CurrentValue; its id is the control ID plus
            // "_HiddenField".
            TagBuilder input = new TagBuilder("input");
            input.Attributes.Add("type", "hidden");
            input.Attributes.Add("id", ID + "_HiddenField");
            input.Attributes.Add("name", Name);
            input.Attributes.Add("value", Model.CurrentValue.ToString());
            div.InnerHtml += input.ToString();
            // Registered after rounding, so the descriptor carries the adjusted CurrentValue and
            // CurrentIndex.
            RegisterResources();
            return div.ToString();
        }
        /// <summary>
        /// Renders the Rating control in HTML5
        /// </summary>
        private string RenderRatingControlInHTML5()
        {
            // The client finds the wrapper and canvas by the control ID plus "_CanvasWrapper" and
            // "_Canvas".
            HtmlTag ratingWrapperDiv = new HtmlTag("div").Id(ID + "_CanvasWrapper").AddClass("canvaswrpper");
            ratingWrapperDiv.Style("display", "inline-block");
            HtmlTag canvasTag = new HtmlTag("canvas").Id(ID + "_Canvas");
            ratingWrapperDiv.Add(canvasTag);
            return ratingWrapperDiv.ToString();
        }
        /// <summary>
        /// Rounds of the Current Value based on the Increment Step
        /// </summary>
        private double roundOffCurrValue()
        {
            double curValue;
            if (Model.Precision == RatingPrecision.Full)
            {
                // Math.Round uses banker's rounding, so 2.5 becomes 2. With 3.4 and step 2: round
                // to 3, subtract 3 % 2 = 1, CurrentValue 2, index 1. The returned star value stays
                // 3, which still selects only the first star.
                curValue = Math.Round(Model.CurrentValue);
                Model.CurrentValue = curValue - (curValue % Model.IncrementStep);
                CurrentIndex = Convert.ToInt32(Model.CurrentValue / Model.IncrementStep);
            }
            else if (Model.Precision == RatingPrecision.Exact)
            {
                // Output keeps one decimal while the stars use the ceiling. With 2.34 and step 1:
                // CurrentValue 2.3, remainder nonzero, curValue 3 + 0 = 3, index 3. With 2.75 and
                // step 2: CurrentValue 2.8, curValue 3 + 1 = 4, index 2.
                curValue = Math.Ceiling(Model.CurrentValue);
                Model.CurrentValue = Math.Round(Model.CurrentValue, 1);
                if ((Model.CurrentValue % Model.IncrementStep) != 0)
                {
                    curValue = curValue + (curValue % Model.IncrementStep);
                    CurrentIndex = Convert.ToInt32(curValue / Model.IncrementStep);
                }
                else
                {
                    curValue = Model.CurrentValue;
                    CurrentIndex = Convert.ToInt32(curValue / Model.IncrementStep);
                }
            }
            else
            {
                curValue = Math.Ceiling(Model.CurrentValue);
                Model.CurrentValue = Model.CurrentValue - (Model.CurrentValue % (Convert.ToDouble(Model.IncrementStep) / 2));
                if ((Model.CurrentValue % Model.IncrementStep) != 0)
                {
                    curValue = curValue + (curValue % Model.IncrementStep);
                    CurrentIndex = Convert.ToInt32(curValue / Model.IncrementStep);
                }
                else
                {
                    // An exact multiple of the step is used as the star value directly; for
                    // example, 2.0 with step 1 gives index 2.
                    curValue = Model.CurrentValue;
                    CurrentIndex = Convert.ToInt32(Model.CurrentValue / Model.IncrementStep);
                }
            }
            return curValue;
        }
        /// <summary>
        /// Validates the Input values passed by user
        /// </summary>
        private void Validate()
        {
            // IncrementStep is a divisor in the star count and in every rounding branch, so zero
            // is rejected.
            if (Model.IncrementStep == 0)
                throw new ArgumentNullException("Increment Value cannot be zero");
            if (Model.MaximumValue == 0)
                throw new ArgumentNullException("Maximum Value cannot be zero");
            if (Model.IncrementStep > Model.MaximumValue)
                throw new ArgumentNullException("Increment Value out of range");
            // CurrentValue must lie between 0 and MaximumValue; MinimumValue is not part of this
            // check.
            if (Model.CurrentValue > Model.MaximumValue || Model.CurrentValue < 0)
                throw new ArgumentNullException("Current Value out of range");
            // Auto postback needs a RequestMapper, which the descriptor passes to the client.
            if (Model.AutoPostBack && String.IsNullOrEmpty(Model.RequestMapper))
                throw new ArgumentNullException("Request Mapper cannot be null or empty with auto postback");
            // Under Full precision a value below one step becomes 0. For example, 0.8 with step 1
            // would otherwise round up to 1.
            if (Model.CurrentValue < Model.IncrementStep && Model.Precision == RatingPrecision.Full)
                Model.CurrentValue = 0;
            if (!Model.EditMode)
                Model.AllowReset = false;
        }

        /// <summary>
        /// Builds the client descriptor keyed by ID. Optional settings are left off when they equal
        /// the values tested here: null colours, Star shape, 16 for width and height, and 1 for
        /// spacing. The custom image sizes are always sent.
        /// </summary>
        protected void RegisterResources()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Tools.Rating", ID);
            descriptor.AddProperty("Id", this.ID);
            descriptor.AddProperty("Orientation", Model.Orientation.ToString());           
            descriptor.AddProperty("MaxValue", Model.MaximumValue);            
            descriptor.AddProperty("MinValue", Model.MinimumValue);            
            descriptor.AddProperty("CurrValue", Model.CurrentValue);            
            descriptor.AddProperty("IncrementStep", Model.IncrementStep);            
            descriptor.AddProperty("AutoPostBack", Model.AutoPostBack);            
            descriptor.AddProperty("RequestMapper", Model.RequestMapper);
            descriptor.AddProperty("Precision", Model.Precision.ToString());
            descriptor.AddProperty("EditMode", Model.EditMode);
            if (Model.EnableHTML5)
                descriptor.AddProperty("EnableHTML5", Model.EnableHTML5);
            descriptor.AddProperty("CurrentIndex",CurrentIndex);
            if(Model.BackgroundColor != null)
                descriptor.AddProperty("BackgroundColor",Model.BackgroundColor);
            if(!(Model.Shape == RatingShape.Star))
                descriptor.AddProperty("Shape",Model.Shape.ToString());
            if(!(Model.ShapeWidth == 16))
                descriptor.AddProperty("ShapeWidth",Model.ShapeWidth.ToString());
            if(!(Model.ShapeHeight == 16))
                descriptor.AddProperty("ShapeHeight",Model.ShapeHeight.ToString());
            if(!(Model.SpaceBetweenShapes == 1))
                descriptor.AddProperty("SpaceBetweenShapes",Model.SpaceBetweenShapes.ToString());
            if(Model.ShapeBackgroundColor != null)
                descriptor.AddProperty("ShapeBackgroundColor",Model.ShapeBackgroundColor);
            if(Model.ShapeSelectedColor != null)
                descriptor.AddProperty("ShapeSelectedColor",Model.ShapeSelectedColor);
            if(Model.ShapeHoverColor != null)
                descriptor.AddProperty("ShapeHoverColor",Model.ShapeHoverColor);
            // Matches the class choice in RenderControl, so the client receives CustomCSS only
            // when the markup used it.
            if (Model.AutoFormat == Mvc.Shared.Skins.Custom && !String.IsNullOrEmpty(Model.CustomCSS))
                descriptor.AddProperty("CustomCSS", Model.CustomCSS);
            descriptor.AddProperty("CustomImageHeight", Model.CustomImageHeight);
            descriptor.AddProperty("CustomImageWidth", Model.CustomImageWidth);
            // Each client handler name becomes an event only when non-empty.
            if (!String.IsNullOrEmpty(Model.ClientSideClick))
                descriptor.AddEvent("ClientSideClick", Model.ClientSideClick);
            if (!String.IsNullOrEmpty(Model.ClientSideMouseOut))
                descriptor.AddEvent("ClientSideMouseOut", Model.ClientSideMouseOut);
            if (!String.IsNullOrEmpty(Model.ClientSideMouseOver))
                descriptor.AddEvent("ClientSideMouseOver", Model.ClientSideMouseOver);
            if (!String.IsNullOrEmpty(Model.ClientSideValueChange))
                descriptor.AddEvent("ClientSideValueChange", Model.ClientSideValueChange);
            if (!String.IsNullOrEmpty(Model.ClientSideOnLoad))
                descriptor.AddEvent("ClientSideOnLoad", Model.ClientSideOnLoad);
            if (!String.IsNullOrEmpty(Model.ClientSideOnCustomShapeDrawing))
                descriptor.AddEvent("ClientSideOnCustomShapeDrawing", Model.ClientSideOnCustomShapeDrawing);
            manager.AddScriptDescriptor(ID, descriptor);
            Assembly a = this.GetType().Assembly;
            // The script is loaded from an embedded resource in the assembly that defines this
            // class.
            manager.RegisterScriptResource(new EmbeddedResource(a, "Syncfusion.Mvc.Tools.Rating.scripts.Rating.js"));
        }       
        /// <summary>
        /// Method to add the theme CSS to Mvc Resource Manager
        /// </summary>

        public void RegisterCSSResource()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            Assembly a = this.GetType().Assembly;
            manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base",
            "Syncfusion.Theme.Base.Themes." + Model.AutoFormat.ToString() + ".sf-tools.css"));
        }

        /// <summary>
        /// Function to Render Style sheet
        /// </summary>
        private void RenderStyleSheet()
        {
            // No link is written when the webpages:Version app setting exists and the request is
            // not Ajax.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;   
            Assembly a = this.GetType().Assembly;
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The link is emitted only when the resource manager returns a non-empty CSS code.
            // That code is appended to the CSS prefix URL with "&minify=true".
            string stylesheetFile = manager.GetCssCode();            
            if (!String.IsNullOrEmpty(stylesheetFile))
            {
                HtmlTag link = new HtmlTag("link", TagRenderMode.SelfClosing)
               .Attributes("type", "text/css")
               .Attributes("rel", "stylesheet")
               .Attributes("href", string.Format("{0}{1}&minify=true", manager.GetResourceManager().GetPrefixUrl(ResourceType.css),
               stylesheetFile));
                // The link id combines "Rating" with the skin name, for example "RatingCustom".
                link.Attributes("id", "Rating" + Model.AutoFormat.ToString());
                link.Attributes("reg", "0");
                StringHelper.WriteTo(htmlHelper, StringHelper.NonBreakingSpace(htmlHelper) + link.ToString());
            }
        }
    }

    /// <summary>
    /// Holds posted rating data. A CustomData value that arrives as a string array is reduced to
    /// its last non-empty element, or null when none is non-empty.
    /// </summary>
    public class RatingParams
    {
        public double CurrentValue
        {
            get;
            set;
        }
        public object CustomData
        {
            set
            {
                if (value.GetType().ToString() == "System.String[]")
                    _customData = FromStringArray(value);
                else
                    _customData = value;
            }
            get
            {
                return _customData;
            }
        }
        private object FromStringArray(object value)
        {
            object item = null;
            string[] items = (string[])value;
            // Later non-empty entries overwrite earlier ones, so ["a", "", "b"] yields "b" and
            // ["", ""] yields null.
            foreach (string s in items)
            {
                if (!String.IsNullOrEmpty(s))
                    item = s;
            }
            return item;
        }
        private object _customData = null;
    }
    /// <summary>
    /// Each setter writes into Model and returns the same instance for chaining; nothing is
    /// validated until Render constructs a Rating.
    /// </summary>
    public class RatingBuilder : IRatingBuilder
    {
        #region Constructor
        /// <summary>
        /// Constructor to Initialize Rating Builder to assign values
        /// </summary>
        public RatingBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // ViewData.Eval resolves the name against view data and the view model. A RatingModel
            // found there becomes Model, so the setters change that same object; anything else
            // starts a new RatingModel.
            object obj = htmlHelper.ViewData.Eval(name);
            if (obj != null && obj is RatingModel)
                Model = obj as RatingModel;
            else
                Model = new RatingModel();
        }
        #endregion
        /// <summary>
        /// Gets and Sets the value of Rating Model
        /// </summary>
        public RatingModel Model
        {
            get;
            set;
        }
        private HtmlHelper htmlHelper
        {
            get;
            set;
        }
        private IDictionary<string, object> htmlAttributes
        {
            get;
            set;
        }
        private string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Sets the Maximum Value for the Rating Control
        /// </summary>
        public IRatingBuilder MaximumValue(int maxVal)
        {
            Model.MaximumValue = maxVal;
            return this;
        }
        /// <summary>
        /// Sets the Increment Step Value for the Rating Control
        /// </summary>
        public IRatingBuilder IncrementStep(int step)
        {
            Model.IncrementStep = step;
            return this;
        }
        /// <summary>
        /// Sets the Current Value for the Rating control
        /// </summary>
        public IRatingBuilder CurrentValue(double currVal)
        {
            Model.CurrentValue = currVal;
            return this;
        }
        /// <summary>
        /// Sets the Auto Post back property for the Rating control
        /// </summary>
        public IRatingBuilder AutoPostBack(bool autoPost)
        {
            Model.AutoPostBack = autoPost;            
            return this;
        }
        /// <summary>
        /// Sets the Request Mapper String for the Rating control 
        /// </summary>
        public IRatingBuilder RequestMapper(string request)
        {
            Model.RequestMapper = request;
            return this;
        }
        /// <summary>
        /// Sets the Allow Reset property for the Rating control to reset the value to 0 in Edit Mode
        /// </summary>
        public IRatingBuilder AllowReset(bool reset)
        {
            // Has no effect unless EditMode is true, because Validate clears it otherwise.
            Model.AllowReset = reset;
            return this;
        }
        /// <summary>
        /// Sets the Orientation for the Rating Control
        /// </summary>
        public IRatingBuilder Orientation(RatingOrientation orientation)
        {
            Model.Orientation = orientation;
            return this;
        }
        /// <summary>
        /// Sets the Auto Format for the Rating Control
        /// </summary>
        public IRatingBuilder AutoFormat(Mvc.Shared.Skins style)
        {
            Model.AutoFormat = style;
            return this;
        }
        /// <summary>
        /// Sets the Precision property for the Rating Control
        /// </summary>
        public IRatingBuilder Precision(RatingPrecision precision)
        {
            Model.Precision = precision;
            return this;
        }
        /// <summary>
        /// Sets the Edit Mode property for the Rating control
        /// </summary>
        public IRatingBuilder EditMode(bool edit)
        {
            Model.EditMode = edit;
            return this;
        }
        /// <summary>
        /// Switches RenderControl to the canvas markup and adds EnableHTML5 to the descriptor.
        /// </summary>
        public IRatingBuilder EnableHTML5(bool enableHTML5)
        {
            Model.EnableHTML5 = enableHTML5;
            return this;
        }
        public IRatingBuilder BackgroundColor(string backgroundColor)
        {
            Model.BackgroundColor = backgroundColor;
            return this;
        }
        /// <summary>
        /// Star is never sent to the client; any other shape is sent by name.
        /// </summary>
        public IRatingBuilder Shape(RatingShape shape)
        {
            Model.Shape = shape;
            return this;
        }
        /// <summary>
        /// A width of 16 is not sent to the client descriptor; the same holds for a height of 16
        /// and a spacing of 1.
        /// </summary>
        public IRatingBuilder ShapeWidth(double shapeWidth)
        {
            Model.ShapeWidth = shapeWidth;
            return this;
        }
        public IRatingBuilder ShapeHeight(double shapeHeight)
        {
            Model.ShapeHeight = shapeHeight;
            return this;
        }
        public IRatingBuilder SpaceBetweenShapes(double spaceBetweenShapes)
        {
            Model.SpaceBetweenShapes = spaceBetweenShapes;
            return this;
        }
        public IRatingBuilder ShapeBackgroundColor(string shapeBackgroundColor)
        {
            Model.ShapeBackgroundColor = shapeBackgroundColor;
            return this;
        }
        public IRatingBuilder ShapeSelectedColor(string shapeSelectedColor)
        {
            Model.ShapeSelectedColor = shapeSelectedColor;
            return this;
        }
        public IRatingBuilder ShapeHoverColor(string shapeHoverColor)
        {
            Model.ShapeHoverColor = shapeHoverColor;
            return this;
        }
        public IRatingBuilder CustomImageUrl(string customImageUrl)
        {
            Model.CustomImageUrl = customImageUrl;
            return this;
        }
        /// <summary>
        /// Sets the CustomCSS to the Rating Control.
        /// </summary>
        public IRatingBuilder CustomCSS(string className)
        {
            Model.CustomCSS = className;
            return this;
        }
        /// <summary>
        /// Sets the height of the custom image of the rating control
        /// </summary>
        public IRatingBuilder CustomImageHeight(int imageHeight)
        {
            Model.CustomImageHeight = imageHeight;
            return this;
        }
        /// <summary>
        /// Sets the width of the custom image of the rating control
        /// </summary>
        public IRatingBuilder CustomImageWidth(int imageWidth)
        {
            Model.CustomImageWidth = imageWidth;
            return this;
        }
        /// <summary>
        /// Each handler string is registered as a client event only when non-empty.
        /// </summary>
        public IRatingBuilder ClientSideClick(string clickHandler)
        {
            Model.ClientSideClick = clickHandler;
            return this;
        }
        public IRatingBuilder ClientSideMouseOver(string mouseOverHandler)
        {
            Model.ClientSideMouseOver = mouseOverHandler;
            return this;
        }
        public IRatingBuilder ClientSideMouseOut(string mouseOutHandler)
        {
            Model.ClientSideMouseOut = mouseOutHandler;
            return this;
        }
        public IRatingBuilder ClientSideValueChange(string valueChangeHandler)
        {
            Model.ClientSideValueChange = valueChangeHandler;
            return this;
        }
        public IRatingBuilder ClientSideOnLoad(string onLoadHandler)
        {
            Model.ClientSideOnLoad = onLoadHandler;
            return this;
        }
        public IRatingBuilder ClientSideOnCustomShapeDrawing(string onCustomShapeDrawing)
        {
            Model.ClientSideOnCustomShapeDrawing = onCustomShapeDrawing;
            return this;
        }
        /// <summary>
        /// Writes the Rating Control's HTML to the view output
        /// </summary>
        public void Render()
        {
            // The Rating constructor validates here, so configuration errors surface at render
            // time as exceptions.
            Rating rating = new Rating(Name, Model, htmlAttributes, htmlHelper);
            string output = string.Empty;
            // Ajax responses get the script manager's render script appended after the control
            // markup.
            if (this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                output = rating.RenderControl() + this.htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            else
                output = rating.RenderControl();
            // Output goes straight to the view writer rather than being returned.
            StringHelper.WriteTo(htmlHelper, output);
        }
        /// <summary>
        /// Renders the Control whenever the ToString Method of the Builder is called
        /// </summary>
        public override string ToString()
        {
            // Writes the control as a side effect and returns null, so using the builder in an
            // output expression emits the HTML once through Render.
            Render();
            return null;
        }
    }
}

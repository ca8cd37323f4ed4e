using Syncfusion.Mvc.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
namespace Syncfusion.Mvc.Tools
{
    public class SliderBuilder : jQueryBuilder<SliderBuilder, SliderModel>, ISliderBuilder
    {
        /// <summary>
        /// Each builder starts with a fresh model; every setter below stores one field and returns
        /// the builder so calls can be chained.
        /// </summary>
        public SliderBuilder(string id, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper) : base(id, new SliderModel(), htmlAttributes, htmlHelper) { }
        /// <summary>
        /// Specifies to animate the sliding movement after the user clicks a point on the bar
        /// </summary>
        public ISliderBuilder Animate(bool animate)
        {
            Model.Animate = animate;
            return this;
        }
        /// <summary>
        /// Specifies the maximum value for the slider handle
        /// </summary>
        public ISliderBuilder Maximum(int maximum)
        {
            Model.Maximum = maximum;
            return this;
        }
        /// <summary>
        /// Specifies the minimum value for the slider handle
        /// </summary>
        public ISliderBuilder Minimum(int minimum)
        {
            Model.Minimum = minimum;
            return this;
        }
        /// <summary>
        /// Specifies the orientation to horizontal or vertical
        /// </summary>
        public ISliderBuilder Orientation(jQueryModel.SliderOrientation orientation)
        {
            Model.Orientation = orientation;
            return this;
        }
        /// <summary>
        /// Select a range slider (with two handles)
        /// </summary>
        public ISliderBuilder Range(object range)
        {
            // Range takes an object, so any value is stored as is.
            Model.Range = range;
            return this;
        }
        /// <summary>
        /// Specifies the interval between sliding to maximum or minimum value.
        /// </summary>
        public ISliderBuilder Step(int step)
        {
            Model.Step = step;
            return this;
        }
        /// <summary>
        /// Array of values to create multi handles.
        /// </summary>
        public ISliderBuilder Values(int[] values)
        {
            Model.Values = values;
            return this;
        }
        /// <summary>
        /// Specifies the default value of the slider.
        /// </summary>
        public ISliderBuilder Value(int value)
        {
            Model.Value = value;
            return this;
        }

        /// <summary>
        /// The handler strings are stored as given and emitted for the browser; they are not
        /// checked here.
        /// </summary>
        public ISliderBuilder ClientSideOnCreate(string onCreateHandler)
        {
            Model.ClientSideOnCreate = onCreateHandler;
            return this;
        }
        public ISliderBuilder ClientSideOnStart(string onStartHandler)
        {
            Model.ClientSideOnStart = onStartHandler;
            return this;
        }
        public ISliderBuilder ClientSideOnSlide(string onSlideHandler)
        {
            Model.ClientSideOnSlide = onSlideHandler;
            return this;
        }
        public ISliderBuilder ClientSideOnChange(string onChangeHandler)
        {
            Model.ClientSideOnChange = onChangeHandler;
            return this;
        }
        public ISliderBuilder ClientSideOnStop(string onStopHandler)
        {
            Model.ClientSideOnStop = onStopHandler;
            return this;
        }
        /// <summary>
        /// Specifies the customized CSS to change the appearance of this slider.
        /// </summary>
        public ISliderBuilder CustomCSS(string customCss)
        {
            Model.CustomCSS = customCss;
            return this;
        }
        public void Render()
        {
            // The control is built from the current model, so settings made after this call do not
            // reach the rendered output.
            jQuerySlider control = new jQuerySlider(this.Id, this.Model, this.htmlAttributes, this.htmlHelper);
            string renderingResult = string.Empty;
            // On a background request the page script block is not re-run, so the script manager's
            // render script is appended after the markup; a full page load writes the markup
            // alone.
            if (this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                renderingResult = (control.Render() + this.htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
            else
                renderingResult = control.Render();

            // The result is written straight to the page output; nothing is returned to the
            // caller.
            this.htmlHelper.WriteTo(renderingResult);
        }

        /// <summary>
        /// Rendering happens as a side effect of string conversion, so the markup is written to the
        /// page once each time this is called.
        /// </summary>
        public override string ToString()
        {
            Render();
            // The markup has already been written to the page output, so returning null keeps the
            // conversion itself from adding text.
            return null;
        }
    }
}

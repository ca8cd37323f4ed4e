/*
 * Fluent options for a jQuery UI slider; each setter carries the name of a SliderModel property,
 * and Render ends the chain.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    public interface ISliderBuilder
    {
        ISliderBuilder Animate(bool animate);

        ISliderBuilder Maximum(int maximum);

        ISliderBuilder Minimum(int minimum);

        ISliderBuilder Orientation(jQueryModel.SliderOrientation orientation);

        ISliderBuilder Range(object range);

        ISliderBuilder Step(int step);

        ISliderBuilder Values(int[] values);

        ISliderBuilder Value(int value);

        /// <summary>
        /// The ClientSideOn* handlers match SliderModel properties that jQueryUIControl passes to
        /// AddScriptProperty, not AddProperty.
        /// </summary>
        ISliderBuilder ClientSideOnCreate(string onCreateHandler);

        ISliderBuilder ClientSideOnStart(string onStartHandler);

        ISliderBuilder ClientSideOnSlide(string onSlideHandler);

        ISliderBuilder ClientSideOnChange(string onChangeHandler);

        ISliderBuilder ClientSideOnStop(string onStopHandler);

        ISliderBuilder CustomCSS(string customCss);

        void Render();
    }
}

/*
 * Gives the slider a design-surface placeholder and holds its defaults, which jQueryUISlider uses
 * as initial values and view-state fallbacks.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUISliderControl
{
    class jQueryUISliderDesigner : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml();
        }
    }


    internal class jQueryUISliderDefaults
    {
        public const bool Animate = false;
        public const int Max = 100;
        public const int Min = 0;
        public const int Step = 1;
        public const int Value = 0;
        public const SliderOrientation Orientation = SliderOrientation.Auto;
        public const SliderRange Range = SliderRange.NoRange;
        /// <summary>
        /// Null leaves the client events unset, so GetScriptDescriptors adds no event handlers.
        /// </summary>
        public const String SliderEvent = null;
    }
}

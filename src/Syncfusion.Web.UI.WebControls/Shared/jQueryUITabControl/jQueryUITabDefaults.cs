/*
 * The default values that jQueryUITab writes as literals in its properties and descriptor, such as
 * Selected 0 and the Spinner markup.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUITabControl
{
    class jQueryUITabDefaults
    {
        public const bool Cache = false;
        public const bool Collapsible = false;        
        public const jQueryUITabControl.TabEvents Events = jQueryUITabControl.TabEvents.Click;
        public const int Selected = 0;
        public const string Spinner = "<em>Loading&#8230;</em>";
        public const string TabEvents = "";
    }
}

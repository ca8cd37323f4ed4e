namespace Syncfusion.Web.UI.WebControls.Tools.MultiPageControl
{
    /// <summary>
    /// Control builder for the multi-page control.
    /// </summary>
    public class MultiPageControlBuilder : System.Web.UI.ControlBuilder
    {
        /// <summary>
        /// behaves as a no-op.
        /// </summary>
        /// <param name="s">Literal string.</param>
        public override void AppendLiteralString(string s)
        {
        }
    }
}

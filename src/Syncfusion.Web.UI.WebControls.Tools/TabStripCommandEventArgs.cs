namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Provides data for the command event that occur when the user clicks a button control within the TabStripControl.
	/// </summary>
	/// <remarks>
	/// Time when event occur:
    /// <para/>OnItemClick
    /// <para/>OnItemSelect
    /// <para/>OnItemSelectedIndexChanging
    /// <para/>OnItemCloseButtonClick
    /// <para/>OnItemUnselectedIndexChanging
    /// <para/>Interaction responsible for event:
    /// <para/>Click
    /// <para/>Hover
    /// <para/>MouseDown
    /// <para/>Property affect:
    /// <para/>EventName
	/// </remarks>
	public class TabStripCommandEventArgs : System.Web.UI.WebControls.CommandEventArgs
	{
        /// <summary>
        /// Creates a new instance of the <see cref="TabStripCommandEventArgs"/>  class, using the supplied name and TabStrip item.
        /// </summary>
        /// <param name="sCommandName">The name of the command.</param>
        /// <param name="tbStripItem">The TabStrip item.</param>
        /// <remarks>
        ///  <para/>OnItemClick
        ///  <para/>OnItemCloseButtonClick
        ///  <para/>OnItemHover
        ///  <para/>OnItemMouseDown
        ///  <para/>OnItemSelect
        ///  <para/>OnItemSelectedIndexChanging
        ///  <para/>OnItemUnselectedIndexChanging
        /// </remarks>
        public TabStripCommandEventArgs(string sCommandName, TabStripItem tbStripItem)
          : base(sCommandName, tbStripItem)
        {

        }

        /// <summary>
        /// Gets the TabStrip item.
        /// </summary>
        /// <value>The TabStrip item.</value>
        /// <remarks>
        ///  <para/>OnItemClick
        ///  <para/>OnItemCloseButtonClick
        ///  <para/>OnItemHover
        ///  <para/>OnItemMouseDown
        ///  <para/>OnItemSelect
        ///  <para/>OnItemSelectedIndexChanging
        ///  <para/>OnItemUnselectedIndexChanging
        /// </remarks>
        public TabStripItem StripItem
        {
            // Returns null if the command argument is not a TabStripItem, for example when a
            // caller passes a different object to the base constructor.
            get
            {
                return CommandArgument as TabStripItem;
            }
        }
	}
}

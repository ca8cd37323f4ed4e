#region using

#endregion
namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    /// <summary>
    /// Constants used in Layout control
    /// </summary>
    internal class LayoutDefaults : LayoutControlBaseDefaults
    {
        /// <summary>
        /// Get/Set FullScreenMode property
        /// </summary>
        public const bool FullScreenMode = false;

        /// <summary>
        /// Gets/sets ShowHeader property
        /// </summary>
        public const bool ShowHeader = true;

        /// <summary>
        /// Gets/sets HeaderPosition
        /// </summary>
        public const LayoutHeaderPosition HeaderPosition = LayoutHeaderPosition.Top;

        /// <summary>
        /// Gets/sets ScrollMode
        /// </summary>
        public const LayoutScrollingMode ScrollMode = LayoutScrollingMode.Both;
        /// <summary>
        /// Gets/Sets  Title
        /// </summary>
        public const string Title = "Panel";
        /// <summary>
        /// Gets/Sets IconImageUrl
        /// </summary>
        public const string IconImageUrl = "";
        /// <summary>
        /// Gets/Sets ContentAlignment
        /// </summary>
        public const ContentAlignment ContentAlignment_Default = ContentAlignment.Left;
        /// <summary>
        /// Gets/Sets Collapsible
        /// </summary>
        public const bool Collapsible = false;
        /// <summary>
        /// Gets/Sets Collapsed
        /// </summary>
        public const bool Collapsed = false;
        /// <summary>
        ///Gets/Sets ExpandImageUrl
        /// </summary>
        public const string ExpandImageUrl = "";
        /// <summary>
        /// Gets/Sets CollapseImageUrl
        /// </summary>
        public const string CollapseImageUrl = "";
        /// <summary>
        /// Get/Set ClientSideEvent
        /// </summary>
        public const string ClientSideEvent = "";
	}
}

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the identity of the TreeNavigator visual style.
    /// </summary>
    public class TreeNavigatorStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        TreeNavigator treeNavigator;
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorStyleInfoIdentity"/> class with defined style information owner.
        /// </summary>
        /// <param name="tree">TreeNavigator.</param>
        public TreeNavigatorStyleInfoIdentity(TreeNavigator tree)
            : base(null, null)
        {
            // The navigator may be null. OnStyleChanged checks for that before repainting.
            this.treeNavigator = tree;           
        }

        /// <summary>
        /// Get the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">style info.</param>
        /// <returns>base styles.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null gives this identity no base styles to inherit from at this level.
            return null;
        }

        /// <summary>
        /// Called when identity style has changed.
        /// </summary>
        /// <param name="style">Reference to <see cref="Syncfusion.Styles.StyleInfoBase"/> that is the owner.</param>
        /// <param name="sip"> Style info property which has been changed.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Refresh repaints the control synchronously, so each individual style change triggers
            // a full redraw. Setting many values in a row repaints once per value.
            if (this.treeNavigator != null)
            {
                treeNavigator.Refresh();
            }

            // The base handler runs after the repaint, so the control is redrawn before base
            // change processing happens.
            base.OnStyleChanged(style, sip);
        }
    }
}

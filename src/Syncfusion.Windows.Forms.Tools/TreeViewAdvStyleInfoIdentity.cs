using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Ties the <see cref="TreeViewAdv.ThemeStyle"/> to its tree: a change of the style repaints it.
    /// </summary>
    public class TreeViewAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private readonly TreeViewAdv treeViewAdv;

        /// <summary>
        /// Initializes the identity of the style of the given tree.
        /// </summary>
        public TreeViewAdvStyleInfoIdentity(TreeViewAdv treeViewAdv)
            : base(null, null)
        {
            this.treeViewAdv = treeViewAdv;
        }

        /// <summary>
        /// The style has no base styles: unset values come from its default style.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Repaints the tree.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (treeViewAdv != null)
            {
                treeViewAdv.Invalidate();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// Ties the <see cref="MultiColumnTreeView.ThemeStyle"/> to its tree: a change of the style
    /// repaints it.
    /// </summary>
    public class MultiColumnTreeViewStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private readonly MultiColumnTreeView treeView;

        public MultiColumnTreeViewStyleInfoIdentity(MultiColumnTreeView treeView)
            : base(null, null)
        {
            this.treeView = treeView;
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
            if (treeView != null)
            {
                treeView.Invalidate();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}

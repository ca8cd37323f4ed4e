using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <include file='TreeViewAdxInfoSubObjectIdentity.doc.xml' path='TreeViewAdx/Class/*'/>
    public class TreeViewAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <include file='TreeViewAdxInfoSubObjectIdentity.doc.xml' path='TreeViewAdx/methods/TreeViewAdxInfoSubObjectIndentity/*'/>
        public TreeViewAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

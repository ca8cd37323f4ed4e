using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
public class MessageBoxAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvInfoSubObjectIdentity.
        /// </summary>
        public MessageBoxAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

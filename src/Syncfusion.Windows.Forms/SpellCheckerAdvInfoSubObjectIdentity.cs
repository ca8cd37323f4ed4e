/*
 * Gives spell checker style sub-objects an identity, passing the owner style and property
 * unchanged to the cached base identity.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for SpellCheckerAdvInfoSubObjectIdentity.
	/// </summary>
	public class SpellCheckerAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		public SpellCheckerAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base( owner, sip )
		{
		}
    }
}

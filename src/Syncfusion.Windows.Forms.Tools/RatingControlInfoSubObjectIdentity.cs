/*
 * Identity that RatingControlVisualStyle.CreateSubObjectIdentity creates for a style sub-object,
 * handing the owner and property to its cached base.
 */
using Syncfusion.Styles;
using System.Runtime.CompilerServices;

namespace Syncfusion.Windows.Forms.Tools
{
    public class RatingControlInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Adds no state of its own.
        /// </summary>
        public RatingControlInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base (owner , sip)
		{
		}
    }
}

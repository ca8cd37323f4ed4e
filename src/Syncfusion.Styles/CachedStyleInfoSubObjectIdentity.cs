/*
 * Caches the base-style array from the inherited lookup. The first GetBaseStyles call computes and
 * stores it, and OnStyleChanged discards it so that the next call computes it again.
 */
namespace Syncfusion.Styles
{
    public class CachedStyleInfoSubObjectIdentity : StyleInfoSubObjectIdentity
    {
        private IStyleInfo[]    cachedBaseStyles = null;

        public CachedStyleInfoSubObjectIdentity ( StyleInfoBase owner, StyleInfoProperty sip )
            : base( owner, sip )
        {}

        public override IStyleInfo[] GetBaseStyles ( IStyleInfo thisStyleInfo )
        {
            // After the first call, thisStyleInfo is ignored, so every later caller gets the array
            // built for the first argument.
            if ( cachedBaseStyles == null )
            {
                cachedBaseStyles = base.GetBaseStyles( thisStyleInfo );
            }

            return cachedBaseStyles;
        }

        public override void OnStyleChanged ( StyleInfoBase style, StyleInfoProperty sip )
        {
            cachedBaseStyles = null;
        }
    }
}

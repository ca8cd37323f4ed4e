/*
 * Defines a cached sub-object identity that inherits all behavior unchanged from its base.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    public class CommandBarControllerStyleInfoSubObjectIdentity : Styles.CachedStyleInfoSubObjectIdentity
    {
        
        #region Constructor
        /// <summary>
        /// Forwards the owner style and property to the base constructor as given.
        /// </summary>
        public CommandBarControllerStyleInfoSubObjectIdentity(Styles.StyleInfoBase owner, Styles.StyleInfoProperty sip)
            : base(owner, sip)
        {
        }

        #endregion
    }
}

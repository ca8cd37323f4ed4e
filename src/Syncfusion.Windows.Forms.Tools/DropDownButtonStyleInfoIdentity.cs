using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{ 
    /// <summary>
    /// Defines the identity of a drop down button style object.
    /// </summary>
    /// <remarks>
    /// The DropDownButtonStyleInfoIdentity class defines a primary, unique identifier for a sub-object on the drop down button element.
    /// </remarks>
    public class DropDownButtonStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the DropDownButtonStyleInfoIdentity class.
        /// </summary>
        public DropDownButtonStyleInfoIdentity() 
            : base(null, null)
        {
        }

        /// <summary>
        /// <see cref="StyleInfoIdentity"/>.<see cref="StyleInfoIdentity.GetBaseStyles()"/>
        /// </summary>
        /// <param name="thisStyleInfo">Defines the base CLR object on which this parameter is applied. The base object could be a <see cref="StyleSheet"/> subobject or a stand-alone, CLR object that uses a reference of the <see cref="StyleSheet"/> type in order to participate in the style-sheet infrastructure.</param>
        /// <returns>Returns an array of IStyleInfo objects that are used to participate in the style-sheet infrastructure.</returns>
        /// <remarks>
        /// Returns null if this sub-object has no predecessors.
        /// </remarks>
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null means no base styles, so lookup goes straight from this object to the default
            // style with no chain in between.
            return null;
        }

        /// <summary>
        /// <see cref="StyleInfoIdentity"/>.<see cref="StyleInfoIdentity.OnStyleChanged()"/>
        /// </summary>
        /// <param name="style">Defines the owner object.</param>
        /// <param name="sip">Defines the property.</param>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Only forwards to the base class; kept as an explicit override point for reacting to
            // property changes.
            base.OnStyleChanged(style, sip);
        }
    }


}

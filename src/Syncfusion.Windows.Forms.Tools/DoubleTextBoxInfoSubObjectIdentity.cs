using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the DoubleTextBoxInfoSubObjectIdentity for DoubleTextBoxVisualStyle.
	/// </summary>
	public class DoubleTextBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Initializes a new instance of the DoubleTextBoxInfoSubObjectIdentity class.
		/// </summary>
		/// <param name="owner">The Owner StyleInfoBase.</param>
		/// <param name="sip">The Identity StyleInfoProperty.</param>
		public DoubleTextBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
		{
		}
	}
}

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the IntegerTextBoxInfoSubObjectIdentity for IntegerTextBoxVisualStyle.
	/// </summary>
	public class IntegerTextBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Initializes a new instance of the IntegerTextBoxInfoSubObjectIdentity class.
		/// </summary>
		/// <param name="owner">The Owner StyleInfoBase.</param>
		/// <param name="sip">The Identity StyleInfoProperty.</param>
		public IntegerTextBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
		{
		}
	}
}

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the PercentTextBoxInfoSubObjectIdentity for PercentTextBoxVisualStyle.
	/// </summary>
	public class PercentTextBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Initializes a new instance of the PercentTextBoxInfoSubObjectIdentity class.
		/// </summary>
		/// <param name="owner">The Owner StyleInfoBase.</param>
		/// <param name="sip">The Identity StyleInfoProperty.</param>
		public PercentTextBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
		{
		}
	}
}

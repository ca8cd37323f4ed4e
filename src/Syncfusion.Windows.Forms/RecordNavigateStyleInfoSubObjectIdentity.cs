using Syncfusion.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
#if RecordNavigationControl
	public class RecordNavigateStyleInfoSubObjectIdentity : SplitterControlInfoSubObjectIdentity
	{
		public RecordNavigateStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
		{
		}
		}

	#endif
}

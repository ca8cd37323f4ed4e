/*
 * Event data that carries a multi-column drop-down combo; the constructor stores it once and the
 * property exposes it read-only from then on.
 */
using System;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	public class MultiColumnDropDownComboEventArgs : EventArgs 
	{
		private MultiColumnDropDownCombo m_oMultiCombo;

		public MultiColumnDropDownComboEventArgs(MultiColumnDropDownCombo oMultiCombo)
		{
			this.m_oMultiCombo=oMultiCombo;
		}

		public MultiColumnDropDownCombo MultiColumnDropDownCombo
		{
			get{return this.m_oMultiCombo;}
		}
	}
}

using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	///<summary>
	/// Class is used for event firing. It contains information
	/// about the 
	/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>
	/// control's settings and is passed as an argument of event handling routines.
	///</summary>
	public class MultiColumnDropDownComboEventArgs : EventArgs
	{
		/// <summary>
		/// Null until the constructor runs; the property returns whatever instance was passed,
		/// including null.
		/// </summary>
		private MultiColumnDropDownCombo m_oMultiCombo		= null	; // instance of multicombo, which fire some event

		///<summary>
		/// Creates new instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboEventArgs"/> class.
		///</summary>
		///<param name="oMultiCombo">Instance of the 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>.</param>
		public MultiColumnDropDownComboEventArgs(MultiColumnDropDownCombo oMultiCombo)
		{
			// The reference is stored, not copied, so handlers see the live control and any
			// changes they make to it.
			m_oMultiCombo = oMultiCombo;
		}
		///<summary>
		/// <b>MultiColumnDropDownCombo</b> property gets the instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/> 
		/// from which the event is initiated.</summary>
		public MultiColumnDropDownCombo MultiColumnDropDownCombo
		{
			get {return m_oMultiCombo;}
		}
	}
}

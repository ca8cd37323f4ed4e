using System;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region CheckBoxExt
	/// <summary>
	/// This class has been deprecated in favor of the CheckBoxAdv. 
	/// </summary>
	[ToolboxItem(false)]
	[Obsolete("The CheckBoxExt type will soon be replaced with the CheckBoxAdv for consistency in naming in our library. Please replace all occurances of CheckBoxExt with CheckBoxAdv in your app.")]
	public class CheckBoxExt : CheckBoxAdv
	{
		#region CheckBoxExt Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Syncfusion.Windows.Forms.Tools.CheckBoxExt"/> class.
		/// </summary>		
		public CheckBoxExt():base()
		{
		}
		#endregion CheckBoxExt Constructor
	}
	#endregion
}

using System;
using System.Web.UI;
using System.Web;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl
{
	///<summary>
	/// Client script manager for 
	/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>
	/// control.</summary>
	internal class MultiColumnDropDownComboClientScriptManager : GenericDropDownClientScriptManager
	{
		#region Nested Declarations

		///<summary> 
		/// The parameters of  Dropdown client script.</summary>
		public enum EMultiGenericDropDownParam
		{
			///<summary>MIN parameter.</summary>
			MIN = 1,

			///<summary>MAX parameter.</summary>
			MAX = 2
		}

		#endregion

		#region Declarations

		///<summary>
		/// Name of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>
		/// control class, encapsulating all the functionality on client.
		///</summary>
		private const string c_sScriptObjectClass = "SF_MultiColumnDropDown";

		///<summary>
		/// Definition of parameters in the form of placeholders.</summary>
		private static readonly string[] c_asParamTemplates = new string[]
		{
		};

		#endregion

		#region Public Methods
		
		///<summary>
		/// Creates new instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl.MultiColumnDropDownComboClientScriptManager"/>.
		///</summary>
		///<param name="sRootElID">
		/// ID of the element to which the associated client side object should be bound.</param>
		///<param name="sRootElClientID">
		/// Client side ID of the element to which the associated client side object should be bound.</param>
		///<param name="sScriptObj">
		/// ID of Script Object.</param>
		public MultiColumnDropDownComboClientScriptManager(string sRootElID, string sRootElClientID, string sScriptObj):base(sRootElID, sRootElClientID, sScriptObj)
		{

		}

		///<summary>
		/// Obtains the JavaScript code fraction used to construct the client-side object.</summary>
		///<returns>
		/// JavaScript fraction of code.</returns>
		public override string GetScriptObjectClass()
		{
			// The returned name must match the constructor function defined in the client script
			// registered for this control, or the generated construction code calls an undefined
			// class.
			return c_sScriptObjectClass;
		}
		#endregion
		#region Overridden methods
		/// <summary>
		/// Adds nothing to the base preparation yet; kept as the place for combo-specific rendering
		/// data.
		/// </summary>
		internal override void SetupRenderingData(GenericDropDown gddcDropDownCtrl)
		{
			// The base setup must still run so the shared drop-down data is prepared before
			// rendering.
			base.SetupRenderingData (gddcDropDownCtrl);
		}
		#endregion
	}
}

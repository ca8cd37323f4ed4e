using System;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl
{
	/// <summary>
	/// Handles all the flow of resources installation on the page.
	/// The process includes output of HTML and registration of scripts.
	/// </summary>
	public class MultiColumnDropDownComboWebResourceManager : GenericDropDownWebResourceManager
	{
		#region Nested declatations
    	
		/// <summary>
		/// MIN and MultiComboDropDownScripts share one value, so MAX is one past it and the range
		/// holds exactly one file type.
		/// </summary>
		internal enum EMultiColumnDropDownComboResourceFiles
		{
			/// <summary>
			///	Resource file's minimal value.
			/// </summary>
			MIN = EResourceFileType.MultiColumnDropDownComboScripts,	

			/// <summary>
			///	Path to the MultiColumnDropDownCombo's scripts.
			/// </summary>
			MultiComboDropDownScripts = EResourceFileType.MultiColumnDropDownComboScripts,

			/// <summary>
			///	Resource file's maximal value.
			/// </summary>
			MAX

		}
		#endregion

		#region Declarations

		///<summary>
		/// Root namespace for scripts.
		///</summary>
		private const		string	c_sDefaultScriptResourceRoot				= "Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo.Scripts";
		/// <summary>
		/// Relative folder used when no explicit path is set for the combo scripts.
		/// </summary>
		private const		string	c_sDefaultMultiDropDownComboScriptsFilePath	= "scripts";
		#endregion

		#region Public Methods

		/// <summary> 
		/// Creates new instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl.MultiColumnDropDownComboWebResourceManager"/> class, 
		/// prepared to operate with HTML <paramref name="page"/>.
		/// </summary>
		/// <param name="page">
		/// HTML <see cref="System.Web.UI.Page"/>, which this 
		/// resource manager will use.
		/// </param>
		public MultiColumnDropDownComboWebResourceManager(Page page) : base(page)
		{
			// The assembly type must be set before the root, so embedded scripts are looked up in
			// this control's assembly.
			SetResourceAssemblyType(Common.EResourceScope.Tools, GetType());
			// Combo scripts resolve under their own resource root, separate from the generic
			// drop-down scripts.
			SetResourceRoot((int) EResourceFileType.MultiColumnDropDownComboScripts, Common.EResourceScope.Tools, c_sDefaultScriptResourceRoot);	
            		
		}

		/// <summary>
		/// Extracts installed scripts and registers them on the page.
		/// </summary>
		public override void BuildScriptElements() 
		{
			// Base scripts are registered first because the combo script builds on the generic
			// drop-down client code.
			base.BuildScriptElements();
			// Without this registration the page would lack the client class named by the script
			// manager.
			RegisterClientScriptResource((int) EMultiColumnDropDownComboResourceFiles.MultiComboDropDownScripts, MultiColumnDropDownComboDefaults.ScriptMultiColumnDropDownControlLink, Common.EResourceScope.Tools);			
			
		}
		

		#endregion

		#region Protected Methods
		/// <summary>
		/// Outputs registered HTML of UP type.
		/// </summary>
		protected override void RegisterUniquePerPageHTML() 
		{
			base.RegisterUniquePerPageHTML();
			// Only the combo script storage is added here; storages of other types are left to the
			// base call above.
			IHTMLUniquePerPage	htmlColectSourceUP	= GetStorageByType((int) EMultiColumnDropDownComboResourceFiles.MultiComboDropDownScripts);
			RegisterUniquePerPageHTMLByStorage(htmlColectSourceUP);
		}

		/// <summary>
		/// Generates path for files relative to application root path if no
		/// another path specified.
		/// </summary>		
		///<param name="nFileType">
		/// The value should be one of EResourceFileType enumeration
		/// or its representation as Int32. Identifies file, for which
		/// default path should be generated.
		/// </param>
		/// <returns>
		/// Default path for specified file.
		/// </returns>
		protected override string GetDefaultFilePath(int nFileType) 
		{
			// Only the combo script type gets the local folder; every other type keeps the base
			// default.
			string	sResult	= (nFileType == (int) EResourceFileType.MultiColumnDropDownComboScripts) ? c_sDefaultMultiDropDownComboScriptsFilePath : base.GetDefaultFilePath(nFileType);
			return sResult;
		}
		#endregion
	
	}
}

using Styles		= Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Defines a value specifying 
	/// which one of all delimiter separator elements is being rendered.
	/// </summary>
	public enum TabSeparators : int
	{
		/// <summary>
		/// A first TabStrip depicting separator is being rendered
		/// </summary>
		First = 0,
		/// <summary>
		/// A middle TabStrip depicting separator is being rendered.
		/// </summary>
		Center,
		/// <summary>
		/// A last TabStrip depicting separator is being rendered
		/// </summary>
		Last,
		/// <summary>
		/// An indexer designed to increase separator count 
		/// for future extensions and will evaluate 2^n auto. generated 
		/// values of the TabSeparators enumeration set (n = 3).	
		/// </summary>
		Max		
	}

}

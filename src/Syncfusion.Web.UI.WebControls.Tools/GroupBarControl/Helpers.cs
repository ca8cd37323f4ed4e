#region Using Directives

using System;


#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// GroupBar items look state
	/// </summary>
	public enum EGroupBarLookState : int
	{
		/// <summary>
		/// An indexer designed to increase the level of accessibility 
		/// for future extensions and will evaluate 2^n auto. generated 
		/// values of the EGroupBarLookState enumeration set (n = 0).	
		/// </summary>
		Min = 0,
		/// <summary>
		/// Default state
		/// </summary>
		Default = 0,
		/// <summary>
		/// Mouse over 
		/// </summary>
		Hover = 1,
		/// <summary>
		/// Mouse over while expanded
		/// </summary>
		Expanded = 2,
		/// <summary>
		/// Mouse over while onselect mouse clicked
		/// </summary>
		Pushed = 3,
		/// <summary>
		/// Max possible
		/// </summary>
		Max
	}

	/// <summary>
	/// Group Bar html child elements
	/// </summary>
	internal enum EGroupBarHtmlChildElements : int
	{
		/// <summary>
		/// First element (table)
		/// </summary>
		Min = 0,
		/// <summary>
		/// Members are used as indexes, so their order from ItemCSS at 0 up to Max sets the slots;
		/// Max is the count.
		/// </summary>
		ItemCSS = 0,
		LeftImageCell,
		TextCell,
		RigthImageCell,
		LeftImageContainer,
		TextContainer,
		RightImageContainer,
		LeftImageCSS,
		RigthImageCSS,
		ImageContainer,
		ImageCSS,
		/// <summary>
		/// Max
		/// </summary>
		Max	
	}

	/// <summary>
	/// Group bar events types
	/// </summary>
	internal enum EServerEvents : int
	{	
		/// <summary>
		/// The ability to indicate the first enum member
		/// </summary>
		Min = 0,
		/// <summary>
		/// Events types
		/// </summary>
		Select =Min,
		/// <summary>
		/// Expand and Collapse follow Select at 0, so Max equals the number of event types and can
		/// size an array.
		/// </summary>
		Expand,
		Collapse,
		/// <summary>
		/// Required by Array
		/// </summary>
		Max
	}
}

using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
	/// <summary>
	/// The category attribute under the name the Tools controls use; the categories and their
	/// names are those of the shared one.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	internal class CategoryExAttribute : Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute
	{
		public CategoryExAttribute( ECategory eCategory ): base( eCategory )
		{
		}
	}
}

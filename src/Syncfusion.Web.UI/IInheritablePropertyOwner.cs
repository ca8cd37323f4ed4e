/*
 * Owners return keyed properties or their parent through ref arguments, each with a bool result.
 */
using System.Web.UI;

namespace Syncfusion.Web.UI
{
	#region IInheritablePropertyOwner

	public interface IInheritablePropertyOwner
	{
		bool GetProperty(object oKey, ref object oVal);

		bool GetParent(ref IInheritablePropertyOwner iParent);
	}

	#endregion
}

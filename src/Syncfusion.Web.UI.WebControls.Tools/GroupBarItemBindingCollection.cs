/*
 * Re-exposes the base binding collection's entries as GroupBarItemBinding. The getter yields null
 * for an entry of another type, and the setter passes values straight to the base.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Strongly typed collection of GroupBarItemBinding objects.
	/// </summary>
	[Serializable]
	internal class GroupBarItemBindingCollection : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemBindingCollection
	{
		public virtual GroupBarItemBinding this[int nIdx]
		{
			get
			{
				return base[nIdx] as GroupBarItemBinding;
			}
			set
			{
				base[nIdx] = value;
			}
		}
	}
}

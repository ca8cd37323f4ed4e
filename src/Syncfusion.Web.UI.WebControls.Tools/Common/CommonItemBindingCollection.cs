using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The item bindings of a hierarchy control (its DataBindings), in the order they are tried.
	/// </summary>
	[Serializable]
	public class CommonItemBindingCollection : CollectionBase
	{
		public CommonItemBindingCollection()
		{
		}

		public CommonItemBinding this[int nIdx]
		{
			get { return (CommonItemBinding)List[nIdx]; }
			set { List[nIdx] = value; }
		}

		public int Add(CommonItemBinding cibBinding)
		{
			return List.Add(cibBinding);
		}

		public void Remove(CommonItemBinding cibBinding)
		{
			List.Remove(cibBinding);
		}

		/// <summary>
		/// The binding for data items of sDataMember: the first one naming that member, else the
		/// first one naming none; null when neither is.
		/// </summary>
		public CommonItemBinding Find(string sDataMember)
		{
			CommonItemBinding cibDefault = null;
			foreach (CommonItemBinding cibBinding in List)
			{
				if (Utilities.IsStringEmpty(cibBinding.DataMember))
				{
					if (null == cibDefault)
					{
						cibDefault = cibBinding;
					}
				}
				else if (string.Equals(cibBinding.DataMember, sDataMember, StringComparison.OrdinalIgnoreCase))
				{
					return cibBinding;
				}
			}
			return cibDefault;
		}
	}
}

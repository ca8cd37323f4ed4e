/*
 * Makes a category attribute whose text is a resource key; the base class passes the key here when
 * it localizes the category, and the key is looked up through SR.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace Syncfusion.Web.UI.WebControls.Tools.Localization
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
	internal sealed class SRCategoryAttribute : CategoryAttribute
	{
		public SRCategoryAttribute(string category) : base(category)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}

/*
 * Treats the attribute text as a resource key. The first read of Description replaces the stored
 * value with the looked-up string, and later reads return that cached text.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace Syncfusion.Web.UI.WebControls.Tools.Localization
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
	internal sealed class SRDescriptionAttribute : DescriptionAttribute
	{
		private bool replaced = false;

		public SRDescriptionAttribute(string description) : base(description)
		{
		}

		public override string Description
		{
			get
			{
				if (!this.replaced)
				{
					this.replaced = true;
					// If no resource matches the key, SR.GetString can return null, and the
					// description then stays null.
					DescriptionValue = SR.GetString(base.Description);
				}

				return base.Description;
			}
		}
	}
}

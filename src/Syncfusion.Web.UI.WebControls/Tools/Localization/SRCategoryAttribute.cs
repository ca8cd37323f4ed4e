/*
 * Treats the constructor's category string as a lookup key. When Category is first read,
 * CategoryAttribute passes that string to GetLocalizedString, which here returns the result of
 * SR.GetString for it.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools.Localization 
{
	[AttributeUsage(
		AttributeTargets.Assembly |
		AttributeTargets.Module |
		AttributeTargets.Class |
		AttributeTargets.Interface |
		AttributeTargets.Struct |
		AttributeTargets.Enum |
		AttributeTargets.Constructor |
		AttributeTargets.Method |
		AttributeTargets.Property |
		AttributeTargets.Field |
		AttributeTargets.Event |
		AttributeTargets.Parameter |
		AttributeTargets.Delegate |
		AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = true)]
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

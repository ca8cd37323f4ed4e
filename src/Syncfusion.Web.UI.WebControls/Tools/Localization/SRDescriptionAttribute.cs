/*
 * Treats the constructor's description as a key and swaps in the result of SR.GetString for it,
 * lazily on the first read of Description rather than in the constructor.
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
	internal sealed class SRDescriptionAttribute : DescriptionAttribute 
	{
		/// <summary>
		/// Limits the lookup to the first read; later reads return the stored DescriptionValue, so
		/// the key is not looked up again.
		/// </summary>
		bool replaced = false;

		public SRDescriptionAttribute(string description) : base(description) 
		{
		}
	
		public override string Description 
		{
			get 
			{
				if (!replaced) 
				{
					replaced = true;
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}

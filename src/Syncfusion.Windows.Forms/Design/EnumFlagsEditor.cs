/*
 * Shows a drop-down checked list for a flags enum value and folds the checked items back into one
 * value. Each nonzero member is listed, checked when all of its bits are set in the current value,
 * and the checked members are OR-ed together once the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Design
{
	/// <summary>
	/// Edits a [Flags] enum in a property grid: a drop-down list with a check box per flag.
	/// </summary>
	public class EnumFlagsEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );
			// Without an editor service or an enum value there is nothing to show, so the value
			// comes back unchanged.
			if ( service == null || value == null || !value.GetType().IsEnum )
			{
				return value;
			}
			Type enumType = value.GetType();
			long current = Convert.ToInt64( value );
			CheckedListBox list = new CheckedListBox();
			list.CheckOnClick = true;
			list.BorderStyle = BorderStyle.None;
			foreach ( object flag in Enum.GetValues( enumType ) )
			{
				long bits = Convert.ToInt64( flag );
				// Zero is skipped because (current & 0) == 0 is true for every value.
				if ( bits != 0 )
				{
					// Example: for current 5 (1|4), members 1 and 4 are checked, and a combined
					// member 3 is not, because 5 & 3 = 1.
					list.Items.Add( flag, ( current & bits ) == bits );
				}
			}
			// Blocks until the drop-down closes, so the checked items read below are the user's
			// final choice.
			service.DropDownControl( list );
			long result = 0;
			foreach ( object flag in list.CheckedItems )
			{
				result |= Convert.ToInt64( flag );
			}
			return Enum.ToObject( enumType, result );
		}
	}
}

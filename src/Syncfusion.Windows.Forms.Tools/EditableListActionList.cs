/*
 * Gives the EditableList smart tag one Appearance group, whose ThemeName entry reads and writes
 * the list's theme.
 */
using System.ComponentModel;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// The smart tag of the <see cref="EditableList"/>: its name and theme.
	/// </summary>
	public class EditableListActionList : SyncActionListBase<EditableList>
	{
		public EditableListActionList( IComponent component ) : base( component )
		{
		}

		protected override void InitializeActionList()
		{
			AddDesignerActionHeaderItem( "Appearance" );
			// The first argument must match the ThemeName property below, because the designer
			// looks the property up by that name.
			AddDesignerActionPropertyItem( "ThemeName", "Theme Name", "Appearance", "The theme the list is drawn in." );
		}

		public string ThemeName
		{
			// Null while no control is attached.
			get { return Control != null ? Control.ThemeName : null; }
			set { SetValue( "ThemeName", value ); }
		}
	}
}

using System.ComponentModel;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The smart tag of the <see cref="ColorUIControl"/>: its colour groups and look.
	/// </summary>
	public class ColorUIActionList : SyncActionListBase<ColorUIControl>
	{
		public ColorUIActionList( IComponent component ) : base( component )
		{
		}

		protected override void InitializeActionList()
		{
			AddDesignerActionHeaderItem( "Appearance" );
			AddDesignerActionPropertyItem( "ColorGroups", "Color Groups", "Appearance", "The groups of colours offered, one tab each." );
			AddDesignerActionPropertyItem( "Style", "Style", "Appearance", "The look of the control." );
		}

		public ColorUIGroups ColorGroups
		{
			get { return Control != null ? Control.ColorGroups : ColorUIGroups.All; }
			set { SetValue( "ColorGroups", value ); }
		}

		public ColorUIStyle Style
		{
			get { return Control != null ? Control.Style : ColorUIStyle.Default; }
			set { SetValue( "Style", value ); }
		}
	}
}

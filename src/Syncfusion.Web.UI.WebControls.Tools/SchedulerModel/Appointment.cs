/*
 * Holds the scheduler's data model: appointments with their times, resource and panel look, and
 * the resources they are grouped by, each kept in a typed collection. An appointment points to its
 * resource only by the string in ResourceID, which is matched against Resource.ID, and no object
 * reference links the two. The ExpandableObjectConverter on both classes lets a property grid
 * expand an item into its own properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// An event of the scheduler: when it starts and ends, the resource it belongs to, and how its
	/// panel looks.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Appointment
	{
		/// <summary>
		/// Each new appointment gets a fresh GUID in the "N" format, which is 32 hex digits with no
		/// hyphens, so separately created instances get different IDs. Start and end are both today
		/// at midnight, so a new appointment has zero length until they are set.
		/// </summary>
		public Appointment()
		{
			AppointmentId = Guid.NewGuid().ToString( "N" );
			StartDate = DateTime.Today;
			EndDate = DateTime.Today;
			Text = string.Empty;
			ToolTip = AppointmentToolTip.Text;
			CustomToolTip = string.Empty;
			ResourceID = string.Empty;
			AllowEdit = true;
			AllowDrag = true;
			BackColor = Color.White;
			BorderColor = Color.Black;
			BorderStyle = BorderStyle.Solid;
			BorderWidth = Unit.Pixel( 1 );
			DragCellColor = Color.Blue;
		}

		[Description( "The identifier of the appointment." )]
		public string AppointmentId { get; set; }

		[Description( "When the appointment starts." )]
		public DateTime StartDate { get; set; }

		[Description( "When the appointment ends." )]
		public DateTime EndDate { get; set; }

		/// <summary>
		/// The DefaultValue attributes must match the values the constructor assigns, so that
		/// designer serialization and property reset agree on the default.
		/// </summary>
		[Description( "The text shown in the appointment's panel." ), DefaultValue( "" )]
		public string Text { get; set; }

		[Description( "What the appointment's tool tip shows." ), DefaultValue( AppointmentToolTip.Text )]
		public AppointmentToolTip ToolTip { get; set; }

		[Description( "The tool tip shown when ToolTip is Custom." ), DefaultValue( "" )]
		public string CustomToolTip { get; set; }

		[Description( "The ID of the resource the appointment belongs to." ), DefaultValue( "" )]
		public string ResourceID { get; set; }

		[Description( "Whether the appointment lasts whole days." ), DefaultValue( false )]
		public bool AllDay { get; set; }

		[Description( "Whether a click on the appointment posts back to edit it." ), DefaultValue( true )]
		public bool AllowEdit { get; set; }

		[Description( "Whether the appointment can be dragged to another time." ), DefaultValue( true )]
		public bool AllowDrag { get; set; }

		public Color BackColor { get; set; }

		public Color BorderColor { get; set; }

		public BorderStyle BorderStyle { get; set; }

		public Unit BorderWidth { get; set; }

		[Description( "The color of the strip that drags the appointment." )]
		public Color DragCellColor { get; set; }
	}

	/// <summary>
	/// The appointments of a scheduler.
	/// </summary>
	public class AppointmentCollection : CollectionBase
	{
		/// <summary>
		/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		public Appointment this[int index]
		{
			get { return (Appointment)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Returns the index of the new item, which is always the last position. CollectionBase
		/// rejects null, but the same appointment can be added twice.
		/// </summary>
		public int Add( Appointment appointment )
		{
			return List.Add( appointment );
		}

		/// <summary>
		/// Removing an item that is not in the list throws ArgumentException. When an item appears
		/// twice, only the first entry is removed.
		/// </summary>
		public void Remove( Appointment appointment )
		{
			List.Remove( appointment );
		}
	}

	/// <summary>
	/// A resource of the scheduler (a person or a room): it has a column of its own each day.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Resource
	{
		public Resource()
		{
			ID = string.Empty;
			Name = string.Empty;
			Visible = true;
		}

		[Description( "The identifier appointments refer to." ), DefaultValue( "" )]
		public string ID { get; set; }

		[Description( "The name shown over the resource's column." ), DefaultValue( "" )]
		public string Name { get; set; }

		/// <summary>
		/// Width is not set in the constructor, so it stays an empty Unit unless one is assigned.
		/// </summary>
		[Description( "The width of the resource's column." )]
		public Unit Width { get; set; }

		[Description( "Whether the resource's column is shown." ), DefaultValue( true )]
		public bool Visible { get; set; }
	}

	/// <summary>
	/// The resources of a scheduler.
	/// </summary>
	public class ResourceCollection : CollectionBase
	{
		/// <summary>
		/// Works the same way as AppointmentCollection, including the exceptions for a bad index, a
		/// null item and a missing item.
		/// </summary>
		public Resource this[int index]
		{
			get { return (Resource)List[index]; }
			set { List[index] = value; }
		}

		public int Add( Resource resource )
		{
			return List.Add( resource );
		}

		public void Remove( Resource resource )
		{
			List.Remove( resource );
		}
	}
}

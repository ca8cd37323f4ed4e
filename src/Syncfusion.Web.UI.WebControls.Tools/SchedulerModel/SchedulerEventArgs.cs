using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Asks whether a day is hidden; it starts as hidden when the day is a holiday.
	/// </summary>
	public class CheckVisibleDayEventArgs : EventArgs
	{
		public CheckVisibleDayEventArgs( DateTime date, bool hidden )
		{
			Date = date;
			Hidden = hidden;
		}

		public DateTime Date { get; private set; }

		public bool Hidden { get; set; }
	}

	/// <summary>
	/// The appointment clicked.
	/// </summary>
	public class AppointmentEventArgs : EventArgs
	{
		public AppointmentEventArgs( Appointment appointment )
		{
			Appointment = appointment;
		}

		public Appointment Appointment { get; private set; }
	}

	/// <summary>
	/// Where an appointment was dragged: its new start and end, and its resource.
	/// </summary>
	public class AppointmentDraggedEventArgs : EventArgs
	{
		public AppointmentDraggedEventArgs( DateTime startDate, string resourceID, string appointmentID, DateTime endDate )
		{
			StartDate = startDate;
			ResourceID = resourceID;
			AppointmentID = appointmentID;
			EndDate = endDate;
		}

		public DateTime StartDate { get; private set; }

		public string ResourceID { get; private set; }

		public string AppointmentID { get; private set; }

		public DateTime EndDate { get; private set; }
	}
}

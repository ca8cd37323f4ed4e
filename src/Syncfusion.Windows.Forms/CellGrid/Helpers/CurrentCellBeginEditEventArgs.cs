using System;

using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
	/// <summary>
	/// Provides data for the GridControl.CurrentCellBeginEdit event.
	/// </summary>
	public class CurrentCellBeginEditEventArgs: Syncfusion.Windows.Forms.CellGrid.Helpers.GridCancelEventArgs
	{
		/// <summary>
		/// Creates a new instance of CurrentCellBeginEditEventArgs class
		/// </summary>
		public CurrentCellBeginEditEventArgs()
		{}

		/// <summary>
		/// Specifies the row - column index of the cell that is star editing.
		/// </summary>
		public RowColumnIndex RowcolumnIndex{get; internal set;}
	}

	/// <summary>
	/// Provides data for the GridControl.CurrentCellEndEdit event.
	/// </summary>
	public class CurrentCellEndEditEventArgs : GridEventArgs
	{
		/// <summary>
		/// Creates a new instance of CurrentCellEndEditEventArgs class
		/// </summary>
		public CurrentCellEndEditEventArgs()
		{}

		/// <summary>
		/// Specifies the row - column index of current cell that is end editing.
		/// </summary>
		public RowColumnIndex RowcolumnIndex{get; internal set;}
	}


	/// <summary>
	/// Provides the data of GridControl.CurrentCellValidating Event.
	/// </summary>
	public class CurrentCellValidatingEventArgs :GridCancelEventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CurrentCellValidatingEventArgs()
		{}

		/// <summary>
		/// Specifies the row - column index of the cell that is editing.
		/// </summary>
		public RowColumnIndex RowcolumnIndex{get; internal set;}

		/// <summary>
		/// Specifies the Old value of the specified cell.
		/// </summary>
		public object OldValue{get; internal set;}

		/// <summary>
		/// Specifies the New value of the specified cell.
		/// </summary>
		public object NewValue{get; set;}

		/// <summary>
		/// Used to indicate that the validations are passed
		/// </summary>
		public bool IsValid{get;set;}
	}

	/// <summary>
	/// Provides the data for GridControl.CurrentCellValidated Event.
	/// </summary>
	public class CurrentCellValidatedEventArgs : GridEventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CurrentCellValidatedEventArgs()
		{}

		/// <summary>
		/// Specifies the row - column index of the cell that is validiating.
		/// </summary>
		public RowColumnIndex RowcolumnIndex{get; internal set;}

		/// <summary>
		/// Specifies the Old value of the specified cell.
		/// </summary>
		public object OldValue{get; internal set;}

		/// <summary>
		/// Specifies the New value of the specified cell.
		/// </summary>
		public object NewValue{get; set;}
	}


	/// <summary>
	/// Provides the data for GridControl.CurrentCellValueChanged Event.
	/// </summary>
	public class CurrentCellValueChangedEventArgs : GridEventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CurrentCellValueChangedEventArgs()
		{}


		/// <summary>
		/// Specifies the row - column index of the cell.
		/// </summary>
		public RowColumnIndex RowcolumnIndex{get; internal set;}

	
		/// <summary>
		/// Specifies the control
		/// </summary>
		public string ControlText{get; internal set;}
	}

	/// <summary>
	/// Provides data for the current cell activating Event.
	/// </summary>
	public class CurrentCellActivatingEventArgs :GridCancelEventArgs
	{
		/// <summary>
		/// Specifies the recent row - column index of the cell that is activated.
		/// </summary>
		public RowColumnIndex CurrentRowColumnIndex{get; internal set;}

		/// <summary>
		/// Specifies the previous row - column index of the cell that is activated
		/// </summary>
		public RowColumnIndex PreviousRowColumnIndex{get; internal set;}

		/// <summary>
		/// Specifies the ActivationTrigger. Possible options include Navigation, Edit.
		/// </summary>
		public ActivationTrigger ActivationTrigger{get; internal set;}
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CurrentCellActivatingEventArgs()
		{}
	}

	/// <summary>
	/// Provides the data for GridControl.CurrentCellActivated Event.
	/// </summary>
	public class CurrentCellActivatedEventArgs: GridEventArgs
	{
		/// <summary>
		/// Specifies the recent row - column index of the cell that is deactivated.
		/// </summary>
		public RowColumnIndex CurrentRowColumnIndex{get; internal set;}
		/// <summary>
		/// Specifies the previous row - column index of the cell that is deactivated
		/// </summary>
		public RowColumnIndex PreviousRowColumnIndex{get; internal set;}
		/// <summary>
		/// Specifies the ActivationTrigger. Possible options include Navigation, Edit.
		/// </summary>
		public ActivationTrigger ActivationTrigger{get; internal set;}
		
	}

	/// <summary>
	/// Provides the data necessary for the GridControl.CellRequestNavigate events.
	/// </summary>
	public class CellRequestNavigateEventArgs : GridEventArgs
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CellRequestNavigateEventArgs()
		{}

		/// <summary>
		/// Gets the hyperlink reference.
		/// </summary>
		public string Name{get; set;}

		/// <summary>
		/// Gets the cell hyperlink text.
		/// </summary>
		public string NavigateText{get; set;}

		/// <summary>
		/// To update the click event.
		/// </summary>
		public bool Handled{get; set;}

		/// <summary>
		/// Gets the cellRange.
		/// </summary>
		public GridRangeInfo Range{get;set;}

		/// <summary>
		/// Gets the rowcelumnindex of current cell.
		/// </summary>
		public RowColumnIndex RowColumnIndex{get; set;}
	}
}

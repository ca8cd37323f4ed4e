using System;
using System.ComponentModel;

namespace Syncfusion.ComponentModel
{
	/// <summary>
	/// Base class for the event data of the controls.
	/// </summary>
	public class SyncfusionEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Base class for the event data of events that a handler can cancel.
	/// </summary>
	public class SyncfusionCancelEventArgs : CancelEventArgs
	{
		public SyncfusionCancelEventArgs()
		{
		}

		public SyncfusionCancelEventArgs( bool cancel )
			: base( cancel )
		{
		}
	}

	/// <summary>
	/// Marks the properties of event data that are worth showing when the event is traced.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property )]
	public sealed class TracePropertyAttribute : Attribute
	{
		private readonly bool traceProperty;

		public TracePropertyAttribute( bool traceProperty )
		{
			this.traceProperty = traceProperty;
		}

		public bool TraceProperty
		{
			get
			{
				return traceProperty;
			}
		}
	}
}

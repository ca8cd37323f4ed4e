using System;
using System.Diagnostics;

namespace Syncfusion.XlsIO.Implementation
{
	/// <summary>
	/// Holds event information for value changes.
	/// </summary>
	[DebuggerStepThrough]
	public class ValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the next event arguments in the chain.
		/// </summary>
		public ValueChangedEventArgs Next
		{
			// Next links these arguments into a singly linked chain, and null ends the chain.
			get;
			set;
		}

		#region Constructors

		/// <summary>
		/// Private, so every instance is built from an old value, a new value and an object name.
		/// </summary>
		private ValueChangedEventArgs() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueChangedEventArgs"/> class.
		/// </summary>
		/// <param name="old">The old.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="objectName">Name of the object.</param>
		public ValueChangedEventArgs(object old, object newValue, string objectName)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueChangedEventArgs"/> class.
		/// </summary>
		/// <param name="old">The old.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="next">The next.</param>
		public ValueChangedEventArgs(object old, object newValue, string objectName, ValueChangedEventArgs next)
		{
			// Only this overload sets Next. The three-argument form leaves it null, which makes a
			// chain of one.
			Next = next;
		}
		#endregion
	}
}

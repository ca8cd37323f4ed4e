using System;

namespace Syncfusion.XlsIO.Implementation.Collections
{
	/// <summary>
	/// Holds event information for collections changes.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class CollectionChangeEventArgs<T> : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Private, so outside code must supply an index and a value to create an instance.
		/// </summary>
		private CollectionChangeEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionChangeEventArgs&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="value">The value.</param>
		public CollectionChangeEventArgs(int index, T value)
		{
		}
		#endregion
	}
}

using System;

namespace Syncfusion.XlsIO.Implementation
{
	/// <summary>
	/// Evaluation event arguments.
	/// </summary>
	public class EvaluateEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Private, so outside code must supply the range and the token array.
		/// </summary>
		private EvaluateEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EvaluateEventArgs"/> class.
		/// </summary>
		/// <param name="range">The range.</param>
		/// <param name="array">The array.</param>
		public EvaluateEventArgs(IRange range, Parser.Biff_Records.Formula.Ptg[] array)
		{
		}
		#endregion
	}
}
